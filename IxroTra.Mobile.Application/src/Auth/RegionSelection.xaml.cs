/*
 * Code-behind for a Xamarin.Forms page whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Application.Auth
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegionSelection : ContentPage
    {
        public RegionSelection()
        {
            // Builds the page's controls from its XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
