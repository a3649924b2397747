/*
 * Sends authenticated JSON requests for entity records to the mobile API, or to the attachment or
 * integration hosts, and wraps each reply in a MobileResponse. Each public method builds a
 * relative path from an EntityItemIdentifier through RequestUriBuilder and may add sync, history,
 * pagination or last-modified parts. It then calls PrepareRequest to resolve the host and add the
 * bearer token and headers, attaches a body where one is needed, and hands off to
 * ExecuteMobileRequestAsync or ExecuteFileRequestAsync. Last-modified times are read from
 * SyncInfoService under keys made by EntityItemIdentifier.GetSyncKey. Every reply updates the
 * shared IsUpgradeRequired flag on the app settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Prism.Events;
using IxroTra.Mobile.Common.ClientSdk.Interfaces;
using IxroTra.Mobile.Common.Exceptions;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Models;
using IxroTra.Strings.Utility;
using EvveRelDTO;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.ClientSdk
{
    public class RestApiService : IRestApiService
    {
        private const string BearerScheme = "Bearer";

        /// <summary>
        /// GetClient returns this client when it is set and otherwise asks the builder for one on
        /// each call.
        /// </summary>
        private HttpClient _httpClient;
        private readonly ILogger _logger;
        private readonly IHttpClientBuilder _httpClientBuilder;
        private readonly IConnectionService _connectionService;
        private readonly IAppSettingService _appSetting;
        /// <summary>
        /// The properties marked Dependency are filled by Unity after construction, so they are
        /// null inside the constructor. AuthenticationService is needed by every request, and
        /// SyncInfoService is needed whenever last-modified times are looked up.
        /// </summary>
        [Dependency]
        public IAuthenticationService AuthenticationService { get; set; }
        [Dependency]
        public IRuntimePlatformService PlatformService { get; set; }
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }
        [Dependency]
        public IVersionService VersionService { get; set; }
        [Dependency]
        public ISyncInfoService SyncInfoService { get; set; }

        public RestApiService(IAppSettingService appSetting,
            IConnectionService connectionService,
            ILogger logger,
            IHttpClientBuilder httpClientBuilder)
        {
            _appSetting = appSetting;
            _connectionService = connectionService;
            _logger = logger;
            _httpClientBuilder = httpClientBuilder;
        }

        private HttpClient GetClient(bool newClient = false)
        {
            // A true argument always builds a fresh client; every caller in this class passes
            // false.
            return newClient ? _httpClientBuilder.GetHttpClient() : _httpClient ?? _httpClientBuilder.GetHttpClient();
        }

        /// <summary>
        /// Checks cancellation and the presence of a token before any network work. A missing token
        /// surfaces as TaskCanceledException, so callers see it the same way as a cancelled call.
        /// </summary>
        private async Task<HttpRequestMessage> PrepareRequest(BaseUriType baseUriType, string requestUri, HttpMethod httpMethod, EntityItemType entityType = EntityItemType.None, CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();

            if (!AuthenticationService.HasToken)
            {
                throw new TaskCanceledException("No bearer token to make requests");
            }

            var requestUriFull = GetFullRequestUri(baseUriType, entityType, requestUri);
            var request = new HttpRequestMessage(httpMethod, requestUriFull);
            // The token is fetched through GetOrRefreshBearerToken on each request, so an expired
            // token can be renewed before sending.
            request.Headers.Authorization = new AuthenticationHeaderValue(BearerScheme, await AuthenticationService.GetOrRefreshBearerToken().ConfigureAwait(false));

            // Enterprise lookups and the non-mobile hosts are sent without the enterprise id
            // header, because those requests do not run inside one enterprise.
            if (baseUriType == BaseUriType.MobileApi && entityType != EntityItemType.Enterprise)
            {
                request.Headers.Add("X-EnterpriseId", _appSetting.CurrentEnterpiseId.ToString());
            }

            request.Headers.Add("X-Requested-By", "XMLHttpRequest");
            request.Headers.Add("X-ApiVersion", "1.8.1");
            request.Headers.Add("Accept-Encoding", "gzip");

            return request;
        }

        /// <summary>
        /// Posts a batch request, with an optional list of strings as the JSON body. The suffix
        /// depends on ItemType: every History kind gets "/history", Phase gets none, and any other
        /// type gets "/sync". The optional endpoint is appended after that suffix.
        /// </summary>
        public async Task<MobileResponse<TModel>> GetBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
            List<string> requestBody = default,
            bool appendLastModifiedParam = false,
            CancellationToken cancellationToken = default, string endpoint = null, DateTimeOffset? lastModified = null,
            BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Post);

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
                requestUri += "/history";
            }
            else if (entityItemIdentifier.ItemType != EntityItemType.Phase)
            {
                requestUri += "/sync";
            }

            if (!string.IsNullOrEmpty(endpoint))
            {
                requestUri += endpoint;
            }

            // The since-time is picked in this order: the lastModified argument, then the time
            // stored under this record's own key, then (for work order items) the time stored
            // under the type-only key, and finally the fixed fallback. A stored MinValue counts as
            // missing.
            if (appendLastModifiedParam)
            {
                var lastSyncedTime = lastModified; 

                if (!lastSyncedTime.HasValue)
                {
                    var key = entityItemIdentifier.GetSyncKey();
                    lastSyncedTime = await SyncInfoService.GetLastSyncedTimeForKey(key, cancellationToken);
                }

                //default to 1/1/1967 if lastsynctime isn't available
                if (lastSyncedTime == null || lastSyncedTime == DateTimeOffset.MinValue)
                {
                    // For labor 7 on work order 42, the own key is "/WorkOrder/42/Labor/7". If
                    // nothing is stored there, the ids are dropped and "/WorkOrder/Labor" is
                    // tried.
                    if (entityItemIdentifier.ItemType == EntityItemType.WorkOrder || entityItemIdentifier.ParentItemType == EntityItemType.WorkOrder)
                    {
                        var syncId = new EntityItemIdentifier
                        {
                            ItemType = entityItemIdentifier.ItemType,
                            ParentItemType = entityItemIdentifier.ParentItemType
                        };
                        var key = syncId.GetSyncKey();
                        var lastWorkOrderSyncTime = await SyncInfoService.GetLastSyncedTimeForKey(key, cancellationToken);
                        lastSyncedTime = lastWorkOrderSyncTime ?? new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                    }
                    else
                    {
                        lastSyncedTime = new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                    }
                }

                requestUri += RequestUriBuilder.GetLastModifiedQueryParam(lastSyncedTime);
            }

            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Post, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
            // The body is optional here; with a null list the POST goes out with no content.
            if (requestBody != null)
            {
                AddJsonBody(request, requestBody);
            }

            // Checked again after the awaited token and sync-time lookups, so a cancellation that
            // arrives meanwhile stops the send.
            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Unlike GetBatchMobileResponse, this always appends "/sync", even for history types, and
        /// adds page number and size instead of a last-modified time.
        /// </summary>
        public async Task<MobileResponse<TModel>> GetPaginatedBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
            int pageNumber, int pageSize,
            List<string> requestBody = default, CancellationToken cancellationToken = default, string endpoint = null,
            BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Post);
            requestUri += "/sync";

            if (!string.IsNullOrEmpty(endpoint))
            {
                requestUri += endpoint;
            }

            requestUri += RequestUriBuilder.GetPaginationQueryParam(pageNumber, pageSize);

            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Post, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
            if (requestBody != null)
            {
                AddJsonBody(request, requestBody);
            }

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// The endpoint is passed into BuildEndpoint here rather than appended afterwards. When
        /// last-modified is asked for, there is no work order or fixed fallback, so a time missing
        /// from both sources is passed on as null.
        /// </summary>
        public async Task<MobileResponse<TModel>> GetMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
            CancellationToken cancellationToken = default, string endpoint = null,
            bool appendLastModifiedParam = false, 
            DateTimeOffset? lastModified = null, 
            BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Get, endpoint);

            if (appendLastModifiedParam)
            {
                var lastSyncedTime = lastModified;

                if (!lastSyncedTime.HasValue)
                {
                    var key = entityItemIdentifier.GetSyncKey();
                    lastSyncedTime = await SyncInfoService.GetLastSyncedTimeForKey(key, cancellationToken);
                }

                requestUri += RequestUriBuilder.GetLastModifiedQueryParam(lastSyncedTime);
            }

            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Get, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        public async Task<MobileResponse<TModel>> GetPaginatedMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
            int pageNumber, int pageSize,
            CancellationToken cancellationToken = default, string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Get, endpoint);
            requestUri += RequestUriBuilder.GetPaginationQueryParam(pageNumber, pageSize);

            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Get, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TModel>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Post, Patch and Put differ only in the HTTP method. The body is always serialized, even
        /// when it is null.
        /// </summary>
        public async Task<MobileResponse<TResponseType>> Post<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier,
            TRequestType requestBody,
            CancellationToken cancellationToken = default,
            string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Post, endpoint);
            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Post, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
            AddJsonBody(request, requestBody);

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TResponseType>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        public async Task<MobileResponse<TResponseType>> Patch<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier,
            TRequestType requestBody,
            CancellationToken cancellationToken = default,
            string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // A PATCH method object is created and used for both the path and the request.
            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, new HttpMethod("PATCH"), endpoint);
            var request = await PrepareRequest(baseUriType, requestUri, new HttpMethod("PATCH"), entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
            AddJsonBody(request, requestBody);

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TResponseType>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// The serializer uses camelCase property names and indented output. In the date format, T
        /// and Z are copied as literal characters, and times are written to the millisecond.
        /// </summary>
        private static void AddJsonBody<TRequestType>(HttpRequestMessage request, TRequestType mobileRequest)
        {
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = new CamelCaseNamingStrategy()
                },
                Formatting = Formatting.Indented,
                DateFormatString = "yyyy-MM-ddTHH:mm:ss.fffZ"
            };
            var jsonRequest = JsonConvert.SerializeObject(mobileRequest, settings);
            request.Content = new StringContent(jsonRequest, Encoding.UTF8,
                "application/json");
        }

        public async Task<MobileResponse<TResponseType>> Put<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier,
            TRequestType requestBody,
            CancellationToken cancellationToken = default,
            string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Put, endpoint);
            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Put, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);
            AddJsonBody(request, requestBody);

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteMobileRequestAsync<TResponseType>(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Fetches a file whose body is sent as base64 text and returns it decoded as a stream.
        /// </summary>
        public async Task<MobileResponse<Stream>> GetFile(EntityItemIdentifier entityItemIdentifier,
            CancellationToken cancellationToken = default,
            string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var requestUri = RequestUriBuilder.BuildEndpoint(entityItemIdentifier, HttpMethod.Get, endpoint);
            var request = await PrepareRequest(baseUriType, requestUri, HttpMethod.Get, entityItemIdentifier.ItemType, cancellationToken).ConfigureAwait(false);

            cancellationToken.ThrowIfCancellationRequested();
            var result = await ExecuteFileRequestAsync(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Sends the request and turns the reply into a MobileResponse, an exception or null. A 500
        /// reply throws ServerErrorException. Another failure status returns HasError with the
        /// server's message, or an empty string. Success returns the deserialized result with
        /// SyncDate. If handling a success fails, the method returns an error response built from
        /// the body when one parses, and otherwise null, so callers must check for null.
        /// </summary>
        private async Task<MobileResponse<TOut>> ExecuteMobileRequestAsync<TOut>(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var client = GetClient(false);

            var response = await client.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // Set on every reply, so any later reply that is not 426 clears the flag again.
            _appSetting.IsUpgradeRequired = response.StatusCode == HttpStatusCode.UpgradeRequired;

            if (!response.IsSuccessStatusCode)
            {
                _logger.Log($"[API] - {request.Method} {request.RequestUri} - {response.StatusCode}");

                // SendAsync without a completion option buffers the whole body, which is why the
                // content can be read a second time in the catch block below.
                var responseBody = await response.Content.ReadAsStringAsync();
                if (response.StatusCode == HttpStatusCode.InternalServerError)
                {
                    // If a 500 body is not valid JSON, the Json.NET exception propagates instead
                    // of ServerErrorException.
                    var internalServerError = JsonConvert
                        .DeserializeObject<InternalServerErrorMessage>(responseBody);
                    throw new ServerErrorException(internalServerError);
                }

                ErrorResponse errorResponse = null;
                try
                {
                    errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(responseBody);
                }
                catch (JsonException)
                {
                }
                return new MobileResponse<TOut>
                {
                    HttpStatusCode = response.StatusCode,
                    HasError = true,
                    ErrorMessage = errorResponse?.Message ?? string.Empty
                };
            }

            try
            {
                var json = await response.Content.ReadAsStringAsync();
                var result = JsonConvert.DeserializeObject<TOut>(json);

                // Only collections of BaseDto are inspected. Items whose SyncErrorCode is 409 are
                // counted and logged as conflicts; otherwise the item count is logged.
                if (result is IEnumerable<BaseDto> results)
                {
                    if (results.Any(b => b.SyncErrorCode == 409))
                    {
                        var conflicts = results.Where(b => b.SyncErrorCode == 409);
                        _logger.Log(
                            $"[API] - {request.Method} {request.RequestUri} - {response.StatusCode} - Conflicts: {conflicts.Count()}");
                    }
                    else
                    {
                        _logger.Log(
                            $"[API] - {request.Method} {request.RequestUri} - {response.StatusCode} - ResponseBody:{results.Count()}");
                    }
                }
                else
                {
                    _logger.Log($"[API] - {request.Method} {request.RequestUri} - {response.StatusCode}");
                }

                // SyncDate takes the server's Date header when present, so later since-times
                // follow the server clock. Without the header, the local UTC time is used.
                var date = DateTimeOffset.UtcNow;
                if (response.Headers.Contains("Date"))
                {
                    if (response.Headers.TryGetValues("Date",
                        out var headers))
                    {
                        var dateHeader = headers.FirstOrDefault();
                        // A Date header that fails to parse throws here and is handled by the
                        // catch below, so the success reply is then reported as an error or as
                        // null.
                        date = DateTimeOffset.Parse(dateHeader);
                    }
                }

                return new MobileResponse<TOut>
                {
                    SyncDate = date,
                    HttpStatusCode = response.StatusCode,
                    HasError = false,
                    Result = result
                };
            }
            catch (Exception ex)
            {
                _logger.Log($"[API] Exception {request.Method} {request.RequestUri} - {response.StatusCode} - {ex.Message}");
                _logger.Log($"Failed to deserialize type {typeof(TOut)} : {ex.Message}");

                var responseBody = await response.Content.ReadAsStringAsync();
                ErrorResponse error = null;
                try
                {
                    error = JsonConvert.DeserializeObject<ErrorResponse>(responseBody);
                }
                catch (JsonException)
                {
                }
                // The status code is taken from the body's Code field, not from the HTTP reply,
                // which was a success status if this point is reached.
                if (error != null)
                {
                    return new MobileResponse<TOut>
                    {
                        HttpStatusCode = (HttpStatusCode)error.Code,
                        ErrorMessage = error.Message,
                        HasError = true
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Date parsing happens outside any try block, so an unparsable Date header throws to the
        /// caller. It is read before the status check, so failure responses also carry SyncDate.
        /// </summary>
        private async Task<MobileResponse<Stream>> ExecuteFileRequestAsync(HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            var client = GetClient(false);
            var response = await client.SendAsync(request, cancellationToken).ConfigureAwait(false);

            _appSetting.IsUpgradeRequired = response.StatusCode == HttpStatusCode.UpgradeRequired;

            var date = DateTimeOffset.UtcNow;
            if (response.Headers.Contains("Date"))
            {
                if (response.Headers.TryGetValues("Date",
                    out var headers))
                {
                    var dateHeader = headers.FirstOrDefault();
                    date = DateTimeOffset.Parse(dateHeader);
                }
            }


            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.InternalServerError)
                {
                    var responseBody = await response.Content.ReadAsStringAsync();
                    var internalServerError = JsonConvert
                        .DeserializeObject<InternalServerErrorMessage>(responseBody);
                    throw new ServerErrorException(internalServerError);
                }


                // Non-500 failures are not logged here and carry no error message, only the status
                // code.
                return new MobileResponse<Stream>
                {
                    HttpStatusCode = response.StatusCode,
                    Result = null,
                    HasError = true,
                    SyncDate = date
                };
            }

            try
            {
                var json = await response.Content.ReadAsStringAsync();

                // The body is treated as one base64 string. Invalid base64 is logged in the catch
                // and the method returns null.
                var bytes = Convert.FromBase64String(json);
                var stream = new MemoryStream(bytes);
                return new MobileResponse<Stream>
                {
                    SyncDate = date,
                    HttpStatusCode = HttpStatusCode.OK,
                    Result = stream,
                    HasError = false
                };
            }
            catch (Exception ex)
            {
                _logger.Log("Failed to stream file response - " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// For the mobile API, the host part comes from sub. That is the data center's Sub for
        /// enterprise lookups or when no region is set, and the enterprise region otherwise.
        /// </summary>
        private Uri GetFullRequestUri(BaseUriType baseUriType, EntityItemType entityType, string requestUri)
        {
            switch (baseUriType)
            {
                case BaseUriType.MobileApi:
                    var sub = entityType == EntityItemType.Enterprise
                           || string.IsNullOrEmpty(_appSetting.CurrentEnterpriseRegion)
                           ? _connectionService.CurrentDataCenter.Sub
                           : _appSetting.CurrentEnterpriseRegion;

                    // When the data center lists regions, BaseUri is a format pattern whose {0} is
                    // filled with sub. The data center's Sub followed by requestUri is then
                    // resolved against it. For example, region "r1" goes into the host and Sub
                    // plus the path forms the relative part. Without regions, BaseUri is used as
                    // is and sub plus requestUri is appended.
                    if (_connectionService.CurrentDataCenter.SupportedRegions?.Length > 0)
                    {
                        //enterprise lookups should always use the fallback app region
                        if (entityType == EntityItemType.Enterprise)
                        {
                            sub = _connectionService.CurrentDataCenter.SupportedRegions.FirstOrDefault();
                        }

                        var baseUri = new Uri(string.Format(_connectionService.CurrentDataCenter.BaseUri, sub));
                        return new Uri(baseUri, _connectionService.CurrentDataCenter.Sub + requestUri);
                    }
                    return new Uri(new Uri(_connectionService.CurrentDataCenter.BaseUri), sub + requestUri);
                // The attachment and integration hosts return their configured URI as it stands,
                // so requestUri is not used for them.
                case BaseUriType.AttachmentStorage:
                    return new Uri(_connectionService.CurrentDataCenter.AttachmentStorageUri);
                case BaseUriType.TeamApi:
                    return new Uri(_connectionService.CurrentDataCenter.IntegrationUri);
                default:
                    throw new ArgumentOutOfRangeException(nameof(baseUriType), baseUriType, null);
            }
        }
    }
}
