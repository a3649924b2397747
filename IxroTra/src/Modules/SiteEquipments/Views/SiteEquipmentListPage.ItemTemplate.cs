/*
 * Builds the per-item template for the site equipment list, giving each row cell the page's
 * open-details command.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Modules.SiteEquipments.Views.CustomControl;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.SiteEquipments.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SiteEquipmentListPage : BasePage
    {
        private DataTemplate CreateSiteEquipmentItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemCell = new SiteEquipmentListItemCell();
                // The source is the page rather than the row, so the path reads the command from
                // the page's BindingContext instead of the item's.
                itemCell.SetBinding(
                    SiteEquipmentListItemCell.OpenDetailsCommandProperty,
                    new Binding("BindingContext.OpenDetailsCommand", source: this));

                return new ViewCell { View = itemCell };
            });
        }
    }
}
