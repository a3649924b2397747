/*
 * A Xamarin.Forms WebView that acts as the OIDC IBrowser. InvokeAsync loads the start URL and
 * returns a task that the Navigating handler completes, not the page load. If a navigation URL
 * contains RedirectUrl, the task completes as a success with that full URL as the response. If a
 * navigation goes exactly to PortalUrl, it completes as an error. Both of those navigations are
 * cancelled, so the web view never displays them. Navigated events are passed on through OnLoaded.
 */
using System;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;
using IxroTra.Mobile.Common.Services.Interfaces;
using Xamarin.Forms;

namespace IxroTra.Mobile.Application.Auth
{
	public class LoginWebView : WebView, ILoginView, IBrowser
	{
		/// <summary>
		/// A new one is created by each InvokeAsync call. OnNavigating completes whichever instance
		/// is current.
		/// </summary>
		private TaskCompletionSource<BrowserResult> _tcs;
		public event EventHandler<WebNavigatedEventArgs> OnLoaded;

		public static readonly BindableProperty PortalUrlProperty = BindableProperty.Create(nameof(PortalUrl), typeof(string), typeof(LoginWebView), defaultBindingMode: BindingMode.OneWay);

		//Added as workaround to pass tests https://github.com/xamarin/Xamarin.Forms/issues/2633
		public string PortalUrl
		{
			get => (string)GetValue(PortalUrlProperty);
			set
			{
				if (string.Equals(PortalUrl, value, StringComparison.Ordinal))
					return;

				SetValue(PortalUrlProperty, value);
				OnPropertyChanged(nameof(PortalUrl));
			}
		}

		public static readonly BindableProperty RedirectUrlProperty = BindableProperty.Create(nameof(RedirectUrl), typeof(string), typeof(LoginWebView), defaultBindingMode: BindingMode.OneWay);

		//Added as workaround to pass tests https://github.com/xamarin/Xamarin.Forms/issues/2633
		public string RedirectUrl
		{
			get => (string)GetValue(RedirectUrlProperty);
			set
			{
				if (string.Equals(RedirectUrl, value, StringComparison.Ordinal))
					return;

				SetValue(RedirectUrlProperty, value);
				OnPropertyChanged(nameof(RedirectUrl));
			}
		}

		public LoginWebView()
		{
			PortalUrl = string.Empty;
			RedirectUrl = string.Empty;

			// Both handlers are attached once for the control's lifetime. Every navigation passes
			// through OnNavigating before the page loads.
			Navigating += OnNavigating;
			Navigated += OnNavigated;
		}

		private void OnNavigated(object sender, WebNavigatedEventArgs e)
		{
			OnLoaded?.Invoke(sender, e);
		}

		private void OnNavigating(object sender, WebNavigatingEventArgs e)
		{
			// Uses Contains rather than equality, so the redirect URL still matches when query
			// parameters follow it. The full URL is handed back for the OIDC client to parse.
			if (e.Url.Contains(RedirectUrl))
			{
				_tcs.SetResult(new BrowserResult
				{
					ResultType = BrowserResultType.Success,
					Response = e.Url
				});
				e.Cancel = true;
			}
			else if (e.Url.Equals(PortalUrl))
			{
				// Requires an exact, ordinal match with PortalUrl. TrySetResult does not throw if
				// the task has already been completed.
				_tcs.TrySetResult(new BrowserResult
				{
					ResultType = BrowserResultType.UnknownError,
					Response = $"Navigated to team web URI Navigated",
					Error = "User invoked login too many times. Tried to authenticate with web."
				});

				e.Cancel = true;
			}
		}

		public async Task<BrowserResult> InvokeAsync(BrowserOptions options)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				Source = options.StartUrl;
			});

			_tcs = new TaskCompletionSource<BrowserResult>();

			// ConfigureAwait(false) lets the caller resume on whatever thread completed the task,
			// not on the UI context.
			return await _tcs.Task.ConfigureAwait(false);
		}
	}
}
