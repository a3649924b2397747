/*
 * Synchronizes purchase orders between the local repository and a REST service, and reports which
 * ones are still waiting to go up or have failed. Pull and PullHistory take a list of work order
 * IDs and drop work orders that have not reached the server yet. They then fetch purchase orders
 * in a batch through the base class, merge them into local storage with SimpleMerge, and publish a
 * completion event. Push takes the base class's push lock and gathers pending, deleted and errored
 * records. It then posts them one work order at a time, and the success and error handlers write
 * each record's outcome back to the repository. Retry re-enters the regular or the history fetch,
 * depending on the item type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Strings;
using Trimble.Firebase;
using Prism.Events;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Interface;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Sync processor for purchase orders; the base class supplies the batch fetch, error
    /// notification, push lock, logger, event aggregator and connectivity check used below.
    /// </summary>
    public class PurchaseOrderSyncProcessor : BaseSyncProcessor<PurchaseOrder>, IPurchaseOrderSyncProcessor
    {
        private readonly IWorkOrderRepository _workOrderRepository;
        private readonly ISyncInfoRepository _syncInfoRepository;
        private readonly IPurchaseOrderRepository _purchaseOrderRepository;
        /// <summary>
        /// Also handed to the base class; kept here to start background work order pulls and to
        /// look up the work order processor after push responses.
        /// </summary>
        private readonly ISyncManager _syncManager;
        private readonly IAppSettingService _appSettingService;

        public PurchaseOrderSyncProcessor(
            IPurchaseOrderRepository purchaseOrderRepository,
            IWorkOrderRepository workOrderRepository,
            ISyncInfoRepository syncInfoRepository,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService,
            syncInfoService, appSettingService, eventAggregator)
        {
            _purchaseOrderRepository = purchaseOrderRepository;
            _workOrderRepository = workOrderRepository;
            _syncInfoRepository = syncInfoRepository;
            _syncManager = syncManager;
            _appSettingService = appSettingService;
            // The REST client is chosen once, at construction: demo mode resolves the
            // local-database implementation and any other mode resolves SmmUI. Changing demo mode
            // later does not affect an existing instance.
            _restApiService =
                restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.LocalDb : RestApiType.SmmUI);
        }

        /// <summary>
        /// Builds the rows for a sync status list by concatenating pending-send, pending-delete and
        /// send-error purchase orders, in that order. A record found by more than one query is not
        /// de-duplicated here.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            var pendingPurchaseOrders = await _purchaseOrderRepository.GetAllRecordsPendingSend<PurchaseOrder>(token).ConfigureAwait(false);
            var deletedPurchaseOrders = await _purchaseOrderRepository.GetAllRecordsPendingDelete<PurchaseOrder>(token).ConfigureAwait(false);
            var erroredPurchaseOrders = await _purchaseOrderRepository.GetAllRecordsWithSendError<PurchaseOrder>(token).ConfigureAwait(false);
            // These are work orders created locally but not yet on the server. Their purchase
            // orders are left out of the list, matching what StartPushAsync skips when pushing.
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

            var syncingPurchaseOrders = pendingPurchaseOrders
                .Where(po => !newWorkOrderIds.Contains(po.WorkOrderId))
                .Select(po => CreateSyncingEntityFromPurchaseOrder(po, token))
                .ToList();
            syncingPurchaseOrders.AddRange(deletedPurchaseOrders
                .Where(po => !newWorkOrderIds.Contains(po.WorkOrderId))
                .Select(po => CreateSyncingEntityFromPurchaseOrder(po, token)));
            syncingPurchaseOrders.AddRange(erroredPurchaseOrders
                .Where(po => !newWorkOrderIds.Contains(po.WorkOrderId))
                .Select(po => CreateSyncingEntityFromPurchaseOrder(po, token)));

            return syncingPurchaseOrders;
        }

        /// <summary>
        /// Builds the display row for one purchase order. Its description is the job description
        /// (for job work orders) or the site name, followed by the work order code. For example,
        /// job "Roof" with code "WO-7" gives "Roof - WO-7". A missing Job or Site leaves only " -
        /// WO-7", and a missing work order leaves the description empty.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromPurchaseOrder(PurchaseOrder purchaseOrder,
            CancellationToken token)
        {
            // Blocks the calling thread until the async read completes, because this method runs
            // inside a LINQ Select.
            var workOrder = _workOrderRepository.Read(purchaseOrder.WorkOrderId, token).GetAwaiter().GetResult();
            var workOrderDescription = string.Empty;
            if (workOrder != null)
            {
                var name = workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
                workOrderDescription = name + " - " + workOrder.WorkOrderCode;
            }

            // The server timestamp is converted with DateTime.ToLocalTime, which treats a value of
            // Unspecified kind as UTC, and is then wrapped with the local offset. A record never
            // seen by the server gets DateTimeOffset.MinValue.
            var serverLastModified = purchaseOrder.ServerLastModified.HasValue
                ? new DateTimeOffset(purchaseOrder.ServerLastModified.Value.ToLocalTime())
                : DateTimeOffset.MinValue;

            return new SyncingEntity(
                purchaseOrder,
                purchaseOrder.Id,
                purchaseOrder.WorkOrderId,
                purchaseOrder.PurchaseOrderCode,
                string.Format(TimekeepingLocalization.DateFormatWithDay, purchaseOrder.OrderDate),
                workOrderDescription,
                purchaseOrder.IsSynced,
                SyncableEntityType.PurchaseOrder,
                serverLastModified);
        }
        /// <summary>
        /// Checks only the pending-send query. Deleted records are ignored, and purchase orders of
        /// unsynced work orders are not excluded, unlike in StartPushAsync.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            var pendingPo = await _purchaseOrderRepository.GetAllRecordsPendingSend<PurchaseOrder>(token);
            return pendingPo.Any();
        }
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            var erroredPo = await _purchaseOrderRepository.GetAllRecordsWithSendError<PurchaseOrder>(token);
            return erroredPo.Any();
        }


        /// <summary>
        /// The identifier is expected to be an EntityItemIdentifier whose ParentId is the work
        /// order, and requestBody a list of work order GUID strings. Any string that is not a GUID
        /// makes Guid.Parse throw.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var purchaseOrdersEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // Remove new work orders that are yet to sync. There is no point pulling POs for new WOs
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            // When every requested work order was filtered out, no request is made, but
            // PurchaseOrderSyncSuccessfulEvent is still published. A missing ParentId becomes
            // Guid.Empty in the payload.
            if (!workOrderIds.Any())
            {
                var workOrderId = string.IsNullOrEmpty(purchaseOrdersEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(purchaseOrdersEntityIdentifier.ParentId);
                EventAggregator.GetEvent<PurchaseOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.PurchaseOrders, workOrderId));
                return;
            }

            await FetchBatchPurchaseOrders(purchaseOrdersEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        private async Task FetchBatchPurchaseOrders(EntityItemIdentifier purchaseOrdersEntityIdentifier, List<string> requestBody,
            bool userRequested, DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var synkey = purchaseOrdersEntityIdentifier.GetSyncKey();
            var existingPurchaseOrderSyncInfo = await _syncInfoRepository.Read(synkey, token);

            // The batch call uses the "purchaseOrders" resource name and the purchase order sync
            // delay. It passes the endpoint and both retry counters through unchanged, so a call
            // from Retry resumes with the counts it was given.
            var purchaseOrdersBatchResponse =
                await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.PurchaseOrder>>(
                        purchaseOrdersEntityIdentifier,
                        "purchaseOrders",
                        AppSettingService.SyncDelay.PurchaseOrderSyncDelaySeconds,
                        requestBody,
                        token,
                        userRequested,
                        false,
                        lastSyncTime,
                        endpoint,
                        retryCount,
                        partialRetryCount)
                    .ConfigureAwait(false);
            var remotePurchaseOrdersBatchResult = purchaseOrdersBatchResponse.Result;
            // The returned flag gates the merge and the success event further down. The work order
            // check that follows runs before it, so it still applies when an error is reported.
            var batchPurchaseOrders_hasError =
                NotifyIfErrorOccured(purchaseOrdersBatchResponse.Key, purchaseOrdersEntityIdentifier, userRequested);
            // A background pull of the parent work order starts if any returned record is Gone
            // (410), whatever its work order. It also starts if a record is PreconditionFailed
            // (412) and belongs to the parent work order. Both cases need a non-null ParentId.
            if (remotePurchaseOrdersBatchResult != null && purchaseOrdersEntityIdentifier.ParentId != null
                                                       && remotePurchaseOrdersBatchResult.Any(l =>
                                                           l.SyncErrorCode == (int)HttpStatusCode.Gone ||
                                                           (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed
                                                            && l.WorkOrderId.ToString() == purchaseOrdersEntityIdentifier.ParentId)))
            {
                // Is in batch call so PO work order is not preloaded

                var workOrderEntity = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = purchaseOrdersEntityIdentifier.ParentId
                };
                _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true, false);
            }

            // On error, the method returns without merging or publishing the success event.
            if (batchPurchaseOrders_hasError) return;

            if (remotePurchaseOrdersBatchResult == null)
            {
                Logger.Log("[WORKORDER.PURCHASEORDERPULL] No records to merge from purchaseorders batch fetch");
            }
            else
            {
                // Records with an empty Id are dropped before mapping, so they never reach the
                // merge.
                var remotePurchaseOrders = remotePurchaseOrdersBatchResult
                    .Where(n => n.Id != Guid.Empty)
                    .Select(po => PurchaseOrder.MapFromDto(po))
                    .ToList();
                
                // The local side covers every requested work order, including those for which the
                // server returned no records.
                var localPOs = await _purchaseOrderRepository.GetWorkOrderPurchaseOrders(requestBody.ConvertAll(Guid.Parse), token);
                using (Logger.LogTimer("[DB_BATCHPURCHASEORDERS_MERGE]"))
                {
                    var mergeResultMsg = await _purchaseOrderRepository.SimpleMerge(localPOs, remotePurchaseOrders, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.PURCHASEORDERPULL] " + mergeResultMsg);
                }
            }
            
            // Reached on both the null-result path and the merge path, so subscribers hear of
            // completion unless the fetch reported an error.
            var workOrderId = string.IsNullOrEmpty(purchaseOrdersEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(purchaseOrdersEntityIdentifier.ParentId);
            EventAggregator.GetEvent<PurchaseOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.PurchaseOrders, workOrderId));
        }

        #region Push
        /// <summary>
        /// Only one push runs at a time. If the lock is already held, the call returns NotAttempted
        /// at once and does not wait. Each return from StartPushAsync passes through FinishPush,
        /// including both exception paths.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            var pushLockObtained = TryGetPushLock();
            if (pushLockObtained)
            {
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.NotAttempted, "[PURCHASEORDER.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Appends deleted and errored records to the list returned by the pending-send query,
        /// giving the order pending, deleted, errored. A record in more than one list is posted
        /// more than once within its group.
        /// </summary>
        private async Task<List<PurchaseOrder>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            var dirtyPurchaseOrders = await _purchaseOrderRepository.GetAllRecordsPendingSend<PurchaseOrder>(token).ConfigureAwait(false);
            var deletedPurchaseOrders = await _purchaseOrderRepository.GetAllRecordsPendingDelete<PurchaseOrder>(token).ConfigureAwait(false);
            var erroredPurchaseOrders = await _purchaseOrderRepository.GetAllRecordsWithSendError<PurchaseOrder>(token).ConfigureAwait(false);

            dirtyPurchaseOrders.AddRange(deletedPurchaseOrders);
            dirtyPurchaseOrders.AddRange(erroredPurchaseOrders);

            return dirtyPurchaseOrders;
        }

        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[PURCHASEORDER.PUSH] PUSH STARTING");
            try
            {
                var dirtyPurchaseOrders = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

                var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

                // The query is deferred, so Any() and the foreach each re-run the filter and
                // grouping over the in-memory list. Grouping by WorkOrderId yields one POST per
                // work order.
                var dirtyPurchaseOrdersGroup = dirtyPurchaseOrders
                    .Where(l => !newWorkOrderIds.Contains(l.WorkOrderId))
                    .GroupBy(d => d.WorkOrderId);

                // The empty check comes before the connectivity check, so no network probe is made
                // when there is nothing to send.
                if (!dirtyPurchaseOrdersGroup.Any())
                {
                    return FinishPush(PushResultType.NotAttempted, "[PURCHASEORDER.PUSH] No dirty records to push");
                }

                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
                if (!isOnline)
                {
                    return FinishPush(PushResultType.NotAttempted, "[PURCHASEORDER.PUSH] Offline. Push aborted.");
                }

                // Groups are posted one after another. An exception in one group skips the
                // remaining groups and lands in a catch block, while groups already posted keep
                // their saved results.
                foreach (var purchaseOrders in dirtyPurchaseOrdersGroup)
                {
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.PurchaseOrder,
                        ParentId = purchaseOrders.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };
                    await UpdatePurchaseOrderAsync(purchaseOrders.ToList(), entityItemIdentifier, token);
                }

                return FinishPush(PushResultType.Succeeded, "[PURCHASEORDER.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.PurchaseOrder });
                return FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.PurchaseOrder });
                return FinishPush(PushResultType.Failed, e.Message);
            }
        }

        /// <summary>
        /// Posts one work order's purchase orders as DTOs to the mobile API. Then it either fails
        /// the whole group or handles each returned record on its own.
        /// </summary>
        private async Task UpdatePurchaseOrderAsync(IEnumerable<PurchaseOrder> purchaseOrdersList,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var dirtyPOsDto = purchaseOrdersList.Select(po => PurchaseOrder.MapToDto(po)).ToList();
            var response = await _restApiService
                .Post<IEnumerable<EvveRelDTO.PurchaseOrder>, IEnumerable<EvveRelDTO.PurchaseOrder>>(
                    entityItemIdentifier, dirtyPOsDto, token, null, BaseUriType.MobileApi).ConfigureAwait(false);
            // The key is derived from the HTTP status alone. NotifyIfErrorOccured uses it to
            // decide whether the request as a whole failed.
            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);
            if (hasError)
            {
                await ProcessPushError(purchaseOrdersList, response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response.Result, purchaseOrdersList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Sorts the response records by SyncErrorCode. Records with code 0 are upserted. Gone,
        /// PreconditionFailed and BadRequest each trigger a pull of the parent work order, and only
        /// Gone records are deleted locally. Every nonzero code other than Gone is marked
        /// failed-to-send. For example, codes [0, 410, 400, 403] upsert the first record, pull the
        /// work order twice, and delete the 410 record. They report {Gone, BadRequest}, then mark
        /// the 400 and 403 records failed and report {BadRequest, Forbidden}.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.PurchaseOrder> purchaseOrdersDto,
            IEnumerable<PurchaseOrder> dirtyLocalPurchaseOrders,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[PURCHASEORDER.PUSH] Updating PurchaseOrders as sent");
            var posMobile = purchaseOrdersDto
                .Where(po => po.SyncErrorCode == 0).Select(po => PurchaseOrder.MapFromDto(po))
                .ToList();

            var deletedPurchaseOrders = purchaseOrdersDto
                .Where(po => po.SyncErrorCode == (int)HttpStatusCode.Gone || po.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                .Select(po => PurchaseOrder.MapFromDto(po))
                .ToList();

            var badRequestPurchaseOrders = purchaseOrdersDto
                .Where(po => po.SyncErrorCode == (int)HttpStatusCode.BadRequest)
                .Select(po => PurchaseOrder.MapFromDto(po))
                .ToList();

            // BadRequest records join the Gone and PreconditionFailed list so that they also
            // trigger a work order pull and an error notification.
            deletedPurchaseOrders.AddRange(badRequestPurchaseOrders);

            foreach (var purchaseOrder in deletedPurchaseOrders)
            {
                if (purchaseOrder.SyncErrorCode == (int)HttpStatusCode.Gone
                    || purchaseOrder.SyncErrorCode == (int)HttpStatusCode.BadRequest
                    || purchaseOrder.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                {
                    var workOrderEntity = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.WorkOrder,
                        ItemId = entityItemIdentifier.ParentId
                    };
                    // The pull is awaited, so pulls run one at a time. Every record in this list
                    // refers to the same parent, so the same work order can be pulled several
                    // times for one group.
                    await Task.Run(async () =>
                    {
                        var workOrderSyncProcessor = _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                        await workOrderSyncProcessor.PullItem(workOrderEntity, userRequested: true);
                    });
                }

                // Only Gone removes the local record. PreconditionFailed and BadRequest records
                // stay and are marked failed below.
                if (purchaseOrder.SyncErrorCode == (int)HttpStatusCode.Gone)
                {
                    await _purchaseOrderRepository.Delete(purchaseOrder, token);
                }
            }

            // Codes are cast to HttpStatusCode and made distinct, so each status is reported once
            // per group rather than once per record.
            var distinctDeletedSyncErrors = deletedPurchaseOrders.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctDeletedSyncErrors, entityItemIdentifier);

            // This set holds every nonzero code except Gone, such as 400, 403 and 412. The
            // server's code and message are stored on each record so that it shows up in the
            // send-error query.
            var badRequestAndForbiddenPurchaseOrders = purchaseOrdersDto
                .Where(po => po.SyncErrorCode != 0 && po.SyncErrorCode != (int)HttpStatusCode.Gone)
                .Select(po => PurchaseOrder.MapFromDto(po))
                .ToList();
            if (badRequestAndForbiddenPurchaseOrders.IsNullOrEmpty() == false)
            {
                foreach (var badRequestPO in badRequestAndForbiddenPurchaseOrders)
                {
                    await _purchaseOrderRepository.UpdateFailedToSend<PurchaseOrder>(badRequestPO.Id, badRequestPO.SyncErrorCode,
                        badRequestPO.SyncErrorMessage, token).ConfigureAwait(false);
                }

                var distinctSyncErrors = badRequestAndForbiddenPurchaseOrders.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
            }

            // Only records the server accepted with code 0 are written back. The upsert runs after
            // error handling, and the records are mapped from the server's response.
            using (Logger.LogTimer("[DB_PURCHASEORDERS_UPDATE]"))
            {
                await _purchaseOrderRepository.UpsertAll(posMobile, token);
            }
            // The second flag is false here and true in ProcessPushError, which is how listeners
            // tell success from failure for this group.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// Marks every record in the group as failed-to-send. If the status was still OK, each
        /// record keeps its own code and message. Otherwise all records get the HTTP status and the
        /// response's error message. For example, a 500 response marks three purchase orders with
        /// 500 and that message.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<PurchaseOrder> changedPurchaseOrders, EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.PurchaseOrder>> mobileResponse,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[PURCHASEORDER.PUSH] Errors from Update Notes");
            foreach (var changedPO in changedPurchaseOrders)
            {
                await _purchaseOrderRepository.UpdateFailedToSend<PurchaseOrder>(changedPO.Id,
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK
                        ? changedPO.SyncErrorCode
                        : (int)mobileResponse.HttpStatusCode,
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK
                        ? changedPO.SyncErrorMessage
                        : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
            }
            // Logged once per failing group, not once per record; the null-conditional skips
            // logging when no analytics instance is set.
            CrashAnalytics.Instance?.LogEvent("PurchaseOrderSyncProcessor.PushError");

            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }
        #endregion Push

        #region Pull History
        /// <summary>
        /// Filters work orders the same way as Pull. Unlike Pull, when nothing remains it returns
        /// without publishing any event.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var purchaseOrdersEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // Remove new work orders that are yet to sync. There is no point pulling POs for new WOs
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryPurchaseOrders(purchaseOrdersEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Mirrors FetchBatchPurchaseOrders but uses the "historyPurchaseOrders" resource and the
        /// child history delay. It does not start work order pulls on Gone or PreconditionFailed.
        /// </summary>
        private async Task FetchBatchHistoryPurchaseOrders(EntityItemIdentifier purchaseOrdersEntityIdentifier, List<string> requestBody,
            bool userRequested, DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var purchaseOrdersBatchResponse =
                await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.PurchaseOrder>>(
                        purchaseOrdersEntityIdentifier,
                        "historyPurchaseOrders",
                        AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds,
                        requestBody,
                        token,
                        userRequested,
                        false,
                        lastSyncTime,
                        endpoint,
                        retryCount,
                        partialRetryCount)
                    .ConfigureAwait(false);
            var remotePurchaseOrdersBatchResult = purchaseOrdersBatchResponse.Result;
            var batchPurchaseOrders_hasError =
                NotifyIfErrorOccured(purchaseOrdersBatchResponse.Key, purchaseOrdersEntityIdentifier, userRequested);

            if (batchPurchaseOrders_hasError) return;

            if (remotePurchaseOrdersBatchResult == null)
            {
                Logger.Log("[WORKORDER.HISTORYPURCHASEORDERPULL] No records to merge from purchaseorders batch fetch");
            }
            else
            {
                var remotePurchaseOrders = remotePurchaseOrdersBatchResult
                    .Where(n => n.Id != Guid.Empty)
                    .Select(po => PurchaseOrder.MapFromDto(po))
                    .ToList();
                
                // Local records for all requested work orders form the merge baseline, as in the
                // regular pull.
                var localPOs = await _purchaseOrderRepository.GetWorkOrderPurchaseOrders(requestBody.ConvertAll(Guid.Parse), token);
                using (Logger.LogTimer("[DB_BATCHHISTORYPURCHASEORDERS_MERGE]"))
                {
                    var mergeResultMsg = await _purchaseOrderRepository.SimpleMerge(localPOs, remotePurchaseOrders, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.HISTORYPURCHASEORDERPULL] " + mergeResultMsg);
                }
            }
            
            // Signals history completion with a site payload carrying ParentId as a string,
            // without parsing it into a Guid.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryPurchaseOrder, purchaseOrdersEntityIdentifier.ParentId));
        }
        #endregion Pull History
        
        /// <summary>
        /// Calls the base Retry first, then runs one fetch again with the retry counters it was
        /// given. HistoryPurchaseOrders goes to the history fetch, and every other item type goes
        /// to the regular purchase order fetch.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null,
            string endpoint = null, CancellationToken token = default)
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryPurchaseOrders)
            {
                 await FetchBatchHistoryPurchaseOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchPurchaseOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }
    }
}
