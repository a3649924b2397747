/*
 * Sends authenticated HTTP requests to a mobile API and maps each reply to a MobileResponse. Every
 * public method follows the same order: build a relative path through RequestUriBuilder,
 * optionally add last-modified or pagination query text, call PrepareRequest to resolve the
 * absolute URI and attach the token and headers, optionally attach a JSON body, then send through
 * ExecuteMobileRequestAsync or ExecuteFileRequestAsync. The shared app settings are read for
 * enterprise id and region while a request is built. They are written with the upgrade-required
 * flag after each reply.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using EvveRelDTO;
using IxroTra.Models;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Services;

public class RestApiService : IRestApiService
{
    /// <summary>
    /// Scheme passed to AuthenticationHeaderValue, so the header reads as this word followed by the
    /// token.
    /// </summary>
    private const string BearerScheme = "Bearer";

    /// <summary>
    /// GetClient reads this; while it is null, every send falls back to a client from the builder.
    /// </summary>
    private HttpClient _httpClient;
    private readonly ILogger _logger;
    /// <summary>
    /// Source of the HttpClient whenever no stored client exists or a new one is asked for.
    /// </summary>
    private readonly IHttpClientBuilder _httpClientBuilder;
    private readonly IConnectionService _connectionService;
    /// <summary>
    /// Read for the current enterprise id and region during request building, and written with
    /// IsUpgradeRequired after every send.
    /// </summary>
    private readonly IAppSettingService _appSetting;
    
    /// <summary>
    /// Settable, so a replacement instance is picked up by any request built afterwards.
    /// </summary>
    public IAuthenticationService AuthenticationService { get; set; }
    public IRuntimePlatformService PlatformService { get; set; }
    public IVersionService VersionService { get; set; }
    public ISyncInfoService SyncInfoService { get; set; }

    /// <summary>
    /// Only stores dependencies; no client is created and nothing is sent until a request method
    /// runs.
    /// </summary>
    public RestApiService
    (
        IAuthenticationService authenticationService,
        IRuntimePlatformService platformService,
        IVersionService versionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSetting,
        IConnectionService connectionService,
        ILogger logger,
        IHttpClientBuilder httpClientBuilder
    ) {
        AuthenticationService = authenticationService;
        PlatformService = platformService;
        VersionService = versionService;
        SyncInfoService = syncInfoService;
        _appSetting = appSetting;
        _connectionService = connectionService;
        _logger = logger;
        _httpClientBuilder = httpClientBuilder;
    }

    /// <summary>
    /// With newClient true the builder is always asked; otherwise the stored client wins and the
    /// builder is asked only when it is null. Both execute methods pass false.
    /// </summary>
    private HttpClient GetClient(bool newClient = false)
    {
        return newClient ?
            _httpClientBuilder.GetHttpClient() :
            _httpClient ?? _httpClientBuilder.GetHttpClient();
    }

    /// <summary>
    /// Common request builder for every public method: cancellation check, token presence check,
    /// absolute URI, token fetch, then fixed headers. Both checks throw before any network work.
    /// </summary>
    private async Task<HttpRequestMessage> PrepareRequest(
        BaseUriType baseUriType, 
        string requestUri, 
        HttpMethod httpMethod,
        EntityItemType entityType = EntityItemType.None,
        CancellationToken ct = default
    ) {
        ct.ThrowIfCancellationRequested();
        
        // if there is no token abort the entire request on the calling thread
        if (!AuthenticationService.HasToken)
        {
            // A TaskCanceledException means callers that already handle cancellation treat a
            // missing token the same way.
            throw new TaskCanceledException("No bearer token to make requests");
        }

        // entityType matters here because Enterprise requests pick their region differently in
        // GetFullRequestUri.
        var fullRequestUri = GetFullRequestUri(baseUriType, entityType, requestUri);
        // Requests HTTP/2 and awaits GetOrRefreshBearerToken per request, so each send carries the
        // token current at build time.
        var request = new HttpRequestMessage(httpMethod, fullRequestUri)
        {
            Version = new Version("2.0"),
            
            Headers =
            {
                Authorization = new AuthenticationHeaderValue(BearerScheme, await AuthenticationService.GetOrRefreshBearerToken().ConfigureAwait(false))
            }
        };

        // Enterprise requests and non-MobileApi targets get no enterprise id header; the id is
        // read from settings when the request is built, not when it is sent.
        if (baseUriType == BaseUriType.MobileApi && entityType != EntityItemType.Enterprise)
        {
            request.Headers.Add("X-EnterpriseId", _appSetting.CurrentEnterpiseId.ToString());
        }
 
        // Prevent browser prompts. We don't support basic auth anyway.
        request.Headers.Add("X-Requested-By", "XMLHttpRequest");
        // Fixed API version header sent on every request regardless of target.
        request.Headers.Add("X-ApiVersion", "2.6.0");
        request.Headers.Add("Accept-Encoding", "gzip");

        return request;
    }

        /// <summary>
        /// Batch fetch sent as a POST with an optional list of strings as body. The path suffix
        /// depends on item type: the history types get /history, Phase and SiteServiceContract get
        /// none, and all others get /sync. After that the raw endpoint and the optional
        /// last-modified parameter are appended. Example: WorkOrder with endpoint "/open" gives the
        /// built path, then "/sync/open", then the query text.
        /// </summary>
        public async Task<MobileResponse<TModel>> GetBatchMobileResponse<TModel>(
        EntityItemIdentifier entityItemIdentifier,
        List<string> requestBody = null,
        bool appendLastModifiedParam = false,
        CancellationToken cancellationToken = default,
        string endpoint = null,
        DateTimeOffset? lastModified = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();

        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Post);

        // Nine history item types share the /history suffix.
        if (entityItemIdentifier.ItemType == EntityItemType.History ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryLabor ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryMaterial ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryPurchaseOrders ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryNotes ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryOtherCharges ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryTasks ||
            entityItemIdentifier.ItemType == EntityItemType.HistoryCustomItems)
        {
            requestUri = $"{requestUri}/history";
        }
        else if (entityItemIdentifier.ItemType != EntityItemType.Phase && entityItemIdentifier.ItemType != EntityItemType.SiteServiceContract)
        {
            requestUri = $"{requestUri}/sync";
        }

        // Concatenated with no separator, so the endpoint must carry its own leading slash.
        if (!string.IsNullOrEmpty(endpoint))
        {
            requestUri = $"{requestUri}{endpoint}";
        }

        if (appendLastModifiedParam)
        {
            // An explicit lastModified takes priority over any stored sync time.
            DateTimeOffset? lastSync = lastModified;

            if (!lastSync.HasValue)
            {
                // Get the last sync time for the item 
                var syncKey = entityItemIdentifier.GetSyncKey();
                // The key comes from the full identifier, so it can be specific to one item.
                lastSync = await SyncInfoService.GetLastSyncedTimeForKey(syncKey, cancellationToken);
            }
            // With no usable last sync time (null or DateTimeOffset.MinValue) a fixed early date
            // is sent instead of omitting the parameter.
            if ((lastSync.HasValue && lastSync == DateTimeOffset.MinValue) || lastSync == null)
            {
                // Work orders, as item or as parent, get a second lookup before falling back to
                // the fixed date.
                if (entityItemIdentifier.ItemType == EntityItemType.WorkOrder || entityItemIdentifier.ParentItemType == EntityItemType.WorkOrder)
                {
                    // Clone the entity item identifier but skip the item Id
                    var entityItemIdentifierWithoutItemId = new EntityItemIdentifier
                    {
                        ItemType = entityItemIdentifier.ItemType,
                        ParentItemType = entityItemIdentifier.ParentItemType,
                    };

                    // Try to get the sync time for the work orders generally
                    var syncKey = entityItemIdentifierWithoutItemId.GetSyncKey();
                    var lastSyncedTime = await SyncInfoService.GetLastSyncedTimeForKey(syncKey, cancellationToken);

                    // If we can't find a sync date for the parent item type, then set the sync date to 1967
                    // This is to prevent the server from returning all the work orders that the tech is assigned to
                    lastSync = lastSyncedTime != null ? lastSyncedTime : new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                }
                else
                {
                    // This means that be don't have a sync date for this parent item type.
                    // Then set the sync date to 1967 which is before the app was released
                    // This is to prevent the server from returning all the items that the tech is assigned to
                    lastSync = new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                }
            }

            // lastSync always has a value here, because null and MinValue were both replaced
            // above.
            requestUri += RequestUriBuilder.GetLastModifiedQueryParam(lastSync);
        }

        // The item type is passed on so PrepareRequest can decide the enterprise header and the
        // region.
        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Post, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
        // The body is optional; without it the POST is sent with no content.
        if (requestBody != null)
            AddJsonBody(request, requestBody);

        // Checked again after the awaits, so a cancellation during token or sync lookup stops the
        // send.
        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Paginated batch POST. Unlike GetBatchMobileResponse it always appends /sync whatever the
    /// item type, and it never adds a last-modified parameter. The order is endpoint first, then
    /// the pagination query text.
    /// </summary>
    public async Task<MobileResponse<TModel>> GetPaginatedBatchMobileResponse<TModel>(
        EntityItemIdentifier entityItemIdentifier,
        int pageNumber,
        int pageSize,
        List<string> requestBody = null,
        CancellationToken cancellationToken = default,
        string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();

        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Post);
        requestUri = $"{requestUri}/sync";

        if (!string.IsNullOrEmpty(endpoint))
        {
            requestUri = $"{requestUri}{endpoint}";
        }

        requestUri += RequestUriBuilder.GetPaginationQueryParam(pageNumber, pageSize);

        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Post, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
        if (requestBody != null)
            AddJsonBody(request, requestBody);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// GET variant. Here the endpoint goes into BuildEndpoint rather than being appended.
    /// </summary>
    public async Task<MobileResponse<TModel>> GetMobileResponse<TModel>(
        EntityItemIdentifier entityItemIdentifier,
        CancellationToken cancellationToken = default,
        string endpoint = null,
        bool appendLastModifiedParam = false,
        DateTimeOffset? lastModified = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Get, endpoint);

        if (appendLastModifiedParam)
        {
            DateTimeOffset? lastSync = lastModified;

            // Unlike the batch path there is no fallback date, so a missing stored time stays
            // null.
            if (!lastSync.HasValue)
            {
                // Get the last sync time for the item 
                var syncKey = entityItemIdentifier.GetSyncKey();
                lastSync = await SyncInfoService.GetLastSyncedTimeForKey(syncKey, cancellationToken);
            }

            // lastSync may still be null here; how that renders depends on
            // GetLastModifiedQueryParam.
            requestUri += RequestUriBuilder.GetLastModifiedQueryParam(lastSync);
        }

        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Get, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// GET with pagination and no sync time lookup; the endpoint is placed by BuildEndpoint before
    /// the page parameters.
    /// </summary>
    public async Task<MobileResponse<TModel>> GetPaginatedMobileResponse<TModel>(
        EntityItemIdentifier entityItemIdentifier,
        int pageNumber,
        int pageSize,
        CancellationToken cancellationToken = default,
        string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Get, endpoint);

        requestUri += RequestUriBuilder.GetPaginationQueryParam(pageNumber, pageSize);

        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Get, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Same flow as the other request methods, with a body always attached; a null requestBody is
    /// serialized as the JSON literal null.
    /// </summary>
    public async Task<MobileResponse<TResponseType>> Post<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody,
        CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Post, endpoint);

        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Post, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
        AddJsonBody(request, requestBody);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TResponseType>(request, cancellationToken).ConfigureAwait(false);
    }
    
    /// <summary>
    /// Same flow as Post with the PATCH verb; a separate HttpMethod instance is created for path
    /// building and for the request.
    /// </summary>
    public async Task<MobileResponse<TResponseType>> Patch<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody,
        CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, new HttpMethod("PATCH"), endpoint);

        var request = await PrepareRequest(baseUriType, requestUri, new HttpMethod("PATCH"), entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
        AddJsonBody(request, requestBody);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TResponseType>(request, cancellationToken).ConfigureAwait(false);
    }
    
    /// <summary>
    /// The settings are built on every call. Indented formatting only makes the body larger. Dates
    /// are converted to UTC before they are written with the literal Z, so local times are sent in
    /// the right zone.
    /// </summary>
    static void AddJsonBody<TRequestType>(HttpRequestMessage request, TRequestType mobileRequest)
    {
        // Serialize using CamelCase as other APIs "camelize" the casing 
        JsonSerializerSettings settings = new JsonSerializerSettings()
        {
            ContractResolver = new DefaultContractResolver()
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            },
            Formatting = Formatting.Indented,
            DateFormatString = "yyyy-MM-ddTHH:mm:ss.fffZ",
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        // The camel-case strategy renames properties, e.g. WorkOrderId becomes workOrderId in the
        // output.
        string serializedRequest = JsonConvert.SerializeObject(mobileRequest, settings);
        // The content is UTF-8 with an application/json content type, and it replaces any content
        // already on the request.
        request.Content = new StringContent(serializedRequest, System.Text.Encoding.UTF8, "application/json");
    }

    /// <summary>
    /// Same flow as Post with the PUT verb; the body is added after the headers are prepared.
    /// </summary>
    public async Task<MobileResponse<TResponseType>> Put<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier, TRequestType requestBody, CancellationToken cancellationToken = default, string endpoint = null,
        BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Put, endpoint);

        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Put, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

        AddJsonBody(request, requestBody);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteMobileRequestAsync<TResponseType>(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// File download through GET; the body is expected to be base64 text, which
    /// ExecuteFileRequestAsync decodes into a stream.
    /// </summary>
    public async Task<MobileResponse<Stream>> GetFile(EntityItemIdentifier entityItemIdentifier, CancellationToken cancellationToken = default, 
    string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Get, endpoint);

        var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Get, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

        cancellationToken.ThrowIfCancellationRequested();

        return await ExecuteFileRequestAsync(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Maps a reply to one of four outcomes. A 500 throws ServerErrorException built from the
    /// parsed body. Any other failure status returns HasError with a message taken from the body.
    /// On success the body is deserialized to TOut, logged, and stamped with SyncDate. If the
    /// success path throws, the result is an error built from the body, or null.
    /// </summary>
    private async Task<MobileResponse<TOut>> ExecuteMobileRequestAsync<TOut>(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        HttpClient client = GetClient(newClient: false);
        var response = await client.SendAsync(request, cancellationToken).ConfigureAwait(false);
        
        // Set on every reply, so any status other than 426 clears a flag raised by an earlier
        // reply.
        _appSetting.IsUpgradeRequired = response.StatusCode == System.Net.HttpStatusCode.UpgradeRequired;

        if (!response.IsSuccessStatusCode)
        {
            // Only method, URI and status are logged for failures; the body is not.
            _logger.Log($"[API] - {request.Method} {request.RequestUri} - {response.StatusCode}");

            var content = await response.Content.ReadAsStringAsync();
            if (response.StatusCode == HttpStatusCode.InternalServerError)
            {
                // This parse is outside any try, so a 500 body that is not valid JSON surfaces as
                // the parser's exception rather than ServerErrorException.
                var exception = JsonConvert.DeserializeObject<InternalServerErrorMessage>(content);
                throw new ServerErrorException(exception);
            }

            // If parsing throws, the raw body becomes the message; if it yields null, e.g. for an
            // empty body, the message is an empty string.
            try
            {
                ErrorResponse responseDeserialised = JsonConvert.DeserializeObject<ErrorResponse>(content);
                return new MobileResponse<TOut>
                {
                    HttpStatusCode = response.StatusCode,
                    HasError = true,
                    ErrorMessage = responseDeserialised?.Message ?? string.Empty
                };
            }
            catch (Exception)
            {
                return new MobileResponse<TOut>
                {
                    HttpStatusCode = response.StatusCode,
                    HasError = true,
                    ErrorMessage = content ?? string.Empty
                };
            }
        }

        try
        {
            string content = await response.Content.ReadAsStringAsync();
            TOut responseDeserialised = JsonConvert.DeserializeObject<TOut>(content);
            // Collections of BaseDto are logged with a count: of records whose SyncErrorCode
            // equals 409 when any exist, otherwise of all records.
            if (responseDeserialised is IEnumerable<BaseDto> baseDtoCollection)
            {
                if (baseDtoCollection.Any(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict))
                {
                    var conflictRecords = baseDtoCollection.Where(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict);
                    _logger.Log(
                        $"[API] - {request.Method} {request.RequestUri} - {response.StatusCode} - Conflicts: {conflictRecords.Count()}");
                }
                else
                {
                    _logger.Log($"[API] - {request.Method} {request.RequestUri} - {response.StatusCode} - ResponseBody:{baseDtoCollection.Count()}");
                }
            }
            else
            {
                _logger.Log($"[API] - {request.Method} {request.RequestUri} - {response.StatusCode}");
            }


            // Device UTC time is the default when the reply has no usable Date header.
            var date = DateTimeOffset.UtcNow;

            if (response.Headers.Contains("Date") && response.Headers.TryGetValues("Date", out var dateCollection))
            {
                // Only the first Date value is considered.
                var value = dateCollection.FirstOrDefault();

                // A malformed header keeps the local time rather than failing the response.
                if (DateTimeOffset.TryParse(value, out var serverDate))
                {
                    date = serverDate;
                }
            }

            // Success results carry SyncDate; the error results built in this method leave it
            // unset.
            return new MobileResponse<TOut>
            {
                SyncDate = date,
                HttpStatusCode = response.StatusCode,
                HasError = false,
                Result = responseDeserialised
            };
        }
        catch (Exception e)
        {
            // Reached by a failure anywhere in the success path, including deserialization and
            // logging.
            _logger.Log($"[API] Exception {request.Method} {request.RequestUri} - {response.StatusCode} - {e.Message}");
            _logger.Log($"Failed to deserialize type {typeof(TOut)} : {e.Message}");
            var content = await response.Content.ReadAsStringAsync();
            ErrorResponse responseDeserialised = null;
            // Only JsonException is swallowed here; other exceptions from this parse propagate.
            try
            {
                responseDeserialised = JsonConvert.DeserializeObject<ErrorResponse>(content);
            }
            catch (JsonException)
            {
            }
            if (responseDeserialised != null)
            {
                // The status comes from the body's Code rather than the HTTP reply, e.g. a 200
                // reply whose body holds Code 404 yields NotFound.
                return new MobileResponse<TOut>()
                {
                    HttpStatusCode = (HttpStatusCode)responseDeserialised.Code,
                    ErrorMessage = responseDeserialised.Message,
                    HasError = true
                };
            }
        }

        // Reached only when the success path threw and the body gave no ErrorResponse, so callers
        // must handle a null result.
        return null;
    }

    /// <summary>
    /// Unlike ExecuteMobileRequestAsync, the server date is read before the status check, so error
    /// results also carry SyncDate.
    /// </summary>
    private async Task<MobileResponse<Stream>> ExecuteFileRequestAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        HttpClient client = GetClient(newClient: false);
        var response = await client.SendAsync(request, cancellationToken).ConfigureAwait(false);

        _appSetting.IsUpgradeRequired = response.StatusCode == System.Net.HttpStatusCode.UpgradeRequired;

        var date = DateTimeOffset.UtcNow;
        if (response.Headers.Contains("Date") && response.Headers.TryGetValues("Date", out var dateCollection))
        {
            var value = dateCollection.FirstOrDefault();

            if (DateTimeOffset.TryParse(value, out var serverDate))
            {
                date = serverDate;
            }
        }

        if (!response.IsSuccessStatusCode)
        {
            // Only a 500 body is read; other failures return with no error message and a null
            // Result.
            if (response.StatusCode == HttpStatusCode.InternalServerError)
            {
                var content = await response.Content.ReadAsStringAsync();
                var exception = JsonConvert.DeserializeObject<InternalServerErrorMessage>(content);
                throw new ServerErrorException(exception);
            }
            return new MobileResponse<Stream>()
            {
                HttpStatusCode = response.StatusCode,
                Result = null,
                HasError = true,
                SyncDate = date
            };
        }

        try
        {
            string result = await response.Content.ReadAsStringAsync();
            // Text that is not valid base64 throws FormatException, which the catch below logs.
            var bytes = Convert.FromBase64String(result);

            return new MobileResponse<Stream>
            {
                SyncDate = date,
                HttpStatusCode = HttpStatusCode.OK,
                Result = new MemoryStream(bytes),
                HasError = false
            };
        }
        catch (Exception e)
        {
            _logger.Log("Failed to stream file response - "+ e.Message);
        }  

        // Reached only when reading or decoding failed; the failure is logged and null is
        // returned.
        return null;
    }

    /// <summary>
    /// Resolves the absolute URI. For MobileApi the enterprise region is used unless the entity is
    /// Enterprise or the region is empty, in which case the data center Sub is used. Example:
    /// region "eu", Sub "api", path "/jobs" with supported regions gives BaseUri formatted with
    /// "eu", joined with "api/jobs". Joining follows standard Uri rules, so a base with no trailing
    /// slash loses its last segment.
    /// </summary>
    private Uri GetFullRequestUri(BaseUriType baseUriType, EntityItemType entityType, string requestUri)
    {
        switch (baseUriType)
        {
            case BaseUriType.MobileApi:
                var enterpriseRegion = entityType != EntityItemType.Enterprise && !string.IsNullOrEmpty(_appSetting.CurrentEnterpriseRegion) ? _appSetting.CurrentEnterpriseRegion : _connectionService.CurrentDataCenter.Sub;
                var supportedRegions = _connectionService.CurrentDataCenter.SupportedRegions;

                if (supportedRegions?.Length > 0)
                {
                    if (entityType == EntityItemType.Enterprise)
                    {
                        // Enterprise requests always use the first supported region, ignoring the
                        // stored enterprise region.
                        enterpriseRegion = supportedRegions.FirstOrDefault();
                    }
                    // BaseUri is treated as a format string whose {0} placeholder receives the
                    // region.
                    var baseUri = new Uri(string.Format(_connectionService.CurrentDataCenter.BaseUri, enterpriseRegion));
                    return new Uri(baseUri, _connectionService.CurrentDataCenter.Sub + requestUri);
                }

                // With no supported regions, BaseUri is used as is and the region or Sub prefixes
                // the path.
                return new Uri(new Uri(_connectionService.CurrentDataCenter.BaseUri), enterpriseRegion + requestUri);
            case BaseUriType.AttachmentStorage:
                // Fixed URI; requestUri and entityType are ignored for this target.
                return new Uri(_connectionService.CurrentDataCenter.AttachmentStorageUri);

            case BaseUriType.TeamApi:
                return new Uri(_connectionService.CurrentDataCenter.IntegrationUri);

            default:
                // Any other enum value throws before a request is built.
                throw new ArgumentOutOfRangeException(nameof(baseUriType), baseUriType, null);
        }
    }
}
