/*
 * Builds a RestApiService whose collaborators are Fake proxies and whose HttpClient sends through
 * a recording handler. Each test calls one service method and inspects the single captured
 * request: its verb, its absolute URI and, for the batch pull, its body. Authentication reports a
 * token, the connection service points at a local data centre, and the remaining dependencies
 * answer with defaults. xUnit makes a new class instance for each test, so the request list starts
 * empty every time.
 */
using System.Net;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using DataCenter = IxroTra.Commons.Models.DataCenter.DataCenter;

namespace IxroTra.Tests.Commons;

/// <summary>
/// The requests RestApiService sends for pulls, history pulls, pushes and paged pulls, against the
/// localhost data centre.
/// </summary>
public class RestApiServiceRouteTests
{
    /// <summary>
    /// The constructor's handler and the tests share this list, and Assert.Single on it also proves
    /// that the service sent exactly one request.
    /// </summary>
    private readonly List<HttpRequestMessage> _requests = new();
    private readonly RestApiService _service;

    public RestApiServiceRouteTests()
    {
        var auth = Fake<IAuthenticationService>.Create();
        auth.Setup.On(nameof(IAuthenticationService.HasToken), _ => true)
            .On(nameof(IAuthenticationService.GetOrRefreshBearerToken), _ => Task.FromResult("token"));
        var connection = Fake<IConnectionService>.Create();
        // Every expected URI below starts with this MobileHost, so changing it means changing them
        // all.
        connection.Setup.On(nameof(IConnectionService.CurrentDataCenter), _ => new DataCenter { Name = "Local", MobileHost = "http://localhost:9190", Sub = "" });
        var clients = Fake<IHttpClientBuilder>.Create();
        // Each GetHttpClient call builds a new client, but all of them send through a Recorder
        // that holds this same _requests list.
        clients.Setup.On(nameof(IHttpClientBuilder.GetHttpClient), _ => new HttpClient(new Recorder(_requests)));

        _service = new RestApiService(auth.Instance, Fake<IRuntimePlatformService>.Create().Instance, Fake<IVersionService>.Create().Instance,
            Fake<ISyncInfoService>.Create().Instance, Fake<IAppSettingService>.Create().Instance, connection.Instance,
            Fake<ILogger>.Create().Instance, clients.Instance);
    }

    private sealed class Recorder(List<HttpRequestMessage> requests) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Requests are kept unread, so the tests can read the method, URI and content after
            // the call returns.
            requests.Add(request);
            // An OK status with an empty JSON array gives the service a response it can finish
            // parsing without a server.
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("[]") });
        }
    }

    /// <summary>
    /// Builds the identifier for records owned by a work order, such as labor or notes, with no
    /// ParentId set.
    /// </summary>
    private static EntityItemIdentifier WorkOrderChild(EntityItemType type) => new() { ItemType = type, ParentItemType = EntityItemType.WorkOrder };

    [Fact]
    public async Task Batch_pull_posts_to_sync_route_with_last_modified()
    {
        await _service.GetBatchMobileResponse<IEnumerable<EvveRelDTO.Labor>>(WorkOrderChild(EntityItemType.Labor), new List<string> { "wo-1" },
            appendLastModifiedParam: true, lastModified: new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero));

        var request = Assert.Single(_requests);
        Assert.Equal(HttpMethod.Post, request.Method);
        // The lastModified value appears as UTC ISO-8601 with milliseconds and a Z suffix, with
        // its colons percent-encoded, so 03:04:05 becomes 03%3A04%3A05.000Z.
        Assert.Equal("http://localhost:9190/api/labors/sync?lastModified=2024-01-02T03%3A04%3A05.000Z", request.RequestUri!.AbsoluteUri);
        // The work order ids travel in the POST body, not in the query string.
        Assert.Contains("wo-1", await request.Content!.ReadAsStringAsync());
    }

    [Fact]
    public async Task History_pull_posts_to_history_route()
    {
        await _service.GetBatchMobileResponse<IEnumerable<EvveRelDTO.Labor>>(
            new EntityItemIdentifier { ItemType = EntityItemType.HistoryLabor, ParentItemType = EntityItemType.Site, ParentId = "S-100" },
            new List<string> { "S-100" });

        // A HistoryLabor item under a site goes to the labors resource with a history segment
        // instead of sync, and the expected URI has no query string.
        Assert.Equal("http://localhost:9190/api/labors/history", Assert.Single(_requests).RequestUri!.AbsoluteUri);
    }

    [Fact]
    public async Task Push_posts_the_records_to_the_entity_route()
    {
        // A push of work-order notes posts to the bare notes route, with no sync segment and no
        // query.
        await _service.Post<List<EvveRelDTO.Note>, List<EvveRelDTO.Note>>(WorkOrderChild(EntityItemType.Note), new List<EvveRelDTO.Note> { new() });

        var request = Assert.Single(_requests);
        Assert.Equal(HttpMethod.Post, request.Method);
        Assert.Equal("http://localhost:9190/api/notes", request.RequestUri!.AbsoluteUri);
    }

    [Fact]
    public async Task Paged_pull_gets_the_page_asked_for()
    {
        // Page number 2 and page size 50 are passed in that order and appear in that order as
        // query parameters.
        await _service.GetPaginatedMobileResponse<IEnumerable<EvveRelDTO.Site>>(new EntityItemIdentifier { ItemType = EntityItemType.Site }, 2, 50);

        var request = Assert.Single(_requests);
        Assert.Equal(HttpMethod.Get, request.Method);
        Assert.Equal("http://localhost:9190/api/sites?pageNumber=2&pageSize=50", request.RequestUri!.AbsoluteUri);
    }
}
