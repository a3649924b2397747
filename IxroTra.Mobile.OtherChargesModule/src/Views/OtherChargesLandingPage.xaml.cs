/*
 * Xamarin.Forms page that loads its compiled XAML and sends the hardware back button to the bound
 * view model's back command.
 */
using IxroTra.Mobile.OtherChargesModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.OtherChargesModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherChargesLandingPage : ContentPage
    {
        public OtherChargesLandingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as OtherChargesLandingViewModel)?.BackCommand.Execute(null);
            // Returning true marks the press as handled, so the page is not popped by default,
            // even when the binding context is not that view model.
            return true;
        }
    }
}
