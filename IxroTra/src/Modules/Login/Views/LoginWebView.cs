using IdentityModel.OidcClient.Browser;
using IxroTra.Interfaces;

namespace IxroTra.Modules.Login.Views;

/// <summary>
/// WebView that serves as the OidcClient browser (the older app's Auth/LoginWebView on a MAUI
/// WebView): it loads the start URL and completes the pending result when navigation reaches the
/// redirect URL or returns to the portal.
/// </summary>
public class LoginWebView : WebView, ILoginView
{
    /// <summary>
    /// Recreated on every InvokeAsync; only the latest call's task is completed.
    /// </summary>
    private TaskCompletionSource<BrowserResult> _tcs;
    public event EventHandler<WebNavigatedEventArgs> OnLoaded;

    public static readonly BindableProperty PortalUrlProperty = BindableProperty.Create(nameof(PortalUrl), typeof(string), typeof(LoginWebView), string.Empty);

    public string PortalUrl
    {
        get => (string)GetValue(PortalUrlProperty);
        set => SetValue(PortalUrlProperty, value);
    }

    public static readonly BindableProperty RedirectUrlProperty = BindableProperty.Create(nameof(RedirectUrl), typeof(string), typeof(LoginWebView), string.Empty);

    public string RedirectUrl
    {
        get => (string)GetValue(RedirectUrlProperty);
        set => SetValue(RedirectUrlProperty, value);
    }

    public LoginWebView()
    {
#if !ANDROID
        // The cookies of the sign-in live where CookieCutter can clear them.
        Cookies = Services.CookieCutter.Cookies;
#endif
        Navigating += OnNavigating;
        Navigated += OnNavigated;
    }

    private void OnNavigated(object sender, WebNavigatedEventArgs e)
    {
        OnLoaded?.Invoke(sender, e);
    }

    /// <summary>
    /// Handles one navigation; reaching the redirect URL completes the login with that URL as the
    /// response, returning to the portal ends it with an error. Both are kept from loading.
    /// </summary>
    internal void OnNavigating(object sender, WebNavigatingEventArgs e)
    {
        if (_tcs == null || string.IsNullOrEmpty(e.Url))
            return;

        if (!string.IsNullOrEmpty(RedirectUrl) && e.Url.Contains(RedirectUrl))
        {
            _tcs.TrySetResult(new BrowserResult
            {
                ResultType = BrowserResultType.Success,
                Response = e.Url
            });
            e.Cancel = true;
        }
        else if (!string.IsNullOrEmpty(PortalUrl) && e.Url.Equals(PortalUrl))
        {
            _tcs.TrySetResult(new BrowserResult
            {
                ResultType = BrowserResultType.UnknownError,
                Response = "Navigated to team web URI Navigated",
                Error = "User invoked login too many times. Tried to authenticate with web."
            });
            e.Cancel = true;
        }
    }

    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        // The task source is in place before the page is loaded, so no navigation is missed.
        _tcs = new TaskCompletionSource<BrowserResult>(TaskCreationOptions.RunContinuationsAsynchronously);
        var tcs = _tcs;
        using var registration = cancellationToken.Register(() => tcs.TrySetResult(new BrowserResult
        {
            ResultType = BrowserResultType.UserCancel,
            Error = "Login cancelled."
        }));

        await IxroTra.Helpers.MainThreadHelper.InvokeOnMainThreadAsync(() => Source = options.StartUrl);

        return await tcs.Task.ConfigureAwait(false);
    }
}
