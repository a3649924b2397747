/*
 * Builds the payroll list's item template, where each cell's open-details command is bound to the
 * page's view model command rather than to the row item.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using IxroTra.Commons.Models;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using Shimmer = Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Timekeeping.Views;

/// <summary>
/// Xaml class referred for payroll landing page.
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayrollLandingPage : BasePage
{
    public DataTemplate LoadDataTemplate()
    {
        // The factory runs for each cell the list creates, so every row gets its own control and
        // binding.
        return new DataTemplate(() =>
        {
            // The binding's source is the page because the cell's own BindingContext is the row
            // item; the path goes through the page's BindingContext, so the command follows a
            // replaced view model.
            var customControl = new Views.CustomControl.PayrollListItemCell();

            // Bind the OpenPayrollDetailsCommand
            customControl.SetBinding(
                Views.CustomControl.PayrollListItemCell.OpenPayrollDetailsCommandProperty,
                new Binding(
                    source: this,
                    path: "BindingContext.NavigateToPayrollDetailsCommand",
                    mode: BindingMode.OneWay)
            );

            return customControl;
        });
    }
}
