/*
 * Declares login, logout and bearer-token retrieval. Login takes an IBrowser from
 * IdentityModel.OidcClient and returns an IAuthResult; the token members return strings, and three
 * read-only properties expose token state.
 */
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Models;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface IAuthenticationService
  {
    int RefreshWithinSecondsThreshold { get; }
    bool WillTryToRefreshToken { get; }
    bool HasToken { get; }

    void LogoutUser();
    Task<IAuthResult> TryLoginAsync(IBrowser loginWebView);

    Task<string> GetOrRefreshBearerToken();
    Task<string> TryRefreshToken();
  }
}
