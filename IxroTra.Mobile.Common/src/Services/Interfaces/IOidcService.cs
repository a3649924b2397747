namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;
    using IdentityModel.OidcClient.Browser;
    using IxroTra.Mobile.Common.Models;

    /// <summary>
    /// Defines the interface for an OidcService.
    /// </summary>
    public interface IOidcService
    {
        /// <summary>
        /// Initiates the log in process using a <see cref="DataCenter"/> to point the OidcService, and a browser object that conforms to
        /// <see cref="IdentityModel.OidcClient.Browser.IBrowser"/>.
        /// </summary>
        /// <param name="dataCenter">The <see cref="DataCenter"/> object containing the urls and client id for connecting to identity server.</param>
        /// <param name="loginWebView">An object that conforms to <see cref="IBrowser"/> that is used to display the login WebView.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<IAuthResult> LoginAsync(DataCenter dataCenter, IBrowser loginWebView);

        /// <summary>
        /// Tries to refresh the token
        /// </summary>
        /// <param name="dataCenter">Data center to connect to for id dentity server.</param>
        /// <param name="authenticationToken">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<IAuthResult> RefreshToken(DataCenter dataCenter, AuthenticationToken authenticationToken);
    }
}
