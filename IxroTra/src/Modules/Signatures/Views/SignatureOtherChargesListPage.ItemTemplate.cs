/*
 * Supplies the list page's row template: each row cell gets its details and delete commands and
 * its pricing flag from the page's own binding context, not from the row's item.
 */
using Microsoft.Maui.Controls;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;
using IxroTra.Commons.Constants;
using IxroTra.Modules.Signatures.Views.CustomControl;
using Microsoft.Maui.Layouts;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureOtherChargesListPage : BasePage
{
    public SignatureOtherChargesListPage()
    {
        InitializeComponent();
    }

    private DataTemplate CreateOtherChargeItemTemplate()
    {
        // The factory runs once for each cell the list creates, so every cell gets its own three
        // bindings.
        return new DataTemplate(() =>
        {
            var cell = new SignatureOtherChargesListItemCell();
            // With the page as source, these paths follow the page's current BindingContext, so
            // replacing the view model updates existing cells.
            cell.SetBinding(SignatureOtherChargesListItemCell.OpenDetailsCommandProperty,
                new Binding("BindingContext.OpenDetailsCommand", source: this));
            cell.SetBinding(SignatureOtherChargesListItemCell.CanShowPricingProperty,
                new Binding("BindingContext.CanShowPricing", source: this));
            cell.SetBinding(SignatureOtherChargesListItemCell.DeleteCommandProperty,
                new Binding("BindingContext.DeleteCommand", source: this));
            return cell;
        });
    }
}
