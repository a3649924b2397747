/*
 * Builds the payroll page from its XAML, links its navigation bar's slide menu with the page, and
 * hides the platform navigation bar.
 */
using IxroTra.Mobile.Common.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayrollListPage : TelemetryMenuContainerPage
    {
        public PayrollListPage()
        {
            InitializeComponent();

            // NavigationBar exists only after InitializeComponent; the page and bar then reference
            // each other.
            this.SlideMenu = NavigationBar.SlideMenu;
            NavigationBar.MenuContainer = this;

            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
