/*
 * Pulls materials from the server for batches of work order ids and merges them into the local
 * material repository. It also pushes locally pending, deleted and errored materials back to the
 * server, one request per work order. Materials whose work order was created locally and is not
 * yet on the server are left out of the syncing list, pull and push alike. Push runs under the
 * base class's push lock. The response is split by each item's SyncErrorCode: accepted rows are
 * upserted, and rows answered 410, 412 or 400 trigger a work order refresh. Records edited while a
 * request was in flight start another push pass. Results reach the rest of the app through
 * EventAggregator events rather than return values.
 */
using Prism.Events;
using Prism.Ioc;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.MaterialModule.Sync.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Sync;
using IxroTra.Models;
using EvveRelDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using Viewpoint.Mobile.Telemetry;
using Unity;
using Viewpoint.Mobile.Common;
using IxroTra.Mobile.Common.ClientSdk;
using Material = IxroTra.Models.Material;
using MaterialDto = EvveRelDTO.Material;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Mobile.MaterialModule.Sync
{
    /// <summary>
    /// Repository, Logger, RestApiService, SyncManager and the other helpers used below come from
    /// BaseSyncProcessor; the two properties marked Dependency are filled by property injection
    /// after construction, so a constructor could not use them.
    /// </summary>
    public class MaterialSyncProcessor : BaseSyncProcessor<IMaterialRepository, Material>, IMaterialSyncProcessor
    {
        /// <summary>
        /// Used both to read a material's parent work order and to list work orders created locally
        /// that the server does not have yet.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        [Dependency]
        public ISyncInfoRepository SyncInfoRepository { get; set; }

        /// <summary>
        /// Builds display rows from three repository lists, concatenated in the order pending,
        /// deleted, errored; rows whose work order is still new locally are dropped by the same
        /// filter StartPushAsync applies, so the list matches what a push would send.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default(CancellationToken))
        {
            var pendingMaterials = await Repository.GetAllRecordsPendingSend<Material>(token).ConfigureAwait(false);
            var deletedMaterials = await Repository.GetAllRecordsPendingDelete<Material>(token).ConfigureAwait(false);
            var erroredMaterials = await Repository.GetAllRecordsWithSendError<Material>(token).ConfigureAwait(false);

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            // Each Select call runs CreateSyncingEntityFromMaterial, which does one synchronous
            // work order read per material.
            var syncingEntities = pendingMaterials.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId)).Select(m => CreateSyncingEntityFromMaterial(m, token)).ToList();
            syncingEntities.AddRange(deletedMaterials.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId)).Select(m => CreateSyncingEntityFromMaterial(m, token)));
            syncingEntities.AddRange(erroredMaterials.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId)).Select(m => CreateSyncingEntityFromMaterial(m, token)));

            return syncingEntities;
        }

        /// <summary>
        /// The work order name is "&lt;area&gt; - &lt;code&gt;", where area is the job description
        /// for job work orders and the site name otherwise; for example site "North" with code
        /// "WO-7" gives "North - WO-7". A null job or site leaves the area empty (" - WO-7"), and a
        /// missing work order leaves the whole name empty.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromMaterial(Material material, CancellationToken token = default(CancellationToken))
        {
            // Blocks on the async read because this method is called from inside a LINQ Select,
            // which cannot await.
            var workOrder = WorkOrderRepository.Read(material.WorkOrderId, token).GetAwaiter().GetResult();
            var workOrderName = string.Empty;

            if (workOrder != null)
            {
                var workOrderArea = (workOrder.JobWorkOrder) ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;

                workOrderName = $"{workOrderArea} - {workOrder.WorkOrderCode}";
            }

            // A stored server time is converted to local time before wrapping; a material never
            // seen by the server gets DateTimeOffset.MinValue.
            var serverLastModifiedTime = material.ServerLastModified.HasValue ? new DateTimeOffset(material.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;

            var syncEntity = new SyncingEntity(material, material.Id, material.WorkOrderId, material.ItemCode, material.ItemDescription, 
                                               workOrderName, material.IsSynced, SyncableEntityType.Material, serverLastModifiedTime);

            return syncEntity;
        }

        /// <summary>
        /// Counts only records pending send; records pending delete or with send errors do not make
        /// this true.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default(CancellationToken))
        {
            return (await Repository.GetAllRecordsPendingSend<Material>(token)).Any();
        }

        public async Task<bool> HasSyncError(CancellationToken token = default(CancellationToken))
        {
            return (await Repository.GetAllRecordsWithSendError<Material>(token)).Any();
        }

        /// <summary>
        /// Expects identifier to be an EntityItemIdentifier and requestBody to be a
        /// List&lt;string&gt; of work order Guid strings; each id must parse as a Guid when
        /// filtering runs. If every id belongs to a new local work order, nothing is fetched and no
        /// success event is published.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var materialsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id =>
                {
                    return !newWorkOrderIds.Contains(Guid.Parse(id));
                }).ToList();
            }
            if (workOrderIds.Any())
            {
                await FetchBatchMaterials(materialsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Retry counts and endpoint pass straight through to TryBatchFetchRemoteEntities, which
        /// owns the retry schedule; the "materials" key and the material sync delay setting select
        /// what is fetched.
        /// </summary>
        private async Task FetchBatchMaterials(EntityItemIdentifier materialEntityIdentifier, List<string> requestBody, bool userRequested,
            DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken), string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var syncResult = await TryBatchFetchRemoteEntities<IEnumerable<MaterialDto>>(materialEntityIdentifier, "materials", AppSettingService.SyncDelay.MaterialSyncDelaySeconds, requestBody, token, userRequested, true,
                                                                                      lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);
            var remoteLabors = syncResult.Result;

            // syncResult.Key carries the failure key from the fetch; NotifyIfErrorOccured reports
            // it and returns whether the batch failed.
            var errorOccurred = NotifyIfErrorOccured(syncResult.Key, materialEntityIdentifier, userRequested);

            // This check runs before the error test below, so a batch reported as failed can still
            // start a work order refresh.
            if (remoteLabors != null && materialEntityIdentifier.ParentId != null)
            {
                // A refresh is started when any returned item has code 410, or has code 412 and
                // belongs to this identifier's parent work order.
                var isWorkOrder404AssociatedWithMaterial = remoteLabors.Any(l => l.SyncErrorCode == (int) HttpStatusCode.Gone || 
                                                                            (l.SyncErrorCode == (int) HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == materialEntityIdentifier.ParentId));
                if (isWorkOrder404AssociatedWithMaterial)
                {
                    var workOrderEntity = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.WorkOrder,
                        ItemId = materialEntityIdentifier.ParentId
                    };

                    SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity);
                }
            }

            // On error the method returns before merging and before publishing
            // MaterialSyncSuccessfulEvent.
            if (errorOccurred)
            {
                return;
            }
            else if (remoteLabors == null)
            {
                Logger.Log($"[WORKORDER.MATERIALPULL] No records to merge from materials batch fetch");
            }
            else if (remoteLabors.Count() > 0)
            {
                // Items with an empty Id are dropped before mapping.
                var remoteMaterials = remoteLabors
                    .Where(n => n.Id != Guid.Empty)
                    .Select(m => Material.MapFromDto(m))
                    .ToList();

                // Local materials are read for every requested work order, so the merge can
                // compare remote and local rows across the whole batch.
                var local = await Repository.GetWorkOrderMaterials(requestBody.ConvertAll(Guid.Parse), token);

                // In demo mode, when the server returns more rows than exist locally (and local is
                // not empty), remote rows are cut to ids already present; for example 3 local and
                // 5 remote keeps only remote rows whose ids match those 3, so the merge adds none.
                if (AppSettingService.AppInDemoMode && local.Count > 0 && remoteMaterials.Count > local.Count)
                {
                    remoteMaterials.RemoveAll(m => !local.Select(l => l.Id).Contains(m.Id));
                }

                using (Logger.LogTimer("[DB_BATCHMATERIALS_MERGE]"))
                {
                    // DeltaMerge returns a summary text that is only logged.
                    var mergeText = await Repository.DeltaMerge(remoteMaterials, local, token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.MATERIALPULL] {mergeText}");
                }
            }

            // An empty ParentId publishes Guid.Empty; a non-empty one must parse as a Guid.
            var workOrderId = string.IsNullOrEmpty(materialEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(materialEntityIdentifier.ParentId);
            EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.AreaItems, workOrderId));
        }

        /// <summary>
        /// The base Retry runs first; then MaterialHistory identifiers go to the history fetch and
        /// every other item type to the materials fetch, keeping the retry counters.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null,
                                         CancellationToken token = default(CancellationToken))
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

            if (entityItemIdentifier.ItemType == EntityItemType.MaterialHistory)
            {
                await FetchBatchHistoryMaterials(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchMaterials(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// A call made while the lock is held returns a Success result without pushing anything.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default(CancellationToken))
        {
            if (TryGetPushLock())
            {
                var pushResult = await StartPushAsync(token);

                return pushResult;
            }

            return FinishPush(PushResultType.Success, "[MATERIAL.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// The deleted and errored lists are appended to the list returned for pending records,
        /// giving pending, then deleted, then errored.
        /// </summary>
        private async Task<List<Material>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            var dirtyMaterials = await Repository.GetAllRecordsPendingSend<Material>(token).ConfigureAwait(false);
            var deletedMaterials = await Repository.GetAllRecordsPendingDelete<Material>(token).ConfigureAwait(false);
            var erroredMaterials = await Repository.GetAllRecordsWithSendError<Material>(token).ConfigureAwait(false);

            dirtyMaterials.AddRange(deletedMaterials);
            dirtyMaterials.AddRange(erroredMaterials);

            return dirtyMaterials;
        }

        /// <summary>
        /// Steps run in order: collect dirty records, drop those of new work orders, group by work
        /// order, stop early if empty or offline, then post each group. Both early exits report
        /// Success. Cancellation and other exceptions publish PostResponseEvent for materials and
        /// return Error; only the non-cancellation path logs the exception.
        /// </summary>
        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            PushResult result;

            Logger.Log($"[MATERIAL.PUSH] PUSH STARTING");
            try
            {
                var dirtyMaterials = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
                var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
                // GroupBy is deferred, so it is evaluated once for Any and again for the foreach.
                var dirtyMaterialsGroup = dirtyMaterials.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                if (!dirtyMaterialsGroup.Any())
                {
                    return FinishPush(PushResultType.Success, "[MATERIAL.PUSH] No dirty records to push");
                }

                var connected = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
                if (!connected)
                {
                    return FinishPush(PushResultType.Success, "[MATERIAL.PUSH] Offline. Push aborted.");
                }

                foreach (var materialsList in dirtyMaterialsGroup)
                {
                    // ParentId is the group's work order id; FirstOrDefault cannot return null
                    // here because every group has at least one element.
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.Material,
                        ParentId = materialsList.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };

                    // Groups are posted one at a time, each awaited before the next starts.
                    await UpdateMaterialAsync(materialsList.ToList(), entityItemIdentifier, token);
                }

                result = FinishPush(PushResultType.Completed, "[MATERIAL.PUSH] Push Complete!");
            }
            catch (OperationCanceledException ex)
            {
                ((PubSubEvent<EntityItemIdentifier>) EventAggregator.GetEvent<PostResponseEvent>())
                    .Publish(new EntityItemIdentifier { ItemType = EntityItemType.Material });

                result = FinishPush(PushResultType.Error, ex.Message);
            }
            catch (Exception ex)
            {
                LogException(ex);
                ((PubSubEvent<EntityItemIdentifier>) EventAggregator.GetEvent<PostResponseEvent>())
                    .Publish(new EntityItemIdentifier { ItemType = EntityItemType.Material });

                result = FinishPush(PushResultType.Error, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// The whole group goes in one POST. The HTTP status decides between whole-request failure,
        /// where every sent item is marked failed, and per-item handling of the response list.
        /// </summary>
        private async Task UpdateMaterialAsync(IEnumerable<Material> materialsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var materialDtoList = materialsList.Select(m => Material.MapToDto(m)).ToList();

            var mobileResponse = await RestApiService.Post<IEnumerable<MaterialDto>, IEnumerable<MaterialDto>>(
                entityItemIdentifier, materialDtoList, token, null).ConfigureAwait(false);

            var errorExists = GetFailedSyncKey(mobileResponse.HttpStatusCode);
            var errorOccurred = NotifyIfErrorOccured(errorExists, entityItemIdentifier);

            if (errorOccurred)
            {
                await ProcessPushError(materialsList, mobileResponse, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(mobileResponse.Result, materialsList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Response items are sorted by SyncErrorCode: 0 is accepted, and 410, 412 and 400 go into
        /// deletedMaterials, with 400 also kept separately as badRequestMaterials.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<MaterialDto> materialsDto, IEnumerable<Material> dirtyLocalMaterials, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log($"[MATERIAL.PUSH] Updating Materials as sent");
            var materialsMobile = materialsDto.Where(m => m.SyncErrorCode == 0).Select(m => Material.MapFromDto(m)).ToList();
            var deletedMaterials = materialsDto.Where(m => m.SyncErrorCode == 410 || m.SyncErrorCode == 412).Select(m => Material.MapFromDto(m)).ToList();
            var badRequestMaterials = materialsDto.Where(m => m.SyncErrorCode == 400).Select(m => Material.MapFromDto(m)).ToList();
            deletedMaterials.AddRange(badRequestMaterials);

            // Dirty records are re-read after the response to find any edited while the request
            // was in flight: same Id as a sent record but a later LastModified.
            var currentlyPendingSyncMaterials = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            var pendingMaterialsChangedAfterPush = currentlyPendingSyncMaterials.Where(currentLabor => dirtyLocalMaterials.Any(sentLabor =>
            {
                return currentLabor.Id == sentLabor.Id && currentLabor.LastModified > sentLabor.LastModified;
            })).ToList();

            // A 400-rejected record that was edited meanwhile takes the newer local field values,
            // has its error cleared, is marked for sending and is saved. For example, quantity 2
            // is sent and rejected, the user changes it to 3, and the row is saved with quantity
            // 3, ready for the next push.
            if (pendingMaterialsChangedAfterPush.Any())
            {
                foreach (var pendingMaterial in pendingMaterialsChangedAfterPush)
                {
                    var badRequestMaterial = badRequestMaterials.FirstOrDefault(m => m.Id == pendingMaterial.Id);

                    if (badRequestMaterial != null)
                    {
                        badRequestMaterial.Quantity = pendingMaterial.Quantity;
                        badRequestMaterial.PhaseCode = pendingMaterial.PhaseCode;
                        badRequestMaterial.CostTypeCode = pendingMaterial.CostTypeCode;
                        badRequestMaterial.CostTypeDescription = pendingMaterial.CostTypeDescription;
                        badRequestMaterial.BillCustomer = pendingMaterial.BillCustomer;
                        badRequestMaterial.SyncErrorCode = 0;
                        badRequestMaterial.SyncErrorMessage = string.Empty;
                        badRequestMaterial.LastModified = pendingMaterial.LastModified;
                        badRequestMaterial.MarkForSending();

                        await Repository.Update(badRequestMaterial, token);
                    }
                }
            }

            // Each 410, 412 or 400 item refreshes its parent work order; the awaited continuation
            // then handles 412 before the loop moves on.
            foreach (var material in deletedMaterials)
            {
                // The matching sent record; it is null if the server returned an id that was not
                // in the sent batch.
                var deletedMaterial = dirtyLocalMaterials.FirstOrDefault(l => l.Id == material.Id);

                if (material.SyncErrorCode == 410 || material.SyncErrorCode == 400 || material.SyncErrorCode == 412)
                {
                    var workOrderEntity = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.WorkOrder,
                        ItemId = entityItemIdentifier.ParentId
                    };

                    // The work order refresh and the 412 handling in the continuation are
                    // awaited by this loop through Unwrap, so deletes, upserts and the recursive
                    // push below run only after it finishes.
                    await Task.Run(async () =>
                    {
                        var workOrderSync = SyncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                        await workOrderSync.PullItem(workOrderEntity);
                    }).ContinueWith(async t =>
                       {
                           // For 412 on an open work order (present, not complete, not excluded):
                           // a server copy that is synced and billed is marked sent locally and
                           // then re-pulled; otherwise the server's code and message are stored as
                           // a send failure.
                           if (material.SyncErrorCode == (int) HttpStatusCode.PreconditionFailed)
                           {
                               var workOrder = await WorkOrderRepository.Read(deletedMaterial.WorkOrderId, token);

                               if (workOrder != null && !workOrder.Complete && !workOrder.Excluded)
                               {
                                   if (material.IsSynced && material.Billed)
                                   {
                                       await Repository.UpdateAsSent<Material>(material.Id);

                                       if (deletedMaterial != null)
                                       {
                                           var newWorkOrderNsync = new EntityItemIdentifier
                                           {
                                               ItemType = EntityItemType.Material,
                                               ParentId = material.WorkOrderId.ToString(),
                                               ParentItemType = EntityItemType.WorkOrder
                                           };
                                           var requestBody = new List<string> { material.WorkOrderId.ToString() };

                                           // CancellationToken.None keeps this pull from being
                                           // cancelled with the push; the lower bound is one
                                           // minute before the local server timestamp, for example
                                           // 10:05 becomes 10:04.
                                           await Pull(true, newWorkOrderNsync, CancellationToken.None, requestBody, deletedMaterial.ServerLastModified.Value.AddMinutes(-1));
                                       }
                                   }
                                   else
                                   {
                                       await Repository.UpdateFailedToSend<Material>(material.Id, material.SyncErrorCode, material.SyncErrorMessage, token).ConfigureAwait(false);
                                   }
                                   EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.AreaItems, workOrder.Id));
                               }
                           }
                       }).Unwrap();
                }

                // Only 410 removes the local row; rows answered 400 or 412 stay.
                if (material.SyncErrorCode == 410)
                {
                    await Repository.Delete(material, token);
                }
            }

            // One notification is raised per distinct status code among the 410, 412 and 400
            // items.
            var deletedMaterialExceptionList = deletedMaterials.Select(d => (HttpStatusCode) d.SyncErrorCode).Distinct();
            NotifySyncErrors(deletedMaterialExceptionList, entityItemIdentifier);

            // This set is every non-zero code except 410 and 412, so it includes 400. Each row is
            // stored as failed with the server's code and message.
            var badRequestAndForbiddenMaterials = materialsDto.Where(m => m.SyncErrorCode != 0 && m.SyncErrorCode != 410 && m.SyncErrorCode != 412).Select(m => Material.MapFromDto(m)).ToList();
            if (!badRequestAndForbiddenMaterials.IsNullOrEmpty())
            {
                foreach (var material in badRequestAndForbiddenMaterials)
                {
                    await Repository.UpdateFailedToSend<Material>(material.Id, material.SyncErrorCode, material.SyncErrorMessage, token).ConfigureAwait(false);
                }

                var exceptionList = badRequestAndForbiddenMaterials.Select(d => (HttpStatusCode) d.SyncErrorCode).Distinct();
                NotifySyncErrors(exceptionList, entityItemIdentifier);
            }

            using (Logger.LogTimer("[DB_MATERIALS_UPDATE]"))
            {
                // Accepted records are written after all error handling, so they replace the local
                // rows with the server's state, except rows edited again while the push was running.
                await Repository.UpsertAll(materialsMobile.Where(m => !pendingMaterialsChangedAfterPush.Any(p => p.Id == m.Id)).ToList(), token);
            }

            // Another full push pass runs, called directly rather than through the lock, and
            // re-reads dirty records so the edits are sent; passes stop once no record changes
            // during a push.
            if (pendingMaterialsChangedAfterPush.Any())
            {
                await StartPushAsync(token);
            }

            // The second flag is false here and true in ProcessPushError, which tells listeners
            // whether the post failed.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// When the overall HTTP status is 200, each item keeps its own code and message; otherwise
        /// every item gets the response status and ErrorMessage. For example, a 500 response marks
        /// all sent materials with 500.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<Material> changedMaterials, MobileResponse<IEnumerable<MaterialDto>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log($"[MATERIAL.PUSH] Errors from Update Notes");

            foreach (var material in changedMaterials)
            {
                await Repository.UpdateFailedToSend<Material>(material.Id, (int) (mobileResponse.HttpStatusCode == HttpStatusCode.OK ? (HttpStatusCode) material.SyncErrorCode : mobileResponse.HttpStatusCode),
                                                              (mobileResponse.HttpStatusCode == HttpStatusCode.OK) ? material.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
            }

            Telemetry.TrackEvent("MaterialModule", "MaterialSyncProcessor", "PushError");
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        /// <summary>
        /// Filters ids and parameters the same way as Pull, but calls the history fetch.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var materialsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id =>
                {
                    return !newWorkOrderIds.Contains(Guid.Parse(id));
                }).ToList();
            }
            if (workOrderIds.Any())
            {
                await FetchBatchHistoryMaterials(materialsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }

        }

        /// <summary>
        /// Works like FetchBatchMaterials with the "historyMaterial" key, but has no work order
        /// refresh and no demo-mode trimming.
        /// </summary>
        private async Task FetchBatchHistoryMaterials(EntityItemIdentifier materialEntityIdentifier, List<string> requestBody, bool userRequested,
            DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken), string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var syncResult = await TryBatchFetchRemoteEntities<IEnumerable<MaterialDto>>(materialEntityIdentifier, "historyMaterial", AppSettingService.SyncDelay.MaterialSyncDelaySeconds, requestBody, token, userRequested, true,
                                                                                      lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);
            var remoteLabors = syncResult.Result;

            var errorOccurred = NotifyIfErrorOccured(syncResult.Key, materialEntityIdentifier, userRequested);

            if (errorOccurred)
            {
                return;
            }
            else if (remoteLabors == null)
            {
                Logger.Log($"[WORKORDER.HISTORYMATERIALPULL] No records to merge from materials batch fetch");
            }
            else if (remoteLabors.Count() > 0)
            {
                var remoteMaterials = remoteLabors
                    .Where(n => n.Id != Guid.Empty)
                    .Select(m => Material.MapFromDto(m))
                    .ToList();

                var local = await Repository.GetWorkOrderMaterials(requestBody.ConvertAll(Guid.Parse), token);

                using (Logger.LogTimer("[DB_BATCHHISTORYMATERIALS_MERGE]"))
                {
                    var mergeText = await Repository.DeltaMerge(remoteMaterials, local, token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.HISTORYMATERIALPULL] {mergeText}");
                }
            }

            // Publishes HistorySyncSuccessfulEvent with the raw ParentId string rather than a
            // parsed Guid, and it also fires when the result was null or empty.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.Work, materialEntityIdentifier.ParentId));
        }
    }
}
