/*
 * Builds a full-screen slide menu that opens from the left, binds the given view model and gives
 * it a callback that hides the menu without animation; the public methods forward to that view
 * model.
 */
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Style;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationMenu : SlideOverKit.SlideMenuView
    {
        /// <summary>
        /// Null unless the bound model is this concrete class, which makes every method below do
        /// nothing.
        /// </summary>
        private NavigationMenuViewModel ViewModel => BindingContext as NavigationMenuViewModel;

        public NavigationMenu(INavigationMenuViewModel viewModel)
        {
            InitializeComponent();
            IsFullScreen = true;
            WidthRequest = 315;
            MenuOrientations = SlideOverKit.MenuOrientation.LeftToRight;
            BackgroundColor = Colors.BritetecAsphaltLight;
            // Alpha 0x80 over black dims the page behind the menu by about half.
            BackgroundViewColor = Color.FromHex("#80000000");

            BindingContext = viewModel;

            if (ViewModel != null)
            {
                ViewModel.HideMenu = () => HideWithoutAnimations();
            }
        }

        public void ResetLayouts()
        {
            if (ViewModel != null)
            {
                // Copies the current company name from settings so the menu shows it.
                ViewModel.CompanyName = ViewModel.AppSettingsService.CurrentCompanyName;
            }
        }

        public void OpenSyncPercentageSnackbar()
        {
            if (ViewModel != null)
            {
                ViewModel.OpenSyncPercentageSnackbar();
            }
        }

        public void CloseSyncPercentageSnackbar()
        {
            if (ViewModel != null)
            {
                ViewModel.CloseSyncPercentageSnackbar();
            }
        }
    }
}
