/*
 * Builds a Xamarin.Forms page from its XAML and hides the navigation bar and back button a hosting
 * NavigationPage would show.
 */
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class WorkOrderAssignmentsPage : ContentPage
    {
        public WorkOrderAssignmentsPage()
        {
            InitializeComponent();
            // These settings only take effect when the page is shown inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        }
    }
}
