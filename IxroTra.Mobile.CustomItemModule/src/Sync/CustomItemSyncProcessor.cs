/*
 * Pulls custom items for work orders from the server, stores them locally and pushes local changes
 * back. A regular pull sorts fetched items into new or existing by the pair UserDefinedNumber and
 * WorkOrderId. New items are created in bulk, existing ones are delta-merged per work order, and
 * success is published as an event. A history pull merges everything in one call and skips work
 * orders not yet on the server. A push takes a lock, collects items that are pending send, pending
 * delete or in error, leaves out unsynced new work orders, and posts one batch per work order.
 * Each item's result then updates its local row, records a failure, or triggers a re-pull.
 */
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.CustomItemModule.Sync.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Sync;
using Prism.Events;
using Prism.Logging;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity.Attributes;
using Unity.Resolution;
using IxroTra.Mobile.Common.Models;
using Viewpoint.Mobile.Telemetry;

namespace IxroTra.Mobile.CustomItemModule.Sync
{
    /// <summary>
    /// Repository, Logger and EventAggregator are not declared in this class and are reached
    /// through BaseSyncProcessor, with ICustomItemRepository as the repository type.
    /// </summary>
    public class CustomItemSyncProcessor : BaseSyncProcessor<ICustomItemRepository, CustomItem>,
                                           ICustomItemSyncProcessor
    {
        /// <summary>
        /// Unity fills this property through [Dependency]. It finds work orders created locally and
        /// not yet synced, and reads work orders to build display text.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        /// Holds sync records by sync key. FetchBatchCustomItems reads one before fetching so it
        /// can restore it if creating rows fails.
        /// </summary>
        [Dependency]
        public ISyncInfoRepository SyncInfoRepository { get; set; }

        /// <summary>
        /// identifier must be an EntityItemIdentifier and requestBody a List&lt;string&gt; of work
        /// order ids. Because of the "as" casts, any other type arrives as null in
        /// FetchBatchCustomItems.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {

            var tasksEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            // lastModified is passed on as the sync time used to limit the fetch.
            await FetchBatchCustomItems(tasksEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        /// <summary>
        /// Pull calls this with defaults. Retry passes endpoint, retryCount and partialRetryCount
        /// so the base fetch can continue a retried request.
        /// </summary>
        private async Task FetchBatchCustomItems(EntityItemIdentifier customItemsEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken), string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {

            // The sync info is read before the fetch. If the bulk create later fails, this
            // snapshot is what gets restored, or the record is removed if there was no snapshot.
            string synkey = customItemsEntityIdentifier.GetSyncKey();
            SyncInfo existingCustomItemSyncInfo = await SyncInfoRepository.Read(synkey, token);
            // Request pull.
            SyncIdentifier<IEnumerable<EvveRelDTO.CustomItem>> remoteCustomItemsBatch = (await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomItem>>(
                      customItemsEntityIdentifier,
                      "customItems",
                      AppSettingService.SyncDelay.CustomItemSyncDelaySeconds,
                      requestBody,
                      token, userRequested,
                      lastModified: lastSyncTime,
                      endpoint: endpoint,
                      retryCount: retryCount,
                      partialRetryCount: partialRetryCount
            ).ConfigureAwait(false));
            IEnumerable<EvveRelDTO.CustomItem> remoteCustomItemsBatchResult = remoteCustomItemsBatch.Result;
            // Returns true when the fetch key signals an error. The result is still checked for
            // deleted items before the method returns on that error.
            bool batchCustomItems_hasError = NotifyIfErrorOccured(remoteCustomItemsBatch.Key, customItemsEntityIdentifier, userRequested);
            // The deletion check runs only for a fetch scoped to one parent work order, because
            // that parent's id is needed for the refresh.
            if (remoteCustomItemsBatchResult != null && customItemsEntityIdentifier.ParentId != null)
            {
                // A single item flagged Deleted is enough to refresh the whole parent work order
                // and then the custom item templates.
                if (remoteCustomItemsBatchResult.Any(l => l.Deleted == true))
                {
                    var workOrderEntity = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.WorkOrders,
                        ItemId = customItemsEntityIdentifier.ParentId
                    };
                    // The returned chain is not awaited, so merging below goes on at once.
                    // ContinueWith runs the template pull after the work order pull task ends,
                    // whatever its outcome.
                    await Task.Run(async () => {
                        await ((SyncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor).PullItem(workOrderEntity, true));
                    })
                    .ContinueWith(async (t) => {
                        // The default token means cancelling this pull does not cancel the
                        // template pull.
                        await (SyncManager.GetSyncProcessorByModel<CustomItemTemplate>() as CustomItemTemplateSyncProcessor).Pull(true, new EntityItemIdentifier() { ItemType = EntityItemType.CustomItemTemplate }, default(CancellationToken));
                    });
                }
            }
            // On a fetch error nothing is merged and no success event is published.
            if (batchCustomItems_hasError) return;

            if (remoteCustomItemsBatchResult == null)
            {
                Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] No records to merge from custom items batch fetch");
            }
            else
            {
                // An empty batch skips merging but still reaches the success event at the end.
                if (!batchCustomItems_hasError && remoteCustomItemsBatchResult.Count() > 0)
                {
                    var remoteCustomItems = remoteCustomItemsBatchResult.Select(o => CustomItem.MapFromDto(o)).ToList();
                    // Local items for all requested work orders. Every id in requestBody must
                    // parse as a Guid, or Guid.Parse throws.
                    List<CustomItem> localCustomItems = await Repository.GetWorkOrderCustomItems(requestBody.ConvertAll(Guid.Parse), token);
                    // Each remote item lands in exactly one of the two lists. For example, remote
                    // (5, A) and (6, A) against local (5, A) gives 6 as new and 5 as existing.
                    var customItemsNewToLocal = remoteCustomItems.Where(n => !localCustomItems.Any(l => l.UserDefinedNumber == n.UserDefinedNumber && l.WorkOrderId == n.WorkOrderId)).ToList();
                    var customItemsExistsInLocal = remoteCustomItems.Where(n => localCustomItems.Any(l => l.UserDefinedNumber == n.UserDefinedNumber && l.WorkOrderId == n.WorkOrderId)).ToList();

                    Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] Count Info: {customItemsNewToLocal.Count} new custom items, {customItemsExistsInLocal.Count} existing custom items ");

                    if (customItemsNewToLocal.Count > 0)
                    {
                        using (Logger.LogTimer("[DB_BATCHCUSTOMITEMS_CREATEALL_MERGE]"))
                        {
                             // If the bulk insert fails, the sync info for this key goes back to
                             // its pre-fetch state. That keeps the stored sync state from covering
                             // rows that were never saved.
                             if (!await Repository.CreateAllCustomItems(customItemsNewToLocal, token).ConfigureAwait(false))
                             {
                                 SyncInfo currentSyncInfo = await SyncInfoRepository.Read(synkey, token);
                                 // If no sync info exists now, nothing is reverted and nothing is
                                 // logged.
                                 if (currentSyncInfo != null) {
                                   if (existingCustomItemSyncInfo == null) {
                                     await SyncInfoRepository.Delete(currentSyncInfo, token);
                                   } else {
                                     await SyncInfoRepository.Upsert(existingCustomItemSyncInfo, token);
                                   }
                                   Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] Error in inserting custom items. Reverted the sync info for " + synkey);
                                 }
                             }
                             else
                             {
                                Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] Created {customItemsNewToLocal.Count} custom items");
                             }
                        }
                    }
                    if (customItemsExistsInLocal.Count > 0)
                    {
                        // Grouping by work order lets each DeltaMerge call receive the remote and
                        // local items of a single work order.
                        var groupedRemoteCIs = customItemsExistsInLocal.GroupBy(n => n.WorkOrderId).ToList();
                        var groupedLocalCIs = localCustomItems.GroupBy(n => n.WorkOrderId).ToList();

                        using (Logger.LogTimer("[DB_BATCHCUSTOMITEMS_MERGE]"))
                        {
                            // Groups run at the same time on pool threads, and each blocks on its
                            // DeltaMerge call. The repository therefore sees concurrent merges for
                            // different work orders.
                            Parallel.ForEach(groupedRemoteCIs, customItems => {
                                // Every existing remote item matched a local item with the same
                                // WorkOrderId, so a local group is found here. The empty list only
                                // guards the lookup.
                                var tempLocalCIList = groupedLocalCIs.Any(n => n.Key == customItems.Key) ? groupedLocalCIs.FirstOrDefault(n => n.Key == customItems.Key).ToList() : new List<CustomItem>();
                                string updatedMessage = Repository.DeltaMerge(customItems.ToList(), tempLocalCIList, token).ConfigureAwait(false).GetAwaiter().GetResult();
                                Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] {updatedMessage}");
                            });
                        }
                    }
                }
            }

            // A fetch without ParentId publishes Guid.Empty. A non-empty ParentId must be a valid
            // Guid.
            Guid serverItemId = String.IsNullOrEmpty(customItemsEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(customItemsEntityIdentifier.ParentId);
            EventAggregator.GetEvent<CustomItemSyncSuccessfulEvent>().Publish(
                new WorkOrderSyncPayload(WorkOrderSyncKey.CustomItem, serverItemId)
            );

        }

        /// <summary>
        /// Runs the base retry handling first, then fetches again with the retry counters.
        /// HistoryCustomItem identifiers go to the history fetch and all other types to the regular
        /// one.
        /// </summary>
        public override async Task Retry(
            EntityItemIdentifier entityItemIdentifier,
            List<string> requestBody,
            int retryCount,
            int partialRetryCount,
            bool userRequested = true,
            DateTimeOffset? lastSyncTime = null,
            string endpoint = null,
            CancellationToken token = default(CancellationToken)
        )
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryCustomItem)
            {
                await FetchBatchHistoryCustomItems(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchCustomItems(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// Same argument contract as Pull. If every requested work order is still unsynced, no
        /// request is made and no history event is published.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {

            var tasksEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            // Exclude new records yet to sync to server
            List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // Each id is parsed as a Guid to compare it with the unsynced work order ids.
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryCustomItems(tasksEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Unlike FetchBatchCustomItems, this takes no sync info snapshot, does no deletion refresh
        /// and does no new/existing split. All remote items go into one DeltaMerge against all
        /// local items.
        /// </summary>
        private async Task FetchBatchHistoryCustomItems(EntityItemIdentifier customItemEntityIdentifier,
                                         List<string> requestBody, bool userRequested,
                                         DateTimeOffset? lastSyncTime = null,
                                         CancellationToken token = default(CancellationToken),
                                         string endpoint = null,
                                         int retryCount = 0,
                                         int partialRetryCount = 0)
        {
            // Request pull.
            SyncIdentifier<IEnumerable<EvveRelDTO.CustomItem>> remoteCustomItemsHistoryBatch = (await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomItem>>(
                                                        customItemEntityIdentifier,
                                                        "historyCustomItems",
                                                        AppSettingService.SyncDelay.CustomItemSyncDelaySeconds,
                                                        requestBody,
                                                        token, userRequested,
                                                        lastModified: lastSyncTime,
                                                        endpoint: endpoint,
                                                        retryCount: retryCount,
                                                        partialRetryCount: partialRetryCount
            ).ConfigureAwait(false));
            IEnumerable<EvveRelDTO.CustomItem> remoteCustomItemsHistoryBatchResult = remoteCustomItemsHistoryBatch.Result;
            bool batchCustomItems_hasError = NotifyIfErrorOccured(remoteCustomItemsHistoryBatch.Key, customItemEntityIdentifier, userRequested);

            // On a fetch error no merge happens and HistorySyncSuccessfulEvent is not published.
            if (batchCustomItems_hasError) return;

            if (remoteCustomItemsHistoryBatchResult == null)
            {
                Logger.Log($"[WORKORDER.HISTORYCUSTOMITEMPULL] No records to merge from history customitems batch fetch");
            }
            else
            {
                if (remoteCustomItemsHistoryBatchResult.Count() > 0)
                {
                    var remoteCustomItems = remoteCustomItemsHistoryBatchResult.Select(o => CustomItem.MapFromDto(o)).ToList();
                    // Local items for every requested work order, so the single merge below spans
                    // all of them.
                    List<CustomItem> localCustomItems = await Repository.GetWorkOrderCustomItems(requestBody.ConvertAll(Guid.Parse), token);

                    using (Logger.LogTimer("[DB_BATCHHISTORYCUSTOMITEMS_MERGE]"))
                    {
                        string updatedMessage = await Repository.DeltaMerge(remoteCustomItems, localCustomItems, token).ConfigureAwait(false);
                        Logger.Log($"[WORKORDER.HISTORYCUSTOMITEMSPULL] {updatedMessage}");
                    }
                }
            }

            // Published after every error-free fetch, even when the result was null or empty. The
            // ParentId string is passed unparsed.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(
                new SiteSyncPayload(SiteSyncKey.History, customItemEntityIdentifier.ParentId)
            );
        }

        /// <summary>
        /// Only one push runs at a time. A call made while another holds the lock returns
        /// PushResultType.None at once.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default(CancellationToken))
        {
            bool pushAllowed = TryGetPushLock();
            if (pushAllowed)
                return await StartPushAsync(token);
            else
                return FinishPush(PushResultType.None, $"[CUSTOMITEM.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Concatenates pending-send, pending-delete and send-error items. Duplicates across the
        /// three queries are not removed.
        /// </summary>
        private async Task<List<CustomItem>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            List<CustomItem> dirtyCustomItems =
                await Repository.GetAllRecordsPendingSend<CustomItem>(token)
                                .ConfigureAwait(false);
            List<CustomItem> deletedCustomItems =
                    await Repository.GetAllRecordsPendingDelete<CustomItem>(token)
                                    .ConfigureAwait(false);
            List<CustomItem> erroredCustomItems =
                await Repository.GetAllRecordsWithSendError<CustomItem>(token)
                                .ConfigureAwait(false);

            dirtyCustomItems.AddRange(deletedCustomItems);
            dirtyCustomItems.AddRange(erroredCustomItems);

            return dirtyCustomItems;
        }

        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            // Gathers dirty items, drops those of unsynced work orders, checks connectivity, then
            // posts each work order's group in turn.
            Logger.Log($"[TASK.PUSH] PUSH STARTING");
            try
            {
                List<CustomItem> dirtyCustomItems = await GetPendingAndErroredRecordsToSync(token)
                                                          .ConfigureAwait(false);

                // Exclude new in-progress WOs from dirty CIs
                List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
                // The query is deferred, so it is evaluated again by Any and again by the foreach.
                var dirtyCustomItemsGroup = dirtyCustomItems.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                if (!dirtyCustomItemsGroup.Any())
                {
                    return FinishPush(PushResultType.None, $"[CUSTOMITEM.PUSH] No dirty records to push");
                }

                // Connectivity is checked only after work is found, so nothing goes over the
                // network when there is nothing to push.
                var onLine = await TeamConnectionService.CheckConnectionForPortal(token)
                                                .ConfigureAwait(false);
                if (!onLine)
                {
                    return FinishPush(PushResultType.None, $"[CUSTOMITEM.PUSH] Offline. Push aborted.");
                }

                // Groups are posted one after another, one POST per work order. A failed response
                // is recorded and the loop goes on, while an exception skips the remaining groups.
                foreach (var customItemsList in dirtyCustomItemsGroup)
                {
                    // ParentId comes from the first item, which shares its WorkOrderId with the
                    // rest of the group.
                    var entityItemIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.UpdatePostCustomItems,
                        ParentId = customItemsList.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrders
                    };

                    await UpdateCustomItemAsync(customItemsList.ToList(), entityItemIdentifier, token);
                }

                return FinishPush(PushResultType.Completed, $"[CUSTOMITEM.PUSH] Push Complete!");
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is not logged as an exception. Both catch blocks publish the same
                // PostResponseEvent and return Error.
                EventAggregator.GetEvent<PostResponseEvent>()
                          .Publish(new EntityItemIdentifier() { ItemType = EntityItemType.UpdatePostCustomItems });
                return FinishPush(PushResultType.Error, ex.Message);
            }
            catch (Exception ex)
            {
                LogException(ex);
                EventAggregator.GetEvent<PostResponseEvent>()
                          .Publish(new EntityItemIdentifier() { ItemType = EntityItemType.UpdatePostCustomItems });
                return FinishPush(PushResultType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Maps items to DTOs and posts them, then turns the HTTP status into a failure key. On
        /// failure every item is marked failed; otherwise the per-item results are applied.
        /// </summary>
        private async Task UpdateCustomItemAsync(IEnumerable<CustomItem> customItemsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var customItemsDto = customItemsList.Select(m => CustomItem.MapToDto(m)).ToList();
            EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.CustomItem>> response =
                await RestApiService.Post<IEnumerable<EvveRelDTO.CustomItem>, IEnumerable<EvveRelDTO.CustomItem>>(entityItemIdentifier, customItemsDto, token)
                                    .ConfigureAwait(false);

            FailedSyncKey failedSyncKey = GetFailedSyncKey(response.HttpStatusCode);
            if (NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier, false))
            {
                await ProcessPushError(customItemsList, response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response.Result, customItemsList, entityItemIdentifier, token);
            }
        }

        private async Task ProcessPushError(IEnumerable<CustomItem> changedCustomItems,
                                            EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.CustomItem>> mobileResponse,
                                            EntityItemIdentifier entityItemIdentifier,
                                            CancellationToken token)
        {
            Logger.Log($"[CUSTOMITEM.PUSH] Errors from Update task");

            foreach (var item in changedCustomItems)
            {
                // When the status is OK but still counts as an error, each item keeps its own
                // stored code and message. Otherwise, for example on a 500, every item gets 500
                // and the response ErrorMessage.
                await Repository.UpdateFailedToSend(item, (int)(mobileResponse.HttpStatusCode == System.Net.HttpStatusCode.OK ? (System.Net.HttpStatusCode)item.SyncErrorCode : mobileResponse.HttpStatusCode),
                    mobileResponse.HttpStatusCode == System.Net.HttpStatusCode.OK ? item.SyncErrorMessage : mobileResponse.ErrorMessage, token)
                .ConfigureAwait(false);
            }
            Telemetry.TrackEvent("CustomItemModule", "CustomItemSyncProcessor", "PushError");
            // The second argument is true here and false on the success path.
            EventAggregator.GetEvent<EntityPostResponseEvent>()
                .Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        /// <summary>
        /// Applies per-item results from a response that was not an HTTP error as a whole. A zero
        /// SyncErrorCode means accepted; other codes are handled below.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.CustomItem> customItemsDto,
            IEnumerable<CustomItem> dirtyLocalCustomItems,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log($"[CUSTOMITEM.PUSH] Updating CustomItem as sent");

            // Only items the server accepted, with SyncErrorCode 0, are written back by UpsertAll.
            var customItemsMobile = customItemsDto.Where(t => t.SyncErrorCode == 0).Select(t => CustomItem.MapFromDto(t)).ToList();

            // Re-reads the queue after the POST to find items edited while it was in flight. A
            // match has the same key and a LastModified later than the sent copy. For example,
            // sent at 10:00 and edited at 10:01 means the row is not overwritten and is sent
            // again.
            List<CustomItem> pendingAndErroredRecords = await GetPendingAndErroredRecordsToSync(token)
                                                            .ConfigureAwait(false);
            var pendingCustomItemsChangedAfterPush =
                                    pendingAndErroredRecords.Where(currentItem =>
                                        dirtyLocalCustomItems.Any(sentItem =>
                                            currentItem.UserDefinedNumber == sentItem.UserDefinedNumber
                                            && currentItem.WorkOrderId == sentItem.WorkOrderId
                                            && currentItem.LastModified > sentItem.LastModified)).ToList();

            // Items rejected with HTTP 410, 400 or 412.
            var deletedCustomItems = customItemsDto.Where(t => t.SyncErrorCode == 410 || t.SyncErrorCode == 400 || t.SyncErrorCode == 412).Select(t => CustomItem.MapFromDto(t)).ToList();
            foreach (CustomItem customItem in deletedCustomItems)
            {
                var customItemFound = dirtyLocalCustomItems.FirstOrDefault(t => t.UserDefinedNumber == customItem.UserDefinedNumber && t.WorkOrderId == customItem.WorkOrderId);
                // Only 410 and 400 trigger a refresh, and only for items that were part of this
                // send. 412 is only reported.
                if (customItem.SyncErrorCode == 410 || customItem.SyncErrorCode == 400)
                {
                    if (customItemFound != null)
                    {
                        var workOrderEntity = new EntityItemIdentifier()
                        {
                            ItemType = EntityItemType.WorkOrders,
                            ItemId = customItemFound.WorkOrderId.ToString()
                        };
                        // As in the pull, this chain runs without being awaited, and the template
                        // pull follows the work order pull.
                        await Task.Run(async () => {
                            await ((SyncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor).PullItem(workOrderEntity, true));
                        })
                        .ContinueWith(async (t) => {
                            await (SyncManager.GetSyncProcessorByModel<CustomItemTemplate>() as CustomItemTemplateSyncProcessor).Pull(true, new EntityItemIdentifier() { ItemType = EntityItemType.CustomItemTemplate }, default(CancellationToken));
                        });
                    }
                }
            }

            // Distinct codes mean each error kind is notified once per batch.
            var deletedSyncErrors = deletedCustomItems.Select(d => (System.Net.HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(deletedSyncErrors, entityItemIdentifier);

            // Every non-zero code except 410. A 400 or 412 item is therefore marked failed here,
            // even though its code was already passed in the earlier notification. 410 items are
            // not marked failed.
            var badRequestAndForbiddenCustomItems = customItemsDto.Where(t => t.SyncErrorCode != 0 && t.SyncErrorCode != 410).Select(t => CustomItem.MapFromDto(t)).ToList();
            if (!badRequestAndForbiddenCustomItems.IsNullOrEmpty())
            {
                foreach (CustomItem item in badRequestAndForbiddenCustomItems)
                {
                    await Repository.UpdateFailedToSend(item, item.SyncErrorCode, item.SyncErrorMessage, token)
                    .ConfigureAwait(false);
                }

                var syncErrors = badRequestAndForbiddenCustomItems.Select(d => (System.Net.HttpStatusCode)d.SyncErrorCode).Distinct();

                NotifySyncErrors(syncErrors, entityItemIdentifier);
            }

            using (Logger.LogTimer("[DB_CUSTOMITEM_UPDATE]"))
            {
                // Accepted items from the server overwrite their local rows after failures have
                // been recorded, except rows edited again while the POST was in flight.
                await Repository.UpsertAll(customItemsMobile.Where(m => !pendingCustomItemsChangedAfterPush.Any(p => p.UserDefinedNumber == m.UserDefinedNumber && p.WorkOrderId == m.WorkOrderId)).ToList(), token);
            }

            if (pendingCustomItemsChangedAfterPush.Any())
            {
                // Those edits of this work order are sent again inside the current push. It does
                // not take the push lock again, and it repeats for as long as edits keep arriving
                // during pushes.
                await UpdateCustomItemAsync(pendingCustomItemsChangedAfterPush, entityItemIdentifier, token);
            }
            // Published after any resend of items edited in flight has finished.
            EventAggregator.GetEvent<EntityPostResponseEvent>()
                .Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// Counts only pending-send items. Pending deletes, errored items and unsynced work orders
        /// are not considered.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default(CancellationToken))
        {
            return (await Repository.GetAllRecordsPendingSend<CustomItem>(token)).Any();
        }

        /// <summary>
        /// True when any custom item is stored with a send error, whatever its work order.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default(CancellationToken))
        {
            return (await Repository.GetAllRecordsWithSendError<CustomItem>(token)).Any();
        }

        /// <summary>
        /// Uses the same three lists as a push and the same exclusion of unsynced work orders, but
        /// without grouping. Each item becomes a SyncingEntity, so an item in two lists appears
        /// twice.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default(CancellationToken))
        {
            List<CustomItem> pendingCustomItems = await Repository.GetAllRecordsPendingSend<CustomItem>(token)
                                     .ConfigureAwait(false);
            List<CustomItem> deletedCustomItems = await Repository.GetAllRecordsPendingDelete<CustomItem>(token)
                                                        .ConfigureAwait(false);
            List<CustomItem> erroredCustomItems = await Repository.GetAllRecordsWithSendError<CustomItem>(token)
                                 .ConfigureAwait(false);

            // Exclude new in-progress WOs from dirty CIs
            List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            List<SyncingEntity> syncingEntities = pendingCustomItems.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                                                     .Select(m => CreateSyncingEntityFromCustomItem(m, token)).ToList();

            syncingEntities.AddRange(
                deletedCustomItems.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                                  .Select(m => CreateSyncingEntityFromCustomItem(m, token))
            );

            syncingEntities.AddRange(
                erroredCustomItems.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                                  .Select(m => CreateSyncingEntityFromCustomItem(m, token))
            );

            return syncingEntities;
        }

        /// <summary>
        /// Blocks on a work order read for each item, so building the list costs one repository
        /// read per entity.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromCustomItem(
                CustomItem customItem, CancellationToken token)
        {
            WorkOrder wo = WorkOrderRepository.Read(customItem.WorkOrderId, token).GetAwaiter().GetResult();
            string woDescription = string.Empty;
            if (wo != null)
            {
                // Job work orders show the job description and others the site name, then " - "
                // and the code. For example, "North Yard - WO-17". A null part becomes empty text,
                // and a missing work order leaves the whole description empty.
                woDescription = (wo.JobWorkOrder ? wo.Job?.JobDescription : wo.Site?.SiteName) + " - " + wo.WorkOrderCode;
            }
            // The server timestamp is shown in local time. Items never synced get
            // DateTimeOffset.MinValue.
            DateTimeOffset lastSyncedAt =
                customItem.ServerLastModified.HasValue
                        ? new DateTimeOffset(customItem.ServerLastModified.Value.ToLocalTime())
                        : DateTimeOffset.MinValue;

            // The item's CustomItemTemplate must be loaded, because its Prompt is read here.
            return new SyncingEntity(customItem, customItem.UserDefinedNumber, customItem.WorkOrderId, customItem.CustomItemTemplate.Prompt, string.Empty, woDescription, customItem.IsSynced,
                        SyncableEntityType.CustomItem, lastSyncedAt, String.Empty);
        }
    }
}
