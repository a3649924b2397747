/*
 * Supplies the labor list's row template, which creates a new cell for each item.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class SingleTechLaborPage : ContentPage
    {
        private DataTemplate CreateLaborItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new SingleTechLaborItemCell();
                // Using singleTechLaborPage as the source reads OpenDetailsCommand from the page's
                // binding context instead of the row's item.
                cell.SetBinding(
                    SingleTechLaborItemCell.OpenDetailsCommandProperty,
                    new Binding("BindingContext.OpenDetailsCommand", BindingMode.TwoWay, source: singleTechLaborPage));
                return cell;
            });
        }
    }
}
