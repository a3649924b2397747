/*
 * Code-behind for a page with no navigation bar that hands links tapped in its web view to the
 * system launcher instead of loading them in place.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using IxroTra.Helpers;

namespace IxroTra.CommonViews.Views;

public partial class ThirdPartyLicensesPage : ContentPage
{
    
    public ThirdPartyLicensesPage(){
        InitializeComponent();
        NavigationPage.SetHasNavigationBar(this,false);

        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            ThidPartyView.Navigating += async (s, e) =>
            {
                // On iOS, a URL that does not start with "http" is left for the web view to load;
                // on other platforms every navigation is opened outside the app.
                if(OperatingSystem.IsIOS() && !e.Url.StartsWith("http"))
                {
                    return;
                }

                // The Uri constructor throws on a relative or malformed URL.
                Uri uri = new Uri(e.Url);

                // Cancelling before the await stops the web view from loading the link itself.
                e.Cancel = true;

                await Launcher.OpenAsync(uri);
            };
        });
    }
}
