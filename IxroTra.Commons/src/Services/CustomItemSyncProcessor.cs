/*
 * Pulls custom items for batches of work orders from the remote API, merges them into the local
 * repository, and pushes locally changed custom items back with one POST per work order. Pull and
 * PullHistory hand work-order id lists to two fetch methods, which use the base class batch fetch,
 * merge through DeltaMerge and publish a completion event; Retry re-enters the same fetch methods.
 * Push takes a push lock, gathers pending, deleted and errored rows, leaves out work orders that
 * are still new locally, and sends each server response to an error or a success handler. The
 * success handler stores accepted rows, records per-item failures, refreshes the parent work order
 * and templates for some rejected items, and resends rows edited while the POST was in flight. The
 * remaining methods report pending and errored records for a sync overview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Brimeto.Firebase;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Sync processor for CustomItem records, built on the shared BaseSyncProcessor fetch,
    /// error-notification and push-lock helpers.
    /// </summary>
    public class CustomItemSyncProcessor : BaseSyncProcessor<CustomItem>, ICustomItemSyncProcessor
    {
        private readonly IWorkOrderRepository _workOrderRepository;
        private readonly ICustomItemRepository _customItemRepository;
        private readonly ISyncInfoRepository _syncInfoRepository;
        /// <summary>
        /// Used to look up the work-order and custom-item-template processors when a server
        /// response shows an item was removed.
        /// </summary>
        private readonly ISyncManager _syncManager;
        private readonly IAppSettingService _appSettingService;

        public CustomItemSyncProcessor(IWorkOrderRepository workOrderRepository,
            ICustomItemRepository customItemRepository,
            ISyncInfoRepository syncInfoRepository,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)
            : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {

            _workOrderRepository = workOrderRepository;
            _syncInfoRepository = syncInfoRepository;
            _syncManager = syncManager;
            _customItemRepository = customItemRepository;
            _appSettingService = appSettingService;

            // The REST service is chosen once, at construction, from the demo-mode setting. An
            // instance built in demo mode keeps the demo API even if the setting changes later.
            _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.WODemo : RestApiType.WO);
        }
        #region Pull

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = default)
        {
            var customItemsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            // An empty id list means there is nothing to fetch. Success is still published, so
            // listeners waiting on the custom-item step of a work-order sync get their completion
            // event.
            if (!workOrderIds.Any())
            {
                // A missing ParentId reports Guid.Empty. A ParentId that is not GUID text makes
                // Guid.Parse throw.
                var workOrderId = string.IsNullOrEmpty(customItemsEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(customItemsEntityIdentifier.ParentId);
                EventAggregator.GetEvent<CustomItemSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.CustomItem, workOrderId));
                return;
            }

            await FetchBatchCustomItems(customItemsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        private async Task FetchBatchCustomItems(EntityItemIdentifier customItemsEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var synkey = customItemsEntityIdentifier.GetSyncKey();
            var existingCustomItemSyncInfo = await _syncInfoRepository.Read(synkey, token);

            // The retry counters and endpoint are passed through, so a call arriving from Retry
            // continues the base class's retry bookkeeping instead of starting at zero. The
            // response carries an error key in Key and the decoded items in Result.
            var customItemsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomItem>>(customItemsEntityIdentifier,
                "customItems",
                AppSettingService.SyncDelay.CustomItemSyncDelaySeconds,
                requestBody,
                token,
                userRequested: userRequested,
                lastModified: lastSyncTime,
                endpoint: endpoint,
                numberOfRetry: retryCount,
                numberOfPartialRetry: partialRetryCount).ConfigureAwait(false);

            var remoteCustomItemsBatchResult = customItemsBatchResponse.Result;

            // The returned flag is checked only after the deleted-item refresh below. A response
            // that has both an error key and results still triggers that refresh.
            var batchCustomItems_hasError = NotifyIfErrorOccured(customItemsBatchResponse.Key, customItemsEntityIdentifier, userRequested);

            // If the server marks any returned item as Deleted, the parent work order is pulled
            // again. After that the custom item templates are pulled again, because ContinueWith
            // runs the template pull once the work-order task ends, whether it succeeded or not.
            if (remoteCustomItemsBatchResult != null && customItemsEntityIdentifier.ParentId != null && remoteCustomItemsBatchResult != null && remoteCustomItemsBatchResult.Any(l => l.Deleted == true))
            {
                var workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = customItemsEntityIdentifier.ParentId };
                await Task.Run(async () =>
                {
                    var workOrderSyncProcessor = _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                    await workOrderSyncProcessor.PullItem(workOrderEntity, userRequested: true);
                }).ContinueWith(async (t) =>
                {
                    var customItemTemplateSyncProcessor = _syncManager.GetSyncProcessorByModel<CustomItemTemplate>() as CustomItemTemplateSyncProcessor;
                    await customItemTemplateSyncProcessor.Pull(true, new EntityItemIdentifier { ItemType = EntityItemType.CustomItemTemplate }, default);
                });
            }

            if (batchCustomItems_hasError)
                return;

            if (remoteCustomItemsBatchResult == null)
            {
                Logger.Log("[WORKORDER.CUSTOMITEMSPULL] No records to merge from custom items batch fetch");
            }
            else if (!batchCustomItems_hasError && remoteCustomItemsBatchResult.Count() > 0)
            {
                // Remote items are split by the composite key (UserDefinedNumber, WorkOrderId).
                // Example: local holds (A,3), remote holds (A,3), (A,4) and (B,3). The new list
                // gets (A,4) and (B,3), and the existing list gets (A,3). Each test scans the
                // whole local list, so the cost grows as remote count times local count.
                var remoteCustomItems = remoteCustomItemsBatchResult.Select(o => CustomItem.MapFromDto(o)).ToList();
                var localCustomItems = await _customItemRepository.GetWorkOrderCustomItems(requestBody.ConvertAll(Guid.Parse), token);

                var customItemsNewToLocal = remoteCustomItems
                    .Where(n => !localCustomItems.Any(l => l.UserDefinedNumber == n.UserDefinedNumber && l.WorkOrderId == n.WorkOrderId))
                    .ToList();

                var customItemsExistsInLocal = remoteCustomItems
                    .Where(n => localCustomItems.Any(l => l.UserDefinedNumber == n.UserDefinedNumber && l.WorkOrderId == n.WorkOrderId))
                    .ToList();


                Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] Count Info: {customItemsNewToLocal.Count} new custom items, {customItemsExistsInLocal.Count} existing custom items ");

                // New items are merged in a single call against the full local list of all
                // requested work orders.
                if (customItemsNewToLocal.Count > 0)
                {
                    using (Logger.LogTimer("[DB_BATCHCUSTOMITEMS_MERGE]"))
                    {
                        var mergeResultMsg = await _customItemRepository.DeltaMerge(customItemsNewToLocal, localCustomItems, token).ConfigureAwait(false);
                        Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] {mergeResultMsg}");
                    };
                }

                if (customItemsExistsInLocal.Count > 0)
                {
                    // Existing items are merged per work order. Each group is compared only with
                    // the local rows of that same work order.
                    var groupedRemoteCIs = customItemsExistsInLocal.GroupBy(n => n.WorkOrderId).ToList();
                    var groupedLocalCIs = localCustomItems.GroupBy(n => n.WorkOrderId).ToList();


                    using (Logger.LogTimer("[DB_BATCHCUSTOMITEMS_MERGE]"))
                    {
                        // Groups run concurrently on thread-pool threads, and each worker blocks
                        // on its DeltaMerge with GetResult. Parallel.ForEach returns only after
                        // every group has finished, so the timer covers all of the merges.
                        Parallel.ForEach(groupedRemoteCIs, customItems =>
                        {
                            // A work order with no local group gets an empty local list.
                            var localCustomItemsForGroup = groupedLocalCIs.Any(n => n.Key == customItems.Key) ? groupedLocalCIs.FirstOrDefault(n => n.Key == customItems.Key).ToList() : new List<CustomItem>();
                            var mergeResultMsg = _customItemRepository.DeltaMerge(customItems.ToList(), localCustomItemsForGroup, token).ConfigureAwait(false).GetAwaiter().GetResult();
                            Logger.Log($"[WORKORDER.CUSTOMITEMSPULL] {mergeResultMsg}");
                        });
                    };
                }
            }

            // Success is published after a normal pass, including when the result was null or
            // empty. The error path returned earlier and publishes nothing.
            var workOrderId = string.IsNullOrEmpty(customItemsEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(customItemsEntityIdentifier.ParentId);
            EventAggregator.GetEvent<CustomItemSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.CustomItem, workOrderId));
        }

        /// <summary>
        /// The base retry logic runs first. The item type then picks which fetch to repeat:
        /// HistoryCustomItems goes to the history fetch, and every other type goes to the regular
        /// custom-item fetch.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = default, string? endpoint = null, CancellationToken token = default)
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryCustomItems)
            {
                await FetchBatchHistoryCustomItems(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchCustomItems(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// Fetches history custom items for the given work orders. Work orders that exist only
        /// locally and are still waiting to be synced are removed first. Example: ids [A,B] with B
        /// still new gives a fetch for [A] only. If no ids remain, nothing is fetched and no event
        /// is published.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = default)
        {
            var customItemsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }
            if (workOrderIds.Any())
            {
                await FetchBatchHistoryCustomItems(customItemsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        private async Task FetchBatchHistoryCustomItems(EntityItemIdentifier customItemEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // The history fetch uses its own resource name and its own delay setting, the
            // child-history delay.
            var customitemsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomItem>>(customItemEntityIdentifier,
                "historyCustomItems",
                AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds,
                requestBody,
                token,
                userRequested: userRequested,
                lastModified: lastSyncTime,
                endpoint: endpoint,
                numberOfRetry: retryCount,
                numberOfPartialRetry: partialRetryCount).ConfigureAwait(false);

            var remoteCustomItemsBatchResult = customitemsBatchResponse.Result;

            var batchTasks_hasError = NotifyIfErrorOccured(customitemsBatchResponse.Key, customItemEntityIdentifier, userRequested);

            if (remoteCustomItemsBatchResult != null && customItemEntityIdentifier.ParentId != null && remoteCustomItemsBatchResult != null &&
                remoteCustomItemsBatchResult.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == customItemEntityIdentifier.ParentId)))
            {
            }

            // On an error key, nothing is merged and no history event is published.
            if (batchTasks_hasError)
                return;

            if (remoteCustomItemsBatchResult == null)
            {
                Logger.Log("[WORKORDER.HISTORYCUSTOMITEMPULL] No records to merge from history customitems batch fetch");
            }
            else if (remoteCustomItemsBatchResult.Count() > 0)
            {
                // Unlike the regular fetch, all remote history items go to DeltaMerge in one call,
                // without splitting them into new and existing items.
                var remoteCustomItems = remoteCustomItemsBatchResult.Select(o => CustomItem.MapFromDto(o)).ToList();
                var localCustomItems = await _customItemRepository.GetWorkOrderCustomItems(requestBody.ConvertAll(Guid.Parse), token);

                using (Logger.LogTimer("[DB_BATCHHISTORYCUSTOMITEMS_MERGE]"))
                {
                    var mergeResultMsg = await _customItemRepository.DeltaMerge(remoteCustomItems, localCustomItems, token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.HISTORYCUSTOMITEMSPULL] {mergeResultMsg}");
                }
            }

            // The history event carries ParentId as a string inside a site payload, not a parsed
            // work-order Guid.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryCustomItems, customItemEntityIdentifier.ParentId));
        }

        #endregion

        #region Push

        /// <summary>
        /// Only one push runs at a time. If the lock is already held, the call returns NotAttempted
        /// at once instead of queuing.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            var pushLockObtained = TryGetPushLock();
            if (pushLockObtained)
            {
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.NotAttempted, "[CUSTOMITEM.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Combines three repository queries into one list: pending send, pending delete and send
        /// error. A record returned by more than one query appears once for each query that returns
        /// it.
        /// </summary>
        private async Task<List<CustomItem>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            var dirtyCustomItems = await _customItemRepository.GetAllRecordsPendingSend<CustomItem>(token).ConfigureAwait(false);

            var deletedCustomItems = await _customItemRepository.GetAllRecordsPendingDelete<CustomItem>(token).ConfigureAwait(false);

            var erroredCustomItems = await _customItemRepository.GetAllRecordsWithSendError<CustomItem>(token).ConfigureAwait(false);

            dirtyCustomItems.AddRange(deletedCustomItems);
            dirtyCustomItems.AddRange(erroredCustomItems);

            return dirtyCustomItems;
        }

        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[TASK.PUSH] PUSH STARTING");
            try
            {
                var dirtyCustomItems = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

                var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
                // Items whose work order is still new locally are left out of this push and stay
                // pending. The rest are grouped by WorkOrderId, and each group becomes one POST.
                var dirtyCustomItemsGroup = dirtyCustomItems.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);
                if (!dirtyCustomItemsGroup.Any())
                {
                    return FinishPush(PushResultType.NotAttempted, "[CUSTOMITEM.PUSH] No dirty records to push");
                }

                // Connectivity is checked only after dirty records are found. An offline device
                // with nothing to push therefore reports "No dirty records".
                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);

                if (!isOnline)
                {
                    return FinishPush(PushResultType.NotAttempted, "[CUSTOMITEM.PUSH] Offline. Push aborted.");
                }

                // Groups are sent one after another. A failed response is handled inside
                // UpdateCustomItemAsync and does not stop the loop. An exception does stop it, and
                // the catch blocks below then handle it.
                foreach (var item in dirtyCustomItemsGroup)
                {
                    var entityItemIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.CustomItem,
                        ParentId = item.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };
                    // The identifier carries the work order as ParentId, and the REST call and all
                    // post-response events use it.
                    await UpdateCustomItemAsync(item.ToList(), entityItemIdentifier, token);
                }

                return FinishPush(PushResultType.Succeeded, "[CUSTOMITEM.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.CustomItem });
                return FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.CustomItem });
                return FinishPush(PushResultType.Failed, e.Message);
            }
        }

        private async Task UpdateCustomItemAsync(IEnumerable<CustomItem> customItemsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            // The HTTP status is turned into a failed-sync key. A non-error key sends the response
            // to the success handler, which still checks each item's own SyncErrorCode.
            var dirtyCustomItemsDto = customItemsList.Select(m => CustomItem.MapToDto(m)).ToList();

            var response = await _restApiService.Post<IEnumerable<EvveRelDTO.CustomItem>, IEnumerable<EvveRelDTO.CustomItem>>(entityItemIdentifier, dirtyCustomItemsDto, token, baseUriType: BaseUriType.MobileApi).ConfigureAwait(false);

            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);

            if (hasError)
            {
                await ProcessPushError(customItemsList, response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response.Result, customItemsList, entityItemIdentifier, token);
            }
        }

        private async Task ProcessPushError(IEnumerable<CustomItem> changedCustomItems, EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.CustomItem>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[CUSTOMITEM.PUSH] Errors from Update task");
            foreach (var changedItem in changedCustomItems)
            {
                // If the HTTP status was OK but the key still counted as an error, each item keeps
                // its own stored code and message. For any other status, every item in the batch
                // gets that status and the response's error message. Example: a 500 response marks
                // every item with 500.
                await _customItemRepository.UpdateFailedToSend(changedItem, mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedItem.SyncErrorCode : (int)mobileResponse.HttpStatusCode, mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedItem.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
            }

            CrashAnalytics.Instance?.LogEvent($"{nameof(CustomItemSyncProcessor)}.PushError");
            // The second argument is true on this error path and false on the success path.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.CustomItem> customItemsDto, IEnumerable<CustomItem> dirtyLocalCustomItems, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[CUSTOMITEM.PUSH] Updating CustomItem as sent");
            // Only items the server returned with SyncErrorCode 0 count as accepted and are later
            // written back locally.
            var customItemsMobile = customItemsDto.Where(t => t.SyncErrorCode == 0).Select(t => CustomItem.MapFromDto(t)).ToList();
            // The dirty set is read again after the POST so that it can be compared with the items
            // that were sent.
            var dirtyCustomItemsCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            //Find the sent items that have been changed locally again since they were sent
            //Then we send what we have once again
            var pendingCustomItemsChangedAfterPush = dirtyCustomItemsCurrentlyInDb.Where(currentItem => dirtyLocalCustomItems.Any(sentItem => currentItem.UserDefinedNumber == sentItem.UserDefinedNumber
                                                                                               && currentItem.WorkOrderId == sentItem.WorkOrderId
                                                                                               && currentItem.LastModified > sentItem.LastModified)).ToList();

            // Codes 410 Gone, 400 BadRequest and 412 PreconditionFailed are gathered as removed
            // items, and their distinct codes are reported once.
            var deletedCustomItems = customItemsDto.Where(t => t.SyncErrorCode == (int)HttpStatusCode.Gone || t.SyncErrorCode == (int)HttpStatusCode.BadRequest || t.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed).Select(t => CustomItem.MapFromDto(t)).ToList();
            foreach (var customItem in deletedCustomItems)
            {
                // Each returned item is matched to the sent local item by UserDefinedNumber and
                // WorkOrderId. If no sent item matches, no refresh happens.
                var deletedCustomItem = dirtyLocalCustomItems.FirstOrDefault(t => t.UserDefinedNumber == customItem.UserDefinedNumber && t.WorkOrderId == customItem.WorkOrderId);
                // Only Gone and BadRequest trigger the work-order and template refresh.
                // PreconditionFailed items are reported but do not refresh anything.
                if (customItem.SyncErrorCode == (int)HttpStatusCode.Gone || customItem.SyncErrorCode == (int)HttpStatusCode.BadRequest)
                {
                    if (deletedCustomItem != null)
                    {
                        var workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = deletedCustomItem.WorkOrderId.ToString() };

                        await Task.Run(async () =>
                        {
                            var workOrderSyncProcessor = _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                            await workOrderSyncProcessor.PullItem(workOrderEntity, userRequested: true);
                        }).ContinueWith(async (t) =>
                        {
                            var customItemTemplateSyncProcessor = _syncManager.GetSyncProcessorByModel<CustomItemTemplate>() as CustomItemTemplateSyncProcessor;
                            await customItemTemplateSyncProcessor.Pull(true, new EntityItemIdentifier { ItemType = EntityItemType.CustomItemTemplate }, default);
                        });
                    }
                }
            }

            var distinctDeletedSyncErros = deletedCustomItems.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctDeletedSyncErros, entityItemIdentifier);

            // Every non-zero code except Gone is recorded as a send failure, so BadRequest and
            // PreconditionFailed items are both reported as removed and marked failed. Gone items
            // are neither upserted nor marked failed here. Example: codes [0, 410, 412] upsert the
            // first item, refresh for the second, mark the third failed, and notify {410, 412} and
            // then {412}.
            var badRequestAndForbiddenCustomItems = customItemsDto.Where(t => t.SyncErrorCode != 0 && t.SyncErrorCode != (int)HttpStatusCode.Gone).Select(t => CustomItem.MapFromDto(t)).ToList();
            if (!badRequestAndForbiddenCustomItems.IsNullOrEmpty())
            {
                foreach (var badRequestCustomItem in badRequestAndForbiddenCustomItems)
                {
                    await _customItemRepository.UpdateFailedToSend(badRequestCustomItem, badRequestCustomItem.SyncErrorCode, badRequestCustomItem.SyncErrorMessage, token).ConfigureAwait(false);
                }
                var distinctSyncErrors = badRequestAndForbiddenCustomItems.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
            }

            using (Logger.LogTimer("[DB_CUSTOMITEM_UPDATE]"))
            {
                // The upsert runs after the failure updates, so successful items from the server
                // overwrite their local rows last, except rows edited again while the POST was in
                // flight.
                await _customItemRepository.UpsertAll(customItemsMobile.Where(m => !pendingCustomItemsChangedAfterPush.Any(p => p.UserDefinedNumber == m.UserDefinedNumber && p.WorkOrderId == m.WorkOrderId)).ToList(), token);
            };

            // The changed items of this work order are sent again directly, not through Push, so
            // the push-lock check is not repeated for the follow-up round. The follow-up finishes
            // before this batch's success event is published.
            if (pendingCustomItemsChangedAfterPush.Any())
            {
                await UpdateCustomItemAsync(pendingCustomItemsChangedAfterPush, entityItemIdentifier, token);
            }

            // Published after the optional resend has finished. The second argument is false,
            // which tells listeners this batch did not end on the error path.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        #endregion

        #region PushOverview

        /// <summary>
        /// Counts only rows pending send. Pending deletes and send errors are not included, and
        /// rows of new work orders are not filtered out, unlike GetCurrentlyPushingAndErrored.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            var pendingCustomItems = await _customItemRepository.GetAllRecordsPendingSend<CustomItem>(token);
            return pendingCustomItems.Any();
        }

        /// <summary>
        /// True when any custom item has a stored send error, whatever state its work order is in.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            var erroredCustomItems = await _customItemRepository.GetAllRecordsWithSendError<CustomItem>(token);
            return erroredCustomItems.Any();
        }
        /// <summary>
        /// Builds the overview list in three blocks: pending sends, pending deletes and send
        /// errors. Each block leaves out rows whose work order is still new locally, so it matches
        /// what StartPushAsync would actually send.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            var pendingCustomItems = await _customItemRepository.GetAllRecordsPendingSend<CustomItem>(token).ConfigureAwait(false);
            var deletedCustomItems = await _customItemRepository.GetAllRecordsPendingDelete<CustomItem>(token).ConfigureAwait(false);
            var erroredCustomItems = await _customItemRepository.GetAllRecordsWithSendError<CustomItem>(token).ConfigureAwait(false);
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            var syncingCustomItems = pendingCustomItems
                .Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                .Select(m => CreateSyncingEntityFromCustomItem(m, token)).ToList();

            syncingCustomItems.AddRange(deletedCustomItems
                .Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                .Select(m => CreateSyncingEntityFromCustomItem(m, token)));

            syncingCustomItems.AddRange(erroredCustomItems
               .Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
               .Select(m => CreateSyncingEntityFromCustomItem(m, token)));

            return syncingCustomItems;
        }

        private SyncingEntity CreateSyncingEntityFromCustomItem(CustomItem customItem, CancellationToken token)
        {
            // The work order is read synchronously by blocking on the repository task, once for
            // every entity built.
            var wo = _workOrderRepository.Read(customItem.WorkOrderId, token).GetAwaiter().GetResult();
            var workOrderPath = string.Empty;
            if (wo != null)
            {
                // Job work orders are labelled by job description and other work orders by site
                // name. Example: site "North" and code "WO-12" give "North - WO-12". A missing
                // work order leaves the path empty.
                var site = wo.JobWorkOrder ? wo.Job?.JobDescription : wo.Site?.SiteName;
                workOrderPath = $"{site} - {wo.WorkOrderCode}";
            }

            // ServerLastModified is converted to local time. Items never stamped by the server get
            // DateTimeOffset.MinValue.
            var lastModified = customItem.ServerLastModified.HasValue ? new DateTimeOffset(customItem.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;

            // The template's prompt is passed as the display text, so CustomItemTemplate must be
            // loaded on each item read here.
            var syncingEntity = new SyncingEntity(customItem, customItem.UserDefinedNumber, customItem.WorkOrderId, customItem.CustomItemTemplate.Prompt, string.Empty, workOrderPath, customItem.IsSynced, SyncableEntityType.CustomItem, lastModified, string.Empty);



            return syncingEntity;
        }

        #endregion
    }
}
