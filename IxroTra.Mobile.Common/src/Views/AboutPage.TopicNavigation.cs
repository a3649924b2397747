/*
 * Hides the navigation bar, refreshes the notification count from saved submissions on each
 * appearance, and opens a topic page when a topic row is tapped. A tap on a Grid passes the Grid's
 * second child to NavigateToPageAsync, which reads it as a Label and matches its text to one of
 * five pages, waiting 100 ms before pushing it.
 */
using System;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set on every appearance rather than in the constructor, so the count includes
            // submissions saved while other pages were shown.
            NavigationBar.NotificationNumber = DesignAnalyticsInformation.SavedSubmissions.Count;
        }

        private async Task NavigateToPageAsync(object element)
        {
            Page destinationPage = new Page();
            // Matching is exact and case-sensitive, so "Readme" falls to the default case.
            switch ((element as Label).Text)
            {
                case "README":
                    destinationPage = new AboutReadMePage();
                    break;
                case "STRUCTURE":
                    destinationPage = new AboutStructurePage();
                    break;
                case "CONFIGURATION":
                    destinationPage = new AboutConfigurationPage();
                    break;
                case "EXAMPLES":
                    destinationPage = new AboutExamplesPage();
                    break;
                case "STATUS":
                    destinationPage = new AboutDevelopmentApproachPage();
                    break;
                default:
                    // Unmatched text returns before the delay, so nothing is pushed.
                    return;
            }

            await Task.Delay(100);
            await Navigation.PushAsync(destinationPage);
        }

        private async void OnTapGestureRecognizerTapped(object sender, EventArgs e)
        {
            if ((sender as Grid) == null)
                return;

            // Index 1 is the topic label; the Grid needs at least two children.
            var element = (sender as Grid).Children[1];
            await NavigateToPageAsync(element);
        }
    }
}
