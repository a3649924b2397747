/*
 * Runs an OIDC sign-in inside a login page's web view and switches the page between loading, ready
 * and error displays. The constructor reads the portal, redirect URI and name of the current data
 * center and wires the web-view-loaded and reload commands. Initialize checks connectivity and
 * subscribes to connectivity changes, and OnNavigatedFrom unsubscribes. OnNavigatedTo, a reload
 * and a regained connection each try the login through the authentication service, using the
 * view's web view as the browser. Every outcome ends in one of three private state setters, which
 * change the bound flags on the main thread.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using IdentityModel.OidcClient.Browser;
using Microsoft.Maui.Networking;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using Trimble.Firebase;
using static IxroTra.Strings.IxroTraLocalization;
using Microsoft.Maui.Controls;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;

namespace IxroTra.Modules.Login.ViewModels;

public partial class LoginViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    /// <summary>
    /// Initial value of ReloadDelayMilliseconds; DelayBeforeReload skips the wait when that
    /// property is zero or negative.
    /// </summary>
    private const int DefaultReloadDelayMilliseconds = 350;

    [ObservableProperty]
    public bool isAlreadyAuthenticated;

    [ObservableProperty]
    public bool isLoginWebViewVisible;

    [ObservableProperty]
    public bool isLoginErrorLabelVisible;

    [ObservableProperty]
    public string loginErrorText;

    [ObservableProperty]
    public string portalUrl;

    [ObservableProperty]
    public string redirectUrl;

    [ObservableProperty]
    public string region;

    [ObservableProperty]
    public ILoginPageView view;

    [ObservableProperty]
    public bool isLoading = true;

    [ObservableProperty]
    public bool isOnline;

    public event EventHandler<WebNavigatedEventArgs> OnLoaded;

    private readonly ILogger _logger;
    private readonly IAuthenticationService _authenticationService;
    private readonly IConnectionService _teamConnectionService;
    private readonly ITeamNavigationService _teamNavigationService;
    private readonly IRuntimePlatformService _runtimePlatformService;
    private readonly IConnectivity _connectivity;

    public ICommand WebViewLoadedCommand { get; set; }
    public ICommand ReloadCommand { get; set; }
    public int ReloadDelayMilliseconds { get; set; }

    /// <summary>
    /// Read once at construction and reused for every no-connection error.
    /// </summary>
    private readonly string _noInternetText = NotConnectedErrorText;

    public LoginViewModel(
        IConnectivity connectivity,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IConnectionService teamConnectionService,
        ILogger logger,
        IAuthenticationService authenticationService,
        IRuntimePlatformService runtimePlatformService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        _connectivity = connectivity;
        _teamNavigationService = teamNavigationService;
        // Hands this page's Prism navigation service to the shared team navigation service before
        // any navigation goes through it.
        _teamNavigationService.PrismNavigationService = navigationService;
        _teamConnectionService = teamConnectionService;
        _logger = logger;
        _authenticationService = authenticationService;
        _runtimePlatformService = runtimePlatformService;

        // Taken from the data center current at construction; Initialize reads Region again after
        // its connection check.
        PortalUrl = _teamConnectionService.CurrentDataCenter.PortalUri;
        RedirectUrl = _teamConnectionService.CurrentDataCenter.RedirectUriValue;
        Region = _teamConnectionService.CurrentDataCenter.Name;

        WebViewLoadedCommand = new Command(async () => await WebViewLoadedCommandImplementations());
        ReloadCommand = new Command(async obj => await ReloadWeb(obj));
        ReloadDelayMilliseconds = DefaultReloadDelayMilliseconds;
    }

    /// <summary>
    /// Shows the loading state, waits, then checks the connection. When online it retries sign-in
    /// through OnNavigatedTo; when offline it shows the no-internet error. The command parameter is
    /// ignored.
    /// </summary>
    private async Task ReloadWeb(object obj)
    {

        SetLoadingState();
        await DelayBeforeReload();

        if (await _teamConnectionService.CheckConnectionForLogin(new CancellationTokenSource().Token))
        {
            // A null parameter set fails the IsAuthenticated check in OnNavigatedTo, so a full
            // login attempt always follows.
            OnNavigatedTo(null!);
        }
        else
        {
            SetViewErrorState(_noInternetText);
        }
    }

    /// <summary>
    /// With the default of 350 this waits 350 ms before the connection check; with 0 it completes
    /// at once.
    /// </summary>
    private Task DelayBeforeReload()
        => ReloadDelayMilliseconds > 0 ? Task.Delay(ReloadDelayMilliseconds) : Task.CompletedTask;

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        var properties = TelemetryPropertyLogBuilder.BuildNavigationLog(GetType(), parameters);
        CrashAnalytics.Instance?.LogEvent(nameof(LoginViewModel), properties);

        // Subscription and unsubscription are both queued on the main thread, so they run in the
        // order they are queued.
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            _connectivity.ConnectivityChanged += NetworkConnectivityChanged;
        });

        // Region is read only after this connection check has completed.
        IsOnline = await _teamConnectionService.CheckConnectionForLogin(new CancellationTokenSource().Token);
        Region = _teamConnectionService.CurrentDataCenter.Name;
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        UnsubscribeEvents();
    }

    public void UnsubscribeEvents()
    {
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            _connectivity.ConnectivityChanged -= NetworkConnectivityChanged;
        });
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        // Only an IsAuthenticated value of true skips login and leaves the page in the loading
        // state; a missing or false value runs the login.
        if (parameters is not null && parameters.TryGetValue("IsAuthenticated", out bool authParam) && authParam)
        {
            IsAlreadyAuthenticated = true;
            SetLoadingState();
            return;
        }

        IsAlreadyAuthenticated = false;
        // View must be assigned before navigation, and its WebView must implement IBrowser or this
        // cast throws.
        var authResult = await _authenticationService.TryLoginAsync((IBrowser)View.WebView);
        if (!authResult.Success)
        {
            SetViewErrorState(authResult.Error);
        }
        else
        {
            SetViewReadyState();
        }
    }

    private async void NetworkConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
    {
        await HandleConnectionChangeAsync();
    }

    /// <summary>
    /// Offline shows the no-internet error. Online first resets to the loading display, the same
    /// flags SetLoadingState sets, then retries login and shows the web view or the returned error.
    /// </summary>
    private async Task HandleConnectionChangeAsync()
    {
        IsOnline = await _teamConnectionService.CheckConnectionForLogin(new CancellationTokenSource().Token);
        if (!IsOnline)
        {
            SetViewErrorState(_noInternetText);
        }
        else
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                IsLoading = true;
                IsLoginErrorLabelVisible = false;
                IsLoginWebViewVisible = false;
            });

            var authResult = await _authenticationService.TryLoginAsync((IBrowser)View.WebView);
            if (authResult.Success)
            {
                SetViewReadyState();
            }
            else
            {
                SetViewErrorState(authResult.Error);
            }
        }
    }

    /// <summary>
    /// Exactly one of the spinner, error label or web view is visible in each of the three states:
    /// loading shows the spinner only.
    /// </summary>
    private void SetLoadingState()
    {
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            IsLoading = true;
            IsLoginErrorLabelVisible = false;
            IsLoginWebViewVisible = false;
        });
    }

    /// <summary>
    /// Ready state: the web view only.
    /// </summary>
    private void SetViewReadyState()
    {
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            IsLoading = false;
            IsLoginErrorLabelVisible = false;
            IsLoginWebViewVisible = true;
        });
    }

    private void SetViewErrorState(string errorText)
    {
        // The error text is logged here and set as the label's text; the flags show the label.
        _logger.Log($"An error occurred in login: {errorText}");
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            LoginErrorText = errorText;
            IsLoading = false;
            IsLoginErrorLabelVisible = true;
            IsLoginWebViewVisible = false;
        });
    }

    /// <summary>
    /// Decides visibility from connectivity alone and does not check whether sign-in succeeded.
    /// With CancellationToken.None the check cannot be cancelled.
    /// </summary>
    private async Task WebViewLoadedCommandImplementations()
    {
        var connectionAvailable = await _teamConnectionService.CheckConnectionForLogin(CancellationToken.None);
        if (connectionAvailable)
        {
            SetViewReadyState();
        }
        else
        {
            SetViewErrorState(_noInternetText);
        }
    }

    /// <summary>
    /// Closing the page resets navigation to the intro screen.
    /// </summary>
    public override async Task CloseImageClicked() => await GotoIntroScreenCommandAction();

    private async Task GotoIntroScreenCommandAction() => await _teamNavigationService.ResetToIntroScreen();
}
