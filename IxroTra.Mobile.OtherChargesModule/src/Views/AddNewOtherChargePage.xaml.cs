/*
 * Sends the hardware back button to the bound view model's close command instead of the default
 * page pop.
 */
using IxroTra.Mobile.OtherChargesModule.ViewModels;
using Xamarin.Forms;

namespace IxroTra.Mobile.OtherChargesModule.Views
{
    public partial class AddNewOtherChargePage : ContentPage
    {
        public AddNewOtherChargePage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as AddNewOtherChargeViewModel)?.CloseCommand.Execute(null);
            // True cancels default back navigation, even when no matching view model is bound.
            return true;
        }
    }
}
