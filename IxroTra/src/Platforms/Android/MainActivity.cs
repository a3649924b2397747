/*
 * Hosts the MAUI app as the launcher activity and sets up the window when it is created: material
 * theme, resize-on-keyboard input mode, forced light mode, a telemetry service, light status and
 * navigation bars, and a keyboard helper. Status and navigation bar styling is also applied to
 * each dialog fragment's window when that fragment starts, through fragment lifecycle callbacks.
 * On OS version 13 and up, storage permission results are rewritten before MAUI sees them. The
 * back button is first offered to the current page.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Activity;
using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Platform;
using Prism.Common;
using Sdk.BriveRen;
using IxroTra.Commons.Services;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Services;
using Application = Microsoft.Maui.Controls.Application;
using Console = System.Console;

namespace IxroTra;

[Activity(
    Theme = "@style/Maui.SplashTheme",
    MainLauncher = true,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode |
                           ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
public partial class MainActivity : MauiAppCompatActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        // The material theme is applied over the splash theme before base.OnCreate, so the views
        // created during startup use it.
        Theme?.ApplyStyle(Resource.Style.MaterialTheme, false);
        base.OnCreate(savedInstanceState);
        Application.Current?.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
        // Night mode is forced off, so the app keeps light colors whatever the system setting; the
        // light bar appearances set below match that.
        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;
        // The telemetry service is given the default MAUI preferences store and set as the shared
        // current instance.
        UserTelemetryService.Current = new AlsatoTelemetryService(Microsoft.Maui.Storage.Preferences.Default);
        SetStatusBarAppearance(Android.Graphics.Color.ParseColor(ColorsHelper.BritetecWhite.ToHex()));
        SetNavigationBar();
        //Setup our helper class for handling soft keyboard
        new KeyBoardHelper(this);
    }

    void SetStatusBarAppearance(Android.Graphics.Color color)
    {

        // Any failure is caught and written to the console, so a styling error does not stop
        // activity creation.
        try
        {
            Window.SetStatusBarColor(color);
            // A light status bar appearance draws dark icons, which stay visible against the white
            // color passed in.
            WindowCompat.GetInsetsController(Window, Window.DecorView).AppearanceLightStatusBars = true;
            //For maui dismissing modal stack have dialog appearing on transition.
            //Solved at api 35 - but doeasnt work on 34. Listen for fragment and emulate on preview API for DialogFragments.
            if (Platform.CurrentActivity is not ComponentActivity currentActivity)
                return;
            (currentActivity as Context).GetFragmentManager()?.RegisterFragmentLifecycleCallbacks(new FragmentLifeCycleCallbacks(
                (_, fragment) =>
                {
                    // The callback is registered with recursive set to false, so only fragments of
                    // this activity's manager are observed. Only dialog fragments are touched, and
                    // one whose dialog has no window yet is skipped.
                    if (fragment is AndroidX.Fragment.App.DialogFragment dialogFragment)
                    {
                        var window = dialogFragment.Dialog?.Window;
                        if (window != null)
                        {
                            window.SetStatusBarColor(color);
                            WindowCompat.GetInsetsController(window, window.DecorView)
                                .AppearanceLightStatusBars = true; 
                        }
                    }
                }
            ), false);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error setting status bar appearance: " + ex.Message);
        }
    }
    
    void SetNavigationBar()
    {
        // The navigation bar gets the same treatment: a light appearance here, plus a second
        // callback that paints each started dialog's navigation bar white.
        WindowCompat.GetInsetsController(Window, Window.DecorView).AppearanceLightNavigationBars = true;
        //For maui dismissing modal stack have dialog appearing on transition.
        //Solved at api 35 - but doeasnt work on 34. Listen for fragment and emulate on preview API for DialogFragments.
        if (Platform.CurrentActivity is not ComponentActivity currentActivity)
            return;
        (currentActivity as Context).GetFragmentManager()?.RegisterFragmentLifecycleCallbacks(new FragmentLifeCycleCallbacks(
            (_, fragment) =>
            {
                if (fragment is AndroidX.Fragment.App.DialogFragment dialogFragment)
                {
                    var window = dialogFragment.Dialog?.Window;
                    if (window != null)
                    {
                        window.SetNavigationBarColor(Android.Graphics.Color.White);
                        WindowCompat.GetInsetsController(window, window.DecorView)
                            .AppearanceLightNavigationBars = true; 
                    }
                }
            }
        ), false);
    }
    
    //Override onPermissionsResult to intercept and remove write and read storage permissions on Android 13
    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
    {
        // On major version 13 or later, any requested storage read or write entry is marked
        // granted before the result is forwarded.
        if (DeviceInfo.Version.Major >= 13)
        {
            if (permissions.Where(p => p.Equals("android.permission.WRITE_EXTERNAL_STORAGE")).Any() ||
                permissions.Where(p => p.Equals("android.permission.READ_EXTERNAL_STORAGE")).Any())
            {
                // IndexOf returns -1 when a permission is absent; grantResults runs in parallel
                // with permissions, so the matching position is rewritten.
                var wriPos = Array.IndexOf(permissions, "android.permission.WRITE_EXTERNAL_STORAGE");
                var reaPos = Array.IndexOf(permissions, "android.permission.READ_EXTERNAL_STORAGE");
                if (wriPos != -1 && wriPos < permissions.Length) //prevent declined permission request for sdk  13
                    grantResults[wriPos] = Permission.Granted;
                if (reaPos != -1 && reaPos < permissions.Length) //prevent declined permission request for sdk  13
                    grantResults[reaPos] = Permission.Granted;
            }
        }

        // Every result, altered or not, is forwarded to MAUI's Platform handler so its pending
        // permission requests can complete.
        Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults); 
    }

    public override void OnBackPressed()
    {
        // The visible page is resolved from the main page through MvvmHelpers.GetCurrentPage.
        var page = MvvmHelpers.GetCurrentPage(Application.Current.MainPage);
        if (page is IBackButtonHandler handler)
        {
            // A true return consumes the press and skips the default back handling; false, or a
            // page without the interface, falls through to base.
            bool handled = handler.OnBackButtonPressedCallback();
            if (handled)
                return; //Handled in XF section - keyboard needs to be closed
        }

        base.OnBackPressed();
    }
}
