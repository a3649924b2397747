/*
 * Runs sign-in, bearer-token refresh and sign-out, keeping the resulting token and user identity
 * in the app settings service. Login goes through the OIDC service, stores the token and user
 * details, sets how early before expiry a refresh should start, and publishes a success event.
 * GetOrRefreshBearerToken returns the stored token until it comes within that window of expiring,
 * then refreshes it under a static lock; a failed refresh publishes a login-required event. Logout
 * resets the user-specific settings and clears cookies.
 */
using IdentityModel.OidcClient.Browser;
using Prism.Events;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Strings;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// Static with a count of one, so at most one refresh runs at a time across all instances.
        /// </summary>
        private static readonly SemaphoreSlim RefreshTokenLock = new SemaphoreSlim(1, 1);
        private readonly IConnectionService _connectionService;
        private readonly ICookieCutter _cookieCutter;
        private readonly IAppSettingService _appSettingService;
        private readonly ILogger _logger;
        public readonly IOidcService OidcService;
        private readonly IEventAggregator _eventAggregator;
        
        /// <inheritdoc />
        public bool HasToken => _appSettingService.AuthenticationToken != null;

        /// <inheritdoc />
        public int RefreshWithinSecondsThreshold { get; private set; }

        /// <inheritdoc />
        public bool WillTryToRefreshToken =>
            _appSettingService.AuthenticationToken != null 
            && (_appSettingService.AuthenticationToken.AccessTokenExpiration - TimeProvider.Current.Now).TotalSeconds <= RefreshWithinSecondsThreshold;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationService" /> class.
        /// </summary>
        public AuthenticationService(IConnectionService connectionService, ICookieCutter cookieCutter, IAppSettingService appSettingService, ILogger logger, IOidcService oidcService, IEventAggregator eventAggregator)
        {
            _connectionService = connectionService;
            _cookieCutter = cookieCutter;
            _appSettingService = appSettingService;
            _logger = logger;
            OidcService = oidcService;
            _eventAggregator = eventAggregator;
        }

        /// <inheritdoc />
        public async Task<string> GetOrRefreshBearerToken()
        {
            // With no stored token nobody is signed in; an empty string comes back without any
            // network check or refresh.
            if (_appSettingService.AuthenticationToken == null)
            {
                return String.Empty;
            }

            // A refresh happens only when the seconds left before expiry are at or below
            // RefreshWithinSecondsThreshold. That threshold is 0 until a login in this process
            // sets it, so before then only an expired token is refreshed. Example: threshold 120
            // with 90 seconds left refreshes; 300 seconds left returns the stored token.
            var bearerToken = WillTryToRefreshToken
                ? await TryRefreshToken().ConfigureAwait(false)
                : _appSettingService.AuthenticationToken.BearerToken;

            return bearerToken;
        }

        public async Task<string> TryRefreshToken()
        {
            var cts = new CancellationTokenSource();
            // When offline the lock is never taken and the result is an empty string, leaving the
            // stored token untouched.
            bool isOnline = await _connectionService.CheckConnectionForLogin(cts.Token);
            string bearerToken = string.Empty;
            if (isOnline)
            {
                // The lock is awaited, not waited on, so the calling thread is not blocked; it is
                // held across the awaited OIDC call.
                await RefreshTokenLock.WaitAsync().ConfigureAwait(false);
                try
                {
                    // Rechecked inside the lock, so a caller that waited while another refreshed
                    // finds the new token here and skips a second refresh.
                    if (WillTryToRefreshToken == false
                        && _appSettingService.AuthenticationToken != null)
                    {
                        bearerToken = _appSettingService.AuthenticationToken.BearerToken;
                    }
                    else
                    {
                        _logger.Log("Refresh flow started...");
                        _logger.Log($"Refresh Token - CurrentDataCenter: {_connectionService?.CurrentDataCenter.Name}; UserID: {_appSettingService?.CurrentUserGlobalUserId}; UserName: {_appSettingService?.CurrentUserName}");
                        // Uses the connection service's current data center and the refresh token
                        // inside the stored token.
                        var result = await OidcService.RefreshToken(_connectionService.CurrentDataCenter, _appSettingService.AuthenticationToken).ConfigureAwait(false);
                        if (result.Success)
                        {
                            // Assigning through the settings service caches and persists the new
                            // token; the refresh threshold keeps the value login gave it.
                            _appSettingService.AuthenticationToken = result.AuthenticationToken;
                            bearerToken = result.AuthenticationToken.BearerToken;
                        }
                        else
                        {
                            // Asks the user to sign in again and drops the threshold to 0, so
                            // later calls refresh only once the stored token has expired.
                            _eventAggregator.GetEvent<LoginRequiredEvent>().Publish();
                            RefreshWithinSecondsThreshold = 0;
                        }
                        _logger.Log($"{(result.Success ? $"Token refresh successful new expiration {result.AuthenticationToken.AccessTokenExpiration}" : $"Token refresh failed '{result.Error}'")}");
                        _logger.Log($"User Id: {_appSettingService.CurrentUserGlobalUserId}");
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and swallowed, and the caller gets an empty string.
                    _logger.Log($"Refresh Token Exception: {e.Message} InnerException: {e.InnerException}");
                }
                finally
                {
                    // Released in finally so a throwing refresh cannot leave later callers waiting
                    // forever.
                    RefreshTokenLock.Release();
                }
            }

            return bearerToken;
        }

        /// <inheritdoc />
        public async Task<IAuthResult> TryLoginAsync(IBrowser loginWebView)
        {
            _logger.Log("Login flow started...");
            var cts = new CancellationTokenSource();
            bool isOnline = await _connectionService.CheckConnectionForLogin(cts.Token);
            IAuthResult result;
            if (!isOnline)
            {
                // Offline login fails at once with the localized not-connected message, without
                // contacting the identity server.
                result = new AuthResult(IxroTraLocalization.NotConnectedErrorText);
            }
            else
            {
                try
                {
                    result = await OidcService .LoginAsync(_connectionService.CurrentDataCenter, loginWebView);
                    if (result.Success)
                    {
                        // Demo mode is cleared before the user id is written because the id setter
                        // checks demo mode when deciding whether to record the outgoing id as the
                        // previous user.
                        _appSettingService.AppInDemoMode = false;
                        _appSettingService.AuthenticationToken = result.AuthenticationToken;
                        _appSettingService.CurrentUserGlobalUserId = result.LoginId;
                        _appSettingService.CurrentUserName = result.UserName;

                        // Set refresh threshold with updated token
                        SetRefreshTokenThreshold(_appSettingService.AuthenticationToken.AccessTokenExpiration);
                        _eventAggregator.GetEvent<AuthenticationSucceededEvent>().Publish();
                        _logger.Log($"Token expires at {result.AuthenticationToken.AccessTokenExpiration}");
                    }
                }
                catch (Exception e)
                {
                    // Any exception becomes a failed result carrying its message; an unsuccessful
                    // OIDC result is returned unchanged with no settings written.
                    result = new AuthResult("Unknown Error Occurred " + e.Message);
                }
            }

            return result;
        }

        private void SetRefreshTokenThreshold(DateTime expirationDateTime)
        {
            // Tokens that live at least 20 minutes get a 120-second refresh window, shorter ones
            // 30 seconds. Example: expiry in 3600 s gives 120, expiry in 600 s gives 30. The
            // lifetime is rounded up, so 1199.2 s counts as 1200 and gets 120.
            double ttl = Math.Ceiling((expirationDateTime - TimeProvider.Current.Now).TotalSeconds);

            bool isLongLivedToken = ttl >= 20 * 60;
            RefreshWithinSecondsThreshold = isLongLivedToken ? 120 : 30;
        }
        
        /// <inheritdoc />
        public void LogoutUser()
        {
            // Nulling the token removes it from cache and store alike.
            _appSettingService.AuthenticationToken = null;
            _appSettingService.CurrentEnterpiseId = 0;
            _appSettingService.CurrentEnterpriseRegion = String.Empty;
            // Recording Guid.Empty also saves the outgoing id as the previous user unless demo
            // mode is on, and points DatabaseName back at the demo file.
            _appSettingService.CurrentUserGlobalUserId = Guid.Empty;
            _appSettingService.CurrentUserName = null;
            _appSettingService.CurrentCompanyCode = string.Empty;
            _appSettingService.CurrentCompanyName = string.Empty;
            _appSettingService.CurrentAuthorities = null;
            _appSettingService.DefaultLaborBillingCode = string.Empty;
            _appSettingService.LoggedInTechnicianCode = string.Empty;
            _appSettingService.IsUpgradeRequired = false;
            // Null filter and sort assignments reset them to their defaults rather than deleting
            // the keys.
            _appSettingService.AssignmentListFilter = null;
            _appSettingService.AssignmentListSortOption = null;
            _appSettingService.CanShowPricing = true;
            _appSettingService.ValidatedWOTypeCode = string.Empty;
            _appSettingService.HasValidatedWOTypeCodeChanged = false;
            _appSettingService.HistorySortOption = null;
            _appSettingService.SelectedMenu = string.Empty;
            _cookieCutter.ClearCookies();
        }
    }
}
