// Stands in for the identity server's grant store: authorization codes, access tokens and refresh
// tokens it has issued, held in memory (a restart forgets them, so the app must sign in again).
// The mobile API accepts only access tokens found here and not expired.
using System.Collections.Concurrent;

namespace IxroTra.MobileApi.Identity;

public sealed class TokenStore
{
    public sealed record CodeGrant(string Sub, string ClientId, string RedirectUri, string Scope, string Nonce,
        string CodeChallenge, string CodeChallengeMethod, DateTime ExpiresUtc);

    public sealed record AccessGrant(string Sub, string ClientId, string Scope, DateTime ExpiresUtc);

    public sealed record RefreshGrant(string Sub, string ClientId, string Scope);

    private readonly ConcurrentDictionary<string, CodeGrant> _codes = new();
    private readonly ConcurrentDictionary<string, AccessGrant> _access = new();
    private readonly ConcurrentDictionary<string, RefreshGrant> _refresh = new();

    /// <summary>
    /// Lifetime of new access tokens (option AccessTokenLifetimeSeconds, default one hour).
    /// </summary>
    public int AccessTokenLifetimeSeconds { get; set; } = 3600;

    public string AddCode(CodeGrant grant)
    {
        var code = Jwt.NewHandle();
        _codes[code] = grant;
        return code;
    }

    /// <summary>
    /// A code is used once: it is removed whether or not it is still valid.
    /// </summary>
    public CodeGrant TakeCode(string code)
    {
        if (code == null || !_codes.TryRemove(code, out var grant)) return null;
        return grant.ExpiresUtc > DateTime.UtcNow ? grant : null;
    }

    public (string AccessToken, string RefreshToken) Issue(string sub, string clientId, string scope)
    {
        var access = Jwt.NewHandle();
        _access[access] = new AccessGrant(sub, clientId, scope, DateTime.UtcNow.AddSeconds(AccessTokenLifetimeSeconds));
        string refresh = null;
        if (scope != null && scope.Split(' ').Contains("offline_access"))
        {
            refresh = Jwt.NewHandle();
            _refresh[refresh] = new RefreshGrant(sub, clientId, scope);
        }

        return (access, refresh);
    }

    /// <summary>
    /// Refresh tokens rotate: the one used is removed.
    /// </summary>
    public RefreshGrant TakeRefresh(string refreshToken)
    {
        if (refreshToken == null || !_refresh.TryRemove(refreshToken, out var grant)) return null;
        return grant;
    }

    public AccessGrant Validate(string accessToken)
    {
        if (accessToken == null || !_access.TryGetValue(accessToken, out var grant)) return null;
        if (grant.ExpiresUtc <= DateTime.UtcNow)
        {
            _access.TryRemove(accessToken, out _);
            return null;
        }

        return grant;
    }

    /// <summary>
    /// Test use: every access token stops working; refresh tokens still work.
    /// </summary>
    public int ExpireAccessTokens()
    {
        var count = _access.Count;
        _access.Clear();
        return count;
    }

    /// <summary>
    /// Test use: every grant is withdrawn, so the app can only sign in again.
    /// </summary>
    public int RevokeAll()
    {
        var count = _access.Count + _refresh.Count;
        _access.Clear();
        _refresh.Clear();
        _codes.Clear();
        return count;
    }
}
