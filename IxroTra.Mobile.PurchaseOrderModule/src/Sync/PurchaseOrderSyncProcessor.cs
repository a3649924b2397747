/*
 * Keeps purchase orders in step between the local repository and the remote service, pulling them
 * in batches per work order and pushing locally changed ones back. Both directions first ask the
 * work order repository for new work orders not yet synced and leave out any purchase order that
 * belongs to one. A push gathers pending, deleted and errored records, groups them by work order
 * and posts each group; the response goes either to ProcessPushSuccess, which handles per-item
 * error codes, or to ProcessPushError, which marks the whole group as failed. Pulls merge the
 * fetched records into the local store and then publish a success event, and Retry sends a
 * repeated fetch to the current or history pull depending on the item type.
 */
using Prism.Events;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Models;
using IxroTra.Mobile.PurchaseOrderModule.Sync.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Sync;
using EvveRelDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using PoDto = EvveRelDTO.PurchaseOrder;
using IxroTra.Strings;
using Viewpoint.Mobile.Telemetry;

namespace IxroTra.Mobile.PurchaseOrderModule.Sync
{
    public class PurchaseOrderSyncProcessor : BaseSyncProcessor<IPurchaseOrderRepository, IxroTra.Models.PurchaseOrder>, IPurchaseOrderSyncProcessor
    {
        /// <summary>
        /// Set by Unity property injection after construction. It is used to filter out unsynced
        /// new work orders and to read the work order behind each status entry.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        /// Builds the entries shown for sync status: pending-send records first, then
        /// pending-delete, then send-error. Records whose work order is still waiting for its own
        /// first sync are left out.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            var pendingPurchaseOrders = await Repository.GetAllRecordsPendingSend<IxroTra.Models.PurchaseOrder>(token).ConfigureAwait(false);
            var deletedPurchaseOrders = await Repository.GetAllRecordsPendingDelete<IxroTra.Models.PurchaseOrder>(token).ConfigureAwait(false);
            var erroredPurchaseOrders = await Repository.GetAllRecordsWithSendError<IxroTra.Models.PurchaseOrder>(token).ConfigureAwait(false);

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            // ToList runs the projection at once, so each kept purchase order costs one blocking
            // work order read in CreateSyncingEntityFromPurchaseOrder.
            List<SyncingEntity> syncingEntities = pendingPurchaseOrders.Where(po => !newWorkOrderIds.Contains(po.WorkOrderId))
                                                                       .Select(po => CreateSyncingEntityFromPurchaseOrder(po, token)).ToList();
            syncingEntities.AddRange(deletedPurchaseOrders.Where(po => !newWorkOrderIds.Contains(po.WorkOrderId))
                                                          .Select(po => CreateSyncingEntityFromPurchaseOrder(po, token)));
            syncingEntities.AddRange(erroredPurchaseOrders.Where(po => !newWorkOrderIds.Contains(po.WorkOrderId))
                                                          .Select(po => CreateSyncingEntityFromPurchaseOrder(po, token)));
            return syncingEntities;
        }

        private SyncingEntity CreateSyncingEntityFromPurchaseOrder(IxroTra.Models.PurchaseOrder purchaseOrder, CancellationToken token)
        {
            // The read is waited on synchronously because this method runs inside the Select
            // projections of GetCurrentlyPushingAndErrored, which cannot await.
            IxroTra.Models.WorkOrder workOrderById = WorkOrderRepository.Read(purchaseOrder.WorkOrderId, token).GetAwaiter().GetResult();
            var workOrderAndJobOrSite = string.Empty;
            if (workOrderById != null)
            {
                // A job work order uses the job description and any other uses the site name. For
                // example, job "Main St" with code "WO-17" gives "Main St - WO-17". A missing Job
                // or Site concatenates as empty text and gives " - WO-17". With no work order
                // found, the label stays empty.
                workOrderAndJobOrSite = (workOrderById.JobWorkOrder ? workOrderById.Job?.JobDescription : workOrderById.Site?.SiteName) + " - " + workOrderById.WorkOrderCode;
            }

            // The server timestamp is converted to local time. A record never stamped by the
            // server gets DateTimeOffset.MinValue.
            DateTimeOffset changedDate = purchaseOrder.ServerLastModified != null ? new DateTimeOffset(purchaseOrder.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;
            // The order date is formatted with the localized day-and-date format string. The
            // entity type is fixed to PurchaseOrder, so callers can tell these entries from other
            // modules' entries.
            SyncingEntity syncingEntity = new SyncingEntity(
                purchaseOrder,
                purchaseOrder.Id,
                purchaseOrder.WorkOrderId,
                purchaseOrder.PurchaseOrderCode,
                string.Format(TimekeepingLocalization.DateFormatWithDay, purchaseOrder.OrderDate),
                workOrderAndJobOrSite,
                purchaseOrder.IsSynced,
                SyncableEntityType.PurchaseOrder, changedDate, "");
            return syncingEntity;
        }

        /// <summary>
        /// True as soon as the pending-send query returns at least one record. Deletes and errors
        /// are not counted here.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            return (await Repository.GetAllRecordsPendingSend<IxroTra.Models.PurchaseOrder>(token)).Any();
        }

