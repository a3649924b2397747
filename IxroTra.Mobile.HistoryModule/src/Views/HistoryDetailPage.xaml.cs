/*
 * Code-behind for a Xamarin.Forms detail page that routes the hardware back button to the bound
 * view model's back command instead of the default navigation.
 */
using IxroTra.Mobile.HistoryModule.Services.Interfaces;
using IxroTra.Mobile.HistoryModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.HistoryModule.Views
{
    public partial class HistoryDetailPage : ContentPage
    {
        public HistoryDetailPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Get the view model for the view and request to navigate back
            if (BindingContext is HistoryDetailViewModel vm)
            {
                vm.BackCommand.Execute(null);
            }

            // Returning true marks the press as handled, so Xamarin.Forms does not pop the page
            // itself; with any other binding context, back does nothing.
            return true;
        }
    }
}
