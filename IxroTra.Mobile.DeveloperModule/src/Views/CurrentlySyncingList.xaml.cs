using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.DeveloperModule.Views
{
    /// <summary>
    /// Visual interface for listing syncing logs and able to sync, discard.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrentlySyncingList : ContentPage
    {
        /// <summary>
        /// Hide the back button and the navigation bar.
        /// </summary>
        public CurrentlySyncingList()
        {
            InitializeComponent();
            // Hiding the back button does not stop the Android hardware back button, since
            // OnBackButtonPressed is not overridden.
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
