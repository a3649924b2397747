/*
 * Builds the list's item template so each material cell gets a details command from the page, not
 * from its own item.
 */
using IxroTra.MVVM.Views.Base;
using Microsoft.Maui.Controls;
using IxroTra.Modules.Materials.Views.CustomControl;


namespace IxroTra.Modules.Materials.Views
{
    public partial class MaterialListPage : BasePage
    {
        private DataTemplate CreateMaterialItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var materialCell = new MaterialListItemCell();

                // With the page as source, this resolves OpenDetailsCommand on the page's
                // BindingContext, so all cells share one command.
                materialCell.SetBinding(MaterialListItemCell.OpenDetailsCommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: this));

                return materialCell;
            });
        }
    }
}
