/*
 * Code-behind for a Xamarin.Forms page that sends the hardware back button to its view model's
 * back command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class SyncDownloadStatusDetailPage : ContentPage
    {

        private ViewModels.SyncDownloadStatusDetailViewModel ViewModel => BindingContext as ViewModels.SyncDownloadStatusDetailViewModel;

        public SyncDownloadStatusDetailPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.BackCommand.Execute(null);
            // Returning true marks the press as handled, so the page is not popped by default,
            // even when no view model is bound.
            return true;
        }
    }
}
