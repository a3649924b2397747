/*
 * Builds the item template for the forms landing list, giving each cell the page-level command for
 * opening a file.
 */
using Microsoft.Maui.Controls;
using IxroTra.Modules.Forms.Views.CustomControl;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Forms.Views;

public partial class FormsLandingPage : BasePage
{

    private DataTemplate CreateFormsLandingItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var cell = new FormsLandingItemCell();
            // The binding's source is the page, so each cell reaches the page's view model command
            // instead of its own list item.
            cell.SetBinding(FormsLandingItemCell.OpenFileCommandProperty,
                new Binding("BindingContext.OpenFileCommand", source: this));
            return cell;
        });
    }
}
