// Stands in for the product's OIDC identity server (the data centre's IdentityHost) under the
// path prefix /identity: discovery, JWK set, an authorize step that signs in a user of the seed at
// once and returns to the redirect URI with a code (and, for the hybrid flow the app asks for, a
// signed id_token), the token endpoint (authorization_code with PKCE, refresh_token), userinfo
// and end session. The app's login web view reads the result from the redirect URL itself, so the
// response goes in the URL (fragment, or query when asked for) also when form_post is requested.
using System.Text;
using System.Text.Json.Nodes;

namespace IxroTra.MobileApi.Identity;

/// <summary>
/// Map registers every route on one group under Prefix, and the handlers share three singletons:
/// Store holds the users and is read under its Sync lock, TokenStore holds the grants, and Jwt
/// signs tokens. Authorize picks the user whose email or sub matches login_hint, or else the first
/// user, stores a five-minute code grant in TokenStore and redirects with that code. Token then
/// takes the code once and requires the same client id and redirect_uri, plus a matching PKCE
/// verifier when a challenge was stored; a refresh_token request takes a rotating refresh token
/// instead. Both paths look the user up again, issue an access token (and a refresh token only when
/// the scope has offline_access) and, for an openid scope, an id_token whose at_hash ties it to
/// that access token. Userinfo accepts only access tokens that TokenStore still holds unexpired.
/// </summary>
public static class IdentityEndpoints
{
    public const string Prefix = "/identity";

    public static string Issuer(HttpRequest request) => $"{request.Scheme}://{request.Host}{request.PathBase}{Prefix}";

    public static void Map(WebApplication app)
    {
        var group = app.MapGroup(Prefix);

        group.MapGet("/.well-known/openid-configuration", (HttpRequest request) =>
        {
            var issuer = Issuer(request);
            var doc = new JsonObject
            {
                ["issuer"] = issuer,
                ["authorization_endpoint"] = issuer + "/connect/authorize",
                ["token_endpoint"] = issuer + "/connect/token",
                ["userinfo_endpoint"] = issuer + "/connect/userinfo",
                ["end_session_endpoint"] = issuer + "/connect/endsession",
                ["jwks_uri"] = issuer + "/.well-known/openid-configuration/jwks",
                ["scopes_supported"] = new JsonArray("openid", "profile", "email", "offline_access"),
                ["response_types_supported"] = new JsonArray("code", "id_token", "code id_token"),
                ["response_modes_supported"] = new JsonArray("query", "fragment", "form_post"),
                ["grant_types_supported"] = new JsonArray("authorization_code", "refresh_token"),
                ["subject_types_supported"] = new JsonArray("public"),
                ["id_token_signing_alg_values_supported"] = new JsonArray("RS256"),
                ["code_challenge_methods_supported"] = new JsonArray("plain", "S256"),
                ["token_endpoint_auth_methods_supported"] = new JsonArray("client_secret_post", "client_secret_basic"),
                ["claims_supported"] = new JsonArray("sub", "email", "name", "preferred_username")
            };
            return Results.Text(doc.ToJsonString(), "application/json");
        });

        group.MapGet("/.well-known/openid-configuration/jwks", (Jwt jwt) =>
            Results.Text(jwt.Jwks().ToJsonString(), "application/json"));

        group.MapGet("/connect/authorize", (HttpRequest request, Store store, TokenStore tokens, Jwt jwt) =>
            Authorize(request, store, tokens, jwt));

        group.MapPost("/connect/token", async (HttpRequest request, Store store, TokenStore tokens, Jwt jwt) =>
            await Token(request, store, tokens, jwt));

        group.MapMethods("/connect/userinfo", new[] { "GET", "POST" }, (HttpRequest request, Store store, TokenStore tokens) =>
        {
            var grant = tokens.Validate(BearerToken(request));
            if (grant == null)
            {
                return Results.Json(new { error = "invalid_token" }, statusCode: StatusCodes.Status401Unauthorized);
            }

            JsonObject user;
            lock (store.Sync)
            {
                user = store.FindUser(grant.Sub);
            }

            return Results.Text(UserClaims(user, grant.Sub).ToJsonString(), "application/json");
        });

        group.MapGet("/connect/endsession", (HttpRequest request) =>
        {
            var back = request.Query["post_logout_redirect_uri"].ToString();
            return string.IsNullOrEmpty(back) ? Results.Text("Signed out.") : Results.Redirect(back);
        });
    }

    public static string BearerToken(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
    }

