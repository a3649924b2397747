/*
 * Clears all cookies held by the Android WebView cookie manager, but only on API level 21 or
 * higher, and swallows any exception so callers never see a failure.
 */
using Android.OS;
using Android.Webkit;
using IxroTra.Commons.Interface;
using IxroTra.Models.Exceptions;

namespace IxroTra.Services;

public class CookieCutter : ICookieCutter
{
    private readonly IConnectionService _connectionService;
    public CookieCutter(
        IConnectionService connectionService)
    {
        _connectionService = connectionService;
    }
    
    public void ClearCookies()
    {
        try
        {
#pragma warning disable CS0618
           // https://developer.android.com/reference/android/webkit/CookieManager
            CookieManager manager = Android.Webkit.CookieManager.Instance!;

            if ((int)Build.VERSION.SdkInt >= 21)
            {
                // Passing null means no completion callback, so removal goes ahead without
                // reporting back.
                manager.RemoveAllCookies(null);
            }
#pragma warning restore 
        }
        catch (Exception)
        {
        }
    }
}
