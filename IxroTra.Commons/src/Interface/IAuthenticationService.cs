/*
 * Contract for logging in through an OidcClient browser, getting a bearer token with refresh, and
 * logging out; token calls may return null.
 */
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

public interface IAuthenticationService
{
    int RefreshWithinSecondsThreshold { get;}

    bool WillTryToRefreshToken { get; }
    public bool HasToken { get; }

    void LogoutUser();

    Task<IAuthResult> TryLoginAsync(IdentityModel.OidcClient.Browser.IBrowser loginWebView);
    Task<string?> GetOrRefreshBearerToken();
    Task<string?> TryRefreshToken();
}
