using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.Modules.OtherCharges.Views.CustomControl;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.OtherCharges.Views;

/// <summary>
/// Represents the landing page for managing and viewing Other Charges within the application.
/// This page provides a user interface for interacting with Other Charge data and associated operations.
/// </summary>
public partial class OtherChargesLandingPage:BasePage
{
    /// <summary>
    /// Creates the template for a single Other Charge list item, wiring its open and delete
    /// actions to the commands of the page's binding context.
    /// </summary>
    private DataTemplate CreateOtherChargeItemTemplate()
    {
        // The factory runs once per realized cell, so every cell gets its own bindings to the same
        // page commands.
        return new DataTemplate(() =>
        {
            var cell = new OtherChargeListItemCell();
            // The binding goes through the page rather than the cell's own context, because each
            // cell's BindingContext is its charge item, which has no commands. Using source: this
            // reaches the page's view model.
            cell.SetBinding(OtherChargeListItemCell.OpenDetailsCommandProperty,
                new Binding("BindingContext.OpenDetailsCommand", source: this));
            cell.SetBinding(OtherChargeListItemCell.DeleteCommandProperty,
                new Binding("BindingContext.DeleteCommand", source: this));
            return cell;
        });
    }
}
