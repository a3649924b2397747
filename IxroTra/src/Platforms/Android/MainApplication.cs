using Android.App;
using Android.Graphics;
using Android.Runtime;
using AndroidX.Activity;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Internals;
using Application = Android.App.Application;

using Sdk.BriveRen;

namespace IxroTra;

/// <summary>
/// Android element of MAUI host. Sets up alsato listener for main lifecycle methods.
/// see: https://github.com/BriveRen/alsato-mobile-bindings-maui-android/blob/main/AlsatoMauiSample/AlsatoMauiSample/Platforms/Android/AlsatoSetupApp.cs 
/// </summary>
[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();

    public override void OnCreate()
    {
        // Application.OnCreate runs before any activity's OnCreate, so Alsato is set up once per
        // process before MainActivity creates its telemetry service.
        base.OnCreate();
        Alsato.InitSDK(this, "<ALSATO_APP_KEY>", new Alsato.AlsatoInitParams()); //Usage docs: https://support.alsato.io/hc/en-us/articles/360042420932-Alsato-MAUI-Bindings-Android-SDK-Usage
    }
}