    private static IResult Authorize(HttpRequest request, Store store, TokenStore tokens, Jwt jwt)
    {
        var q = request.Query;
        var clientId = q["client_id"].ToString();
        var redirectUri = q["redirect_uri"].ToString();
        var responseType = q["response_type"].ToString();
        var state = q["state"].ToString();
        if (string.IsNullOrEmpty(clientId) || !Uri.TryCreate(redirectUri, UriKind.Absolute, out _))
        {
            // Without a valid redirect URI the error cannot be sent back; it is shown here instead.
            return Results.BadRequest("client_id and an absolute redirect_uri are required");
        }

        var types = responseType.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var responseMode = q["response_mode"].ToString();
        var separator = responseMode == "query" || (string.IsNullOrEmpty(responseMode) && types.SequenceEqual(new[] { "code" })) ? "?" : "#";

        var parameters = new List<KeyValuePair<string, string>>();
        if (!types.Contains("code"))
        {
            parameters.Add(new("error", "unsupported_response_type"));
        }
        else
        {
            JsonObject user;
            lock (store.Sync)
            {
                var hint = q["login_hint"].ToString();
                user = store.Users.OfType<JsonObject>().FirstOrDefault(u =>
                           !string.IsNullOrEmpty(hint) && (string.Equals(Store.Str(u, "email"), hint, StringComparison.OrdinalIgnoreCase) || Store.SameId(Store.Str(u, "sub"), hint)))
                       ?? store.Users.OfType<JsonObject>().FirstOrDefault();
            }

            if (user == null)
            {
                parameters.Add(new("error", "access_denied"));
            }
            else
            {
                var sub = Store.Str(user, "sub");
                var scope = q["scope"].ToString();
                var nonce = q["nonce"].ToString();
                var code = tokens.AddCode(new TokenStore.CodeGrant(sub, clientId, redirectUri, scope, nonce,
                    q["code_challenge"].ToString(), q["code_challenge_method"].ToString(), DateTime.UtcNow.AddMinutes(5)));
                parameters.Add(new("code", code));
                if (types.Contains("id_token"))
                {
                    var claims = IdTokenClaims(request, user, sub, clientId, nonce);
                    claims["c_hash"] = Jwt.LeftHalfHash(code);
                    parameters.Add(new("id_token", jwt.Sign(claims)));
                }

                parameters.Add(new("scope", scope));
            }
        }

        if (!string.IsNullOrEmpty(state))
        {
            parameters.Add(new("state", state));
        }

        var query = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        var target = redirectUri + (separator == "?" && redirectUri.Contains('?') ? "&" : separator) + query;
        return Results.Redirect(target);
    }

    private static async Task<IResult> Token(HttpRequest request, Store store, TokenStore tokens, Jwt jwt)
    {
        if (!request.HasFormContentType)
        {
            return TokenError("invalid_request", "form body expected");
        }

        var form = await request.ReadFormAsync();
        var clientId = form["client_id"].ToString();
        var basic = request.Headers.Authorization.ToString();
        if (basic.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
        {
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(basic.Substring(6).Trim()));
            clientId = Uri.UnescapeDataString(pair.Split(':')[0]);
        }

        if (string.IsNullOrEmpty(clientId))
        {
            return TokenError("invalid_client", "client_id is required");
        }

        string sub, scope, nonce = null;
        switch (form["grant_type"].ToString())
        {
            case "authorization_code":
                var grant = tokens.TakeCode(form["code"].ToString());
                if (grant == null || grant.ClientId != clientId)
                {
                    return TokenError("invalid_grant", "unknown, used or expired code");
                }

                if (grant.RedirectUri != form["redirect_uri"].ToString())
                {
                    return TokenError("invalid_grant", "redirect_uri differs from the authorize request");
                }

                if (!string.IsNullOrEmpty(grant.CodeChallenge) && !PkceMatches(grant, form["code_verifier"].ToString()))
                {
                    return TokenError("invalid_grant", "code_verifier does not match");
                }

                sub = grant.Sub;
                scope = grant.Scope;
                nonce = grant.Nonce;
                break;

            case "refresh_token":
                var refresh = tokens.TakeRefresh(form["refresh_token"].ToString());
                if (refresh == null || refresh.ClientId != clientId)
                {
                    return TokenError("invalid_grant", "unknown or revoked refresh token");
                }

                sub = refresh.Sub;
                scope = refresh.Scope;
                break;

            default:
                return TokenError("unsupported_grant_type", null);
        }

        JsonObject user;
        lock (store.Sync)
        {
            user = store.FindUser(sub);
        }

        if (user == null)
        {
            return TokenError("invalid_grant", "the user no longer exists");
        }

        var (accessToken, refreshToken) = tokens.Issue(sub, clientId, scope);
        var response = new JsonObject
        {
            ["access_token"] = accessToken,
            ["token_type"] = "Bearer",
            ["expires_in"] = tokens.AccessTokenLifetimeSeconds,
            ["scope"] = scope
        };
        if (refreshToken != null)
        {
            response["refresh_token"] = refreshToken;
        }

        if (scope != null && scope.Split(' ').Contains("openid"))
        {
            var claims = IdTokenClaims(request, user, sub, clientId, nonce);
            claims["at_hash"] = Jwt.LeftHalfHash(accessToken);
            response["id_token"] = jwt.Sign(claims);
        }

        return Results.Text(response.ToJsonString(), "application/json");
    }

    private static bool PkceMatches(TokenStore.CodeGrant grant, string verifier)
    {
        if (string.IsNullOrEmpty(verifier)) return false;
        var expected = grant.CodeChallengeMethod == "S256"
            ? Jwt.Base64Url(System.Security.Cryptography.SHA256.HashData(Encoding.ASCII.GetBytes(verifier)))
            : verifier;
        return expected == grant.CodeChallenge;
    }

    private static JsonObject IdTokenClaims(HttpRequest request, JsonObject user, string sub, string clientId, string nonce)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var claims = UserClaims(user, sub);
        claims["iss"] = Issuer(request);
        claims["aud"] = clientId;
        claims["iat"] = now;
        claims["nbf"] = now;
        claims["exp"] = now + 3600;
        claims["auth_time"] = now;
        if (!string.IsNullOrEmpty(nonce))
        {
            claims["nonce"] = nonce;
        }

        return claims;
    }

    private static JsonObject UserClaims(JsonObject user, string sub) => new()
    {
        ["sub"] = sub,
        ["email"] = Store.Str(user, "email"),
        ["name"] = Store.Str(user, "name"),
        ["preferred_username"] = Store.Str(user, "email")
    };

    private static IResult TokenError(string error, string description) =>
        Results.Json(new Dictionary<string, string> { ["error"] = error, ["error_description"] = description },
            statusCode: StatusCodes.Status400BadRequest);
}
