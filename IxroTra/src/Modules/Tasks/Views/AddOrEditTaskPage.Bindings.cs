/*
 * Connects each named control on the add/edit task page to a property or command of
 * AddOrEditTaskViewModel in code rather than in markup. The constructor builds the controls and
 * then binds them. None of the bindings names a source, so all of them resolve against the page's
 * BindingContext once the view model is assigned. Several pairs of controls watch the same flag,
 * one of them through an InvertedBoolConverter, so exactly one of the pair is visible at a time.
 */
using System.Globalization;
using CommunityToolkit.Maui.Converters;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Inputs;

namespace IxroTra.Modules.Tasks.Views
{
    public partial class AddOrEditTaskPage : BasePage
    {
        public AddOrEditTaskPage() : base()
        {
            // This has to run before SetBindings, because it creates the named control fields;
            // called in the other order, those fields are still null and the first SetBinding
            // throws.
            InitializeComponent();
            SetBindings();
        }

        #region Setting Bindings

        private void SetBindings()
        {
            // The typed static lambdas are compiled bindings, so a renamed view-model property
            // breaks the build instead of failing silently at run time.
            pageTitleLbl.SetBinding(Label.TextProperty, static (AddOrEditTaskViewModel vm) => vm.PageTitle);
            pageSubTitleLbl.SetBinding(Label.TextProperty, static (AddOrEditTaskViewModel vm) => vm.PageSubTitle);
            closePageBtn.SetBinding(Button.CommandProperty, static (AddOrEditTaskViewModel vm) => vm.CloseCommand);
            // This pairs with deletedLbl below: once IsDeleted is true, the delete button hides
            // and the deleted label shows.
            deleteBtn.SetBinding(Button.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsDeleted, converter: new InvertedBoolConverter());
            // This is a string path resolved by reflection at run time, so renaming
            // RightButtonCommand only leaves the button without a command, with no compile error.
            saveBtn.SetBinding(Button.CommandProperty, nameof(AddOrEditTaskViewModel.RightButtonCommand));
            deletedLbl.SetBinding(Label.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsDeleted);
            //~ setting site/equipment
            titleSiteEquipmentLbl.SetBinding(Label.TextProperty, static (AddOrEditTaskViewModel vm) => vm.SiteEquipmentDetail, converter: new SiteEquipmentTextConverter(static s => GetSiteEquipmentLabel(s)));
            // Both labels read the same SiteEquipmentDetail string but pass it through different
            // static formatting functions.
            siteEquipmentLbl.SetBinding(Label.TextProperty, static (AddOrEditTaskViewModel vm) => vm.SiteEquipmentDetail, converter: new SiteEquipmentTextConverter(static s => GetSiteEquipmentTitle(s)));
            ((TapGestureRecognizer)changeSiteEquipmentViewContainer.GestureRecognizers[0]).SetBinding(TapGestureRecognizer.CommandProperty, static (AddOrEditTaskViewModel vm) => vm.ChangeSiteEquipmentCommand);
            siteEquipmentCodeEntry.SetBinding(Entry.TextProperty, static (AddOrEditTaskViewModel vm) => vm.SiteEquipmentCode);
            // The code entry, like the task number entry, is shown only while adding a task.
            siteEquipmentCodeEntry.SetBinding(Entry.IsVisibleProperty, nameof(AddOrEditTaskViewModel.IsAddTask));
            //~ setting work order No.
            taskNumberEntry.SetBinding(Entry.TextProperty, static (AddOrEditTaskViewModel vm) => vm.TaskCode);
            taskNumberEntry.SetBinding(Entry.IsVisibleProperty, nameof(AddOrEditTaskViewModel.IsAddTask)); // by name: the setter is private
            //~ setting work order detail
            chargeableWorkOrderDescriptionEntry.SetBinding(Editor.TextProperty, static (AddOrEditTaskViewModel vm) => vm.TaskDescription);

            //!!! setting prices
            jobWorkOrder.SetBinding(Label.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsJobWorkOrder);
            quantityEntry.SetBinding(Entry.TextProperty, static (AddOrEditTaskViewModel vm) => vm.Quantity);
            quantityEntry.SetBinding(Entry.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.CanShowPrice);

            // Read-only and edit views of the price swap on IsPriceInEditMode, and both bind to
            // SellPrice, so the shown value carries across the switch.
            sellPriceContainer.SetBinding(VisualElement.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsPriceInEditMode, BindingMode.OneWay, converter: new InvertedBoolConverter());
            // A numeric entry is used here as the read-only display of the price.
            sellPriceLbl.SetBinding(SfNumericEntry.ValueProperty, static (AddOrEditTaskViewModel vm) => vm.SellPrice);
            sellPriceEntry.SetBinding(SfNumericEntry.ValueProperty, static (AddOrEditTaskViewModel vm) => vm.SellPrice);
            sellPriceEntry.SetBinding(VisualElement.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsPriceInEditMode);
            editSellPriceBtn.SetBinding(Label.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.CanEditPrice);

            //! completed task or proposed work order 
            isTaskCompletedLyt.SetBinding(Label.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsTaskCompleted);
            // The layout and entry for each flag share one condition, so they appear and disappear
            // together.
            isProposedTaskLyt.SetBinding(Label.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsProposedWorkOrder);
            isTaskCompletedEntry.SetBinding(Button.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsTaskCompleted);
            isProposedTaskEntry.SetBinding(Button.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsProposedWorkOrder);
            //! setting task note
            taskNoteEntry.SetBinding(Editor.TextProperty, static (AddOrEditTaskViewModel vm) => vm.TaskNote);

            //! setting Service Contract Selection input
            serviceContractSelectionLayout.SetBinding(Editor.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.ShowServiceContractSelection);
            serviceContractItemsContainer.SetBinding(Editor.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsServiceContractAvailable);
            // This is the counterpart of the items container: it shows only when no service
            // contract is available.
            serviceContractEmptyContainer.SetBinding(Editor.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsServiceContractAvailable, BindingMode.OneWay, converter: new InvertedBoolConverter());
            changeServiceContractIcon.SetBinding(Image.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsServiceContractAvailable);
            serviceContractLbl.SetBinding(Label.TextProperty, static (AddOrEditTaskViewModel vm) => vm.ContractNumber);
            serviceContractLbl.SetBinding(Label.IsVisibleProperty, static (AddOrEditTaskViewModel vm) => vm.IsServiceContractAvailable);
        }

        /// <summary>
        /// Adapts a plain string-to-string function to IValueConverter, so one class can serve both
        /// site/equipment labels with different formatting.
        /// </summary>
        private sealed class SiteEquipmentTextConverter : IValueConverter
        {
            private readonly Func<string, string> _convert;

            public SiteEquipmentTextConverter(Func<string, string> convert) => _convert = convert;

            /// <summary>
            /// A null or non-string value reaches the function as null.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => _convert(value as string);

            /// <summary>
            /// Returns the value unchanged; Label.Text bindings are one-way by default, so this is
            /// not called for the labels here.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
        }

        #endregion
    }
}
