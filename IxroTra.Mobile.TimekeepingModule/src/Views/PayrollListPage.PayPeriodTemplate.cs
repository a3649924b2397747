/*
 * Builds the pay period list's row template, binding every cell to the page's shared selected pay
 * period and selection command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.Common.Views;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    public partial class PayrollListPage : TelemetryMenuContainerPage
    {
        private DataTemplate CreatePayPeriodItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new PayPeriodSelectionItemCell();
                // The source is the page rather than the row's item, so the path reaches the view
                // model through the page's BindingContext.
                cell.SetBinding(PayPeriodSelectionItemCell.CurrentlySelectedPayPeriodProperty,
                    new Binding("BindingContext.SelectedPayPeriod", BindingMode.TwoWay, source: this));
                cell.SetBinding(PayPeriodSelectionItemCell.SelectPayPeriodCommandProperty,
                    new Binding("BindingContext.SelectPayPeriodCommand", BindingMode.TwoWay, source: this));
                return cell;
            });
        }
    }
}
