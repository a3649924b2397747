using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.Common.Views
{
    /// <summary>
    /// Page to display a list of the third party licenses; links are opened outside the app.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThirdPartyLicenses : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:IxroTra.Mobile.Common.Views.ThirdPartyLicenses"/> class.
        /// </summary>
        public ThirdPartyLicenses()
        {
            InitializeComponent();
            // The page draws its own TeamNavigationBar with a close button, so the platform bar is
            // hidden.
            NavigationPage.SetHasNavigationBar(this, false);

            Device.BeginInvokeOnMainThread(() => {

                ThidPartyView.Navigating += (s, e) => {
                    // If iOS, ignore the `about:blank` event.
                    if (Device.RuntimePlatform == "iOS" && !e.Url.StartsWith("http"))
                    {
                        // Leaving Cancel unset lets the web view load the license HTML itself.
                        return;
                    }
                    // Launch the URL.
                    var uri = new Uri(e.Url);
                    // Every other navigation goes to the device browser and is cancelled, so the
                    // view keeps showing the license text.
                    Device.OpenUri(uri);
                    // Cancel WebView.
                    e.Cancel = true;
                };
            });
        }
    }
}
