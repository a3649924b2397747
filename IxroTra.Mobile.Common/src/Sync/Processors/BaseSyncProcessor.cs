/*
 * Base for sync processors that pull remote entities for one repository and model pair, and that
 * let only one push run at a time. Each fetch helper first asks CanSync about connectivity and the
 * per-key sync delay. It then calls a RestApiService method and retries itself recursively on 409
 * Conflict or 504 Gateway Timeout, carrying the attempt counters as parameters. It returns a
 * SyncIdentifier whose Key is a FailedSyncKey, and on the non-exception paths that key is mapped
 * from the HTTP status by GetFailedSyncKey. The batch helpers also find rows flagged 409 and hand
 * their work-order IDs to SyncManager for a background retry. The non-paginated helpers store the
 * server sync date through SyncInfoService, while the paginated ones return it in SyncDateTime for
 * the caller to store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.ClientSdk.Interfaces;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Strings;
using EvveRelDTO;
using Unity.Attributes;
using Viewpoint.Mobile.Telemetry;
using ILogger = IxroTra.Mobile.Common.Services.Interfaces.ILogger;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    /// <summary>
    /// Subclasses supply Pull and may override Retry. The helpers below read the injected services,
    /// so every [Dependency] property must be set before any helper runs.
    /// </summary>
    public abstract class BaseSyncProcessor<TRepository, TModel> : ISyncProcessor<TModel>
        where TRepository : ISyncableModelRepository<TModel>
        where TModel : ISyncableModel
    {
        /// <summary>
        /// Static fields in a generic class exist once per closed generic type. Processors that
        /// share the same TRepository and TModel share this lock and flag, while other pairs each
        /// have their own.
        /// </summary>
        protected static readonly object PushLock = new object();
        /// <summary>
        /// True while a push holds the guard. It is read and written only inside lock (PushLock) by
        /// TryGetPushLock and ReleasePushLock.
        /// </summary>
        protected static bool _isPushing;

        /// <summary>
        /// Entry point for pulling remote data for this model. Implementations are expected to use
        /// the fetch helpers below.
        /// </summary>
        public abstract Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null);

        #region DI

        /// <summary>
        /// The Unity container fills properties marked [Dependency] after construction. Until then
        /// they are null, and every helper dereferences them without a check.
        /// </summary>
        [Dependency]
        public ILogger Logger {get; set;}

        [Dependency]
        public ISyncManager SyncManager {get; set;}

        [Dependency]
        public IRestApiService RestApiService { get; set; }
    
        [Dependency]
        public IConnectionService TeamConnectionService { get; set; }

        [Dependency]
        public Prism.Events.IEventAggregator EventAggregator { get; set; }

        [Dependency]
        public TRepository Repository { get; set; }

        [Dependency]
        public ISyncInfoService SyncInfoService { get; set; }

        [Dependency]
        public IAppSettingService AppSettingService { get; set; }
        #endregion

        #region Helpers

        /// <summary>
        /// Writes the exception message to the local log and sends the full exception to telemetry,
        /// with an empty property dictionary.
        /// </summary>
        protected void LogException(Exception e)
        {
            Logger.Log($"Exception fetching remote data: {e.Message}");
            Telemetry.TrackException("LogException", e, new Dictionary<string, string>());
        }

        /// <summary>
        /// Decides whether a fetch may start. Being offline outside demo mode takes precedence over
        /// the delay check, so an offline device reports Offline even when the delay is not met.
        /// Both failure outcomes publish NotSyncingEvent, and None means the fetch may go ahead.
        /// </summary>
        protected async Task<FailedSyncKey> CanSync(string syncKey, string entityName, int syncDelaySeconds, bool userRequested)
        {
            // A user-requested sync skips the stored delay lookup because || short-circuits.
            // Otherwise SyncInfoService decides from the key and the delay in seconds whether
            // enough time has passed.
            var canSyncAgain = userRequested ||
                               await SyncInfoService.GetCanSyncAgain(syncKey, syncDelaySeconds)
                                                    .ConfigureAwait(false);
            // The portal connection is checked on every call, user-requested or not, and with no
            // cancellation token.
            var isOnline = await TeamConnectionService.CheckConnectionForPortal(CancellationToken.None).ConfigureAwait(false);
            // Demo mode lets a fetch continue with no connection. The delay check below still
            // applies in that case.
            if (!isOnline && !AppSettingService.AppInDemoMode)
            {
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                return FailedSyncKey.Offline;
            }

            if (!canSyncAgain)
            {
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                return FailedSyncKey.SyncDelayNotMet;
            }

            return FailedSyncKey.None;
        }

        /// <summary>
        ///     Try to fetch from remote.
        /// </summary>
        /// <typeparam name="TEntity">Entity Type to Fetch</typeparam>
        /// <param name="entityName">readable entity name to be shown eg: "Customers"</param>
        /// <param name="syncDelaySeconds">sync limit to be checked before allow a sync</param>
        /// <param name="cancellationToken">Cancellation token for the task</param>
        /// <returns>Task to await result of fetch from remote</returns>
        protected async Task<SyncIdentifier<TEntity>> TryBatchFetchRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier, string entityName, int syncDelaySeconds, List<string> requestBody = null, CancellationToken cancellationToken = default, bool userRequested = false, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null, string endpoint = null, int numberOfRetry = 0, int numberOfPartialRetry = 0)
            where TEntity : class
        {
            // Local copies of the counters. They are reset to zero below when a response carries
            // no 409 rows, which then allows the sync-info update for a fresh fetch.
            var retryCount = numberOfRetry;
            var partialRetryCount = numberOfPartialRetry;
            // This check sits outside the try block, so cancellation before the fetch starts
            // reaches the caller as an exception instead of a Key value.
            cancellationToken.ThrowIfCancellationRequested();
            var fetchResult = new SyncIdentifier<TEntity>
            {
                SyncModelType = typeof(TEntity)
            };

            // The sync key identifies this entity in SyncInfoService. It is used both for the
            // delay check and for storing the new sync time.
            var syncKey = entityItemIdentifier.GetSyncKey();

            // Each recursive retry repeats this check, so every attempt also re-checks the
            // connection and, unless userRequested, the delay.
            var fetchCheck = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);

            switch (fetchCheck)
            {
                case FailedSyncKey.Offline:
                    fetchResult.Key = FailedSyncKey.Offline;
                    fetchResult.Result = default;
                    return fetchResult;
                case FailedSyncKey.SyncDelayNotMet:
                    fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                    fetchResult.Result = default;
                    Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                    return fetchResult;
                // FailedSyncKey.None is the only other value CanSync returns, so this branch is
                // the actual fetch.
                default:
                    try
                    {
                        Logger.Log(
                            $"[BATCH FETCH] {entityItemIdentifier.GetSyncKey()} Retry - {retryCount}, PartialRetry - {partialRetryCount}, lastSync - {lastModified}");
                        // lastModified and addLastModifiedParam are passed through to the service,
                        // so a non-null lastModified is expected to narrow the request to changes
                        // after that time.
                        var results =
                            await RestApiService
                                  .GetBatchMobileResponse<TEntity>(entityItemIdentifier, 
                                                                   requestBody, 
                                                                   addLastModifiedParam,
                                                                   cancellationToken,
                                                                   endpoint,
                                                                   lastModified,
                                                                   BaseUriType.MobileApi)
                                  .ConfigureAwait(false);

                        // A cancellation here is thrown inside the try block, so the
                        // OperationCanceledException handler turns it into RemoteEndPointFailed or
                        // Offline.
                        cancellationToken.ThrowIfCancellationRequested();

                        // A null response returns at once. Key and Result keep their initial
                        // values and SyncInfoService is not updated.
                        if (results == null)
                        {
                            Logger.Log($"Finished fetch for new {entityName}");
                            return fetchResult;
                        }

                        // Even when the request succeeds, single rows can carry SyncErrorCode 409.
                        // Only lists of BaseDto are checked for them, so other result types skip
                        // straight to the normal path.
                        if (!results.HasError)
                        {
                            // Any() followed by All() splits the response into whole conflict and
                            // partial conflict.
                            if (results.Result is IEnumerable<BaseDto> remoteModels &&
                                remoteModels.Any(b => b.SyncErrorCode == 409))
                            {
                                // Every row conflicted, so the request as a whole is retried.
                                if (remoteModels.All(b => b.SyncErrorCode == 409))
                                {
                                    // Counts 0 through 3 each allow one more attempt. A run that
                                    // starts at 0 can therefore make up to five calls, with counts
                                    // 0, 1, 2, 3 and 4, before the count-4 call stops retrying.
                                    if (retryCount <= 3)
                                    {
                                        Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                        // The retry passes along the unchanged partialRetryCount,
                                        // so a retry that started as a background partial retry
                                        // keeps that status through its own attempts.
                                        return await TryBatchFetchRemoteEntities<TEntity>(entityItemIdentifier, entityName,
                                            syncDelaySeconds, requestBody, cancellationToken, userRequested,
                                            addLastModifiedParam, lastModified, endpoint, retryCount + 1,
                                            numberOfPartialRetry: partialRetryCount);
                                    }
                                    else if(partialRetryCount > 0)
                                    {
                                        // Retries are used up on a call that came from a partial
                                        // retry. RetryFailedEvent carries the identifier, the HTTP
                                        // status and lastModified for whoever handles it.
                                        Logger.Log("[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                        var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified); 
                                        EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                                    }
                                    else
                                    {
                                        // Retries are used up on a first pass. The call returns
                                        // Conflict with no result and without touching the stored
                                        // sync time.
                                        fetchResult.Key = FailedSyncKey.Conflict;
                                        fetchResult.Result = default;
                                        return fetchResult;
                                    }
                                }
                                else
                                {
                                    // Partial conflict. The rows that did not conflict are still
                                    // returned below, and the conflicting ones are retried in the
                                    // background by work-order ID.
                                    var conflictResults = remoteModels.Where(b => b.SyncErrorCode == 409);
                                    var requestBodyForConflicts = new List<string>();

                                    // Each conflicting row is turned into the ID of its work
                                    // order. A WorkOrder row adds its own Id, and the listed child
                                    // types add their WorkOrderId. Rows of any other type add
                                    // nothing.
                                    foreach (var conflictResult in conflictResults)
                                    {
                                        switch (conflictResult)
                                        {
                                            // A type pattern never matches null, so the extra null
                                            // guards in these cases change nothing.
                                            case WorkOrder workOrder
                                                    when workOrder != null:
                                                requestBodyForConflicts.Add(((BaseDto)workOrder).Id.ToString());
                                                break;
                                            case Labor labor
                                                    when labor != null:
                                                requestBodyForConflicts.Add(labor.WorkOrderId.ToString());
                                                break;
                                            case Note note
                                                    when note != null:
                                                requestBodyForConflicts.Add(note.WorkOrderId.ToString());
                                                break;
                                            case Document document
                                                    when document != null:
                                                requestBodyForConflicts.Add(document.WorkOrderId.ToString());
                                                break;
                                            case Material material
                                                    when material != null:
                                                requestBodyForConflicts.Add(material.WorkOrderId.ToString());
                                                break;
                                            case OtherCharge otherCharge
                                                    when otherCharge != null:
                                                requestBodyForConflicts.Add(otherCharge.WorkOrderId.ToString());
                                                break;
                                            case PurchaseOrder purchaseOrder
                                                    when purchaseOrder != null:
                                                requestBodyForConflicts.Add(purchaseOrder.WorkOrderId.ToString());
                                                break;
                                            case WorkOrderTask workOrderTask
                                                    when workOrderTask != null:
                                                requestBodyForConflicts.Add(workOrderTask.WorkOrderId.ToString());
                                                break;
                                        }
                                    }
                                    // Removes repeated IDs. For example, three Labor rows and one
                                    // Note on work order 42 give the single entry "42".
                                    requestBodyForConflicts = requestBodyForConflicts.Distinct().ToList();
                                    // The time for the background retry is resolved in order: the
                                    // caller's lastModified, then on a first pass the stored sync
                                    // time for the key, then the fixed fallback date below.
                                    var lastSyncTime = lastModified;
                                    if (partialRetryCount == 0 && lastSyncTime == null)
                                    {
                                        lastSyncTime = await SyncInfoService.GetLastSyncedTimeForKey(entityItemIdentifier.GetSyncKey(), default);
                                    }
                                    // A missing or MinValue time is replaced with the same fixed
                                    // date that the PurchaseOrder branch below stores.
                                    if (lastSyncTime == null || lastSyncTime == DateTimeOffset.MinValue)
                                    {
                                        lastSyncTime = new DateTimeOffset(1967, 01, 01, 0, 0, 0, TimeSpan.Zero);
                                    }
                                    // The conflict IDs go to SyncManager with status 409, the
                                    // current retryCount, partialRetryCount plus one, the resolved
                                    // time and the endpoint. The raised partial count is what
                                    // enables the RetryFailedEvent branches and skips the
                                    // sync-info update on later passes.
                                    await Task.Factory.StartNew(() => SyncManager.StartBackgroundRetry<TModel>(entityItemIdentifier,
                                        requestBodyForConflicts, 409, retryCount, partialRetryCount + 1, lastSyncTime, endpoint, cancellationToken));
                                }
                            }
                            else
                            {
                                // A clean response clears both counters, so a clean response to a
                                // partial retry can still update the sync time when lastModified
                                // is null.
                                retryCount = 0;
                                partialRetryCount = 0;
                            }

                            // only update the sync info back in time for fresh fetch.
                            if (lastModified == null && partialRetryCount == 0)
                            {
                                // partialRetryCount is not raised locally when conflicts are
                                // handed off. A fresh first pass with partial conflicts therefore
                                // still updates the stored sync time here.
                                if (entityItemIdentifier.ItemType == EntityItemType.PurchaseOrder)
                                {  // Need to always sync PO entirely so setting to the earliest sync time always. 
                                    await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey,
                                                                                new DateTimeOffset(1967, 01, 01, 0, 0, 0, TimeSpan.Zero),
                                                                                cancellationToken).ConfigureAwait(false);
                                }
                                else
                                {
                                    // Non-PurchaseOrder entities record the server-supplied
                                    // SyncDate, so the next fetch can ask only for later changes.
                                    var syncTime = results.SyncDate;
                                    await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncTime,
                                                                                    cancellationToken).ConfigureAwait(false);
                                }

                            }

                            // The whole result list is returned, including any rows flagged 409,
                            // and the caller receives them along with the good rows.
                            fetchResult.Result = results.Result;
                            fetchResult.Key = FailedSyncKey.None;
                        }
                        else
                        {
                            // A request-level 409 or 504 is retried under the same limit as
                            // whole-response conflicts.
                            if ((results.HttpStatusCode == HttpStatusCode.Conflict || 
                                 results.HttpStatusCode == HttpStatusCode.GatewayTimeout) && 
                                retryCount <= 3)
                            {
                                Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                return await TryBatchFetchRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds,
                                    requestBody, cancellationToken, userRequested, addLastModifiedParam, lastModified,
                                    endpoint, retryCount + 1, numberOfPartialRetry: partialRetryCount);
                            }
                            else if ((results.HttpStatusCode == HttpStatusCode.Conflict ||
                                      results.HttpStatusCode == HttpStatusCode.GatewayTimeout) &&
                                     partialRetryCount > 0)
                            {
                                // Retries are used up on a partial retry, so the failure is
                                // published for handling elsewhere. The error is then recorded in
                                // telemetry and mapped below.
                                Logger.Log("[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                                EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                            }
                            // Builds telemetry properties from the server's error message for
                            // every error response that is not retried.
                            var properties = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                            Telemetry.TrackEvent(nameof(Common), GetType().Name, nameof(TryFetchRemoteEntities),
                                properties);
                        }

                        // This step runs on both the success and the error path, so Key finally
                        // comes from the HTTP status. For example, OK maps to None and keeps
                        // Result, while 404 maps to NotFound and clears Result.
                        fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                        if (fetchResult.Key != FailedSyncKey.None)
                        {
                            fetchResult.Result = default;
                        }
                    }
                    catch (OperationCanceledException e)
                    {
                        // A cancelled request is reported as a remote failure while the device is
                        // online and as Offline otherwise. No exception leaves this method from
                        // inside the try block.
                        fetchResult.Result = default;
                        fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                        Logger.Log($"Task cancelled while fetching remote {entityName}: {e.Message}");
                        return fetchResult;
                    }
                    catch (Exception e)
                    {
                        // Any other failure is logged with its stack trace and classified by
                        // connectivity in the same way as cancellation.
                        LogException(e);
                        fetchResult.Result = default;
                        fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                        Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                        return fetchResult;
                    }

                    // This log is reached after a mapped response on either the success or the
                    // error path. Early returns and exceptions skip it.
                    Logger.Log($"Finished fetch for new {entityName}");
                    return fetchResult;
            }
        }
        /// <summary>
        ///     Try to fetch from remote, one page at a time.
        /// </summary>
        /// <typeparam name="TEntity">Entity Type to Fetch</typeparam>
        /// <param name="entityName">readable entity name to be shown eg: "Customers"</param>
        /// <param name="syncDelaySeconds">sync limit to be checked before allow a sync</param>
        /// <param name="pageNumber">Sequential pagination based on 1</param>
        /// <param name="pageSize">Default page size is 1000</param>
        /// <param name="cancellationToken">Cancellation token for the task</param>
        /// <returns>Task to await result of fetch from remote</returns>
        protected async Task<SyncIdentifier<TEntity>> TryBatchFetchPaginatedRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier, string entityName, int syncDelaySeconds, int pageNumber, int pageSize = 1000, List<string> requestBody = null, CancellationToken cancellationToken = default, bool userRequested = false, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null, string endpoint = null, int numberOfRetry = 0, int numberOfPartialRetry = 0)
            where TEntity : class
        {
            // Counters work as in TryBatchFetchRemoteEntities. pageNumber and pageSize are passed
            // through unchanged on every recursive retry, so a retry fetches the same page again.
            var retryCount = numberOfRetry;
            var partialRetryCount = numberOfPartialRetry;
            cancellationToken.ThrowIfCancellationRequested();
            var fetchResult = new SyncIdentifier<TEntity>
            {
                SyncModelType = typeof(TEntity)
            };

            var syncKey = entityItemIdentifier.GetSyncKey();

            var fetchCheck = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);

            // Offline stops any page, but the delay check below applies only to page 1.
            if (fetchCheck == FailedSyncKey.Offline)
            {
                fetchResult.Key = FailedSyncKey.Offline;
                fetchResult.Result = default;
                return fetchResult;

            }

            // Pages after the first go ahead even when the delay is not met. A sequence that has
            // already started on page 1 is not cut short halfway.
            if (pageNumber == 1 && fetchCheck == FailedSyncKey.SyncDelayNotMet)
            {
                fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                fetchResult.Result = default;
                Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                return fetchResult;
            }

            try
            {
                Logger.Log(
                           $"[BATCH FETCH] {entityItemIdentifier.GetSyncKey()} Retry - {retryCount}, PartialRetry - {partialRetryCount}, lastSync - {lastModified}");
                // This call is given no lastModified or addLastModifiedParam. The page is selected
                // by pageNumber and pageSize. For example, page 3 with size 1000 is the third
                // block of up to 1000 rows.
                var results =
                    await RestApiService
                          .GetPaginatedBatchMobileResponse<TEntity>(entityItemIdentifier,
                                                                    pageNumber,
                                                                    pageSize,
                                                                    requestBody,
                                                                    cancellationToken,
                                                                    endpoint,
                                                                    BaseUriType.MobileApi)
                          .ConfigureAwait(false);

                cancellationToken.ThrowIfCancellationRequested();

                if (results == null)
                {
                    Logger.Log($"Finished fetch for new {entityName}");
                    return fetchResult;
                }

                if (!results.HasError)
                {
                    // The per-row 409 handling is the same as in the non-paginated batch fetch,
                    // including the split into whole and partial conflicts.
                    if (results.Result is IEnumerable<BaseDto> remoteModels &&
                        remoteModels.Any(b => b.SyncErrorCode == 409))
                    {
                        if (remoteModels.All(b => b.SyncErrorCode == 409))
                        {
                            // Same limit as before, with up to five calls for one page when
                            // counting starts at 0.
                            if (retryCount <= 3)
                            {
                                Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                                return await TryBatchFetchPaginatedRemoteEntities<TEntity>(entityItemIdentifier, entityName,
                                    syncDelaySeconds, pageNumber, pageSize, requestBody, cancellationToken, userRequested,
                                    addLastModifiedParam, lastModified, endpoint, retryCount + 1,
                                    numberOfPartialRetry: partialRetryCount);
                            }
                            else if (partialRetryCount > 0)
                            {
                                Logger.Log("[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                                var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                                EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                            }
                        }
                        else
                        {
                            // Partial conflict on this page. The background retry gets the
                            // work-order IDs from this page only.
                            var conflictResults = remoteModels.Where(b => b.SyncErrorCode == 409);
                            var requestBodyForConflicts = new List<string>();

                            foreach (var conflictResult in conflictResults)
                            {
                                switch (conflictResult)
                                {
                                    case WorkOrder workOrder
                                            when workOrder != null:
                                        requestBodyForConflicts.Add(((BaseDto)workOrder).Id.ToString());
                                        break;
                                    case Labor labor
                                            when labor != null:
                                        requestBodyForConflicts.Add(labor.WorkOrderId.ToString());
                                        break;
                                    case Note note
                                            when note != null:
                                        requestBodyForConflicts.Add(note.WorkOrderId.ToString());
                                        break;
                                    case Document document
                                            when document != null:
                                        requestBodyForConflicts.Add(document.WorkOrderId.ToString());
                                        break;
                                    case Material material
                                            when material != null:
                                        requestBodyForConflicts.Add(material.WorkOrderId.ToString());
                                        break;
                                    case OtherCharge otherCharge
                                            when otherCharge != null:
                                        requestBodyForConflicts.Add(otherCharge.WorkOrderId.ToString());
                                        break;
                                    case PurchaseOrder purchaseOrder
                                            when purchaseOrder != null:
                                        requestBodyForConflicts.Add(purchaseOrder.WorkOrderId.ToString());
                                        break;
                                    case WorkOrderTask workOrderTask
                                            when workOrderTask != null:
                                        requestBodyForConflicts.Add(workOrderTask.WorkOrderId.ToString());
                                        break;
                                }
                            }
                            // Removes repeated work-order IDs before the hand-off, just as the
                            // non-paginated batch fetch does.
                            requestBodyForConflicts = requestBodyForConflicts.Distinct().ToList();
                            var lastSyncTime = lastModified;
                            if (partialRetryCount == 0 && lastSyncTime == null)
                            {
                                lastSyncTime = await SyncInfoService.GetLastSyncedTimeForKey(entityItemIdentifier.GetSyncKey(), default);
                            }
                            // A missing or MinValue time falls back to the fixed date used
                            // elsewhere in this class.
                            if (lastSyncTime == null || lastSyncTime == DateTimeOffset.MinValue)
                            {
                                lastSyncTime = new DateTimeOffset(1967, 01, 01, 0, 0, 0, TimeSpan.Zero);
                            }
                            // The hand-off to SyncManager matches the non-paginated batch fetch,
                            // with partialRetryCount plus one and status 409.
                            await Task.Factory.StartNew(() => SyncManager.StartBackgroundRetry<TModel>(entityItemIdentifier,
                                requestBodyForConflicts, 409, retryCount, partialRetryCount + 1, lastSyncTime, endpoint, cancellationToken));
                        }
                    }
                    else
                    {
                        // A clean page clears both counters.
                        retryCount = 0;
                        partialRetryCount = 0;
                    }

                    // only update the sync info back in time for fresh fetch.
                    if (lastModified == null && partialRetryCount == 0 && pageNumber == 1)
                    {
                        // This method does not write sync info itself. Only page 1 of a fresh
                        // first pass returns the server SyncDate, and the caller is expected to
                        // store it once all pages are done.
                        fetchResult.SyncDateTime = results.SyncDate;
                    }
                    fetchResult.Result = results.Result;
                    fetchResult.Key = FailedSyncKey.None;   
                }
                else
                {
                    // Page-level 409 or 504 responses are retried under the same limit as
                    // row-level conflicts.
                    if ((results.HttpStatusCode == HttpStatusCode.Conflict 
                      || results.HttpStatusCode == HttpStatusCode.GatewayTimeout) && 
                        retryCount <= 3)
                    {
                        Logger.Log($"[Retrying request] for {entityName} ErrorCode:{results.HttpStatusCode}");
                        return await TryBatchFetchPaginatedRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds,
                            pageNumber, pageSize, requestBody, cancellationToken, userRequested, addLastModifiedParam,
                            lastModified, endpoint, retryCount + 1, numberOfPartialRetry: partialRetryCount);

                    }
                    else if ((results.HttpStatusCode == HttpStatusCode.Conflict
                           || results.HttpStatusCode == HttpStatusCode.GatewayTimeout) &&
                             partialRetryCount > 0)
                    {
                        Logger.Log("[BATCH FETCH PARTIAL RETRY] Retry the sync failed for 3 times. ");
                        var retrySyncInformation = new RetrySyncInformation(entityItemIdentifier, (int)results.HttpStatusCode, lastModified);
                        EventAggregator.GetEvent<RetryFailedEvent>().Publish(retrySyncInformation);
                    }

                    var properties = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                    Telemetry.TrackEvent(nameof(Common), GetType().Name, nameof(TryFetchRemoteEntities),
                        properties);
                }

                // The final Key is mapped from the HTTP status on both paths, and Result is
                // cleared for any status that maps to something other than None.
                fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                if (fetchResult.Key != FailedSyncKey.None)
                {
                    fetchResult.Result = default;
                }
            }
            catch (OperationCanceledException e)
            {
                // Cancellation and other exceptions are turned into RemoteEndPointFailed or
                // Offline by connectivity, just as in the other helpers.
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                Logger.Log($"Task cancelled while fetching remote {entityName}: {e.Message}");
                return fetchResult;
            }
            catch (Exception e)
            {
                LogException(e);
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                return fetchResult;
            }

            Logger.Log($"Finished fetch for new {entityName}");
            return fetchResult;
        }

        /// <summary>
        ///     Try to fetch from remote, one page at a time.
        /// </summary>
        /// <typeparam name="TEntity">Entity Type to Fetch</typeparam>
        /// <param name="entityName">readable entity name to be shown eg: "Customers"</param>
        /// <param name="syncDelaySeconds">sync limit to be checked before allow a sync</param>
        /// <param name="pageNumber">Sequential pagination based on 1</param>
        /// <param name="pageSize">Default page size is 1000</param>
        /// <param name="cancellationToken">Cancellation token for the task</param>
        /// <returns>Task to await result of fetch from remote</returns>
        protected async Task<SyncIdentifier<TEntity>> TryFetchPaginatedRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier, string entityName, int syncDelaySeconds, CancellationToken cancellationToken, bool userRequested, int pageNumber, int pageSize = 1000, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null, string endpoint = null, int retryCount = 0)
                where TEntity : class
        {
            // A non-batch paginated fetch with no per-row conflict handling and no partial
            // retries. Its only retry is the request-level one below.
            cancellationToken.ThrowIfCancellationRequested();
            var fetchResult = new SyncIdentifier<TEntity>
            {
                SyncModelType = typeof(TEntity)
            };

            var syncKey = entityItemIdentifier.GetSyncKey();

            var fetchCheck = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);

            if (fetchCheck == FailedSyncKey.Offline)
            {
                fetchResult.Key = FailedSyncKey.Offline;
                fetchResult.Result = default;
                return fetchResult;

            }

            // As in the batch version, the delay only stops page 1, so later pages always proceed
            // while online.
            if (pageNumber == 1 && fetchCheck == FailedSyncKey.SyncDelayNotMet)
            {
                fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                fetchResult.Result = default;
                Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                return fetchResult;
            }

            try
            {
                // addLastModifiedParam and lastModified are not sent on this request. lastModified
                // only decides below whether a sync date is returned.
                var results =
                    await RestApiService
                        .GetPaginatedMobileResponse<TEntity>(entityItemIdentifier, pageNumber, pageSize, cancellationToken, endpoint, BaseUriType.MobileApi)
                        .ConfigureAwait(false);

                cancellationToken.ThrowIfCancellationRequested();

                // A null response falls through to the final log and returns fetchResult with Key
                // and Result unchanged.
                if (results != null)
                {
                    if (!results.HasError)
                    {
                        // only update the sync info back in time for fresh fetch.
                        if (lastModified == null && pageNumber == 1)
                        {
                            // Page 1 of a fresh fetch returns the server SyncDate for the caller
                            // to store. Other pages leave SyncDateTime unset.
                            fetchResult.SyncDateTime = results.SyncDate;
                        }
                        fetchResult.Result = results.Result;
                        fetchResult.Key = FailedSyncKey.None;
                    }
                    else
                    {
                        if (results.HttpStatusCode == HttpStatusCode.Conflict ||
                            results.HttpStatusCode == HttpStatusCode.GatewayTimeout)
                        {
                            // The strict < allows retries at counts 0, 1 and 2. With counting from
                            // 0 that is at most four calls in total, one fewer than the batch
                            // helpers allow.
                            if (retryCount < 3)
                            {
                                return await TryFetchPaginatedRemoteEntities<TEntity>(entityItemIdentifier, entityName, syncDelaySeconds,
                                    cancellationToken, userRequested, pageNumber, pageSize, addLastModifiedParam,
                                    lastModified, endpoint, retryCount + 1);
                            }
                        }
                        var properties = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                        Telemetry.TrackEvent(nameof(Common), GetType().Name, nameof(TryFetchRemoteEntities),
                            properties);
                    }

                    // Key comes from the HTTP status. A used-up 409 ends as Conflict and a used-up
                    // 504 as GatewayTimedout, with Result cleared.
                    fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                    if (fetchResult.Key != FailedSyncKey.None)
                    {
                        fetchResult.Result = default;
                    }
                }
            }
            catch (OperationCanceledException e)
            {
                // Failures are classified by connectivity in the same way as in the batch helpers.
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                Logger.Log($"Task cancelled while fetching remote {entityName}: {e.Message}");
                return fetchResult;
            }
            catch (Exception e)
            {
                LogException(e);
                fetchResult.Result = default;
                fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                return fetchResult;
            }

            Logger.Log($"Finished fetch for new {entityName}");

            return fetchResult;
        }


        /// <summary>
        ///     Try to fetch from remote.
        /// </summary>
        /// <typeparam name="TEntity">Entity Type to Fetch</typeparam>
        /// <param name="entityName">readable entity name to be shown eg: "Customers"</param>
        /// <param name="syncDelaySeconds">sync limit to be checked before allow a sync</param>
        /// <param name="cancellationToken">Cancellation token for the task</param>
        /// <returns>Task to await result of fetch from remote</returns>
        protected async Task<SyncIdentifier<TEntity>> TryFetchRemoteEntities<TEntity>(EntityItemIdentifier entityItemIdentifier, string entityName, int syncDelaySeconds, CancellationToken cancellationToken, bool userRequested, bool addLastModifiedParam = false, DateTimeOffset? lastModified = null, string endpoint = null, int retryCount = 0)
            where TEntity : class
        {
            // The simplest fetch: one request, a request-level retry on 409 or 504, and a direct
            // sync-info update on a fresh success.
            cancellationToken.ThrowIfCancellationRequested();
            var fetchResult = new SyncIdentifier<TEntity>
            {
                SyncModelType = typeof(TEntity)
            };

            var syncKey = entityItemIdentifier.GetSyncKey();

            var fetchCheck = await CanSync(syncKey, entityName, syncDelaySeconds, userRequested).ConfigureAwait(false);

            // Both CanSync failures return at once with no result. Only the delay case is logged
            // here.
            switch (fetchCheck)
            {
                case FailedSyncKey.Offline:
                    fetchResult.Key = FailedSyncKey.Offline;
                    fetchResult.Result = default;
                    return fetchResult;
                case FailedSyncKey.SyncDelayNotMet:
                    fetchResult.Key = FailedSyncKey.SyncDelayNotMet;
                    fetchResult.Result = default;
                    Logger.Log($"Skipping {entityName} sync due to {syncDelaySeconds} second delay not being met yet");
                    return fetchResult;
                default:
                    try
                    {
                        // lastModified and addLastModifiedParam are passed to the service, so a
                        // non-null lastModified narrows the fetch.
                        var results =
                            await RestApiService
                                .GetMobileResponse<TEntity>(entityItemIdentifier, cancellationToken, endpoint, addLastModifiedParam, lastModified, BaseUriType.MobileApi)
                                .ConfigureAwait(false);

                        cancellationToken.ThrowIfCancellationRequested();

                        // A null response skips everything below, including the sync-info update,
                        // and returns the initial Key and Result.
                        if (results != null)
                        {
                            if (!results.HasError)
                            {
                                // only update the sync info back in time for fresh fetch.
                                if (lastModified == null)
                                {
                                    // The server date is stored only for a fresh fetch, when
                                    // lastModified is null. An incremental fetch leaves the stored
                                    // time where it was.
                                    var syncTime = results.SyncDate;

                                    await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncTime,
                                                                                   cancellationToken).ConfigureAwait(false);
                                }
                                fetchResult.Result = results.Result;
                                fetchResult.Key = FailedSyncKey.None;
                            }
                            else
                            {
                                if (results.HttpStatusCode == HttpStatusCode.Conflict ||
                                    results.HttpStatusCode == HttpStatusCode.GatewayTimeout)
                                {
                                    // Up to three retries after the first call, so four calls in
                                    // total when counting starts at 0.
                                    if (retryCount < 3)
                                    {
                                        return await TryFetchRemoteEntities<TEntity>(entityItemIdentifier, entityName,
                                            syncDelaySeconds, cancellationToken, userRequested, addLastModifiedParam,
                                            lastModified, endpoint, retryCount + 1);
                                    }
                                }
                                var properties = TelemetryPropertyLogBuilder.BuildRestErrorLog(results.ErrorMessage);
                                Telemetry.TrackEvent(nameof(Common), GetType().Name, nameof(TryFetchRemoteEntities),
                                    properties);
                            }

                            // Key is mapped from the status for both success and error. An OK
                            // response keeps Result, and any other mapped status clears it.
                            fetchResult.Key = GetFailedSyncKey(results.HttpStatusCode);
                            if (fetchResult.Key != FailedSyncKey.None)
                            {
                                fetchResult.Result = default;
                            }
                        }
                    }
                    catch (OperationCanceledException e)
                    {
                        // Cancellation inside the request is reported through Key rather than
                        // thrown.
                        fetchResult.Result = default;
                        fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                        Logger.Log($"Task cancelled while fetching remote {entityName}: {e.Message}");
                        return fetchResult;
                    }
                    catch (Exception e)
                    {
                        LogException(e);
                        fetchResult.Result = default;
                        fetchResult.Key = TeamConnectionService.IsOnline() ? FailedSyncKey.RemoteEndPointFailed : FailedSyncKey.Offline;
                        Logger.Log($"Error in fetching remote {entityName}: {e.Message} \n\t\t StackTrace:{e.StackTrace}");
                        return fetchResult;
                    }

                    Logger.Log($"Finished fetch for new {entityName}");

                    return fetchResult;
            }
        }

        /// <summary>
        /// Maps an HTTP status to the FailedSyncKey used by callers and by NotifyIfErrorOccured.
        /// For example, 500 Internal Server Error is not listed and becomes ErrorOccured.
        /// </summary>
        protected FailedSyncKey GetFailedSyncKey(HttpStatusCode httpStatusCode)
        {
            var syncKey = FailedSyncKey.None;
            switch (httpStatusCode)
            {
                // A status of 0 is treated like OK and reports no failure.
                case 0:
                    syncKey = FailedSyncKey.None;
                    break;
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
                // Every code not named above, including other 2xx success codes, maps to
                // ErrorOccured.
                default:
                    syncKey = FailedSyncKey.ErrorOccured;
                    break;
            }

            return syncKey;
        }

        /// <summary>
        /// Atomically claims the push guard, returning false when a push already holds it. A caller
        /// that gets true must later call ReleasePushLock or FinishPush, or every later attempt for
        /// this generic type returns false.
        /// </summary>
        protected bool TryGetPushLock()
        {
            lock (PushLock)
            {
                // Check and set happen under the same lock, so two callers cannot both see false
                // and both start pushing.
                if (_isPushing)
                    return false;
                _isPushing = true;
                return true;
            }
        }

        /// <summary>
        /// Clears the guard unconditionally. It does not check who acquired it.
        /// </summary>
        protected void ReleasePushLock()
        {
            lock (PushLock)
            {
                _isPushing = false;
            }
        }

        /// <summary>
        /// Ends a push by releasing the guard first and then building the result. Each exit from a
        /// push that took the guard must go through here or through ReleasePushLock.
        /// </summary>
        protected PushResult FinishPush(PushResultType resultType, string message)
        {
            ReleasePushLock();

            return new PushResult
            {
                PushResultType = resultType,
                Message = message
            };
        }

        /// <summary>
        ///     Notify Sync Error messages using sync key message arguments.
        /// </summary>
        /// <param name="httpStatusCodes"></param>
        /// <param name="entityItemIdentifier"></param>
        protected void NotifySyncErrors(IEnumerable<HttpStatusCode> httpStatusCodes,
                                       EntityItemIdentifier entityItemIdentifier)
        {
            // One notification pass per status code. Codes that map to None, such as OK or 0,
            // raise nothing, and the per-code return values are not used.
            foreach (var httpStatusCode in httpStatusCodes)
            {
                var syncFailedKeyCode = GetFailedSyncKey(httpStatusCode);

                NotifyIfErrorOccured(syncFailedKeyCode, entityItemIdentifier);
            }
        }

        /// <summary>
        /// Turns a FailedSyncKey into user-facing events and log entries. It returns true for every
        /// key except None, including Gone, which is only logged.
        /// </summary>
        protected bool NotifyIfErrorOccured<TIdentifier>(FailedSyncKey syncKey, TIdentifier identifier,
                                                         bool userRequested = false, string syncErrorMessage = "")
            where TIdentifier : EntityItemIdentifier
        {
            var notified = false;
            switch (syncKey)
            {
                // A Gone status is treated as a deleted record. It is logged but no event is
                // published.
                case FailedSyncKey.Gone:
                    notified = true;
                    Logger.Log($"Record deletion notified when processing {identifier.ItemType} ErrorMessage = {syncErrorMessage}");
                    break;
                // No failure, so nothing is published and false is returned.
                case FailedSyncKey.None:
                    break;
                // An update is required: an UpgradeRequiredEvent alert is published using the
                // localized title and text.
                case FailedSyncKey.UpgradeRequired:
                    var alertMessage = new AlertMessage(IxroTraLocalization.IxroTraUpdateErrorTitle,
                                                        IxroTraLocalization.IxroTraUpdateErrorText);
                    EventAggregator.GetEvent<UpgradeRequiredEvent>().Publish(alertMessage);
                    Logger.Log($"Not merging results from {identifier.ItemType} fetch since upgrade required");
                    notified = true;
                    break;
                // Every other key publishes a SyncFailedEvent that carries the identifier as
                // Result and the failure as Key. The optional error message is added to the log
                // only when it is not empty.
                default:
                    var syncFailedEvent = new SyncIdentifier<TIdentifier>
                    {
                        Result = identifier, Key = syncKey
                    };

                    EventAggregator.GetEvent<SyncFailedEvent<SyncIdentifier<TIdentifier>>>().Publish(syncFailedEvent);
                    notified = true;
                    Logger.Log(
                        $"Error [{syncKey}] while processing data from {identifier.ItemType} {(!string.IsNullOrEmpty(syncErrorMessage) ? $"ErrorMessage = {syncErrorMessage}" : string.Empty)}");
                    break;
            }

            return notified;
        }
        #endregion

        /// <summary>
        /// The base version only logs. Subclasses override it to re-run a fetch for the given IDs
        /// with the passed retry counts and sync time.
        /// </summary>
        public virtual async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default)
        {
            Logger.Log($"Retry Method is invoked for the type {typeof(TModel)}");
        }

    }
}
