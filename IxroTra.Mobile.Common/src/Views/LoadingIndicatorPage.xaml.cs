using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views
{
    /// <summary>
    /// Note: This uses a Page rather than a ContentView so nav bar and any content are properly blocked
    /// while the loading indicator is showing
    /// </summary>
    public partial class LoadingIndicatorPage : ContentPage
    {
        /// <summary>
        /// The half-transparent backdrop fills the screen, leaving pages beneath visible but
        /// blocked.
        /// </summary>
        public LoadingIndicatorPage()
        {
            InitializeComponent();
        }
    }
}
