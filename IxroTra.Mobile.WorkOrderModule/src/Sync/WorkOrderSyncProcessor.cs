/*
 * Keeps the local work orders of the logged-in technician in step with the backend. A pull sends
 * the ids of the local work orders in one batch request and merges the returned records into the
 * repository in chunks of 50. It then starts concurrent pulls of each work order's child records,
 * plus phases for job codes not seen before, and publishes a batch event once they have all ended.
 * A push takes the push lock, posts every pending and errored work order in one request, then
 * handles each returned record by saving it, re-pulling it, marking an error or pushing again. A
 * separate history path fetches history work orders for a job site and starts the history pulls of
 * their child records, sharing the repository, event aggregator and SyncManager from the base
 * processor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using EvveRelDTO;
using Unity.Attributes;
using Viewpoint.Mobile.Telemetry;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Models;

namespace IxroTra.Mobile.WorkOrderModule.Sync
{
    /// <summary>
    /// Work order processor built on the shared base sync processor. The base supplies the work
    /// order repository, TryBatchFetchRemoteEntities, NotifyIfErrorOccured, the push lock helpers
    /// and the default Retry, which this class extends.
    /// </summary>
    public class WorkOrderSyncProcessor
        : BaseSyncProcessor<IWorkOrderRepository, Models.WorkOrder>, IWorkOrderSyncProcessor
    {
        /// <summary>
        /// Called directly rather than looked up through SyncManager, both for the labor pull of
        /// active work orders and for the labor history pull.
        /// </summary>
        [Dependency]
        public ILaborSyncProcessor LaborSyncProcessor { get; set; }

        /// <summary>
        /// Used only by FetchBatchWOPhase, which passes it the job codes that a batch pull found to
        /// be new.
        /// </summary>
        [Dependency]
        public IPhaseCostTypeSyncProcessor PhaseCostTypeSyncProcessor { get; set; }

        [Dependency]
        public IPhaseRepository PhaseRepository { get; set; }

        [Dependency]
        public ILaborRepository LaborRepository { get; set; }

        [Dependency]
        public IDocumentRepository DocumentRepository { get; set; }

        [Dependency]
        public INoteRepository NoteRepository { get; set; }

        /// <summary>
        /// Builds the list of work orders shown as still syncing: records waiting to be sent, then
        /// records whose last send failed.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token)
        {
            List<Models.WorkOrder> pendingWorkOrders = await Repository.GetAllRecordsPendingSend<Models.WorkOrder>(token).ConfigureAwait(false);
            List<Models.WorkOrder> erroredWorkOrders = await Repository.GetAllRecordsWithSendError<Models.WorkOrder>(token).ConfigureAwait(false);

            List<SyncingEntity> syncingWorkOrders = pendingWorkOrders.Select(CreateSyncingEntityFromWorkOrder).ToList();
            // Errored entries are appended after the pending ones, and no de-duplication is done
            // between the two lists.
            syncingWorkOrders.AddRange(erroredWorkOrders.Select(CreateSyncingEntityFromWorkOrder));

            return syncingWorkOrders;
        }

        /// <summary>
        /// Wraps one work order for the syncing list, passing its Id as both identifier arguments
        /// and building the display texts from the code and site.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromWorkOrder(Models.WorkOrder workOrder)
        {
            // A work order never stamped by the server gets DateTimeOffset.MinValue. Otherwise the
            // stored time is converted to local time before it is wrapped.
            var serverLastModifiedTime =
                workOrder.ServerLastModified == null ? DateTimeOffset.MinValue : new DateTimeOffset(workOrder.ServerLastModified.Value.ToLocalTime());
            return new SyncingEntity(workOrder,
                workOrder.Id,
                workOrder.Id,
                "Work Order : " + workOrder.WorkOrderCode,
                string.Empty,
                workOrder.Site?.SiteName + " - " + workOrder.WorkOrderCode,
                workOrder.IsSynced,
                SyncableEntityType.WorkOrder,
                serverLastModifiedTime);
        }

        /// <summary>
        /// Checks only records pending send. Records that already failed are reported by
        /// HasSyncError instead.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token)
        {
            List<Models.WorkOrder> dirtyWorkOrders = await Repository.GetAllRecordsPendingSend<Models.WorkOrder>(token);
            return dirtyWorkOrders.Any();
        }

        /// <summary>
        /// True when at least one work order has a recorded send error.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default(CancellationToken))
        {
            List<Models.WorkOrder> erroredWorkOrders = await Repository.GetAllRecordsWithSendError<Models.WorkOrder>(token);
            return erroredWorkOrders.Any();
        }

		/// <summary>
		/// Batch pull entry point. It builds the id list from local work orders assigned to the
		/// technician and hands it to FetchBatchWorkOrders, with lastModified used as the last sync
		/// time.
		/// </summary>
		public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
		{
            // The identifier is cast with as, so any other type becomes null here.
            var entityItemIdentifier = identifier as EntityItemIdentifier;

            // Get Ids of all work orders already in mobile database
            List<Models.WorkOrder> localWorkOrders = await Repository.GetWorkOrdersAssignedToTechnician(AppSettingService.LoggedInTechnicianCode, token);
            // Ids are turned into strings because the batch request body is a list of strings.
            List<string> workOrderIds = localWorkOrders.Select(w => w.Id.ToString()).ToList();

            // Get Ids of new work orders yet to sync
            List<Guid> newWorkOrderIds = await Repository.GetNewWorkOrdersYetToSync(token);

            // Exclude Ids of new work orders
            if(newWorkOrderIds.Any())
            {
                // Each string came from Guid.ToString, so Guid.Parse round-trips it. Example:
                // local {A, B, C} with B still new gives {A, C}.
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            // The parent identifier is forwarded so that errors and success events are reported
            // against it.
            await FetchBatchWorkOrders(entityItemIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        /// <summary>
        /// Fetches the given work order ids in one request, merges the results, then starts
        /// follow-up pulls. The endpoint and both retry counters are passed straight to
        /// TryBatchFetchRemoteEntities, which lets Retry re-enter here with the same request.
        /// </summary>
        private async Task FetchBatchWorkOrders(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken), string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // The names of these two lists say site, but both hold work order id strings. One list
            // is fetched from a fixed early time and the other from lastSyncTime.
            List<string> siteIdsToFetchModulesWithResetTime = new List<string>();
            List<string> siteIdsToFetchModulesWithLastSyncTime = new List<string>();
            List<string> newJobCodes = new List<string>();

            // Get all workorders already in mobile database
            List<Models.WorkOrder> localWorkOrdersAssignedToTechnician = await Repository.GetWorkOrdersAssignedToTechnician(AppSettingService.LoggedInTechnicianCode, token);
            // Job codes of local job work orders, used to spot new job codes. An entry is null
            // when the work order has no Job.
            List<string> workOrderJobCodes = localWorkOrdersAssignedToTechnician.Where(w => w.JobWorkOrder).Select(s => s.Job?.JobCode).ToList();

            // Get non excluded workorder Ids of current technician
            IEnumerable<string> excludedWorkOrderIds = localWorkOrdersAssignedToTechnician.Where(w => w.Excluded || w.Complete).Select(w => w.Id.ToString());
            // Requested ids minus those the local copy marks excluded or complete. Example:
            // request {A, B} with local B excluded gives {A}.
            List<string> nonExcludedWorkOrderIds =
                requestBody.Where(w => !excludedWorkOrderIds.Contains(w)).ToList();

            // Get batch work orders from backend
            SyncIdentifier<IEnumerable<EvveRelDTO.WorkOrder>> response = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrder>>(entityItemIdentifier, "workOrders", AppSettingService.SyncDelay.WorkOrderSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);
            IEnumerable<EvveRelDTO.WorkOrder> result = response.Result;

            // Process failed batch fetch
            bool hasError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, true);
            // On a reported failure nothing is merged, no module pulls start and
            // BatchSyncSuccessfulEvent is not published.
            if (hasError) return;

            // A null or empty result leaves all three lists empty. Task.WhenAll on no tasks
            // completes at once, so BatchSyncSuccessfulEvent is still published.
            if (result == null)
            {
                Logger.Log("[WORKORDER.PULL] No records to merge from WorkOrders batch fetch");
            }
            else if (result.Count() > 0)
            {
                // Records the server flagged with a nonzero SyncErrorCode are skipped and never
                // merged.
                var remoteWorkOrders = result.Where(w => w.SyncErrorCode == 0).Select(Models.WorkOrder.MapFromDto).ToList();

                // Get Ids of work orders to fetch modules with reset lastSynctime
                siteIdsToFetchModulesWithResetTime.AddRange(remoteWorkOrders.Where(w => !nonExcludedWorkOrderIds.Contains(w.Id.ToString()) && !w.Excluded && !w.Complete).Select(w => w.Id.ToString()).ToList());

                // Get Ids of work orders to fetch modules with last synctime
                siteIdsToFetchModulesWithLastSyncTime = nonExcludedWorkOrderIds.Where(w => !siteIdsToFetchModulesWithResetTime.Contains(w)).ToList();

                // Get new job code from new workorders
                newJobCodes.AddRange(remoteWorkOrders.Where(w => w.JobWorkOrder && (!workOrderJobCodes.Contains(w.Job?.JobCode))).Select(w => w.Job?.JobCode));
                // Several new work orders on the same job share one code, so duplicates are
                // removed before the phase pull.
                newJobCodes = newJobCodes.Distinct().ToList();

                // The merge baseline is only the local records that were part of this request, so
                // local work orders outside the request are not touched by DeltaMerge.
                List<Models.WorkOrder> localWorkOrders = localWorkOrdersAssignedToTechnician.Where(w => requestBody.Contains(w.Id.ToString())).ToList();

                // Merge remote batch work orders with local database
                using (Logger.LogTimer("[DB_WORKORDER_MERGE]"))
                {
                    var index = 0;
                    // Merges in chunks of 50. The log shows the 1-based range of each chunk: a
                    // second chunk of 30 records has index 1 and logs "[51 - 80]".
                    var chunkRange = 50;
                    foreach (var chunkItem in remoteWorkOrders.ChunkBy(chunkRange))
                    {
                        var mergeResultMsg = await Repository.DeltaMerge(chunkItem.ToList(), localWorkOrders, token).ConfigureAwait(false);
                        Logger.Log($"[WORKORDER.PULL] {mergeResultMsg} [{chunkRange*index+1} - {chunkRange*index+chunkItem.Count()}]");
                        // The same id is used for every chunk: the identifier's ItemId when it is
                        // set, otherwise Guid.Empty.
                        var workOrderId = string.IsNullOrEmpty(entityItemIdentifier.ItemId) ? Guid.Empty : Guid.Parse(entityItemIdentifier.ItemId);
                        // Published once per merged chunk, so listeners can refresh before the
                        // whole batch is stored.
                        EventAggregator.GetEvent<WorkOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.BatchPull, workOrderId));
                        index++;
                    }
                }
            }

            // The tasks below are started as soon as they are created, so phase and module pulls
            // run concurrently and are only awaited together.
            var tasks = new List<Task>();
            if (newJobCodes.Any())
            {
                // Runs only when new job codes were found.
                var batchPhaseTask = FetchBatchWOPhase(true, newJobCodes, token);
                tasks.Add(batchPhaseTask);
            }

            if (siteIdsToFetchModulesWithLastSyncTime.Any())
            {
                // Fetch modules of work orders using work order ids
                List<Task> syncTasksOfExistingWorkOrders = FetchWorkOrderModules(userRequested, siteIdsToFetchModulesWithLastSyncTime, lastSyncTime, token);
                tasks.AddRange(syncTasksOfExistingWorkOrders);
            }

            if (siteIdsToFetchModulesWithResetTime.Any())
            {
                // Stays null when there are no known non-excluded ids, which is the first-sync
                // case described below.
                DateTimeOffset? resetLastSyncTime = null;
                // Set value null, if work order Ids to fetch modules with lastSynctime is empty, to fetch all records of all work orders from beginning
                if (nonExcludedWorkOrderIds.Any())
                {
                    resetLastSyncTime = new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                }

                // Fetch modules of work orders using work order ids
                List<Task> syncTasksOfNewWorkOrders = FetchWorkOrderModules(userRequested, siteIdsToFetchModulesWithResetTime, resetLastSyncTime, token);
                tasks.AddRange(syncTasksOfNewWorkOrders);

            }

            //Task continuation which triggers UI update, once all records are fetched and merged in database
            await Task.WhenAll(tasks).ContinueWith((arg) =>
            {
                EventAggregator.GetEvent<BatchSyncSuccessfulEvent>().Publish(WorkOrderSyncKey.BatchPull);
            });
        }

	    /// <summary>
	    /// Starts one pull for each of the eleven child record types of the given work orders and
	    /// returns the running tasks without awaiting them.
	    /// </summary>
	    private List<Task> FetchWorkOrderModules(bool userRequested, List<string> workOrderIds, DateTimeOffset? lastSyncTime, CancellationToken token)
        {
            var syncTasks = new List<Task>();

            EntityItemIdentifier laborEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.Labor,
                ParentItemType = EntityItemType.WorkOrder
            };
            // Labor goes through the injected processor. The other types below are resolved from
            // SyncManager by model type.
            Task laborSyncTask = LaborSyncProcessor.Pull(userRequested, laborEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(laborSyncTask);

            EntityItemIdentifier noteEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.Note,
                ParentItemType = EntityItemType.WorkOrder
            };
            var noteSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.Note>();
            Task noteSyncTask = noteSyncProcessor.Pull(userRequested, noteEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(noteSyncTask);

            EntityItemIdentifier docEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.Document,
                ParentItemType = EntityItemType.WorkOrder
            };
            var docSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.Document>();
            Task docSyncTask = docSyncProcessor.Pull(userRequested, docEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(docSyncTask);

            EntityItemIdentifier materialEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.Material,
                ParentItemType = EntityItemType.WorkOrder
            };
            var materialSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.Material>();
            Task materialSyncTask = materialSyncProcessor.Pull(userRequested, materialEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(materialSyncTask);

            EntityItemIdentifier purchaseOrderEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.PurchaseOrder,
                ParentItemType = EntityItemType.WorkOrder
            };
            var purchaseOrderSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.PurchaseOrder>();
            Task purchaseOrderSyncTask = purchaseOrderSyncProcessor.Pull(userRequested, purchaseOrderEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(purchaseOrderSyncTask);

            EntityItemIdentifier otherChargesEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.OtherCharge,
                ParentItemType = EntityItemType.WorkOrder
            };
            var otherChargesSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.OtherCharge>();
            Task otherChargesSyncTask = otherChargesSyncProcessor.Pull(userRequested, otherChargesEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(otherChargesSyncTask);

            EntityItemIdentifier siteEquipmentEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.SiteEquipment,
                ParentItemType = EntityItemType.Site,
            };
            var siteEquipmentSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.SiteEquipment>();
            // Site equipment is pulled with Site as the parent type and an empty id list rather
            // than the work order ids.
            Task siteEquipmnetSyncTask = siteEquipmentSyncProcessor.Pull(userRequested, siteEquipmentEntityIdentifier, token, new List<string>(), lastSyncTime);
            syncTasks.Add(siteEquipmnetSyncTask);

            // Work Order History
            EntityItemIdentifier workOrderHistoryEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.WorkOrderHistory,
                ParentItemType = EntityItemType.Site
            };
            // Work order history is pulled through the history processor registered for the work
            // order model, using PullHistory.
            var workOrderHistorySyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.WorkOrder>();
            Task workOrderHistorySyncTask = workOrderHistorySyncProcessor.PullHistory(userRequested, workOrderHistoryEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(workOrderHistorySyncTask);

            EntityItemIdentifier taskEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.Task,
                ParentItemType = EntityItemType.WorkOrder
            };
            var taskSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.WorkOrderTask>();
            Task taskSyncTask = taskSyncProcessor.Pull(userRequested, taskEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(taskSyncTask);

            EntityItemIdentifier customItemEntityIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.CustomItem,
                ParentItemType = EntityItemType.WorkOrder
            };
            var customItemSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.CustomItem>();
            Task customItemSyncTask = customItemSyncProcessor.Pull(userRequested, customItemEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(customItemSyncTask);


            EntityItemIdentifier siteContactsIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.SiteContact,
                ParentItemType = EntityItemType.Site
            };
            var siteContactsSyncProcessor = SyncManager.GetSyncProcessorByModel<Models.SiteContacts>();
            // Site contacts take the work order ids but no lastSyncTime, so the optional
            // parameter's default is used.
            Task siteContactsSyncTask = siteContactsSyncProcessor.Pull(userRequested, siteContactsIdentifier, token, workOrderIds);
            syncTasks.Add(siteContactsSyncTask);


            return syncTasks;
        }

        /// <summary>
        /// Pulls phases for the given job codes. Any exception is logged and swallowed, so the task
        /// awaited by FetchBatchWorkOrders always completes normally.
        /// </summary>
        private async Task FetchBatchWOPhase(bool userRequested, List<string> workOrderJobCodes, CancellationToken token)
        {
            try
            {
                EntityItemIdentifier phaseEntityIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Phase,
                    ParentItemType = EntityItemType.WorkOrder
                };
                await PhaseCostTypeSyncProcessor.Pull(userRequested, phaseEntityIdentifier, token, workOrderJobCodes);
            }
            catch (Exception fetchBatchWOPhaseException)
            {
                Logger.Log($"Error occured in WorkOrderSyncProcessor class - FetchBatchWOPhase method: {fetchBatchWOPhaseException.Message}, {fetchBatchWOPhaseException.StackTrace}");
            }
        }

        /// <summary>
        /// Runs the base retry first, then repeats the matching batch fetch with the same request
        /// body, endpoint and retry counters.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default(CancellationToken))
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
			// History identifiers go back through the history fetch, and every other type through
			// the work order batch fetch.
			if (entityItemIdentifier.ItemType == EntityItemType.WorkOrderHistory)
			{
				await FetchBatchHistoryWorkOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
			}
			else
			{
				await FetchBatchWorkOrders(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
			}
		}

        /// <summary>
        /// Pulls a single work order unless it is still new on the device. Both skip paths publish
        /// NotSyncingEvent so the UI stops showing a sync in progress.
        /// </summary>
        public async Task PullItem(EntityItemIdentifier workOrderIdentifier, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = null)
        {
            // An empty id publishes NotSyncingEvent and then throws, so callers must expect an
            // ArgumentException.
            if ((string.IsNullOrEmpty(workOrderIdentifier.ItemId)) || workOrderIdentifier.ItemId.Equals(Guid.Empty))
            {
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                throw new ArgumentException("[WORKORDER.PULLITEM] WorkOrder client Id is 0");
            }

            var newWorkOrderIds = await Repository.GetNewWorkOrdersYetToSync(token);

            // A work order created offline and not yet pushed does not exist on the server, so it
            // is not pulled. Guid.Parse throws FormatException for a non-GUID id.
            if (newWorkOrderIds.Contains(Guid.Parse(workOrderIdentifier.ItemId)))
            {
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
            }
            else
            {
                await PullCoreDataAsync(workOrderIdentifier, userRequested, token, lastModified).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Fetches one work order with the batch endpoint and then deletes it locally or updates
        /// it, depending on its server state.
        /// </summary>
        private async Task PullCoreDataAsync(EntityItemIdentifier workOrderIdentifier, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = null)
        {
            var workOrderIds = new List<string> {workOrderIdentifier.ItemId};
            List<Models.WorkOrder> localWorkOrders = new List<Models.WorkOrder>() {await Repository.Read(workOrderIdentifier.ItemId, token)};

            // Get work order
            SyncIdentifier<IEnumerable<EvveRelDTO.WorkOrder>> response = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrder>>(workOrderIdentifier, "workOrders", AppSettingService.SyncDelay.WorkOrderDetailSyncDelaySeconds, workOrderIds, token, userRequested, true, lastModified).ConfigureAwait(false);
            IEnumerable<EvveRelDTO.WorkOrder> result = response.Result;

            // Process failed batch fetch
            bool hasError = NotifyIfErrorOccured(response.Key, workOrderIdentifier, userRequested);
            // A null result and a reported error are handled alike: the message is logged and
            // nothing changes locally.
            if (result == null || hasError)
            {
                Logger.Log("[WORKORDER.PULL] No records to merge from WorkOrder Individual Pull");
                return;
            }

            // Only the record whose Id matches the requested id is used. Any other records in the
            // response are ignored.
            var remoteWorkOrderDto = result.FirstOrDefault(w => w.Id == Guid.Parse(workOrderIdentifier.ItemId));
            if (remoteWorkOrderDto != null)
            {
                var remoteWorkOrderMobile = Models.WorkOrder.MapFromDto(remoteWorkOrderDto);

                // Deleted, excluded and completed work orders all leave the active list. The
                // deleted event is published before the local delete.
                if (remoteWorkOrderMobile.IsDeleted || remoteWorkOrderMobile.Excluded || remoteWorkOrderMobile.Complete)
                {
                    EventAggregator.GetEvent<WorkOrderDeletedEvent>().Publish(remoteWorkOrderMobile);
                    // Set work order as deleted
                    await Repository.Delete(remoteWorkOrderMobile, token);
                    // Excluded or completed work orders also pull the history of their child
                    // records. JobSiteId is used as both item and parent id, and the pull starts
                    // from a fixed early time.
                    if (remoteWorkOrderMobile.Excluded || remoteWorkOrderMobile.Complete)
                    {
                        DateTimeOffset? resetLastSyncTime = new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero);
                        EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier()
                        {
                            ItemId = remoteWorkOrderMobile.JobSiteId,
                            ItemType = EntityItemType.WorkOrderHistory,
                            ParentId = remoteWorkOrderMobile.JobSiteId,
                            ParentItemType = EntityItemType.WorkOrder
                        };
                        // This history fetch is always flagged as user requested, whatever the
                        // caller passed.
                        var modulesTasksOfNewWorkOrders = FetchHistoryOfModules(true, entityItemIdentifier, new List<string> { remoteWorkOrderMobile.Id.ToString() }, resetLastSyncTime, token);
                        await Task.WhenAll(modulesTasksOfNewWorkOrders);
                    }
                }
                else
                {
                    // Update work order
                    if (!AppSettingService.AppInDemoMode)
                    {
                        await Repository.Update(remoteWorkOrderMobile, token).ConfigureAwait(false);
                    }

                    Logger.Log($"[WORKORDER.PULL] WorkOrder {remoteWorkOrderMobile.WorkOrderCode} is successfully updated");

                    var workOrderId = string.IsNullOrEmpty(workOrderIdentifier.ItemId) ? Guid.Empty : Guid.Parse(workOrderIdentifier.ItemId);
                    EventAggregator.GetEvent<WorkOrderSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Pull, workOrderId));
                }
            }
        }

        /// <summary>
        /// Only one push runs at a time. A second request while the lock is held returns NoChanges
        /// without touching any records.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token)
        {
            bool pushLockObtained = TryGetPushLock();
            if (pushLockObtained)
            {
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.NoChanges, "[WORKORDER.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Gathers pending and errored work orders, checks the connection and posts them. Every
        /// exit goes through FinishPush. Both failure paths publish PostResponseEvent, and only
        /// unexpected exceptions are logged with LogException.
        /// </summary>
        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[WORKORDER.PUSH] PUSH STARTING");
            try
            {
                // Get created or updated WorkOrders
                List<Models.WorkOrder> dirtyWorkOrder = await Repository.GetAllRecordsPendingSend<Models.WorkOrder>(token).ConfigureAwait(false);
                List<Models.WorkOrder> erroredWorkOrder = await Repository.GetAllRecordsWithSendError<Models.WorkOrder>(token).ConfigureAwait(false);
                // Errored records are retried together with pending ones in the same post.
                dirtyWorkOrder.AddRange(erroredWorkOrder);
                if (!dirtyWorkOrder.Any())
                    return FinishPush(PushResultType.NoChanges, "[WORKORDER.PUSH] No dirty WorkOrder records to push");
                // Check network
                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
                if (!isOnline)
                    return FinishPush(PushResultType.NoChanges, "[WORKORDER.PUSH] Offline. Push aborted.");
                EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder
                };
                // Upsert WorkOrder
                await UpdateWorkOrderAsync(dirtyWorkOrder, entityItemIdentifier, token);
                return FinishPush(PushResultType.Successful, "[WorkOrder.PUSH] Push Completed!");
            }
            catch (OperationCanceledException e)
            {
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
                return FinishPush(PushResultType.Error, e.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>()
                    .Publish(new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
                return FinishPush(PushResultType.Error, e.Message);
            }
        }

        /// <summary>
        /// Posts the given work orders and routes the outcome. A request-level failure marks every
        /// record as errored, otherwise each returned record is handled on its own.
        /// </summary>
        private async Task UpdateWorkOrderAsync(IEnumerable<Models.WorkOrder> dirtyWorkOrderList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            // Convert the mobile work orders to dtos for posting to backend
            List<EvveRelDTO.WorkOrder> dirtyWorkOrderDtoList = dirtyWorkOrderList.Select(Models.WorkOrder.MapToDto).ToList();

            // Post work orders to backend
            MobileResponse<IEnumerable<EvveRelDTO.WorkOrder>> response =
                await RestApiService.Post<IEnumerable<EvveRelDTO.WorkOrder>, IEnumerable<EvveRelDTO.WorkOrder>>(entityItemIdentifier, dirtyWorkOrderDtoList, token).ConfigureAwait(false);

            // Process failed push
            FailedSyncKey syncKey = GetFailedSyncKey(response.HttpStatusCode);
            bool hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false);
            if (hasError)
            {
                // Mark all dirty records as sync error and save in database
                await ProcessPushError(dirtyWorkOrderList, (int) response.HttpStatusCode, response.ErrorMessage, entityItemIdentifier, token);
            }
            else
            {
                // Mark all dirty records as sent and save in database
                await ProcessPushSuccess(response.Result, dirtyWorkOrderList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Reads pending plus errored work orders again, after the post, so ProcessPushSuccess can
        /// compare them with what was sent.
        /// </summary>
        private async Task<List<Models.WorkOrder>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            List<Models.WorkOrder> dirtyWorkOrders = await Repository.GetAllRecordsPendingSend<Models.WorkOrder>(token).ConfigureAwait(false);
            List<Models.WorkOrder> erroredWorkOrders = await Repository.GetAllRecordsWithSendError<Models.WorkOrder>(token).ConfigureAwait(false);
            dirtyWorkOrders.AddRange(erroredWorkOrders);
            return dirtyWorkOrders;
        }

        /// <summary>
        /// Stores the server's version of each returned work order and handles per-record errors.
        /// Records edited locally while the push was in flight are skipped so those edits are not
        /// overwritten.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.WorkOrder> workOrderDto, IEnumerable<Models.WorkOrder> dirtyWorkOrderList,  EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            // work order result is mapped to mobile work order
            List<Models.WorkOrder> workOrders = workOrderDto.Select(w => Models.WorkOrder.MapFromDto(w)).ToList();

            // Get all The Dirty WorkOrders
            List<Models.WorkOrder> dirtyWorkOrdersCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            // Get those pending work orders that changed during push
            List<Models.WorkOrder> pendingWorkOrdersChangedAfterPush = dirtyWorkOrdersCurrentlyInDb
                .Where(currentWorkOrder => dirtyWorkOrderList.Any(sentWorkOrder =>
                        currentWorkOrder.Id == sentWorkOrder.Id && currentWorkOrder.LastModified > sentWorkOrder.LastModified))
                .ToList();

            // Do not process work orders from rest request which changed during push
            workOrders.RemoveAll(wo => pendingWorkOrdersChangedAfterPush.Any(pendingwo => pendingwo.Id == wo.Id));

            // Save each result and update the local db
            foreach (var workorder in workOrders)
            {
                //SyncError Handling for each WorkOrder
                var syncKey = GetFailedSyncKey((HttpStatusCode) workorder.SyncErrorCode);
                bool hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false, workorder.SyncErrorMessage);

                if (!hasError)
                {
                    Logger.Log($"[WorkOrder.PUSH] Updating WorkOrder with Id {workorder.Id}");
                    // The server copy replaces the local record. The event carries false for both
                    // flags on success, while ProcessPushError sends true as the second flag.
                    await Repository.Upsert(workorder, token);
                    var workOrderEntityIdentifier = new EntityItemIdentifier(workorder);
                    EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, workOrderEntityIdentifier));
                }
                else
                {
                    // Handle failed sync of new work order with precondition failed
                    if(syncKey == FailedSyncKey.PreconditionFailed)
                    {
                        // Mark current new work order as sent to prevent loop
                        await Repository.UpdateAsSent<Models.WorkOrder>(workorder.Id);

                        // Get record from database
                        var localWO = await Repository.Read(workorder.Id, token);
                        if (localWO != null)
                        {
                            // Create new entity
                            EntityItemIdentifier entityItemidentifier = new EntityItemIdentifier()
                            {
                                ItemId = workorder.Id.ToString(),
                                ItemType = EntityItemType.WorkOrder
                            };

                            // Fetch work order from rest
                            await PullItem(entityItemidentifier, true, default(CancellationToken), lastModified: localWO.ServerLastModified.Value.AddMinutes(-1));
                        }
                    }
                    else
                    {
                        // Only this record is marked with its own error code and message. The
                        // other records in the response are unaffected.
                        await ProcessPushError(new List<Models.WorkOrder> { workorder }, workorder.SyncErrorCode, workorder.SyncErrorMessage, entityItemIdentifier, token);
                    }
                }
            }

            // If any new work order is processed and is synced, trigger push for records which are created offline
            if (dirtyWorkOrderList.Any(dirtyWO => dirtyWO.IsNewWorkOrder &&
                                                 workOrders.Any(resultWO => resultWO.Id == dirtyWO.Id && GetFailedSyncKey((HttpStatusCode) resultWO.SyncErrorCode) == FailedSyncKey.None)))
            {
                SyncManager.StartBackgroundPush(true);
            }
            else
            {
                // Process those records which changed during push
                if (pendingWorkOrdersChangedAfterPush.Any())
                {
                    // Calls StartPushAsync directly rather than Push, so it does not take the push
                    // lock again.
                    await StartPushAsync(token);
                }
            }
        }

        /// <summary>
        /// Marks each given work order as failed to send with the same code and message. The
        /// telemetry event and the post-response event are sent once per call, even for an empty
        /// list.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<Models.WorkOrder> dirtyWorkOrderList, int syncErrorCode, string syncErrorMessage, EntityItemIdentifier entityItemIdentifier,  CancellationToken token)
        {
            foreach (var dirtyWorkOrder in dirtyWorkOrderList)
            {
                Logger.Log($"[WorkOrder.PUSH] Error in Updating WorkOrder with Id {dirtyWorkOrder.Id}");
                await Repository
                    .UpdateFailedToSend<Models.WorkOrder>(dirtyWorkOrder.Id, syncErrorCode,
                        syncErrorMessage, token).ConfigureAwait(false);
            }

            Telemetry.TrackEvent("WorkOrderModule", "WorkOrderSyncProcessor", "PushError");
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        /// <summary>
        /// Builds the POST endpoint for the workOrders resource. The hard cast throws
        /// InvalidCastException for any identifier that is not an EntityItemIdentifier.
        /// </summary>
        protected string GetRequestUri(object identifier) => RequestUriBuilder.BuildEndpoint((EntityItemIdentifier)identifier, HttpMethod.Post, "workOrders");

        /// <summary>
        /// Chooses which work orders need history. With no ParentId it uses all work orders
        /// assigned to the technician, and with a ParentId the caller's ids. New work orders still
        /// waiting to be pushed are removed first.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var historyEntityIdentifier = identifier as EntityItemIdentifier;

            // Get Ids of work orders
            List<string> workOrderIds = new List<string>();
            if (string.IsNullOrEmpty(historyEntityIdentifier.ParentId))
            {
                List<Models.WorkOrder> localWorkOrders = await Repository.GetWorkOrdersAssignedToTechnician(AppSettingService.LoggedInTechnicianCode, token);
                workOrderIds = localWorkOrders.Select(w => w.Id.ToString()).ToList();
            }
            else
            {
                // The caller must pass the ids as a List<string>. The as cast gives null for
                // anything else.
                workOrderIds = requestBody as List<string>;
            }
            
            // Get Ids of new work orders yet to sync
            List<Guid> newWorkOrderIds = await Repository.GetNewWorkOrdersYetToSync(token);

            // Exclude Ids of New work orders
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }


            // With no ids left after the filter, no history request is made.
            if (workOrderIds.Any())
            {
                await FetchBatchHistoryWorkOrders(historyEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Fetches history work orders from the history endpoint, merges them in chunks of 50, and
        /// for a job site request also starts the history pulls of their child records.
        /// </summary>
        private async Task FetchBatchHistoryWorkOrders(EntityItemIdentifier historyEntityItemIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken), string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            SyncIdentifier<IEnumerable<EvveRelDTO.WorkOrder>> response = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrder>>(historyEntityItemIdentifier, "history", AppSettingService.SyncDelay.WorkOrderSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);
            IEnumerable<EvveRelDTO.WorkOrder> result = response.Result;

            bool hasError = NotifyIfErrorOccured(response.Key, historyEntityItemIdentifier, true);
            // A reported failure stops everything, including the module history pulls below.
            if (hasError) return;

            if (result == null)
            {
                Logger.Log("[HISTORYWORKORDER.PULL] No records to merge from History WorkOrders batch fetch");
            }
            else if (result.Count() > 0)
            {
                // The query is deferred, so the mapping runs again each time it is enumerated
                // below.
                var remoteWorkOrders = result.Where(w => w.SyncErrorCode == 0).Select(Models.WorkOrder.MapFromDto);
                var remoteSiteOrJobCodes = remoteWorkOrders.Select(w => w.JobSiteId).Distinct();
                // The merge baseline holds local history work orders for every site or job id in
                // the response.
                var localWorkOrdersForRemoteSiteCodes =  await Repository.GetHistoryWorkOrders(remoteSiteOrJobCodes, token);
                var remoteWorkOrdersWithoutSiteOrJobCode = remoteWorkOrders.Where(w => (w.IsDeleted == true)).Distinct().ToList();
                if (remoteWorkOrdersWithoutSiteOrJobCode.Count > 0)
                {
                    // Deleted records are also looked up by their own id and added to the
                    // baseline, so DeltaMerge has a local match to remove.
                    localWorkOrdersForRemoteSiteCodes.AddRange(await Repository.GetHistoryWorkOrders(remoteWorkOrdersWithoutSiteOrJobCode.Select(w => w.Id), token));
                }
                // Merge remote batch work orders with local database
                using (Logger.LogTimer("[DB_HISTORYWORKORDER_MERGE]"))
                {
                    var index = 0;
                    var chunkRange = 50;
                    foreach (var chunkItem in remoteWorkOrders.ChunkBy(chunkRange))
                    {
                        var mergeResultMsg = await Repository.DeltaMerge(chunkItem.ToList(), localWorkOrdersForRemoteSiteCodes, token).ConfigureAwait(false);
                        // Same 1-based range log as the active merge: index 2 with 50 records logs
                        // "[101 - 150]".
                        Logger.Log($"[HISTORYWORKORDER.PULL] {mergeResultMsg} [{chunkRange * index + 1} - {chunkRange * index + chunkItem.Count()}]");
                        index++;
                    }
                }
                // Only a batch history pull, one without a ParentId, publishes here. A job site
                // pull publishes after its module history pulls below.
                if (string.IsNullOrEmpty(historyEntityItemIdentifier.ParentId))
                {
                    EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.BatchPull, historyEntityItemIdentifier.ParentId));
                }
            }

            if (!string.IsNullOrEmpty(historyEntityItemIdentifier.ParentId)) //Bulk Sync and Individual Sync
            {
                // The first requested id is taken as the current work order when history work
                // orders for the job site are looked up.
                Guid currentWorkOrderId = new Guid(requestBody.FirstOrDefault());
                List<Models.WorkOrder> historyWorkOrdersToFetchModules = await Repository.GetHistoryWorkOrdersForJobSite(historyEntityItemIdentifier.ParentId, currentWorkOrderId, null, token);

                if (!historyWorkOrdersToFetchModules.IsNullOrEmpty())
                {
                    var historyWorkOrderIdsToFetchModules = historyWorkOrdersToFetchModules.Select(w => w.Id.ToString()).ToList();

                    // The requested ids are added, so the current work order's own child records
                    // are fetched along with its history.
                    historyWorkOrderIdsToFetchModules.AddRange(requestBody);

                    // Passes null as lastSyncTime rather than the caller's time.
                    var modulesTasksOfNewWorkOrders = FetchHistoryOfModules(userRequested, historyEntityItemIdentifier, historyWorkOrderIdsToFetchModules, null, token);

                    // The event is published once all module history pulls have ended, whether or
                    // not they succeeded.
                    await Task.WhenAll(modulesTasksOfNewWorkOrders).ContinueWith((arg) =>
                    {
                        EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.BatchPull, historyEntityItemIdentifier.ParentId));
                    });
                }
            }
        }

        /// <summary>
        /// Starts the history pulls for eight child record types: labor, notes, documents,
        /// materials, purchase orders, other charges, tasks and custom items. Each carries the
        /// history identifier's ParentId with Site as its parent type, and the running tasks are
        /// returned unawaited.
        /// </summary>
        private List<Task> FetchHistoryOfModules(bool userRequested, EntityItemIdentifier historyEntityItemIdentifier, List<string> workOrderIds, DateTimeOffset? lastSyncTime, CancellationToken token)
        {
            var syncTasks = new List<Task>();

            EntityItemIdentifier laborEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.LaborHistory,
                ParentItemType = EntityItemType.Site
            };
            // Labor history goes through the injected processor. The other types are resolved from
            // SyncManager's history processors by model type.
            Task laborSyncTask = LaborSyncProcessor.PullHistory(userRequested, laborEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(laborSyncTask);

            EntityItemIdentifier noteEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.NoteHistory,
                ParentItemType = EntityItemType.Site
            };
            var noteSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.Note>();
            Task noteSyncTask = noteSyncProcessor.PullHistory(userRequested, noteEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(noteSyncTask);

            EntityItemIdentifier docEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.DocumentHistory,
                ParentItemType = EntityItemType.Site
            };
            var docSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.Document>();
            Task docSyncTask = docSyncProcessor.PullHistory(userRequested, docEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(docSyncTask);

            EntityItemIdentifier materialEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.MaterialHistory,
                ParentItemType = EntityItemType.Site
            };
            var materialSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.Material>();
            Task materialSyncTask = materialSyncProcessor.PullHistory(userRequested, materialEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(materialSyncTask);


            EntityItemIdentifier purchaseOrderEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.PurchaseOrderHistory,
                ParentItemType = EntityItemType.Site
            };
            var purchaseOrderSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.PurchaseOrder>();
            Task purchaseOrderSyncTask = purchaseOrderSyncProcessor.PullHistory(userRequested, purchaseOrderEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(purchaseOrderSyncTask);

            EntityItemIdentifier otherChargesEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.OtherChargeHistory,
                ParentItemType = EntityItemType.Site
            };
            var otherChargesSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.OtherCharge>();
            Task otherChargesSyncTask = otherChargesSyncProcessor.PullHistory(userRequested, otherChargesEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(otherChargesSyncTask);

            EntityItemIdentifier taskEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.TaskHistory,
                ParentItemType = EntityItemType.Site
            };
            var taskSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.WorkOrderTask>();
            Task taskSyncTask = taskSyncProcessor.PullHistory(userRequested, taskEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(taskSyncTask);

            EntityItemIdentifier customItemEntityIdentifier = new EntityItemIdentifier()
            {
                ParentId = historyEntityItemIdentifier.ParentId,
                ItemType = EntityItemType.CustomItemHistory,
                ParentItemType = EntityItemType.Site
            };
            var customItemSyncProcessor = SyncManager.GetHistorySyncProcessorByModel<Models.CustomItem>();
            Task customItemSyncTask = customItemSyncProcessor.PullHistory(userRequested, customItemEntityIdentifier, token, workOrderIds, lastSyncTime);
            syncTasks.Add(customItemSyncTask);

            return syncTasks;
        }
    }
}
