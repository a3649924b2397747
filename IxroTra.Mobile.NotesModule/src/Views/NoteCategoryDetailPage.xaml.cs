/*
 * Code-behind for a note category page that hides the navigation bar and back button and routes
 * hardware back presses to the view model's close command.
 */
using IxroTra.Mobile.NotesModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxroTra.Mobile.NotesModule.Views
{
    public partial class NoteCategoryDetailPage : ContentPage
    {

        public NoteCategoryDetailPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as NoteCategoryDetailViewModel)?.OnCloseButtonTapped.Execute();
            // Returning true marks the press as handled, so the default pop is suppressed. Closing
            // happens only when the binding context is a NoteCategoryDetailViewModel.
            return true;
        }
    }
}
