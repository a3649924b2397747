/*
 * A XAML-compiled navigation page that hides its own navigation bar and uses white bar text.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RootNavigation : NavigationPage
    {
		public RootNavigation()
        {
            // Runs first, so the two settings below override any values the XAML markup sets.
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            this.BarTextColor = Color.White;
        }
	}
}
