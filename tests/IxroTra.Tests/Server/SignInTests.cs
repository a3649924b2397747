using EvveRelDTO;
using IdentityModel.OidcClient.Browser;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.Models.DataCenter;
using IxroTra.Commons.Services;
using IxroTra.Tests.Commons;
using System.Net;

namespace IxroTra.Tests.Server;

/// <summary>
/// Shares the server fixture with the other tests in the collection.
/// </summary>
[Collection(StandInCollection.Name)]
public class SignInTests
{
    private readonly StandInServer _server;

    public SignInTests(StandInServer server) => _server = server;

    /// <summary>
    /// Plays the login web view: loads the authorize address and hands back the address the
    /// sign-in returns to.
    /// </summary>
    private sealed class RedirectBrowser : IBrowser
    {
        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            // Redirects are not followed, so the Location of the first answer can be read as the
            // address the sign-in returns to.
            using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var location = (await client.GetAsync(options.StartUrl, cancellationToken)).Headers.Location?.ToString();
            // Success only when that address contains EndUrl. The whole address is handed back for
            // the OIDC client to read the code from.
            return location != null && location.Contains(options.EndUrl)
                ? new BrowserResult { ResultType = BrowserResultType.Success, Response = location }
                : new BrowserResult { ResultType = BrowserResultType.HttpError, Error = "no redirect to " + options.EndUrl };
        }
    }

    /// <summary>
    /// A RestApiService whose authentication always reports a token and hands out bearerToken, so
    /// each request carries exactly the token under test.
    /// </summary>
    private static RestApiService Api(DataCenter dataCenter, string bearerToken)
    {
        var auth = Fake<IAuthenticationService>.Create();
        auth.Setup.On("HasToken", _ => true).On("GetOrRefreshBearerToken", _ => Task.FromResult(bearerToken));
        var settings = Fake<IAppSettingService>.Create();
        settings.Setup.On("CurrentEnterpiseId", _ => 4711).On("CurrentDataCenter", _ => dataCenter);
        var connection = Fake<IConnectionService>.Create();
        connection.Setup.On("CurrentDataCenter", _ => dataCenter);
        var http = Fake<IHttpClientBuilder>.Create();
        http.Setup.On("GetHttpClient", _ => new HttpClient());
        return new RestApiService(auth.Instance, null, null, Fake<ISyncInfoService>.Create().Instance, settings.Instance,
            connection.Instance, Fake<ILogger>.Create().Instance, http.Instance);
    }

    [Fact]
    public async Task SignIn_GivesATokenTheMobileApiAccepts()
    {
        var dataCenter = _server.LocalhostDataCenter();

        var login = await new OidcService().LoginAsync(dataCenter, new RedirectBrowser());
        var profile = await Api(dataCenter, login.AuthenticationToken.BearerToken)
            .GetMobileResponse<Profile>(new EntityItemIdentifier { ItemType = EntityItemType.Profile });

        Assert.True(login.Success, login.Error);
        Assert.NotEqual(Guid.Empty, login.LoginId);
        Assert.Equal("tom.tech@examplecorp.example", login.UserName);
        Assert.False(profile.HasError, profile.ErrorMessage);
        Assert.Equal("T100", profile.Result.Technician.TechnicianCode);
    }

    [Fact]
    public async Task RefreshToken_GivesANewToken_AndTheUsedRefreshTokenIsRefused()
    {
        var dataCenter = _server.LocalhostDataCenter();
        var login = await new OidcService().LoginAsync(dataCenter, new RedirectBrowser());

        // Both refreshes use the login's token, so the second one reuses a refresh token already
        // spent.
        var refreshed = await new OidcService().RefreshToken(dataCenter, login.AuthenticationToken);
        var again = await new OidcService().RefreshToken(dataCenter, login.AuthenticationToken);

        Assert.True(refreshed.Success, refreshed.Error);
        Assert.NotEqual(login.AuthenticationToken.BearerToken, refreshed.AuthenticationToken.BearerToken);
        Assert.False(again.Success);
    }

    [Fact]
    public async Task ATokenTheServerNoLongerAccepts_GivesAnUnauthorizedError()
    {
        var dataCenter = _server.LocalhostDataCenter();
        var login = await new OidcService().LoginAsync(dataCenter, new RedirectBrowser());
        // Revoked after the login, so the token was valid when it was issued.
        await _server.Admin(HttpMethod.Post, "tokens/revoke");

        var response = await Api(dataCenter, login.AuthenticationToken.BearerToken)
            .GetMobileResponse<Profile>(new EntityItemIdentifier { ItemType = EntityItemType.Profile });

        Assert.True(response.HasError);
        Assert.Equal(HttpStatusCode.Unauthorized, response.HttpStatusCode);
    }
}
