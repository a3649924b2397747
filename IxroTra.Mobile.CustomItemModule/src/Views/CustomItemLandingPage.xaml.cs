/*
 * Routes the hardware back button to the bound view model's back command instead of letting the
 * platform pop this page.
 */
using Xamarin.Forms;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Views;
using IxroTra.Mobile.CustomItemModule.Services.Interfaces;
using IxroTra.Mobile.CustomItemModule.ViewModels;

namespace IxroTra.Mobile.CustomItemModule.Views
{
    public partial class CustomItemLandingPage : ContentPage
    {
        public CustomItemLandingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as BaseNavigationAwareViewModel<ICustomItemNavigationService>)?.BackCommand.Execute(null);
            // Returning true consumes the press even when the binding context isn't that
            // view-model type.
            return true;
        }
    }
}
