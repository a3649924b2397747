/*
 * Handles OpenID Connect login through a supplied browser and token refresh. Both calls are scoped
 * to a data center and return an IAuthResult.
 */
using IxroTra.Commons.Models;
using IxroTra.Commons.Models.DataCenter;
using IdentityModel.OidcClient.Browser;

namespace IxroTra.Commons.Interface
{
    public interface IOidcService
    {
        Task<IAuthResult> LoginAsync(DataCenter dataCenter, IBrowser loginWebView);
        Task<IAuthResult> RefreshToken(DataCenter dataCenter, AuthenticationToken authenticationToken);
    }
}
