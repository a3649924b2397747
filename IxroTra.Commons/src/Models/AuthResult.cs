/*
 * Turns the outcome of an OIDC login, an OIDC token refresh or a plain error message into one
 * read-only result with a success flag, error text, user identity and a token bundle. Each
 * constructor fills a different subset: the error constructor leaves the token null, and the
 * refresh constructor leaves LoginId as Guid.Empty and UserName as null, since a refresh result
 * carries no user claims here.
 */
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;
using IxroTra.Commons.Helpers;

namespace IxroTra.Commons.Models;

public class AuthResult : IAuthResult
{
    public Guid LoginId { get; }
    public string? UserName { get; }
    public bool Success { get; }
    public string? Error { get; }
    public AuthenticationToken? AuthenticationToken { get; }
    public AuthResult(string errorMsg)
    {
        Success = false;
        Error = errorMsg;
    }

    public AuthResult(LoginResult loginResult)
    {
        // A null login result leaves every property at its default, so Success is false, Error is
        // null and no token is built.
        if (loginResult != null)
        {
            // LoginId is the "sub" claim parsed as a Guid; a missing user, a missing claim or a
            // value that is not a Guid all give Guid.Empty.
            LoginId = loginResult.User != null && Guid.TryParse(loginResult.User.FindFirst("sub")?.Value, out var userId) ? userId : Guid.Empty;
            UserName = loginResult.User?.FindFirst("email")?.Value;
            Success = !loginResult.IsError;
            Error = loginResult.Error;
            AuthenticationToken = new AuthenticationToken
            {
                BearerToken = loginResult.AccessToken,
                RefreshToken = loginResult.RefreshToken,
                AccessTokenExpiration = loginResult.AccessTokenExpiration.ToLocalTime()
            };
        }
    }

    public AuthResult(RefreshTokenResult refreshResult)
    {
        // Expiry is the current time from TimeProvider.Current plus ExpiresIn seconds, so an
        // ExpiresIn of 3600 means one hour from now.
        var accessTokenExpiration = TimeProvider.Current.Now.AddSeconds(refreshResult.ExpiresIn);
        Success = !refreshResult.IsError;
        Error = refreshResult.Error;
        AuthenticationToken = new AuthenticationToken
        {
            RefreshToken = refreshResult.RefreshToken,
            BearerToken = refreshResult.AccessToken,
            AccessTokenExpiration = accessTokenExpiration
        };
    }

}
