/*
 * Runs OpenID Connect sign-in and token refresh with IdentityModel's OidcClient. Both methods
 * build fresh client options from the given DataCenter's authority, client credentials, scope and
 * redirect URI, so no client is kept between calls. LoginAsync drives an interactive login through
 * the supplied IBrowser. RefreshToken exchanges the stored refresh token. Both wrap the library
 * result in AuthResult.
 */
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services
{
    public class OidcService : IOidcService
    {
        public async Task<IAuthResult> RefreshToken(DataCenter dataCenter, AuthenticationToken authenticationToken)
        {
            var options = new OidcClientOptions
            {
                Authority = dataCenter.IdentityBaseUri,
                ClientId = dataCenter.AuthClientId,
                ClientSecret = dataCenter.AuthClientSecret,
                Scope = dataCenter.ScopeValue,
                RedirectUri = dataCenter.RedirectUriValue,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect
            };

            // With this off, identity-token validation does not require an at_hash claim.
            options.Policy.RequireAccessTokenHash = false;
            
            var client = new OidcClient(options);
            // A refresh is a direct token-endpoint request, so these options set no Browser.
            var refreshTokenAuthResults = await client.RefreshTokenAsync(authenticationToken.RefreshToken);
            return new AuthResult(refreshTokenAuthResults);
        }

        public async Task<IAuthResult> LoginAsync(DataCenter dataCenter, IBrowser loginWebView)
        {
            // Redirect mode asks for the authorisation response in the redirect URI rather than as
            // a form post. The IBrowser given here is what displays the login page and captures
            // that redirect.
            var options = new OidcClientOptions
            {
                Authority = dataCenter.IdentityBaseUri,
                ClientId = dataCenter.AuthClientId,
                ClientSecret = dataCenter.AuthClientSecret,
                Scope = dataCenter.ScopeValue,
                RedirectUri = dataCenter.RedirectUriValue,
                Browser = loginWebView,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect
            };

            options.Policy.RequireAccessTokenHash = false;

            var client = new OidcClient(options);
            var result = new AuthResult(await client.LoginAsync(new LoginRequest()));

            return result;
        }
    }
}
