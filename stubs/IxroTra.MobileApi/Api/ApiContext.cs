// Stands in for the mobile API gateway's request checks: the bearer token must be one the sign-in
// stand-in issued and still valid (else 401), and every /api request but the version names an
// enterprise of the signed-in user in X-EnterpriseId (else 400 / 403). Errors use the
// ErrorResponse shape RestApiService reads ({"code": n, "message": "..."}).
using System.Globalization;
using System.Text.Json.Nodes;
using IxroTra.MobileApi.Identity;

namespace IxroTra.MobileApi.Api;

/// <summary>
/// Who is calling: the seed user, the enterprise the request is for, and the user's technician.
/// </summary>
public sealed record ApiContext(JsonObject User, int EnterpriseId, string TechnicianCode)
{
    private const string Key = "IxroTra.ApiContext";

    public static ApiContext Of(HttpContext http) => (ApiContext)http.Items[Key];

    public static IResult Error(int status, string message) =>
        Results.Text(new JsonObject { ["code"] = status, ["message"] = message }.ToJsonString(), "application/json", statusCode: status);

    /// <summary>
    /// A region path segment before "/api" or "/Platform" (the app puts the enterprise region
    /// there when the data centre has no region hosts) is dropped.
    /// </summary>
    public static void UseRegionPrefix(WebApplication app)
    {
        app.Use(async (http, next) =>
        {
            var path = http.Request.Path.Value ?? string.Empty;
            var second = path.IndexOf('/', 1);
            if (second > 1)
            {
                var rest = path.Substring(second);
                var first = path.Substring(1, second - 1);
                if ((rest.StartsWith("/api/") || rest.StartsWith("/Platform/")) && first != "api" && first != "Platform")
                {
                    http.Request.Path = rest;
                }
            }

            await next();
        });
    }

    public static void UseChecks(WebApplication app)
    {
        app.Use(async (http, next) =>
        {
            var path = http.Request.Path;
            var isApi = path.StartsWithSegments("/api");
            if (!isApi && !path.StartsWithSegments("/Platform"))
            {
                await next();
                return;
            }

            var store = http.RequestServices.GetRequiredService<Store>();
            var tokens = http.RequestServices.GetRequiredService<TokenStore>();
            var grant = tokens.Validate(IdentityEndpoints.BearerToken(http.Request));
            JsonObject user;
            lock (store.Sync)
            {
                user = grant == null ? null : store.FindUser(grant.Sub);
            }

            if (user == null)
            {
                http.Response.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
                await Error(StatusCodes.Status401Unauthorized, "The bearer token is missing, expired or was not issued by the identity server.").ExecuteAsync(http);
                return;
            }

            var enterpriseId = 0;
            if (isApi && !path.StartsWithSegments("/api/version"))
            {
                var header = http.Request.Headers["X-EnterpriseId"].ToString();
                if (!int.TryParse(header, NumberStyles.Integer, CultureInfo.InvariantCulture, out enterpriseId))
                {
                    await Error(StatusCodes.Status400BadRequest, "The X-EnterpriseId header is missing or not a number.").ExecuteAsync(http);
                    return;
                }

                if (!EnterpriseIds(user).Contains(enterpriseId))
                {
                    await Error(StatusCodes.Status403Forbidden, $"The user has no access to enterprise {enterpriseId}.").ExecuteAsync(http);
                    return;
                }
            }

            var technician = user["profile"]?["technician"] as JsonObject;
            http.Items[Key] = new ApiContext(user, enterpriseId, Store.Str(technician, "technicianCode"));
            await next();
        });
    }

    public static List<int> EnterpriseIds(JsonObject user) =>
        (user["enterpriseIds"] as JsonArray)?.Select(n => n is JsonValue v && v.TryGetValue<int>(out var id) ? id : -1).ToList() ?? new List<int>();

    /// <summary>
    /// Whether any company authority of the user's profile grants the named permission.
    /// </summary>
    public bool HasAuthority(string name) =>
        (User["profile"]?["authorities"] as JsonObject)?.Any(company =>
            company.Value?["authorityList"] is JsonObject list && Store.Bool(list, name)) == true;
}
