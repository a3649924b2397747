/*
 * Manages the OIDC session. Login through a browser stores the token and the user's identity in
 * the app settings. Bearer-token requests refresh the access token once it is within a threshold
 * of expiring. Refreshes are serialized by a static semaphore with a re-check inside the lock, so
 * concurrent callers share one refresh. A failed refresh clears the session and publishes a
 * login-required event. LogoutUser resets the stored user, company and list settings and clears
 * cookies.
 */
using IdentityModel.OidcClient.Browser;
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Strings;
using System;
using System.Threading;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// Static, so at most one refresh runs at a time across every instance of this service.
        /// </summary>
        private static readonly SemaphoreSlim RefreshTokenLock = new SemaphoreSlim(1, 1);
        private readonly IConnectionService _connectionService;
	    private readonly ICookieCutter _cookieCutter;

        [Dependency]
        public ILogger Logger { get; set; }

        [Dependency]
        public IAppSettingService AppSettingsService { get; set; }

        [Dependency]
        public IOidcService OidcService { get; set; }

        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        public bool HasToken => AppSettingsService.AuthenticationToken != null;

        /// <summary>
        /// Seconds before expiry at which a refresh starts. It is 0 until a login computes it and
        /// is reset to 0 after a failed refresh, so in those states a refresh only starts once the
        /// token has expired.
        /// </summary>
        public int RefreshWithinSecondsThreshold { get; private set; }

        public bool WillTryToRefreshToken {
            get {
                if (AppSettingsService.AuthenticationToken == null) {
                    return false;
                }

                // Example: with a threshold of 120 and expiry 90 seconds away, 90 <= 120 gives
                // true; with expiry 300 seconds away it gives false.
                return (AppSettingsService.AuthenticationToken.AccessTokenExpiration - TimeProvider.Current.Now).TotalSeconds <= RefreshWithinSecondsThreshold;
            }
        }

        public AuthenticationService(IConnectionService connectionService, ICookieCutter cookieCutter)
        {
            _connectionService = connectionService;
	        _cookieCutter = cookieCutter;
        }

        /// <summary>
        /// Returns an empty string when no token is stored and the TryRefreshToken result when near
        /// expiry. Otherwise it returns the stored bearer token with no network call.
        /// </summary>
        public async System.Threading.Tasks.Task<string> GetOrRefreshBearerToken()
        {
            if (AppSettingsService.AuthenticationToken == null) {
                return string.Empty;
            }

            if (WillTryToRefreshToken) {
                return await TryRefreshToken().ConfigureAwait(false);
            }
            return AppSettingsService.AuthenticationToken.BearerToken;
        }

        /// <summary>
        /// Returns the new bearer token, or the current one if another caller refreshed first.
        /// Returns an empty string when offline, on failure or on an exception; with no connection
        /// the stored token is left as is.
        /// </summary>
        public async System.Threading.Tasks.Task<string> TryRefreshToken()
        {
	        var cancellationToken = new CancellationTokenSource();
	        var hasConnection = await _connectionService.CheckConnectionForLogin(cancellationToken.Token);
            string bearerToken = string.Empty;
            if (hasConnection) {
                await RefreshTokenLock.WaitAsync().ConfigureAwait(false);
                try {
                    if (WillTryToRefreshToken || AppSettingsService.AuthenticationToken == null) { //check again a second thread didn't already win the race and get the update token
                        Logger.Log("Refresh flow started...");
                        var tokenResult = (await (OidcService.RefreshToken(_connectionService.CurrentDataCenter, AppSettingsService.AuthenticationToken)).ConfigureAwait(false));
                        if (tokenResult.Success) {
                            AppSettingsService.AuthenticationToken = tokenResult.AuthenticationToken;
                            bearerToken = tokenResult.AuthenticationToken.BearerToken;
                        }
                        else {
                            // Failure ends the session: subscribers are told a login is needed,
                            // and the token, user id, name and threshold are cleared, so HasToken
                            // becomes false.
                            EventAggregator.GetEvent<LoginRequiredEvent>().Publish();
                            AppSettingsService.AuthenticationToken = null;
                            AppSettingsService.CurrentUserGlobalUserId = Guid.Empty;
                            AppSettingsService.CurrentUserName = null;
                            RefreshWithinSecondsThreshold = 0;
                        }

                        // The conditional keeps the failure branch from reading the token of a
                        // failed result.
                        Logger.Log(tokenResult.Success ? $"Token refresh successful new expiration {tokenResult.AuthenticationToken.AccessTokenExpiration}" : $"Token refresh failed '{tokenResult.Error}'");
                        Logger.Log($"User Id: {AppSettingsService.CurrentUserGlobalUserId}");
                    }
                    else {
                        bearerToken = AppSettingsService.AuthenticationToken.BearerToken;
                    }
                }
                catch (Exception ex) {
                    Logger.Log("Refresh Token Exception: " + ex.Message);
                }
                finally {
                    RefreshTokenLock.Release();
                }
            }
	        
            return bearerToken;
        }

        /// <summary>
        /// Returns a localized error result when offline and the OIDC result otherwise; any
        /// exception is wrapped in a failed AuthResult carrying its message.
        /// </summary>
        public async System.Threading.Tasks.Task<IAuthResult> TryLoginAsync(IBrowser loginWebView)
        {
            Logger.Log("Login flow started...");
	        var cancellationToken = new CancellationTokenSource();
			var hasConnection = await _connectionService.CheckConnectionForLogin(cancellationToken.Token);
            if (!hasConnection)    
                return new AuthResult(IxroTraLocalization.NotConnectedErrorText);

           
            try {
                var result = await OidcService.LoginAsync(_connectionService.CurrentDataCenter, loginWebView);
                if (result.Success) {
                    // Demo mode is cleared before the user id is written, because the user id
                    // setter records the previous user only outside demo mode.
                    AppSettingsService.AppInDemoMode = false;
                    AppSettingsService.AuthenticationToken = result.AuthenticationToken;
                    AppSettingsService.CurrentUserGlobalUserId = result.LoginId;
                    AppSettingsService.CurrentUserName = result.UserName;
                    // Must follow storing the token, since it reads the stored expiration.
                    SetRefreshTokenThreshold(AppSettingsService.AuthenticationToken.AccessTokenExpiration);
                   
                    EventAggregator.GetEvent<AuthenticationSucceededEvent>().Publish();
                    Logger.Log($"Token expires at {result.AuthenticationToken.AccessTokenExpiration}");
                    return result;
                }

                return result;
            }
            catch (Exception ex) {
                return new AuthResult($"Unknown Error Occurred {ex.Message}");
            }
        }

        /// <summary>
        /// Rounds the remaining lifetime up to whole seconds. 20 minutes (1200 s) or more gives
        /// 120, less gives 30; for example, 3600 s left gives 120 and 600 s gives 30.
        /// </summary>
        private void SetRefreshTokenThreshold(DateTime expirationDateTime)
        {
            var remainingTokenTime = Math.Ceiling((expirationDateTime - TimeProvider.Current.Now).TotalSeconds);
            bool longerThan20 = remainingTokenTime >= (20*60);
            RefreshWithinSecondsThreshold = longerThan20 ? 120: 30;
        }

        /// <summary>
        /// Setting the filter and sort options to null makes the settings service store its
        /// defaults rather than remove them. Clearing the user id copies the old id to the
        /// previous-user setting when not in demo mode.
        /// </summary>
        public void LogoutUser()
        {
            AppSettingsService.AuthenticationToken = null;
            AppSettingsService.CurrentEnterpiseId = 0;
            AppSettingsService.CurrentEnterpriseRegion = string.Empty;
            AppSettingsService.CurrentUserGlobalUserId = Guid.Empty;
            AppSettingsService.CurrentUserName = null;
            AppSettingsService.CurrentCompanyCode = string.Empty;
            AppSettingsService.CurrentCompanyName = string.Empty;
            AppSettingsService.CurrentAuthorities = null;
            AppSettingsService.DefaultLaborBillingCode = string.Empty;
            AppSettingsService.LoggedInTechnicianCode = string.Empty;
            AppSettingsService.IsUpgradeRequired = false;
            AppSettingsService.AssignmentListFilter = null;
            AppSettingsService.AssignmentListSortOption = null;
            AppSettingsService.HistorySortOption = null;

			_cookieCutter.ClearCookies();
        }
    }
}
