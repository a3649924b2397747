/*
 * Code-behind for a page that shares its navigation bar's slide menu, links the bar back to the
 * page, and hides the platform navigation bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Mobile.Common.Views;
using IxroTra.Mobile.Common.Views.Controls;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignmentListPage : TelemetryMenuContainerPage
    {
        public AssignmentListPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which assigns the XAML-named NavigationBar.
            this.SlideMenu = NavigationBar.SlideMenu;
            NavigationBar.MenuContainer = this;
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
