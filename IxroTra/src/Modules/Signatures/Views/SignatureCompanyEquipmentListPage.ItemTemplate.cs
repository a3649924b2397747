/*
 * Builds the equipment list's item template, whose cells take the open-details command and pricing
 * flag from the page's view model.
 */
using Microsoft.Maui.Controls;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.Modules.Signatures.Views.CustomControl;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureCompanyEquipmentListPage : BasePage
{
    public SignatureCompanyEquipmentListPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each read creates a new DataTemplate.
    /// </summary>
    private DataTemplate EquipmentItemTemplate => new DataTemplate(() =>
    {
        var cell = new SignatureCompanyEquipmentListItemCell();
        // The page is the source because each cell's own BindingContext is its list item.
        cell.SetBinding(SignatureCompanyEquipmentListItemCell.OpenDetailsCommandProperty,
            new Binding("BindingContext.OpenDetailsCommand", source: this));
        cell.SetBinding(SignatureCompanyEquipmentListItemCell.CanShowPricingProperty,
            new Binding("BindingContext.CanShowPricing", source: this));
        return cell;
    });
}
