/*
 * Wraps IdentityModel's OidcClient for the two identity calls the app makes: an interactive login
 * in a caller-supplied browser and a refresh-token exchange. Each call builds a new client from
 * the data center's authority, client credentials, scope and redirect URI, so no state carries
 * over between calls, and the library's result is wrapped in an AuthResult.
 */
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.Models.DataCenter;

namespace IxroTra.Commons.Services
{
    public class OidcService : IOidcService
    {
        #region IOidcService Methods

        /// <inheritdoc />
        public async Task<IAuthResult> LoginAsync(Models.DataCenter.DataCenter dataCenter, IBrowser loginWebView)
        {
            // Login uses the hybrid flow with form-post responses, driven through the caller's
            // browser.
            var clientOptions = new OidcClientOptions
            {
                Authority = dataCenter.IdentityBaseUri,
                ClientId = dataCenter.AuthClientId,
                ClientSecret = dataCenter.AuthClientSecret,
                Scope = dataCenter.ScopeValue,
                RedirectUri = dataCenter.RedirectUriValue,
                Browser = loginWebView,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.FormPost,
                Flow = IdentityModel.OidcClient.OidcClientOptions.AuthenticationFlow.Hybrid
            };

            // Lifts the policy requirement that the identity token include an access-token hash.
            clientOptions.Policy.RequireAccessTokenHash = false;
            var oidcClient = new OidcClient(clientOptions);
            var loginResult = await oidcClient.LoginAsync(new LoginRequest());

            var result = new AuthResult(loginResult);
            return result;
        }

        /// <inheritdoc />
        public async Task<IAuthResult> RefreshToken(Models.DataCenter.DataCenter dataCenter,
            AuthenticationToken authenticationToken)
        {
            // No browser or flow is set here, because a refresh is a direct exchange of the stored
            // refresh token.
            var clientOptions = new OidcClientOptions
            {
                Authority = dataCenter.IdentityBaseUri,
                ClientId = dataCenter.AuthClientId,
                ClientSecret = dataCenter.AuthClientSecret,
                Scope = dataCenter.ScopeValue,
                RedirectUri = dataCenter.RedirectUriValue
            };

            clientOptions.Policy.RequireAccessTokenHash = false;
            var oidcClient = new OidcClient(clientOptions);
            var refreshResult = await oidcClient.RefreshTokenAsync(authenticationToken.RefreshToken);

            var result = new AuthResult(refreshResult);
            return result;
        }
        #endregion

    }
}
