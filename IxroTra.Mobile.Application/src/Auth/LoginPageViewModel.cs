/*
 * Drives the login screen. On navigation it either keeps a spinner up for a user who is already
 * authenticated, or runs a login through the page's web view and maps the outcome onto three UI
 * states: loading, web view ready, or error label. OnNavigatedTo, ReloadCommand and connectivity
 * changes all end in the authentication service's TryLoginAsync, with View.WebView cast to
 * IBrowser, so View must be set before any of them runs. Connectivity events are subscribed when
 * the page is navigated to and unsubscribed when it is left, both on the main thread. The
 * Set*State helpers queue every visibility change onto the main thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using IdentityModel.OidcClient.Browser;
using Prism.Mvvm;
using Prism.Navigation;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Strings;
using Unity.Attributes;
using Xamarin.Forms;

namespace IxroTra.Mobile.Application.Auth
{
	/// <summary>
	/// Prism view model. The INavigationAware hooks start the login flow when the page opens and
	/// detach the connectivity handler when it closes.
	/// </summary>
	public class LoginPageViewModel : BindableBase, INavigationAware
	{
		private readonly ILogger _logger;
		private readonly IAuthenticationService _authenticationService;
		private readonly IConnectionService _teamConnectionService;
		private readonly ITeamNavigationService _teamNavigationService;
		private readonly IRuntimePlatformService _runtimePlatformService;

		private IInternetConnectivity _internetConnectivity;
		/// <summary>
		/// Set by Unity property injection, not by the constructor, so it is null inside the
		/// constructor. It must be assigned before OnNavigatedTo or OnNavigatedFrom runs, because
		/// both dereference it.
		/// </summary>
		[Dependency]
		public IInternetConnectivity InternetConnectivity
		{
			get => _internetConnectivity;
			set
			{
				if (Equals(_internetConnectivity, value))
					return;

				_internetConnectivity = value;
				OnPropertyChanged(nameof(InternetConnectivity));
			}
		}
		
		public event EventHandler<WebNavigatedEventArgs> OnLoaded;
		/// <summary>
		/// Default pause before ReloadWeb rechecks the connection. The constructor copies it into
		/// ReloadDelayMilliseconds.
		/// </summary>
		private const int DefaultReloadDelayMilliseconds = 350; // Setting to 0 will skip the delay.

		private bool _isAlreadyAuthenticated;
		/// <summary>
		/// Becomes true only when navigation passes IsAuthenticated=true. In that case no login is
		/// attempted and the page stays in the loading state.
		/// </summary>
		public bool IsAlreadyAuthenticated
		{
			get => _isAlreadyAuthenticated;
			set
			{
				if (_isAlreadyAuthenticated == value)
					return;

				_isAlreadyAuthenticated = value;
				OnPropertyChanged(nameof(IsAlreadyAuthenticated));
			}
		}

		private bool _isLoginWebViewVisible;

		public bool IsLoginWebViewVisible
		{
			get => _isLoginWebViewVisible;
			set
			{
				if (_isLoginWebViewVisible == value)
					return;

				_isLoginWebViewVisible = value;
				OnPropertyChanged(nameof(IsLoginWebViewVisible));
			}
		}

		private bool _isLoginErrorLabelVisible;

		public bool IsLoginErrorLabelVisible
		{
			get => _isLoginErrorLabelVisible;
			set
			{
				if (_isLoginErrorLabelVisible == value)
					return;

				_isLoginErrorLabelVisible = value;
				OnPropertyChanged(nameof(IsLoginErrorLabelVisible));
			}
		}

		private string _loginErrorText;

		public string LoginErrorText
		{
			get => _loginErrorText;
			set
			{
				if (string.Equals(_loginErrorText, value, StringComparison.Ordinal))
					return;

				_loginErrorText = value;
				OnPropertyChanged(nameof(LoginErrorText));
			}
		}

		/// <summary>
		/// Starts as true so the spinner shows before the first login attempt reports back.
		/// </summary>
		private bool _isLoading = true;

		public bool IsLoading
		{
			get => _isLoading;
			set
			{
				if (_isLoading == value)
					return;

				_isLoading = value;
				OnPropertyChanged(nameof(IsLoading));
			}
		}

		private string _portalUrl;

		public string PortalUrl
		{
			get => _portalUrl;
			set
			{
				if (string.Equals(_portalUrl, value, StringComparison.Ordinal))
					return;

				_portalUrl = value;
				OnPropertyChanged(nameof(PortalUrl));
			}
		}

		private string _redirectUrl;

		public string RedirectUrl
		{
			get => _redirectUrl;
			set
			{
				if (string.Equals(_redirectUrl, value, StringComparison.Ordinal))
					return;

				_redirectUrl = value;
				OnPropertyChanged(nameof(RedirectUrl));
			}
		}

		private string _region;

		public string Region
		{
			get => _region;
			set
			{
				if (string.Equals(_region, value, StringComparison.Ordinal))
					return;

				_region = value;
				OnPropertyChanged(nameof(Region));
			}
		}

		private ILoginPageView _view;

		/// <summary>
		/// Supplies the WebView that is cast to IBrowser for TryLoginAsync.
		/// </summary>
		public ILoginPageView View
		{
			get => _view;
			set
			{
				if (Equals(_view, value))
					return;

				_view = value;
				OnPropertyChanged(nameof(View));
			}
		}

		private ICommand _backCommand;
		public ICommand BackCommand
		{
			get => _backCommand;
			set
			{
				if (Equals(_backCommand, value))
					return;

				_backCommand = value;
				OnPropertyChanged(nameof(BackCommand));
			}
		}

		private ICommand _webViewLoadedCommand;
		public ICommand WebViewLoadedCommand
		{
			get => _webViewLoadedCommand;
			set
			{
				if (Equals(_webViewLoadedCommand, value))
					return;

				_webViewLoadedCommand = value;
				OnPropertyChanged(nameof(WebViewLoadedCommand));
			}
		}

		private ICommand _reloadCommand;
		public ICommand ReloadCommand
		{
			get => _reloadCommand;
			set
			{
				if (Equals(_reloadCommand, value))
					return;

				_reloadCommand = value;
				OnPropertyChanged(nameof(ReloadCommand));
			}
		}

		private int _reloadDelayMilliseconds;
		/// <summary>
		/// Any value of 0 or less makes DelayBeforeReload return at once.
		/// </summary>
		public int ReloadDelayMilliseconds
		{
			get => _reloadDelayMilliseconds;
			set
			{
				if (_reloadDelayMilliseconds == value)
					return;

				_reloadDelayMilliseconds = value;
				OnPropertyChanged(nameof(ReloadDelayMilliseconds));
			}
		}

		/// <summary>
		/// Text for the error label whenever CheckConnectionForLogin reports offline.
		/// </summary>
		private readonly string _noInternetText = IxroTraLocalization.NotConnectedErrorText;
		public LoginPageViewModel(INavigationService navigationService,
			ITeamNavigationService teamNavigationService, IConnectionService teamConnectionService,
			ILogger logger, IAuthenticationService authenticationService,
			IRuntimePlatformService runtimePlatformService)
		{
			_teamNavigationService = teamNavigationService;
			// Gives the Prism navigation service to the team navigation service, which BackCommand
			// later uses to reset to the intro screen.
			_teamNavigationService.PrismNavigationService = navigationService;
			_teamConnectionService = teamConnectionService;
			_logger = logger;
			_authenticationService = authenticationService;
			_runtimePlatformService = runtimePlatformService;

			// Both URLs are read once from the current data center, at construction. Nothing in
			// this class reads them again.
			PortalUrl = _teamConnectionService.CurrentDataCenter.PortalUri;
			RedirectUrl = _teamConnectionService.CurrentDataCenter.RedirectUriValue;
			WebViewLoadedCommand = new Command(async () => await WebViewLoadedCommandImplementations());
			ReloadCommand = new Command(async obj => await ReloadWeb(obj));
			ReloadDelayMilliseconds = DefaultReloadDelayMilliseconds;
			BackCommand = new Command(async () => await GotoIntroScreenCommandAction());
		}

		/// <summary>
		/// Shows the spinner, waits ReloadDelayMilliseconds, then reruns the whole OnNavigatedTo
		/// login flow if online, or shows the no-internet error if not.
		/// </summary>
		private async Task ReloadWeb(object obj)
		{
			SetLoadingState();

			await DelayBeforeReload();

			var cts = new CancellationTokenSource();

			bool isOnline = await _teamConnectionService.CheckConnectionForLogin(cts.Token);

			if (isOnline)
			{
				// A null argument skips the IsAuthenticated shortcut, so a login is always
				// attempted.
				OnNavigatedTo(null);
			}
			else
			{
				SetViewErrorState(_noInternetText);
			}
		}

		private Task DelayBeforeReload()
		{
			// For example, 350 waits 350 ms, while 0 returns an already completed task.
			if (ReloadDelayMilliseconds > 0)
			{
				return Task.Delay(ReloadDelayMilliseconds);
			}

			return Task.CompletedTask;
		}

		public void OnNavigatingTo(INavigationParameters parameters)
		{
			// Records a telemetry page view each time the page is about to be shown, then
			// refreshes Region from the current data center's name.
			Dictionary<string, string> propertyValues = TelemetryPropertyLogBuilder.BuildNavigationLog(GetType(), parameters);
			Viewpoint.Mobile.Telemetry.Telemetry.TrackPageView(nameof(LoginPageViewModel), propertyValues);
			Region = _teamConnectionService.CurrentDataCenter.Name;
		}

		public void OnNavigatedFrom(INavigationParameters parameters)
		{
			// Unsubscribes on the main thread, the same thread OnNavigatedTo subscribes on.
			Device.BeginInvokeOnMainThread(() => _internetConnectivity.ConnectivityChanged -= Current_ConnectivityChanged);
		}


		public async void OnNavigatedTo(INavigationParameters parameters)
		{
			// The shortcut is taken only when the parameter exists, reads as a bool and is true.
			// It leaves the spinner showing and never subscribes to connectivity changes.
			if (parameters != null && parameters.TryGetValue("IsAuthenticated", out bool isAuthenticated) && isAuthenticated)
			{
				IsAlreadyAuthenticated = true;
				SetLoadingState();
				return;
			}

			IsAlreadyAuthenticated = false;

			Device.BeginInvokeOnMainThread(() =>
			{
				// Removing before adding keeps a single subscription when OnNavigatedTo runs
				// again, as it does from ReloadWeb.
				_internetConnectivity.ConnectivityChanged -= Current_ConnectivityChanged;
				_internetConnectivity.ConnectivityChanged += Current_ConnectivityChanged;
			});

			// Completes when the web view's InvokeAsync task completes. On failure, result.Error
			// becomes the error label text.
			IAuthResult result = await _authenticationService.TryLoginAsync((IBrowser)View.WebView);

			if (!result.Success)
			{
				SetViewErrorState(result.Error);
			}
			else
			{
				SetViewReadyState();
			}
		}

		/// <summary>
		/// The event handler signature forces async void here.
		/// </summary>
		private async void Current_ConnectivityChanged(object sender, Xamarin.Essentials.ConnectivityChangedEventArgs e)
		{
			await HandleConnectionChangeAsync();
		}

		/// <summary>
		/// Runs after every connectivity change. When the connection is gone it shows the
		/// no-internet error. Otherwise it returns to the loading state and retries the login.
		/// </summary>
		private async Task HandleConnectionChangeAsync()
		{
			var cts = new CancellationTokenSource();

			bool isOnline = await _teamConnectionService.CheckConnectionForLogin(cts.Token);

			if (!isOnline)
			{
				SetViewErrorState(_noInternetText);
				return;
			}

			Device.BeginInvokeOnMainThread(() =>
			{
				IsLoading = true;
				IsLoginErrorLabelVisible = false;
				IsLoginWebViewVisible = false;
			});


			IAuthResult result = await _authenticationService.TryLoginAsync((IBrowser)View.WebView);

			if (result.Success)
			{
				SetViewReadyState();
			}
			else
			{
				SetViewErrorState(result.Error);
			}
		}

		/// <summary>
		/// Each Set*State helper sets IsLoading, IsLoginErrorLabelVisible and IsLoginWebViewVisible
		/// together, so only one of spinner, error label or web view is shown at a time.
		/// </summary>
		private void SetLoadingState()
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				IsLoading = true;
				IsLoginErrorLabelVisible = false;
				IsLoginWebViewVisible = false;
			});
		}

		private void SetViewReadyState()
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				IsLoading = false;
				IsLoginErrorLabelVisible = false;
				IsLoginWebViewVisible = true;
			});
		}


		/// <summary>
		/// The log write happens at once on the calling thread. The label update is queued.
		/// </summary>
		private void SetViewErrorState(string errorText)
		{
			// LoginErrorText is set on the main thread together with the visibility changes.
			_logger.Log($"An error occurred in login: {errorText}");
			Device.BeginInvokeOnMainThread(() =>
			{
				LoginErrorText = errorText;
				IsLoading = false;
				IsLoginErrorLabelVisible = true;
				IsLoginWebViewVisible = false;
			});
		}

		/// <summary>
		/// Runs when the web view reports it has loaded. It shows the web view only if
		/// CheckConnectionForLogin reports online, using CancellationToken.None.
		/// </summary>
		private async Task WebViewLoadedCommandImplementations()
		{
			bool isOnline = await _teamConnectionService.CheckConnectionForLogin(CancellationToken.None);
			if (isOnline)
			{
				SetViewReadyState();
			}
			else
			{
				SetViewErrorState(_noInternetText);
			}
		}

		/// <summary>
		/// Back leaves login for the intro screen through the team navigation service set up in the
		/// constructor.
		/// </summary>
		private async Task GotoIntroScreenCommandAction()
		{
			await _teamNavigationService.ResetToIntroScreen();
		}
	}
}
