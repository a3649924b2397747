/*
 * Shows a compiled XAML page and sends Android back-button presses to the bound view model's
 * BackCommand instead of the default navigation.
 */
using Prism.Mvvm;
using IxroTra.Mobile.Common.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SiteEquipmentLandingPage : ContentPage
    {
        public SiteEquipmentLandingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
           var viewModel = BindingContext as SiteEquipmentLandingViewModel;
            viewModel?.BackCommand.Execute(null);
            // Returning true marks the press as handled, so the page is not popped even when
            // BindingContext is not a SiteEquipmentLandingViewModel.
            return true;
        }
    }
}
