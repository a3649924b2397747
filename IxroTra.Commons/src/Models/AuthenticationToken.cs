/*
 * Holds the bearer and refresh tokens together with the access token's expiry time.
 */
namespace IxroTra.Commons.Models;

public class AuthenticationToken
{
    public string? RefreshToken { get; set; }
    public string? BearerToken { get; set; }

    public DateTime AccessTokenExpiration { get; set; }
}
