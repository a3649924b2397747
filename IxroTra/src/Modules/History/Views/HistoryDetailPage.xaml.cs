/*
 * Binds the history detail page's labels, lists and section panels to view-model properties in
 * code instead of XAML. The constructor loads the named controls, then attaches each binding by
 * property name with no explicit source, so every binding resolves against whatever BindingContext
 * the page is given. Most sections pair a visibility flag on a quick-view panel with a count
 * label.
 */
using CommunityToolkit.Maui.Converters;
using IxroTra.Helpers;
using IxroTra.Models;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.History.ViewModels;

namespace IxroTra.Modules.History.Views;

public partial class HistoryDetailPage : BasePage
{
    public HistoryDetailPage()
    {
        // Must run before any SetBinding call, because the named controls used below are only
        // created when the XAML loads.
        InitializeComponent();
        // One converter instance serves every binding that needs the opposite of a flag, so a
        // placeholder shows when its flag is false.
        var invertedBool = new InvertedBoolConverter();

        // The format prefixes the code, so a code of 1042 displays as "#1042".
        workOrderCode.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.WorkOrderCode), stringFormat: "#{0}"));
        techList.SetBinding(ItemsView.ItemsSourceProperty, new Binding(nameof(HistoryDetailViewModel.TechList)));

        text.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.SummaryNote)));
        noViewNotes.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewNotes), converter: invertedBool));
        // This label and NotesList bind the same flag in opposite senses, so exactly one of them
        // is visible at a time.
        noNotes.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.IsNoteExists), converter: invertedBool));
        NotesList.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.IsNoteExists)));
        NotesList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(nameof(HistoryDetailViewModel.NotesList)));

        laborQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewLabors)));
        laborCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.LaborCount)));
        // A value of 3.5 displays as "3.5 hours".
        laborHours.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.LaborHours), stringFormat: "{0} hours"));
        // The hours label carries its own visibility binding on the same flag as the labor quick
        // view.
        laborHours.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewLabors)));

        materialsQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewMaterials)));
        materialsCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.MaterialsCount)));

        poQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewPurchaseOrders)));
        poCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.PurchaseOrdersCount)));

        tasksQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewTasks)));
        tasksCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.TasksCount)));

        filesQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewDocuments)));
        // The files count shows ImagesCount, while the panel's visibility follows
        // CanViewDocuments.
        filesCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.ImagesCount)));

        otherChargesQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewOtherCharges)));
        otherChargesCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.OtherChargesCount)));

        companyLoanerEquipmentQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewCompanyEquipment)));
        companyLoanerEquipmentCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.CompanyEquipmentsCount)));
        companyLoanerEquipmentHours.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.CompanyEquipmentHours), stringFormat: "{0} hours"));

        customItemsQuickView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(HistoryDetailViewModel.CanViewCustomItems)));
        customItemsCount.SetBinding(Label.TextProperty, new Binding(nameof(HistoryDetailViewModel.CustomItemsCount)));
    }
}
