/*
 * Builds a list item template whose cells reach the page's view model command instead of their own
 * item data.
 */
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Timekeeping.Views;

public partial class PayrollDetailListPage : BasePage
{
    private DataTemplate LoadDataTemplate()
    {
        return new DataTemplate(() =>
        {
            var itemCell = new CustomControl.PayrollDetailItemCell();
            // With the page as Source, the path resolves through the page's BindingContext rather
            // than the cell's own binding context.
            itemCell.SetBinding(CustomControl.PayrollDetailItemCell.OpenDetailsCommandProperty, new Binding
            {
                Source = this,
                Path = "BindingContext.OpenDetailsCommand",
                Mode = BindingMode.TwoWay
            });
            return itemCell;
        });
    }
}
