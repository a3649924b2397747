/*
 * Routes the hardware back button to the bound view model's back command instead of default page
 * navigation.
 */
using Prism.Mvvm;
using IxroTra.Mobile.PurchaseOrderModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderLandingPage : ContentPage
    {
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as PurchaseOrderLandingViewModel)?.BackCommand.Execute(null);
            // Returning true suppresses the default pop, even when the binding context is not that
            // view model.
            return true;
        }
    }
}