        /// <summary>
        /// True when any record is flagged with a send error, regardless of its work order.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            return (await Repository.GetAllRecordsWithSendError<IxroTra.Models.PurchaseOrder>(token)).Any();
        }


        /// <summary>
        /// Expects identifier to be an EntityItemIdentifier and requestBody to be a
        /// List&lt;string&gt; of work order GUID strings. Each id goes through Guid.Parse, so a
        /// malformed id throws FormatException.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var purchaseOrdersEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            //There are some newly created work orders we don't have yet. Remove from list
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            // Filtering only happens when new work orders exist. If every requested id is filtered
            // out, no fetch runs and no success event is published.
            if (newWorkOrderIds.Any())
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();

            if (workOrderIds.Any())
                await FetchBatchPurchaseOrders(purchaseOrdersEntityIdentifier, workOrderIds, userRequested, lastModified, token);

        }

        /// <summary>
        /// Current purchase orders are fetched through the base batch fetch under the
        /// "purchaseOrders" key with the configured purchase order delay. The retry counters and
        /// endpoint are passed straight through so Retry can resume a batch.
        /// </summary>
        private async Task FetchBatchPurchaseOrders(EntityItemIdentifier purchaseOrdersEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var result = await TryBatchFetchRemoteEntities<IEnumerable<PoDto>>(
                purchaseOrdersEntityIdentifier, "purchaseOrders", AppSettingService.SyncDelay.PurchaseOrderSyncDelaySeconds, requestBody, token, userRequested, lastSyncTime: lastSyncTime, endpoint: endpoint, retryCount: retryCount, partialRetryCount: partialRetryCount)
                .ConfigureAwait(false);
            var purchaseOrdersDto = result.Result;

            // The error check runs before the parent test below, so a work order refresh can still
            // start even when this fetch then stops early.
            var shortCircuiting = NotifyIfErrorOccured(result.Key, purchaseOrdersEntityIdentifier, userRequested);
            //Pull workorder if any don't have a parent
            if (purchaseOrdersDto != null && (purchaseOrdersEntityIdentifier.ParentId != null && purchaseOrdersDto.Any(l => l.SyncErrorCode == 410 || (l.SyncErrorCode == 412 && l.WorkOrderId.ToString() == purchaseOrdersEntityIdentifier.ParentId))))
            {
                // Reached when a parent is set and some returned item reports 410, or reports 412
                // for this same work order. The parent work order is then pulled again in the
                // background.
                var workOrderEntity = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.ModuleWorkOrder,
                    ItemId = purchaseOrdersEntityIdentifier.ParentId
                };

                SyncManager.StartBackgroundPull<IxroTra.Models.WorkOrder, EntityItemIdentifier>(workOrderEntity, true);
            }
            // On a short circuit, nothing is merged and no success event is published.
            if (shortCircuiting) return;
            // A null result only logs. An empty collection skips both branches. In both cases the
            // success event below is still published.
            if (purchaseOrdersDto == null)
            {
                Logger.Log("[WORKORDER.PURCHASEORDERPULL] No records to merge from purchaseorders batch fetch");
            }
            else if (purchaseOrdersDto.Count() > 0)
            {
                // Items with an empty Id are dropped before mapping, so only records that identify
                // a purchase order reach the merge.
                var remotePurchaseOrders = purchaseOrdersDto.Where(n => n.Id != Guid.Empty).Select(po => IxroTra.Models.PurchaseOrder.MapFromDto(po)).ToList();
                // The local side covers every purchase order of the requested work orders, so the
                // merge compares both sides over the same set of work orders.
                var localPurchaseOrders = await Repository.GetWorkOrderPurchaseOrders(requestBody.ConvertAll(new Converter<string, Guid>(Guid.Parse)), token);
                using (Logger.LogTimer("[DB_BATCHPURCHASEORDERS_MERGE]"))
                {
                    // SimpleMerge returns a text summary, which is written to the log.
                    var log = await Repository.SimpleMerge(localPurchaseOrders, remotePurchaseOrders, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.PURCHASEORDERPULL] " + log);
                }
            }
            // An empty ParentId becomes Guid.Empty in the payload, so listeners receive an empty
            // work order id rather than an exception.
            Guid workOrderId = String.IsNullOrEmpty(purchaseOrdersEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(purchaseOrdersEntityIdentifier.ParentId);
            EventAggregator.GetEvent<PurchaseOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.PurchaseOrderSync, workOrderId));

        }


        /// <summary>
        /// The push runs only when TryGetPushLock succeeds. A second request made while a push is
        /// running returns NothingToSync at once instead of waiting.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            if (TryGetPushLock())
            {
                return await StartPushAsync(token);
            }
            return FinishPush(PushResultType.NothingToSync, "[PURCHASEORDER.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Appends deleted and errored records onto the pending-send list that the first query
        /// returned, in that order, and returns that same list.
        /// </summary>
        private async Task<List<IxroTra.Models.PurchaseOrder>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            var dirtyPurchaseOrders = await Repository.GetAllRecordsPendingSend<IxroTra.Models.PurchaseOrder>(token).ConfigureAwait(false);
            var deletedPurchaseOrders = await Repository.GetAllRecordsPendingDelete<IxroTra.Models.PurchaseOrder>(token).ConfigureAwait(false);
            var erroredPurchaseOrders = await Repository.GetAllRecordsWithSendError<IxroTra.Models.PurchaseOrder>(token).ConfigureAwait(false);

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

                var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token); //do not sync Purchase Orders on WorkOrder with no Work Order Id yet
                // One post is made per work order. For example, three purchase orders on work
                // order A and two on B give two groups and two POST calls.
                var dirtyPurchaseOrdersGroup = dirtyPurchaseOrders.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                //exit out if no records
                if(!dirtyPurchaseOrdersGroup.Any())
                    return FinishPush(PushResultType.NothingToSync, "[PURCHASEORDER.PUSH] No dirty records to push");

                // The connection is checked only after confirming there is something to send, so
                // an empty queue never touches the network.
                if (!await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false))
                    return FinishPush(PushResultType.NothingToSync, "[PURCHASEORDER.PUSH] Offline. Push aborted.");

                foreach (var workOrderPOGroup in dirtyPurchaseOrdersGroup)
                {
                    // Grouping guarantees that every member shares the WorkOrderId taken from the
                    // first one.
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.ModulePurchaseOrder,
                        ParentId = workOrderPOGroup.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.ModuleWorkOrder
                    };
                    // Groups are posted one after another. An exception in one group skips the
                    // rest and lands in the catch blocks below.
                    await UpdatePurchaseOrderAsync(workOrderPOGroup.ToList(), entityItemIdentifier, token);
                }

                return FinishPush(PushResultType.PushCompleteSuccessfully, "[PURCHASEORDER.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is not logged as an exception, but listeners still get
                // PostResponseEvent so they can leave the posting state.
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.ModulePurchaseOrder });
                return FinishPush(PushResultType.Error, e.Message);
            }
            catch (Exception e)
            {
                // Other failures are logged first. The same event is then published and the push
                // finishes with an Error result.
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.ModulePurchaseOrder });
                return FinishPush(PushResultType.Error, e.Message);
            }
        }

        /// <summary>
        /// Maps the group to DTOs and posts them to the REST service. The HTTP status is converted
        /// to a failed-sync key and reported as not user requested. The result decides whether the
        /// response is handled item by item or as a whole-group error.
        /// </summary>
        private async Task UpdatePurchaseOrderAsync(IEnumerable<IxroTra.Models.PurchaseOrder> purchaseOrdersList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var purchaseOrdersListDto = purchaseOrdersList.Select(po => IxroTra.Models.PurchaseOrder.MapToDto(po)).ToList();

            var mobileResponse = await RestApiService.Post<IEnumerable<PoDto>, IEnumerable<PoDto>>(entityItemIdentifier, purchaseOrdersListDto, token).ConfigureAwait(false);

            var failedSyncToShow = GetFailedSyncKey(mobileResponse.HttpStatusCode);

            //Show alert to User this sync item failed
            var isSyncError = NotifyIfErrorOccured(failedSyncToShow, entityItemIdentifier, false);
            if (isSyncError)
            {
                await ProcessPushError(purchaseOrdersList, mobileResponse, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(mobileResponse.Result, purchaseOrdersList, entityItemIdentifier, token);
            }
        }


        /// <summary>
        /// Splits the response by each item's SyncErrorCode. Code 0 items are upserted as synced.
        /// Items with 410, 412 or 400 make the parent work order pull again, and 410 items are also
        /// deleted locally. Every non-zero code other than 410 is recorded as a send failure.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<PoDto> purchaseOrdersDto, IEnumerable<IxroTra.Models.PurchaseOrder> dirtyLocalPurchaseOrders, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[PURCHASEORDER.PUSH] Updating PurchaseOrders as sent");

            var posMobile = purchaseOrdersDto.Where(po => po.SyncErrorCode == 0)
                .Select(po => IxroTra.Models.PurchaseOrder.MapFromDto(po)).ToList();

            var deletedPurchaseOrders = purchaseOrdersDto.Where(po => po.SyncErrorCode == 410 || po.SyncErrorCode == 412)
                .Select(po => IxroTra.Models.PurchaseOrder.MapFromDto(po)).ToList();
            var badRequestPurchaseOrders = purchaseOrdersDto.Where(po => po.SyncErrorCode == 400)
                .Select(po => IxroTra.Models.PurchaseOrder.MapFromDto(po)).ToList();
            deletedPurchaseOrders.AddRange(badRequestPurchaseOrders);
            foreach (var purchaseOrder in deletedPurchaseOrders)
            {
                var queriedPurchaseOrders = dirtyLocalPurchaseOrders.FirstOrDefault(l => l.Id == purchaseOrder.Id); //Different instance

                //refresh work order. Add PO if it's new
                if (purchaseOrder.SyncErrorCode == 410 || purchaseOrder.SyncErrorCode == 400 || purchaseOrder.SyncErrorCode == 412)
                {
                    // One work order pull is awaited for each item in deletedPurchaseOrders. Two
                    // such items on one work order therefore pull it twice.
                    var workOrderEntity = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.ModuleWorkOrder,
                        ItemId = entityItemIdentifier.ParentId 
                    };
                    await Task.Run(async () =>
                    {
                        var workOrderSyncProcessor = SyncManager.GetSyncProcessorByModel<IxroTra.Models.WorkOrder>() as WorkOrderSyncProcessor;
                        await workOrderSyncProcessor.PullItem(workOrderEntity, true);
                    });
                }

                if (purchaseOrder.SyncErrorCode == 410)
                {
                    await Repository.Delete(purchaseOrder, token);
                }

            }
            // Codes are cast to HttpStatusCode and made distinct, so each status is reported once
            // per group.
            var shortCircuitSyncErrors = deletedPurchaseOrders.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(shortCircuitSyncErrors, entityItemIdentifier);

            // For example, items with 410, 412 and 500 give: 410 deleted locally; 410 and 412
            // reported above; 412 and 500 marked failed to send and reported again here.
            var problematicPurchaseOrders = purchaseOrdersDto.Where(po => po.SyncErrorCode != 0 && po.SyncErrorCode != 410)
                .Select(po => IxroTra.Models.PurchaseOrder.MapFromDto(po)).ToList();
            if (!problematicPurchaseOrders.IsNullOrEmpty())
            {
                foreach (var purchaseOrder in problematicPurchaseOrders)
                {
                    await Repository.UpdateFailedToSend<IxroTra.Models.PurchaseOrder>(purchaseOrder.Id, purchaseOrder.SyncErrorCode, purchaseOrder.SyncErrorMessage, token).ConfigureAwait(false);
                }
                var problematicSyncErrors = problematicPurchaseOrders.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(problematicSyncErrors, entityItemIdentifier);
            }

            using (Logger.LogTimer("[DB_PURCHASEORDERS_UPDATE]"))
            {
                // Only items the server accepted with code 0 are written back, and this happens
                // after the error handling above.
                await Repository.UpsertAll(posMobile, token);
            }

            // The second argument is false here and true in ProcessPushError, which is how
            // listeners tell a completed post from a failed one.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// If the HTTP status was OK, each purchase order keeps its own local error code and
        /// message. Otherwise every purchase order in the group gets the HTTP status code and the
        /// response error message.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<IxroTra.Models.PurchaseOrder> changedPurchaseOrders, MobileResponse<IEnumerable<PoDto>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[PURCHASEORDER.PUSH] Errors from Update Notes");

            foreach (var purchaseOrder in changedPurchaseOrders)
            {
                await Repository.UpdateFailedToSend<IxroTra.Models.PurchaseOrder>(purchaseOrder.Id, 
                                                    mobileResponse.HttpStatusCode == HttpStatusCode.OK ? purchaseOrder.SyncErrorCode : (int)mobileResponse.HttpStatusCode, 
                                                    mobileResponse.HttpStatusCode == HttpStatusCode.OK ? purchaseOrder.SyncErrorMessage : mobileResponse.ErrorMessage, 
                                                    token).ConfigureAwait(false);
            }

            Telemetry.TrackEvent("PurchaseOrderModule", "PurchaseOrderSyncProcessor", "PushError");
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        /// <summary>
        /// Mirrors Pull for historical purchase orders, with the same requestBody and GUID-parsing
        /// requirements.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var purchaseOrdersEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token); //Should never have historical work orders, but for uniformity 
            if (newWorkOrderIds.Any())
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();

            if (workOrderIds.Any())
                await FetchBatchHistoryPurchaseOrders(purchaseOrdersEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        /// <summary>
        /// Works like FetchBatchPurchaseOrders but uses the "historyPurchaseOrders" key. It never
        /// triggers a parent work order pull, and on success it publishes a history event keyed by
        /// the raw ParentId string.
        /// </summary>
        private async Task FetchBatchHistoryPurchaseOrders(EntityItemIdentifier purchaseOrdersEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var result = await TryBatchFetchRemoteEntities<IEnumerable<PoDto>>(
                purchaseOrdersEntityIdentifier, "historyPurchaseOrders", AppSettingService.SyncDelay.PurchaseOrderSyncDelaySeconds, requestBody, token, userRequested, lastSyncTime: lastSyncTime, endpoint: endpoint, retryCount: retryCount, partialRetryCount: partialRetryCount)
                .ConfigureAwait(false);
            var purchaseOrdersDto = result.Result;

            var shortCircuiting = NotifyIfErrorOccured(result.Key, purchaseOrdersEntityIdentifier, userRequested);
            // A short circuit skips both the merge and the history event.
            if (shortCircuiting) return;
            if (purchaseOrdersDto == null)
            {
                Logger.Log("[WORKORDER.HISTORYPURCHASEORDERPULL] No records to merge from purchaseorders batch fetch");
            }
            else if (purchaseOrdersDto.Count() > 0)
            {
                var remotePurchaseOrders = purchaseOrdersDto.Where(n => n.Id != Guid.Empty).Select(po => IxroTra.Models.PurchaseOrder.MapFromDto(po)).ToList();
                var localPurchaseOrders = await Repository.GetWorkOrderPurchaseOrders(requestBody.ConvertAll(new Converter<string, Guid>(Guid.Parse)), token);
                using (Logger.LogTimer("[DB_BATCHHISTORYPURCHASEORDERS_MERGE]"))
                {
                    var log = await Repository.SimpleMerge(localPurchaseOrders, remotePurchaseOrders, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.HISTORYPURCHASEORDERPULL] " + log);
                }
            }

            // This is published after a null or empty result too, as long as no short circuit
            // occurred.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.PurchaseOrderHistoryPage, purchaseOrdersEntityIdentifier.ParentId));

        }

        /// <summary>
        /// Runs the base retry first and then fetches again. ModuleHistoryPurchaseOrders goes to
        /// the history fetch, and every other item type goes to the current purchase order fetch,
        /// with the retry counters passed along.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default)
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
            if (entityItemIdentifier.ItemType == EntityItemType.ModuleHistoryPurchaseOrders)
                await FetchBatchHistoryPurchaseOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            else
                await FetchBatchPurchaseOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }

        /// <summary>
        /// Does nothing. WorkOrderRepository and the base services are expected to be filled by
        /// injection before any sync method is called.
        /// </summary>
        public PurchaseOrderSyncProcessor()
        {
        }
    }
}
