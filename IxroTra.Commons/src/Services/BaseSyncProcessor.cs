/*
 * Provides the shared fetch, retry and error-reporting logic that concrete sync processors for one
 * model type build on. Each fetch helper first calls CanSync, which checks connectivity (ignored
 * in demo mode) and the per-key sync delay. It then calls one of the REST service's response
 * methods and turns the HTTP status into a FailedSyncKey through GetFailedSyncKey. Conflict and
 * gateway-timeout responses are retried by calling the same helper again with a higher retry
 * count, and the batch helpers also hand item-level conflicts to the sync manager for a background
 * retry. Pushes are serialized through a static flag guarded by a lock, and failures reach
 * listeners as Prism events.
 */
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Firebase;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// TModel is the model type handed to the sync manager's background retry and named in Retry's
    /// log. Static fields in a generic class exist once per closed type, so each
    /// BaseSyncProcessor&lt;X&gt; has its own PushLock and _isPushing, shared by all its instances
    /// but not by processors of other model types.
    /// </summary>
    public abstract class BaseSyncProcessor<TModel> : ISyncProcessor<TModel> where TModel : ISyncableModel
    {
        /// <summary>
        /// Monitor object for _isPushing; every read and write of the flag in this class happens
        /// inside a lock on it, so the test-and-set in TryGetPushLock is atomic.
        /// </summary>
        protected static readonly object PushLock = new object();
        /// <summary>
        /// True while a push holds the flag. Within this class it is only changed by TryGetPushLock
        /// and ReleasePushLock, both under PushLock.
        /// </summary>
        protected static bool _isPushing = false;
        /// <summary>
        /// Used only to start background retries of conflicting work orders from the batch fetch
        /// helpers.
        /// </summary>
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// Chosen once in the constructor, so a later change to demo mode does not switch which
        /// client the helpers call.
        /// </summary>
        public IRestApiService _restApiService;
        /// <summary>
        /// Source of every event this class publishes: NotSyncingEvent, RetryFailedEvent,
        /// UpgradeRequiredEvent and SyncFailedEvent.
        /// </summary>
        protected IEventAggregator EventAggregator;

        /// <summary>
        /// Implemented by each derived processor; the base class supplies no default download for
        /// the model.
        /// </summary>
        public abstract Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null);

        public ILogger Logger { get; set; }
        public IConnectionService TeamConnectionService { get; set; }
        public ISyncInfoService SyncInfoService { get; set; }
        public IAppSettingService AppSettingService { get; set; }

        /// <summary>
        /// Stores the services and picks the REST client: in demo mode the resolver is asked for
        /// the DemoData client, otherwise the BaseData one. appSettingService and
        /// restApiServiceResolver are used here, so they must not be null, while the other
        /// arguments are only stored.
        /// </summary>
        protected BaseSyncProcessor(ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService,
            ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator)
        {
            Logger = logger;
            _syncManager = syncManager;
            _restApiService = restApiServiceResolver.Resolve(appSettingService.AppInDemoMode ? RestApiType.DemoData : RestApiType.BaseData);
            TeamConnectionService = connectionService;
            SyncInfoService = syncInfoService;
            AppSettingService = appSettingService;
            EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Writes the message to the logger and, when a crash-analytics instance exists, records
        /// the whole exception there; with no instance the null-conditional call just skips
        /// reporting.
        /// </summary>
        protected void LogException(Exception e)
        {
            Logger.Log("Exception fetching remote data: " + e.Message);
            CrashAnalytics.Instance?.RecordException(e);
        }

        /// <summary>
        /// Checks to see if we're Online and can sync based on last sync time
        /// </summary>
        /// <param name="syncKey">Sync key</param>
        /// <param name="entityName">Name of Entity for logging</param>
        /// <param name="syncDelaySeconds">Length of time to wait</param>
        /// <param name="userRequested">Whether the user requested anything</param>
        /// <returns>If the sync has failed, this will tell us the failed sync key</returns>
        protected async Task<FailedSyncKey> CanSync(string syncKey, string entityName, int syncDelaySeconds, bool userRequested)
        {
            // For a user-requested sync the || short-circuits, so GetCanSyncAgain is never called
            // and the delay is ignored; otherwise the service decides from the stored state for
            // syncKey and syncDelaySeconds.
            bool canSyncAgain = userRequested || await SyncInfoService.GetCanSyncAgain(syncKey, syncDelaySeconds).ConfigureAwait(false);
            // Connectivity is checked even when the delay is not met, and the offline test runs
            // first, so an offline device reports Offline rather than SyncDelayNotMet.
            bool isOnline = await TeamConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
            // Demo mode ignores the connection result, so this method never returns Offline there.
            // Both failure paths publish NotSyncingEvent before returning.
            if (!isOnline && !AppSettingService.AppInDemoMode)
            {
                Logger?.Log("[CANSYNC] No internet connection detected");
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                return FailedSyncKey.Offline;
            }
            if (!canSyncAgain)
            {
                Logger?.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                return FailedSyncKey.SyncDelayNotMet;
            }
            // None here only means both checks passed; no request has been made yet.
            return FailedSyncKey.None;
        }

        /// <summary>
        /// Tries to fetch remote BaseDtos, fetch data from DataSource
        /// </summary>
        /// <param name="entityItemIdentifier">Identifier of the entity to sync</param>
        /// <param name="entityName">Entity name for logging</param>
        /// <param name="requestBody">Optional data to send in request body</param>
        /// <param name="syncDelaySeconds">Amount of time before a vehicle can sync again</param>
        /// <param name="cancellationToken">Token to cancel the sync request</param>
        /// <param name="userRequested">Whether the request was user requested</param>
        /// <returns>Result that has sync key and result</returns>
        protected async Task<SyncIdentifier<TEntity>> TryBatchFetchRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier, string entityName, int syncDelaySeconds,
            List<string> requestBody = null, CancellationToken cancellationToken = default, bool userRequested = false, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null,
            string endpoint = null, int numberOfRetry = 0, int numberOfPartialRetry = 0)
            where TEntity : class
        {
            // Recursive calls below pass the incremented counters in through numberOfRetry and
            // numberOfPartialRetry; the locals are reset to zero further down when a response has
            // no conflicting items.
            int retryCount = numberOfRetry;
            int partialRetryCount = numberOfPartialRetry;
            // Checked before the try block, so a token already cancelled on entry throws to the
            // caller instead of being turned into a RestApiFailed or Offline result like
            // cancellations inside the try.
            cancellationToken.ThrowIfCancellationRequested();
            SyncIdentifier<TEntity> fetchResult = new SyncIdentifier<TEntity>() { SyncModelType = typeof(TEntity) };
            string syncKey = entityItemIdentifier.GetSyncKey();
            // Each recursive retry repeats this check with the same userRequested value, so for a
            // non-user sync the delay test runs again on every attempt.
            FailedSyncKey canSync = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);
            switch (canSync)
            {
                case FailedSyncKey.Offline:
                    {
                        fetchResult.Key = FailedSyncKey.Offline;
                        fetchResult.Result = default;
                        return fetchResult;
                    }

                case FailedSyncKey.SyncDelayNotMet:
                    {
                        fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                        fetchResult.Result = default;
                        Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                        return fetchResult;
                    }
                default:
                    break;
            }
            try
            {
                // Logged on every attempt, so a request that keeps failing leaves one line per
                // attempt, from Retry - 0 up to Retry - 4.
                Logger.Log($"[BATCH FETCH] {entityItemIdentifier.GetSyncKey()} Retry - {retryCount}, PartialRetry - {partialRetryCount}, lastSync - {lastModified}");
                var results =
                    await _restApiService.GetBatchMobileResponse<TEntity>(entityItemIdentifier, requestBody, addLastModifiedParam, cancellationToken,
                        endpoint, lastModified, BaseUriType.MobileApi).ConfigureAwait(false);
                // The call may complete after cancellation was requested; this check turns that
                // into an OperationCanceledException, which the catch below maps to RestApiFailed
                // or Offline.
                cancellationToken.ThrowIfCancellationRequested();
                // A null response skips all handling: Key and Result stay as constructed and the
                // Finished log line still runs.
                if (results != null)
                {
                    if (!results.HasError)
                    {
                        // The as cast yields null when TEntity is not a sequence of BaseDto, and
                        // then the per-item conflict handling is skipped entirely.
                        var items = results.Result as IEnumerable<EvveRelDTO.BaseDto>;

                        // The request itself succeeded, but individual items can carry a 409
                        // SyncErrorCode of their own.
                        if (items != null && items.Any(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict))
                        {
                            // When every item conflicts, the whole request is repeated instead of
                            // retrying single work orders.
                            if (items.All(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict))
                            {
                                // retryCount <= 3 lets the recursion run at counts 0, 1, 2 and 3,
                                // so a request that keeps conflicting is sent five times in all
                                // (counts 0 to 4) before the else branch runs.
                                if (retryCount <= 3)
                                {
                                    Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                    // The recursive result is returned directly, so nothing below
                                    // runs for this attempt, including the sync time update.
                                    return await TryBatchFetchRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds, requestBody,
                                        cancellationToken, userRequested, addLastModifiedParam, lastModified, endpoint, retryCount + 1,
                                                                                        partialRetryCount);
                                }
                                else
                                {
                                    // A partial count above zero means this call came from a
                                    // background partial retry. Running out publishes
                                    // RetryFailedEvent and then falls through, so the response is
                                    // still returned with a key taken from its HTTP status.
                                    if (partialRetryCount > 0)
                                    {
                                        Logger.Log($"[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                        var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                                        EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                                    }
                                    else
                                    {
                                        // At the top level an all-conflict response that ran out
                                        // of attempts ends as Conflict with no data.
                                        fetchResult.Key = FailedSyncKey.Conflict;
                                        fetchResult.Result = default;
                                        return fetchResult;
                                    }
                                }
                            }
                            else
                            {
                                // Mixed response: only the conflicting items are collected, and
                                // each is mapped to the work order it belongs to.
                                var conflictRecords = items.Where(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict);
                                var requestBodyForConflicts = new List<string>();
                                foreach (var record in conflictRecords)
                                {
                                    // A WorkOrder contributes its own Id, the other listed DTO
                                    // types contribute their WorkOrderId, and a conflicting item
                                    // of any other type adds nothing.
                                    if (record is EvveRelDTO.WorkOrder workOrderDto)
                                    {
                                        requestBodyForConflicts.Add(workOrderDto.Id.ToString());
                                    }
                                    else if (record is EvveRelDTO.Labor laborDto)
                                    {
                                        requestBodyForConflicts.Add(laborDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.Note noteDto)
                                    {
                                        requestBodyForConflicts.Add(noteDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.Document documentDto)
                                    {
                                        requestBodyForConflicts.Add(documentDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.Material materialDto)
                                    {
                                        requestBodyForConflicts.Add(materialDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.OtherCharge otherChargeDto)
                                    {
                                        requestBodyForConflicts.Add(otherChargeDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.PurchaseOrder purchaseOrderDto)
                                    {
                                        requestBodyForConflicts.Add(purchaseOrderDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.WorkOrderTask taskDto)
                                    {
                                        requestBodyForConflicts.Add(taskDto.WorkOrderId.ToString());
                                    }
                                }
                                // Removes duplicate ids so each work order is retried once; e.g. a
                                // conflicting WorkOrder 42 plus two conflicting Labor rows on work
                                // order 42 give a single "42".
                                requestBodyForConflicts = [.. requestBodyForConflicts.Distinct()];
                                var lastSyncTime = lastModified;
                                // Only a first-level call without lastModified reads the stored
                                // sync time for the key; partial retries keep the lastModified
                                // they were given.
                                if (partialRetryCount == 0 && !lastSyncTime.HasValue)
                                {
                                    lastSyncTime = await SyncInfoService.GetLastSyncedTimeForKey(entityItemIdentifier.GetSyncKey());
                                }

                                // A missing or MinValue time is replaced by a fixed early
                                // timestamp, so the background retry always receives a concrete
                                // time.
                                if (lastSyncTime == null || lastSyncTime == DateTimeOffset.MinValue)
                                {
                                    lastSyncTime = new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                                }
                                // Passes the conflicting ids to the sync manager with the current
                                // retry count, a partial count one higher and the chosen time. The
                                // call is started through Task.Factory.StartNew and awaited, after
                                // which this method carries on with the whole response.
                                await Task.Factory.StartNew(() => _syncManager.StartBackgroundRetry<TModel>(entityItemIdentifier, requestBodyForConflicts,
                                        (int)HttpStatusCode.Conflict, retryCount, partialRetryCount + 1, lastSyncTime, endpoint, cancellationToken));
                            }
                        }
                        else
                        {
                            // With no conflicting items the counters are cleared, so the sync time
                            // update below depends only on lastModified, even when this call came
                            // from a retry.
                            retryCount = 0;
                            partialRetryCount = 0;
                        }

                        // Runs only for a non-partial fetch without an explicit lastModified; a
                        // partial retry never writes the sync time for the key.
                        if (!lastModified.HasValue && partialRetryCount == 0) // If last modified was supplied, we don't need to update sync date
                        {
                            // Purchase orders store the fixed early timestamp instead of the
                            // server time, so their stored sync time never advances with the
                            // server date.
                            if (entityItemIdentifier.ItemType == EntityItemType.PurchaseOrder)
                            {
                                await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero),
                                   cancellationToken).ConfigureAwait(false);
                            }
                            else
                            {
                                //Sync Date as recorded on the server (Not local).
                                var syncTime = results.SyncDate;
                                // Uses the SyncDate carried in the response, not the device clock.
                                await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncTime, cancellationToken).ConfigureAwait(false);
                            }
                        }

                        // Result holds the full response, including any items that conflicted and
                        // were handed to the background retry.
                        fetchResult.Result = results.Result;
                        fetchResult.Key = FailedSyncKey.None;
                    }
                    else
                    {
                        // Whole-request 409 and 504 responses use the same five-attempt recursion
                        // as the all-conflict case; other error codes are not retried.
                        if (results.HttpStatusCode == HttpStatusCode.Conflict || results.HttpStatusCode == HttpStatusCode.GatewayTimeout)
                        {
                            if (retryCount <= 3)
                            {
                                Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                return await TryBatchFetchRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds, requestBody,
                                    cancellationToken, userRequested, addLastModifiedParam, lastModified, endpoint, retryCount + 1, partialRetryCount);
                            }
                            else
                            {
                                // Once attempts run out inside a partial retry, RetryFailedEvent
                                // is published; at the top level nothing extra happens and the
                                // status maps to Conflict or GatewayTimedout below.
                                if (partialRetryCount > 0)
                                {
                                    Logger.Log($"[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                    var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                                    EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                                }
                            }
                        }
                        // Every error response that is not retried again ends up here and is sent
                        // to telemetry, including the last attempt of a retried request.
                        var eventLog = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                        CrashAnalytics.Instance?.LogEvent(GetType().Name + ".TryFetchRemoteEntities", eventLog);
                    }

                    // The key is recomputed from the HTTP status after both branches, replacing
                    // the None set above. An OK or unset (zero) status keeps the data and anything
                    // else clears Result; e.g. a 504 on the last attempt ends as GatewayTimedout
                    // with no Result.
                    fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                    if (fetchResult.Key != FailedSyncKey.None)
                    {
                        fetchResult.Result = default;
                    }
                }
            }
            catch (OperationCanceledException e)
            {
                // Cancellation during the call is reported, not rethrown; the key depends on
                // connectivity at this moment: RestApiFailed while online, Offline otherwise.
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log("Task cancelled while fetching remote " + entityName + ": " + e.Message);
                return fetchResult;
            }
            catch (Exception e)
            {
                // Any other exception is logged with its stack trace and sent to crash analytics,
                // then mapped the same way as a cancellation.
                LogException(e);
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                return fetchResult;
            }
            // Reached after a success or a handled error response; the early returns for offline,
            // delay, exceptions and recursion skip this line.
            Logger.Log("Finished fetch for new " + entityName);
            return fetchResult;
        }
        /// <summary>
        /// Follows the same flow as TryBatchFetchRemoteEntities for one page, with three
        /// differences: only page 1 honours the sync delay, the server time is put on SyncDateTime
        /// instead of being stored through SyncInfoService, and an all-conflict page that runs out
        /// of attempts at the top level has no early Conflict return.
        /// </summary>
        protected async Task<SyncIdentifier<TEntity>> TryBatchFetchPaginatedRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier, string entityName, int syncDelaySeconds,
            int pageNumber, int pageSize = 1000, List<string> requestBody = null, CancellationToken cancellationToken = default, bool userRequested = false, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null,
            string endpoint = null, int numberOfRetry = 0, int numberOfPartialRetry = 0)
            where TEntity : class
        {
            int retryCount = numberOfRetry;
            int partialRetryCount = numberOfPartialRetry;
            cancellationToken.ThrowIfCancellationRequested();
            SyncIdentifier<TEntity> fetchResult = new SyncIdentifier<TEntity>() { SyncModelType = typeof(TEntity) };
            string syncKey = entityItemIdentifier.GetSyncKey();
            FailedSyncKey canSync = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);
            if (canSync == FailedSyncKey.Offline)
            {
                fetchResult.Key = FailedSyncKey.Offline;
                fetchResult.Result = default;
                return fetchResult;
            }
            // Only the first page can be refused for the delay; later pages go ahead whatever
            // CanSync says about the delay, while the offline test above applies to every page.
            if (pageNumber == 1 && canSync == FailedSyncKey.SyncDelayNotMet)
            {
                fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                fetchResult.Result = default;
                Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                return fetchResult;
            }
            try
            {
                Logger.Log($"[BATCH FETCH] {entityItemIdentifier.GetSyncKey()} Retry - {retryCount}, PartialRetry - {partialRetryCount}, lastSync - {lastModified}");
                // pageNumber and pageSize are forwarded to the service; pageSize defaults to 1000.
                var results =
                    await _restApiService.GetPaginatedBatchMobileResponse<TEntity>(entityItemIdentifier, pageNumber, pageSize, requestBody,
                        cancellationToken, endpoint, BaseUriType.MobileApi).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
                if (results != null)
                {
                    if (!results.HasError)
                    {
                        var items = results.Result as IEnumerable<EvveRelDTO.BaseDto>;

                        if (items != null && items.Any(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict))
                        {
                            if (items.All(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict))
                            {
                                if (retryCount <= 3)
                                {
                                    Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                    // Retries repeat the same pageNumber, so a conflicting page is
                                    // fetched again rather than skipped.
                                    return await TryBatchFetchPaginatedRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds, pageNumber, pageSize, requestBody,
                                        cancellationToken, userRequested, addLastModifiedParam, lastModified, endpoint, retryCount + 1,
                                                                                        partialRetryCount);
                                }
                                else
                                {
                                    // With no partial count, a page that still conflicts
                                    // throughout falls through, and its key comes from the HTTP
                                    // status below, not from the items.
                                    if (partialRetryCount > 0)
                                    {
                                        Logger.Log($"[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                        var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                                        EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                                    }
                                }
                            }
                            else
                            {
                                var conflictRecords = items.Where(b => b.SyncErrorCode == (int)HttpStatusCode.Conflict);
                                var requestBodyForConflicts = new List<string>();
                                foreach (var record in conflictRecords)
                                {
                                    if (record is EvveRelDTO.WorkOrder workOrderDto)
                                    {
                                        requestBodyForConflicts.Add(workOrderDto.Id.ToString());
                                    }
                                    else if (record is EvveRelDTO.Labor laborDto)
                                    {
                                        requestBodyForConflicts.Add(laborDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.Note noteDto)
                                    {
                                        requestBodyForConflicts.Add(noteDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.Document documentDto)
                                    {
                                        requestBodyForConflicts.Add(documentDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.Material materialDto)
                                    {
                                        requestBodyForConflicts.Add(materialDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.OtherCharge otherChargeDto)
                                    {
                                        requestBodyForConflicts.Add(otherChargeDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.PurchaseOrder purchaseOrderDto)
                                    {
                                        requestBodyForConflicts.Add(purchaseOrderDto.WorkOrderId.ToString());
                                    }
                                    else if (record is EvveRelDTO.WorkOrderTask taskDto)
                                    {
                                        requestBodyForConflicts.Add(taskDto.WorkOrderId.ToString());
                                    }
                                }
                                // Uses the same id mapping and de-duplication as the non-paged
                                // fetch; the background retry is given the ids, counts, time and
                                // endpoint but not the page number.
                                requestBodyForConflicts = [.. requestBodyForConflicts.Distinct()];
                                var lastSyncTime = lastModified;
                                if (partialRetryCount == 0 && !lastSyncTime.HasValue)
                                {
                                    lastSyncTime = await SyncInfoService.GetLastSyncedTimeForKey(entityItemIdentifier.GetSyncKey());
                                }

                                if (lastSyncTime == null || lastSyncTime == DateTimeOffset.MinValue)
                                {
                                    lastSyncTime = new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                                }
                                await Task.Factory.StartNew(() => _syncManager.StartBackgroundRetry<TModel>(entityItemIdentifier, requestBodyForConflicts,
                                        (int)HttpStatusCode.Conflict, retryCount, partialRetryCount + 1, lastSyncTime, endpoint, cancellationToken));
                            }
                        }
                        else
                        {
                            retryCount = 0;
                            partialRetryCount = 0;
                        }

                        // Only page 1 of a non-partial fetch without lastModified records the
                        // server time, and only on the result; nothing is written to
                        // SyncInfoService in this method.
                        if (!lastModified.HasValue && partialRetryCount == 0 && pageNumber == 1)
                        {
                            fetchResult.SyncDateTime = results.SyncDate;
                        }

                        fetchResult.Result = results.Result;
                        fetchResult.Key = FailedSyncKey.None;
                    }
                    else
                    {
                        if (results.HttpStatusCode == HttpStatusCode.Conflict || results.HttpStatusCode == HttpStatusCode.GatewayTimeout)
                        {
                            if (retryCount <= 3)
                            {
                                Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                return await TryBatchFetchPaginatedRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds, pageNumber, pageSize, requestBody,
                                    cancellationToken, userRequested, addLastModifiedParam, lastModified, endpoint, retryCount + 1, partialRetryCount);
                            }
                            else
                            {
                                if (partialRetryCount > 0)
                                {
                                    Logger.Log($"[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                    var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                                    EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                                }
                            }
                        }
                        var eventLog = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                        CrashAnalytics.Instance?.LogEvent(GetType().Name + ".TryFetchRemoteEntities", eventLog);
                    }

                    fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                    if (fetchResult.Key != FailedSyncKey.None)
                    {
                        fetchResult.Result = default;
                    }
                }
            }
            catch (OperationCanceledException e)
            {
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log("Task cancelled while fetching remote " + entityName + ": " + e.Message);
                return fetchResult;
            }
            catch (Exception e)
            {
                LogException(e);
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                return fetchResult;
            }
            Logger.Log("Finished fetch for new " + entityName);
            return fetchResult;
        }

        /// <summary>
        /// Plain paged fetch without item-level conflict handling. A 409 or 504 is retried while
        /// retryCount &lt; 3, that is at counts 0, 1 and 2, giving four attempts at most; retries
        /// reuse pageNumber and never publish RetryFailedEvent.
        /// </summary>
        protected async Task<SyncIdentifier<TEntity>> TryFetchPaginatedRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier,
           string entityName, int syncDelaySeconds, CancellationToken cancellationToken, bool userRequested, int pageNumber,
           int pageSize = 1000, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null, string endpoint = null, int retryCount = 0)
           where TEntity : class
        {
            cancellationToken.ThrowIfCancellationRequested();
            SyncIdentifier<TEntity> fetchResult = new SyncIdentifier<TEntity>() { SyncModelType = typeof(TEntity) };
            string syncKey = entityItemIdentifier.GetSyncKey();
            FailedSyncKey canSync = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);
            if (canSync == FailedSyncKey.Offline)
            {
                fetchResult.Key = FailedSyncKey.Offline;
                fetchResult.Result = default;
                return fetchResult;
            }
            // As in the batch version, only page 1 can be refused because the delay is not met.
            if (pageNumber == 1 && canSync == FailedSyncKey.SyncDelayNotMet)
            {
                fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                fetchResult.Result = default;
                Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                return fetchResult;
            }
            try
            {
                var results =
                    await _restApiService.GetPaginatedMobileResponse<TEntity>(entityItemIdentifier, pageNumber, pageSize, cancellationToken,
                        endpoint, BaseUriType.MobileApi).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
                if (results != null)
                {
                    if (!results.HasError)
                    {
                        // SyncDateTime is filled only for page 1 without lastModified; other pages
                        // leave it unset.
                        if (!lastModified.HasValue && pageNumber == 1) // If last modified was supplied, we don't need to update sync date
                        {
                            fetchResult.SyncDateTime = results.SyncDate;
                        }
                        fetchResult.Result = results.Result;
                        fetchResult.Key = FailedSyncKey.None;
                    }
                    else
                    {
                        // On the fourth failing attempt (retryCount 3) the condition fails, and
                        // the error goes to telemetry and is mapped below.
                        if ((results.HttpStatusCode == HttpStatusCode.Conflict || results.HttpStatusCode == HttpStatusCode.GatewayTimeout) && retryCount < 3)
                        {
                            return await TryFetchPaginatedRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds,
                                cancellationToken, userRequested, pageNumber, pageSize, addLastModifiedParam, lastModified, endpoint, retryCount + 1);
                        }
                        var eventLog = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                        CrashAnalytics.Instance?.LogEvent(GetType().Name + ".TryFetchRemoteEntities", eventLog);
                    }

                    fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                    // Result is cleared for any status that maps to a failure key.
                    if (fetchResult.Key != FailedSyncKey.None) fetchResult.Result = default;
                }
            }
            catch (OperationCanceledException e)
            {
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log("Task cancelled while fetching remote " + entityName + ": " + e.Message);
                return fetchResult;
            }
            catch (Exception e)
            {
                LogException(e);
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                return fetchResult;
            }
            Logger.Log("Finished fetch for new " + entityName);
            return fetchResult;
        }

        /// <summary>
        /// Tries to fetch remote BaseDtos, fetch data from DataSource
        /// </summary>
        /// <param name="entityItemIdentifier">Identifier of the entity to sync</param>
        /// <param name="entityName">Entity name for logging</param>
        /// <param name="syncDelaySeconds">Amount of time before a vehicle can sync again</param>
        /// <param name="cancellationToken">Token to cancel the sync request</param>
        /// <param name="userRequested">Whether the request was user requested</param>
        /// <returns>Result that has sync key and result</returns>
        protected async Task<SyncIdentifier<TEntity>> TryFetchRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier,
            string entityName, int syncDelaySeconds, CancellationToken cancellationToken, bool userRequested,
            bool addLastModifiedParam = false, DateTimeOffset? lastModified = null, string endpoint = null, int retryCount = 0)
            where TEntity : class
        {
            cancellationToken.ThrowIfCancellationRequested();
            SyncIdentifier<TEntity> fetchResult = new SyncIdentifier<TEntity>() { SyncModelType = typeof(TEntity) };
            string syncKey = entityItemIdentifier.GetSyncKey();
            FailedSyncKey canSync = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);
            switch (canSync)
            {
                case FailedSyncKey.Offline:
                    {
                        fetchResult.Key = FailedSyncKey.Offline;
                        fetchResult.Result = default;
                        return fetchResult;
                    }

                case FailedSyncKey.SyncDelayNotMet:
                    {
                        fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                        fetchResult.Result = default;
                        Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                        return fetchResult;
                    }
                default:
                    break;
            }
            try
            {
                // Single-request fetch; addLastModifiedParam and lastModified are forwarded to
                // GetMobileResponse.
                var results =
                    await _restApiService.GetMobileResponse<TEntity>(entityItemIdentifier, cancellationToken,
                        endpoint, addLastModifiedParam, lastModified, BaseUriType.MobileApi).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
                if (results != null)
                {
                    if (!results.HasError)
                    {
                        // With no lastModified, the server SyncDate is stored for the key right
                        // away, before the result is returned.
                        if (!lastModified.HasValue) // If last modified was supplied, we don't need to update sync date
                        {
                            //Sync Date as recorded on the server (Not local).
                            var syncTime = results.SyncDate;
                            await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncTime, cancellationToken).ConfigureAwait(false);
                        }
                        fetchResult.Result = results.Result;
                        fetchResult.Key = FailedSyncKey.None;
                    }
                    else
                    {
                        // Same four-attempt rule as the plain paged fetch: a 409 or 504 is retried
                        // at counts 0, 1 and 2.
                        if ((results.HttpStatusCode == HttpStatusCode.Conflict || results.HttpStatusCode == HttpStatusCode.GatewayTimeout) && retryCount < 3)
                        {
                            return await TryFetchRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds,
                                cancellationToken, userRequested, addLastModifiedParam, lastModified, endpoint, retryCount + 1);
                        }
                        var eventLog = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                        CrashAnalytics.Instance?.LogEvent(GetType().Name + ".TryFetchRemoteEntities", eventLog);
                    }

                    // As in the other helpers, the final key comes from the HTTP status, and a
                    // failure key clears Result.
                    fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                    if (fetchResult.Key != FailedSyncKey.None) fetchResult.Result = default;
                }
            }
            catch (OperationCanceledException e)
            {
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log("Task cancelled while fetching remote " + entityName + ": " + e.Message);
                return fetchResult;
            }
            catch (Exception e)
            {
                LogException(e);
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RestApiFailed : FailedSyncKey.Offline;
                Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                return fetchResult;
            }
            Logger.Log("Finished fetch for new " + entityName);
            return fetchResult;
        }

        public virtual async Task Retry(EntityItemIdentifier entityItemIdentifier,List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true,
            DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default)
        {
            // The base version only logs the model type and completes; it has no await, so it
            // finishes synchronously.
            Logger.Log($"Retry Method is invoked for the type {typeof(TModel)}");
            // Child classes that require this functionality need to implement it themselves
            return;
        }

        /// <summary>
        /// Gets FaileSyncKey that matches up with HttpStatusCode
        /// </summary>
        /// <param name="httpStatusCode">Status code</param>
        /// <returns>Failed sync key that matches status code</returns>
        protected FailedSyncKey GetFailedSyncKey(HttpStatusCode httpStatusCode)
        {
            // Starts as None so a zero status, the default of HttpStatusCode, maps to None rather
            // than ErrorOccured; a response with no status set therefore counts as success.
            FailedSyncKey syncKey = FailedSyncKey.None;
            if (httpStatusCode != default)
            {
                // The listed codes map one to one; any other code, e.g. 500 or 503, becomes
                // ErrorOccured.
                switch (httpStatusCode)
                {
                    case HttpStatusCode.Forbidden:
                        syncKey = FailedSyncKey.Forbidden;
                        break;

                    case HttpStatusCode.BadRequest:
                        syncKey = FailedSyncKey.BadRequest;
                        break;

                    case HttpStatusCode.Unauthorized:
                        syncKey = FailedSyncKey.UnAuthorized;
                        break;

                    case HttpStatusCode.NotFound:
                        syncKey = FailedSyncKey.NotFound;
                        break;

                    case HttpStatusCode.OK:
                        syncKey = FailedSyncKey.None;
                        break;

                    case HttpStatusCode.GatewayTimeout:
                        syncKey = FailedSyncKey.GatewayTimedout;
                        break;
                    case HttpStatusCode.Conflict:
                        syncKey = FailedSyncKey.Conflict;
                        break;
                    case HttpStatusCode.Gone:
                        syncKey = FailedSyncKey.Gone;
                        break;
                    case HttpStatusCode.PreconditionFailed:
                        syncKey = FailedSyncKey.PreconditionFailed;
                        break;
                    case HttpStatusCode.UpgradeRequired:
                        syncKey = FailedSyncKey.UpgradeRequired;
                        break;
                    case HttpStatusCode.RequestEntityTooLarge:
                        syncKey = FailedSyncKey.RequestEntityTooLarge;
                        break;
                    default:
                        syncKey = FailedSyncKey.ErrorOccured;
                        break;
                }
            }

            return syncKey;
        }

        /// <summary>
        /// Check whether we're currently in a sync or try to obtain push lock
        /// </summary>
        /// <returns></returns>
        protected bool TryGetPushLock()
        {
            // Test and set happen under one lock, so of two concurrent callers only one gets true;
            // the other returns false at once instead of waiting for the push to end.
            lock (PushLock)
            {
                if (_isPushing)
                {
                    return false;
                }

                // The flag stays set until ReleasePushLock or FinishPush runs, so every exit of a
                // push that got true must reach one of them or later pushes for this TModel are
                // refused.
                _isPushing = true;
                return true;
            }
        }

        /// <summary>
        /// Sets _isPushing to false
        /// </summary>
        protected void ReleasePushLock()
        {
            lock (PushLock)
            {
                // Clears the flag whether or not this caller was the one that set it.
                _isPushing = false;
            }
        }

        /// <summary>
        /// Releases push lock, assigns push result and message
        /// </summary>
        /// <param name="resultType"></param>
        /// <param name="message"></param>
        protected PushResult FinishPush(PushResultType resultType, string message)
        {
            // The flag is cleared before the result is built, so a push can end any exit path with
            // return FinishPush(...).
            ReleasePushLock();
            return new PushResult { PushResultType = resultType, Message = message };
        }

        /// <summary>
        /// Notifies applicable http status codes.
        /// </summary>
        /// <param name="httpStatusCodes">Codes to notify the user of</param>
        /// <param name="entityItemIdentifier">Identifier context</param>
        protected void NotifySyncErrors(IEnumerable<HttpStatusCode> httpStatusCodes, EntityItemIdentifier entityItemIdentifier)
        {
            // Each code is mapped and reported on its own; OK codes map to None and report
            // nothing, and duplicate codes produce repeated notifications.
            foreach (var httpStatusCode in httpStatusCodes)
            {
                var failedSyncKey = GetFailedSyncKey(httpStatusCode);
                NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier);
            }
        }

        /// <summary>
        /// Notifies user of sync failures
        /// </summary>
        /// <param name="SyncKey">FailedSyncKey</param>
        /// <param name="identifier">Object used to specify context</param>
        /// <param name="userRequested">Whether the user requested the refresh</param>
        /// <param name="syncErrorMessage"> Sync error message from remote system</param>
        /// <returns>True if an error occured</returns>
        protected bool NotifyIfErrorOccured<TIdentifier>(FailedSyncKey syncKey, TIdentifier identifier, bool userRequested = false, string syncErrorMessage = "")
            where TIdentifier : EntityItemIdentifier
        {
            bool errorOccured = false;
            // None returns false without side effects; every other key returns true.
            switch (syncKey)
            {
                case FailedSyncKey.None:
                    break;
                case FailedSyncKey.UpgradeRequired:
                    {
                        // Builds the localized update alert and publishes it as
                        // UpgradeRequiredEvent instead of SyncFailedEvent.
                        AlertMessage message = new AlertMessage(IxroTra.Strings.IxroTraLocalization.IxroTraUpdateErrorTitle,
                            IxroTra.Strings.IxroTraLocalization.IxroTraUpdateErrorText);

                        EventAggregator.GetEvent<UpgradeRequiredEvent>().Publish(message);
                        Logger.Log($"Not merging results from {identifier.ItemType} fetch since upgrade required");
                        errorOccured = true;
                        break;
                    }
                // Gone is only logged; no event is published for it.
                case FailedSyncKey.Gone:
                    errorOccured = true;
                    Logger.Log($"Record deletion notified when processing {identifier.ItemType} ErrorMessage = {syncErrorMessage}");
                    break;
                default:
                    // Wraps the identifier itself as Result, so subscribers to SyncFailedEvent for
                    // this identifier type receive both the context and the key.
                    var result = new SyncIdentifier<TIdentifier> { Result = identifier, Key = syncKey };
                    EventAggregator.GetEvent<SyncFailedEvent<SyncIdentifier<TIdentifier>>>().Publish(result);
                    errorOccured = true;
                    // The "ErrorMessage = " prefix is added only when a message exists; otherwise
                    // the empty message is appended as is.
                    Logger.Log($"Error [{syncKey}] while processing data from {identifier.ItemType} {(!string.IsNullOrEmpty(syncErrorMessage) ? "ErrorMessage = " + syncErrorMessage : syncErrorMessage)}");
                    break;
            }
            return errorOccured;
        }
    }
}
