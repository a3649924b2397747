/*
 * Registers MainActivity for browsable Android view intents whose URI uses the app's custom
 * scheme. OnResume only calls the base implementation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using AndroidX.ExifInterface.Media;
using CommunityToolkit.Maui;

namespace IxroTra;

[IntentFilter(new[] { Intent.ActionView, Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "com.example.serviceapp")]
public partial class MainActivity
{
    protected override async void OnResume()
    {
        base.OnResume();
    }
}
