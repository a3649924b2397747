/*
 * A list cell exposing open-details and delete commands as bindable properties, so the list's page
 * can bind them onto every cell, with each command typed to take a
 * OtherChargesListItemCellViewModel item as its parameter.
 */
using System.Runtime.CompilerServices;
using Prism.Commands;
using IxroTra.Mobile.OtherChargesModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.OtherChargesModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherChargeListItemCell : ViewCell
    {
        /// <summary>
        /// Registered TwoWay by default; bindings write through this property directly, not through
        /// the wrapper setter below.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create(
                nameof(OpenDetailsCommand),
                typeof(DelegateCommand<OtherChargesListItemCellViewModel>),
                typeof(OtherChargeListItemCell),
                default(DelegateCommand<OtherChargesListItemCellViewModel>),
                BindingMode.TwoWay);

        public DelegateCommand<OtherChargesListItemCellViewModel> OpenDetailsCommand
        {
            get { return (DelegateCommand<OtherChargesListItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set
            {
                // Assignments from code that repeat the current command return early without a
                // notification.
                if (Equals(OpenDetailsCommand, value))
                {
                    return;
                }

                SetValue(OpenDetailsCommandProperty, value);
                // With no argument, CallerMemberName supplies "OpenDetailsCommand" as the changed
                // property name.
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Mirrors OpenDetailsCommandProperty, with the same type, owner, null default and TwoWay
        /// mode.
        /// </summary>
        public static readonly BindableProperty DeleteCommandProperty =
            BindableProperty.Create(
                nameof(DeleteCommand),
                typeof(DelegateCommand<OtherChargesListItemCellViewModel>),
                typeof(OtherChargeListItemCell),
                default(DelegateCommand<OtherChargesListItemCellViewModel>),
                BindingMode.TwoWay);

        public DelegateCommand<OtherChargesListItemCellViewModel> DeleteCommand
        {
            get { return (DelegateCommand<OtherChargesListItemCellViewModel>)GetValue(DeleteCommandProperty); }
            set
            {
                // Repeated assignments return early, as for OpenDetailsCommand.
                if (Equals(DeleteCommand, value))
                {
                    return;
                }

                SetValue(DeleteCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public OtherChargeListItemCell()
        {
            // Builds the cell's XAML layout, compiled at build time because of XamlCompilation.
            InitializeComponent();

        }
    }
}
