/*
 * Hosts the payment status page and sends back-button presses to the bound view model's close
 * command rather than handling them itself.
 */
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.MVVM.Views.Base;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace IxroTra.Modules.Payments.Views
{
    public partial class PaymentStatusPage : BasePage
    {
        public PaymentStatusPage()
		{
            InitializeComponent();

           
        }

        public override bool OnBackButtonPressedCallback()
        {

            // If the binding context is not a PaymentStatusViewModel, `as` gives null, so no
            // command runs, yet true is still returned.
            PaymentStatusViewModel viewModel = this.BindingContext as PaymentStatusViewModel;
            viewModel?.CloseCommand.Execute(null);
            return true;
        }
    }
}
