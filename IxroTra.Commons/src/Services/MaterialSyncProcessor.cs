/*
 * Synchronises work-order materials between the local repository and the REST service. Pull and
 * Retry fetch materials in batches for a list of work order ids, then create, delete or
 * delta-merge them locally and publish a success event. Push takes a push lock, groups dirty local
 * rows by work order and posts each group, then settles every returned row by its per-row
 * SyncErrorCode. Rows whose work order is still waiting for its first sync are left out of pulls,
 * pushes and the pushing/errored listing. History materials follow the same fetch path but are
 * always delta-merged.
 */
#nullable enable
using System.Collections.Concurrent;
using System.Net;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using EvveRelDTO;
using Trimble.Firebase;
using Material = IxroTra.Models.Material;
using MaterialDto = EvveRelDTO.Material;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Commons.Services;

/// <summary>
/// Processor for Material rows, built on BaseSyncProcessor for batch fetching, error notification,
/// push locking and event publishing.
/// </summary>
public class MaterialSyncProcessor : BaseSyncProcessor<Material>, IMaterialSyncProcessor
{
    private readonly IWorkOrderRepository _workOrderRepository;
    private readonly ISyncInfoRepository _syncInfoRepository;
    private readonly IMaterialRepository _materialRepository;
    /// <summary>
    /// Used to start background work-order pulls and to look up the work-order processor after a
    /// rejected push.
    /// </summary>
    private readonly ISyncManager _syncManager;
    private readonly IAppSettingService _appSettingService;

    public MaterialSyncProcessor(IMaterialRepository materialRepository, IWorkOrderRepository workOrderRepository,
        ILogger logger, ISyncInfoRepository syncInfoRepository, ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService,
        ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator)
        : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService,
            eventAggregator)
    {
        _materialRepository = materialRepository;
        _workOrderRepository = workOrderRepository;
        _syncInfoRepository = syncInfoRepository;
        _syncManager = syncManager;
        _appSettingService = appSettingService;
        // The REST service is resolved once here, from the demo-mode setting at construction time;
        // a later change to that setting does not switch this instance between the demo and live
        // APIs.
        _restApiService =
            restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.Demo : RestApiType.Live);
    }

    /// <summary>
    /// Lists the materials that are waiting to be sent, waiting to be deleted or failed to send, in
    /// that order, for display as syncing entities.
    /// </summary>
    public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
    {
        var pendingMaterials =
            await _materialRepository.GetAllRecordsPendingSend<Material>(token).ConfigureAwait(false);
        var deletedMaterials =
            await _materialRepository.GetAllRecordsPendingDelete<Material>(token).ConfigureAwait(false);
        var erroredMaterials =
            await _materialRepository.GetAllRecordsWithSendError<Material>(token).ConfigureAwait(false);

        // Materials of work orders returned here are dropped from all three lists, because their
        // parent has not been sent yet and they cannot be pushed before it.
        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

        var syncingMaterials = pendingMaterials.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId)).Select(m => CreateSyncingEntityFromMaterial(m,token)).ToList();
        syncingMaterials.AddRange(deletedMaterials.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId)).Select(m => CreateSyncingEntityFromMaterial(m,token)));
        syncingMaterials.AddRange(erroredMaterials.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId)).Select(m => CreateSyncingEntityFromMaterial(m,token)));
            
        return syncingMaterials;
    }

    /// <summary>
    /// Builds the display entity for one material, with a label made from its work order. The work
    /// order is read synchronously, once per material.
    /// </summary>
    private SyncingEntity CreateSyncingEntityFromMaterial(Material material, CancellationToken token)
    {
        var workOrder = _workOrderRepository.Read(material.WorkOrderId, token).GetAwaiter().GetResult();
        var workOrderInformation = string.Empty;
        if (workOrder != null)
        {
            // Job work orders are labelled by job description and others by site name, so a site
            // "North Yard" with code "WO-12" gives "North Yard - WO-12"; a missing job or site
            // leaves the part before the dash empty.
            var siteOrJobDescription = workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
            workOrderInformation = $"{siteOrJobDescription} - {workOrder.WorkOrderCode}";
        }
          
        return new SyncingEntity(material, material.Id, material.WorkOrderId, material.ItemCode,
        material.ItemDescription, workOrderInformation, material.IsSynced, SyncableEntityType.Material,
        material.ServerLastModified.HasValue ? new DateTimeOffset(material.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue);
    }

    /// <summary>
    /// Checks only rows pending send, not pending deletes or send errors, and does not exclude
    /// materials of unsynced work orders.
    /// </summary>
    public async Task<bool> HasPendingPush(CancellationToken token = default)
    {
        var pendingMaterials = await _materialRepository.GetAllRecordsPendingSend<Material>(token);
        return pendingMaterials.Any();
    }

    /// <summary>
    /// True when any material is stored with a send error, whatever its work order.
    /// </summary>
    public async Task<bool> HasSyncError(CancellationToken token = default)
    {
        var erroredMaterials = await _materialRepository.GetAllRecordsWithSendError<Material>(token);
        return erroredMaterials.Any();
    }


    /// <summary>
    /// Entry point for a material pull. The identifier is expected to be an EntityItemIdentifier
    /// and the request body a list of work order id strings.
    /// </summary>
    public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
        object? requestBody = null, DateTimeOffset? lastModified = null)
    {
        var materialsEntityIdentifier = identifier as EntityItemIdentifier;
        var workOrderIds = requestBody as List<string>;

        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
        // Ids of work orders not yet synced are removed; each id string is parsed with Guid.Parse,
        // so a non-Guid id throws here.
        if (newWorkOrderIds.Any()) workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();

        // When no ids remain, the success event is still published for the parent work order
        // (Guid.Empty when ParentId is empty), so subscribers get a completion signal without a
        // fetch.
        if (!workOrderIds.Any())
        {
            var workOrderId = string.IsNullOrEmpty(materialsEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(materialsEntityIdentifier.ParentId);
            EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Materials, workOrderId));
            return;
        }

        await FetchBatchMaterials(materialsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
    }
    /// <summary>
    /// Fetches materials for the given work order ids and merges them into the local store. Reaches
    /// the final success event on an empty result or after merging; returns early without it when
    /// the fetch reported an error.
    /// </summary>
    private async Task FetchBatchMaterials(EntityItemIdentifier materialEntityIdentifier, List<string> requestBody,
        bool userRequested, DateTimeOffset? lastSyncTime = default, CancellationToken token = default,
        string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
    {
        var synkey = materialEntityIdentifier.GetSyncKey();
        var existingMaterialSyncInfo = await _syncInfoRepository.Read(synkey, token);

        // The retry counters and endpoint are passed through so Retry can resume a failed batch on
        // the same path.
        var materialsBatchResponse = await
            TryBatchFetchRemoteEntities<IEnumerable<MaterialDto>>(materialEntityIdentifier,
                "materials", AppSettingService.SyncDelay.MaterialSyncDelaySeconds, requestBody, token, userRequested,
                lastModified: lastSyncTime, endpoint: endpoint,
                numberOfRetry: retryCount,
                numberOfPartialRetry: partialRetryCount).ConfigureAwait(false);
        var remoteMaterialsBatchResult = materialsBatchResponse.Result;

        //if dont have any error then store the data, else add entity to retry
        var batchMaterials_hasError = NotifyIfErrorOccured(materialsBatchResponse.Key, materialEntityIdentifier,
            userRequested);

        // Runs before the error check, so a background pull of the parent work order is started
        // for Gone or Precondition Failed rows even when the batch as a whole is flagged as
        // failed.
        if (remoteMaterialsBatchResult != null && materialEntityIdentifier.ParentId != null &&
            remoteMaterialsBatchResult.Any(l =>
                l.SyncErrorCode == (int)HttpStatusCode.Gone ||
                l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed &&
                l.WorkOrderId.ToString() == materialEntityIdentifier.ParentId))
        {
            var workOrderEntity = new EntityItemIdentifier
            {
                ItemType = EntityItemType.WorkOrder,
                ItemId = materialEntityIdentifier.ParentId
            };

            _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(
                workOrderEntity, true);
        }

        if (batchMaterials_hasError)
            return;

        // An empty or missing result is only logged; control falls through to the success event at
        // the end.
        if (remoteMaterialsBatchResult == null || remoteMaterialsBatchResult.Count() == 0)
        {
            Logger.Log("[WORKORDER.MATERIALPULL] No records to merge from materials batch fetch");
        }
        else
        {
            // Rows with an empty Guid id are dropped before mapping.
            var remoteMaterials = remoteMaterialsBatchResult.Where(n => n.Id != Guid.Empty)
                .Select(m => Material.MapFromDto(m)).ToList();

            // Local rows are read for every requested work order at once, so one list serves the
            // new/existing split for the whole batch.
            var localMaterials = await _materialRepository.GetWorkOrderMaterials(workOrderIds: requestBody.ConvertAll(Guid.Parse), token);

            if (AppSettingService.AppInDemoMode)
            {
                // In demo mode, when local rows exist and the server returns more of them, the
                // remote list is cut down to ids already stored locally. For example 3 local and 5
                // remote rows leave only the remote rows matching those 3 ids, so no new rows are
                // added.
                if (localMaterials.Count > 0 && remoteMaterials.Count > localMaterials.Count)
                {
                    remoteMaterials.RemoveAll(m => !localMaterials.Select(lm => lm.Id).Contains(m.Id));
                }
            }

            // Partitions remote rows by id: ids with no local row go to bulk creation, ids already
            // stored go to delete or per-work-order merge.
            var materialsNewToLocal =
                remoteMaterials.Where(rm => !localMaterials.Any(lm => lm.Id == rm.Id)).ToList(); // duplicate remoteMaterials check
            var materialsExistsInLocal =
                remoteMaterials.Where(rm => localMaterials.Any(lm => lm.Id == rm.Id)).ToList();

            Logger.Log($"[WORKORDER.MATERIALPULL] Count Info: {materialsNewToLocal.Count} new materials, {materialsExistsInLocal.Count} existing materials");
            if (materialsNewToLocal.Count > 0)
            {
                using (Logger.LogTimer("[DB_BATCHMATERIALS_CREATEALL_MERGE]"))
                {
                    // Bulk insert of the new rows; a false result switches to a full delta merge
                    // instead.
                    var result = await _materialRepository.CreateAllMaterials(materialsNewToLocal, token).ConfigureAwait(false);

                    // This is to avoid creating duplicate materials in local
                    if(!result)
                    {
                        // The demo-mode trim is repeated on the same lists before the fallback
                        // merge.
                        if (AppSettingService.AppInDemoMode)
                        {
                            if (localMaterials.Count > 0 && remoteMaterials.Count > localMaterials.Count)
                            {
                                remoteMaterials.RemoveAll(m => !localMaterials.Select(lm => lm.Id).Contains(m.Id));
                            }
                        }

                        //Attempt a delta merge
                        using (Logger.LogTimer("[DB_BATCHMATERIALS_DELTA_MERGE]"))
                        {
                            // Merges every remote row against every local row of the batch,
                            // covering both new and existing ids, which is why this branch
                            // publishes success and returns without the existing-rows step below.
                            var mergeResultMsg = await _materialRepository.DeltaMerge(remoteMaterials, localMaterials, token).ConfigureAwait(false);
                            Logger.Log("[WORKORDER.DELTA_MATERIALPULL] " + mergeResultMsg);

                            var parentIdParsedToGuid = string.IsNullOrEmpty(materialEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(materialEntityIdentifier.ParentId);
                            EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Materials, parentIdParsedToGuid));
                            return;
                        }
                    }

                    Logger.Log("[WORKORDER.MATERIALPULL] " +
                               $"Created {materialsNewToLocal.Count} materials");
                }
            }

            // Existing rows the server marks as deleted are removed locally; the rest are merged
            // work order by work order.
            if (materialsExistsInLocal.Count > 0)
            {
                var materialsToBeDeleted =
                    materialsExistsInLocal.Where(n => n.IsDeleted).ToList();

                if (materialsToBeDeleted.Any())
                {
                    await _materialRepository.DeleteMaterials(materialsToBeDeleted, token);
                }

                // Grouping by WorkOrderId lets each work order's remote rows be merged only
                // against that work order's local rows.
                var groupedRemoteMaterails = materialsExistsInLocal.Where(m => !m.IsDeleted).GroupBy(m => m.WorkOrderId).ToList();
                var groupedLocalMaterials = localMaterials.GroupBy(m => m.WorkOrderId).ToList();

                if (groupedRemoteMaterails.Any())
                {
                    using (Logger.LogTimer("[DB_BATCHMATERIAL_MERGE]"))
                    {
                        // Groups are merged in parallel; each DeltaMerge call is waited on
                        // synchronously inside its own iteration.
                        Parallel.ForEach(groupedRemoteMaterails, materials =>
                        {
                            // A work order with no local group is merged against an empty list.
                            var localMaterialsForGroup = groupedLocalMaterials.Any(m => m.Key == materials.Key)
                            ? groupedLocalMaterials.FirstOrDefault(m => m.Key == materials.Key).ToList()
                            : new List<Material>();

                            var mergeResultMsg = _materialRepository.DeltaMerge(materials.ToList(), localMaterialsForGroup, token).ConfigureAwait(false).GetAwaiter().GetResult();

                            Logger.Log($"[WORKORDER.MATERIALPULL] {mergeResultMsg}");
                        });
                    }
                }
            }
        }

        // The payload carries the parent work order id, or Guid.Empty when the identifier has no
        // ParentId.
        var workOrderId = string.IsNullOrEmpty(materialEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(materialEntityIdentifier.ParentId);
        EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Materials, workOrderId));
    }

    /// <summary>
    /// Runs the base retry handling first, then repeats the fetch with the same counters, choosing
    /// the history or regular material path by the identifier's ItemType.
    /// </summary>
    public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody,
        int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = default,
        string? endpoint = null, CancellationToken token = default(CancellationToken))
    {
        await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

        if (entityItemIdentifier.ItemType == EntityItemType.HistoryMaterial)
        {
            await FetchBatchHistoryMaterials(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
        else
        {
            await FetchBatchMaterials(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
    }

    /// <summary>
    /// Only one push runs at a time: when the lock is already held the request returns NotAttempted
    /// without touching any data.
    /// </summary>
    public async Task<PushResult> Push(CancellationToken token = default)
    {
        var pushLockObtained = TryGetPushLock();

        if (pushLockObtained)
            return await StartPushAsync(token);

        return FinishPush(PushResultType.NotAttempted,
            $"[MATERIAL.PUSH] Push already running. Ignoring new push request.");
    }

    /// <summary>
    /// Returns pending-send rows followed by pending-delete rows and send-error rows in one list;
    /// used both to start a push and, after a push, to find rows edited while it was in flight.
    /// </summary>
    private async Task<List<Material>> GetPendingAndErroredRecordsToSync(CancellationToken token)
    {
        var dirtyMaterials = await _materialRepository.GetAllRecordsPendingSend<Material>(token).ConfigureAwait(false);
        var deletedMaterials =
            await _materialRepository.GetAllRecordsPendingDelete<Material>(token).ConfigureAwait(false);
        var erroredMaterials =
            await _materialRepository.GetAllRecordsWithSendError<Material>(token).ConfigureAwait(false);

        dirtyMaterials.AddRange(deletedMaterials);
        dirtyMaterials.AddRange(erroredMaterials);

        return dirtyMaterials;
    }

    /// <summary>
    /// Sends each work order's dirty materials as one POST, stopping early with NotAttempted when
    /// there is nothing to send or the portal is unreachable.
    /// </summary>
    private async Task<PushResult> StartPushAsync(CancellationToken token)
    {
        Logger.Log("[MATERIAL.PUSH] PUSH STARTING");
        try
        {
            var dirtyMaterials = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            // Rows of unsynced work orders are excluded before grouping, so a push with only such
            // rows reports no dirty records.
            var dirtyMaterialsGroup = dirtyMaterials.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId).ToList();

            // The emptiness check comes before the connection check, so an idle push makes no
            // network call.
            if (!dirtyMaterialsGroup.Any())
                return FinishPush(PushResultType.NotAttempted, "[MATERIAL.PUSH] No dirty records to push");

            var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
            if (!isOnline)
                return FinishPush(PushResultType.NotAttempted, "[MATERIAL.PUSH] Offline. Push aborted.");

            foreach (var materials in dirtyMaterialsGroup)
            {
                var entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Material,
                    ParentId = materials.FirstOrDefault().WorkOrderId.ToString(),
                    ParentItemType = EntityItemType.WorkOrder
                };

                // Groups are posted one after another; an exception in one group skips the
                // remaining groups and lands in the catch blocks below.
                await UpdateMaterialAsync(materials.ToList(), entityItemIdentifier, token);
            }

            return FinishPush(PushResultType.Succeeded, "[MATERIAL.PUSH] Push Complete!");
        }
        catch (OperationCanceledException e)
        {
            // Cancellation is not logged as an exception, but listeners still receive a
            // PostResponseEvent for materials.
            EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier
            {
                ItemType = EntityItemType.Material
            });

            return FinishPush(PushResultType.Failed, e.Message);
        }
        catch (Exception e)
        {
            // Any other failure is logged first, then reported the same way as a cancellation,
            // with the push ending as Failed.
            LogException(e);

            EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier
            {
                ItemType = EntityItemType.Material
            });

            return FinishPush(PushResultType.Failed, e.Message);
        }
    }

    /// <summary>
    /// Posts one work order's materials and routes the response to the error or success handler.
    /// Also called again after a successful push for rows that changed during it.
    /// </summary>
    private async Task UpdateMaterialAsync(IEnumerable<Material> materialsList,
        EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        var dirtyMaterialsDto = materialsList.Select(m => Material.MapToDto(m)).ToList();
        var response = await _restApiService.Post<IEnumerable<MaterialDto>, IEnumerable<MaterialDto>>(entityItemIdentifier,
                dirtyMaterialsDto,
                token)
            .ConfigureAwait(false);

        // The overall HTTP status is mapped to a sync key; NotifyIfErrorOccured decides from it
        // whether the whole post counts as failed.
        var syncKey = GetFailedSyncKey(response.HttpStatusCode);
        //toast error to user
        var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, userRequested: false);

        if (hasError)
        {
            await ProcessPushError(materialsList, response, entityItemIdentifier, token);
        }
        else
        {
            await ProcessPushSuccess(response.Result, materialsList, entityItemIdentifier, token);
        }
    }

    /// <summary>
    /// Settles each row returned by a successful post according to its own SyncErrorCode: 0 is
    /// accepted, 410 Gone and 412 Precondition Failed count as deleted on the server, and 400 Bad
    /// Request is handled with the deleted rows.
    /// </summary>
    private async Task ProcessPushSuccess(IEnumerable<MaterialDto> materialsDto, IEnumerable<Material> dirtyLocalMaterials,
        EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[MATERIAL.PUSH] Updating Materials as sent");

        var materialsMobile = materialsDto.Where(m => m.SyncErrorCode == 0).Select(m => Material.MapFromDto(m)).ToList();
        var deletedMaterials = materialsDto.Where(m => m.SyncErrorCode == (int)HttpStatusCode.Gone || m.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed).Select(m => Material.MapFromDto(m)).ToList();
        var badRequestMaterials = materialsDto.Where(m => m.SyncErrorCode == (int)HttpStatusCode.BadRequest).Select(m => Material.MapFromDto(m)).ToList();

        // Bad Request rows join the deleted list so they also trigger a work order re-download
        // below.
        deletedMaterials.AddRange(badRequestMaterials);

        var dirtyMaterialssCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
        // A row counts as changed after the push when it is still dirty and its LastModified is
        // later than the copy that was sent. For example a row sent with LastModified 10:00 and
        // edited at 10:01 is selected here.
        var pendingMaterialsChangedAfterPush = dirtyMaterialssCurrentlyInDb
            .Where(currentMaterial => dirtyLocalMaterials.Any(sentMaterial =>
                currentMaterial.Id == sentMaterial.Id &&
                currentMaterial.LastModified > sentMaterial.LastModified)).ToList();

        // For rejected Bad Request rows that were edited after sending, the user's latest field
        // values and timestamp are copied onto the server's copy, the error is cleared and the row
        // is marked for sending again.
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
                    // Set to zero for re-push on next manual push
                    // since, otherwise it will move to erroredMaterials on next push
                    // and noted will be synced in next push.
                    badRequestMaterial.SyncErrorCode = 0;
                    badRequestMaterial.SyncErrorMessage = string.Empty;
                    badRequestMaterial.LastModified = pendingMaterial.LastModified;
                    badRequestMaterial.MarkForSending();
                    await _materialRepository.Update(badRequestMaterial, token);
                }
            }
        }

        // Each deleted or rejected row triggers a re-download of the parent work order;
        // Precondition Failed rows are then resolved against the refreshed work order.
        foreach (var material in deletedMaterials)
        {
            // The locally sent copy is looked up by id; it can be null when the server returned a
            // row that was not in the sent list.
            var deletedMaterial = dirtyLocalMaterials.FirstOrDefault(l => l.Id == material.Id);
            //Redownload workorder
            if (material.SyncErrorCode is (int)HttpStatusCode.Gone or (int)HttpStatusCode.BadRequest or (int)HttpStatusCode.PreconditionFailed)
            {
                var workOrderEntity = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = entityItemIdentifier.ParentId
                };

                // Awaiting this waits for the work order pull and then for the whole async
                // continuation.
                await Task.Run(async () =>
                {
                    var workOrderSyncProcessor = _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                    await workOrderSyncProcessor.PullItem(workOrderEntity, true);
                }).ContinueWith(async (t) =>
                {
                    // Only Precondition Failed rows get follow-up handling, and only for a work
                    // order that exists and is neither complete nor excluded.
                    if (material.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                    {
                        var workOrder = await _workOrderRepository.Read(deletedMaterial.WorkOrderId, token);
                        if (workOrder != null && !workOrder.Complete && !workOrder.Excluded)
                        {

                            // Delete on portal and also billed , Mark as sent and also mark billed
                            // in local  _Update material as sent and billed and send event to refresh records.
                            // No need to pull , portal->local-> edithistory of billed is deleted from mobile
                            // also (not possible to delete when billed -- code logic)
                            if (material.IsSynced && material.Billed)
                            {
                                await _materialRepository.UpdateAsSent<Material>(material.Id);

                                if (deletedMaterial != null)
                                {
                                    var materialItemidentifier = new EntityItemIdentifier
                                    {
                                        ItemType = EntityItemType.Material,
                                        ParentId = material.WorkOrderId.ToString(),
                                        ParentItemType = EntityItemType.WorkOrder
                                    };

                                    List<string> materialRequestBody = new List<string> { material.WorkOrderId.ToString() };

                                    // The refetch uses a last-modified time one minute before the
                                    // sent copy's server timestamp, so the pull window includes
                                    // the server's latest change to this row.
                                    await Pull(userRequested: true, materialItemidentifier, CancellationToken.None, materialRequestBody, deletedMaterial.ServerLastModified.Value.AddMinutes(-1));
                                }
                            }
                            else
                            {
                                // A Precondition Failed row that is not both synced and billed
                                // stays marked as failed with the server's code and message.
                                await _materialRepository.UpdateFailedToSend<Material>(material.Id, material.SyncErrorCode, material.SyncErrorMessage, token).ConfigureAwait(false);
                            }
                            EventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Materials, workOrder.Id));
                        }
                    }
                }).Unwrap();
            }
            //delete from local
            if (material.SyncErrorCode == (int)HttpStatusCode.Gone)
            {
                await _materialRepository.Delete(material, token);
            }
        }

        //sync all deleted error code to app
        var distinctDeletedSyncErrors =
            deletedMaterials.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
        // Each distinct error status among deleted and rejected rows is reported once, for example
        // three 410 rows and one 400 row give two notifications.
        NotifySyncErrors(distinctDeletedSyncErrors, entityItemIdentifier);

        // Selects every non-zero code except Gone and Precondition Failed, which includes Bad
        // Request and any other status such as 403, and stores each as a send failure.
        var badRequestAndForbiddenMaterials = materialsDto.Where(m => m.SyncErrorCode != 0 && m.SyncErrorCode != (int)HttpStatusCode.Gone && m.SyncErrorCode != (int)HttpStatusCode.PreconditionFailed).Select(m => Material.MapFromDto(m)).ToList();
        if (!badRequestAndForbiddenMaterials.IsNullOrEmpty())
        {
            foreach (var badRequestMaterial in badRequestAndForbiddenMaterials)
            {
                await _materialRepository
                    .UpdateFailedToSend<Material>(badRequestMaterial.Id, badRequestMaterial.SyncErrorCode,
                        badRequestMaterial.SyncErrorMessage, token)
                    .ConfigureAwait(false);
            }

            //sync all bad request code to app
            var distinctSyncErrors =
                badRequestAndForbiddenMaterials.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
        }

        using (Logger.LogTimer("[DB_MATERIALS_UPDATE]"))
        {
            // Only rows the server accepted (SyncErrorCode 0) are upserted, except rows edited
            // again while the push was in flight. This runs after the deletes and failure marks
            // for the same response.
            await _materialRepository.UpsertAll(materialsMobile.Where(m => !pendingMaterialsChangedAfterPush.Any(p => p.Id == m.Id)).ToList(), token);
        }

        // The changed materials of this work order are sent again directly, not through Push, so
        // the push lock taken by Push is not requested again and this run is not turned away as
        // already running.
        if (pendingMaterialsChangedAfterPush.Any())
        {
            await UpdateMaterialAsync(pendingMaterialsChangedAfterPush, entityItemIdentifier, token);
        }
        // The error path publishes the same event with the second argument true; here it is false.
        EventAggregator.GetEvent<EntityPostResponseEvent>()
            .Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
    }

    /// <summary>
    /// Marks every material of a failed post as failed to send. When the overall status was 200 OK
    /// each row keeps its own code and message; otherwise every row gets the HTTP status and the
    /// response error message, so a 500 reply marks all rows with 500.
    /// </summary>
    private async Task ProcessPushError(IEnumerable<Material> changedMaterials, MobileResponse<IEnumerable<MaterialDto>> mobileResponse,
        EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[MATERIAL.PUSH] Errors from Update Notes");
        foreach (var changedMaterial in changedMaterials)
        {
            await _materialRepository
                .UpdateFailedToSend<Material>(changedMaterial.Id,
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK
                        ? changedMaterial.SyncErrorCode
                        : (int)mobileResponse.HttpStatusCode,
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK
                        ? changedMaterial.SyncErrorMessage
                        : mobileResponse.ErrorMessage, token)
                .ConfigureAwait(false);
        }

        // CrashAnalytics.Instance may be null, in which case no analytics event is logged.
        CrashAnalytics.Instance?.LogEvent("MaterialSyncProcessor.PushError");
        EventAggregator.GetEvent<EntityPostResponseEvent>()
            .Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
    }

    #region History

    /// <summary>
    /// Same filtering as Pull, but when no work order ids remain nothing is fetched and no event is
    /// published.
    /// </summary>
    public async Task PullHistory(bool userRequested, object identifier, CancellationToken token,
        object? requestBody = null, DateTimeOffset? lastModified = null)
    {
        var materialsEntityIdentifier = identifier as EntityItemIdentifier;
        var workOrderIds = requestBody as List<string>;

        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
        if (newWorkOrderIds.Any()) workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();

        if (workOrderIds.Any())
        {
            await FetchBatchHistoryMaterials(materialsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }
    }

    /// <summary>
    /// Fetches history materials for the given work orders and merges them into the local store.
    /// </summary>
    private async Task FetchBatchHistoryMaterials(EntityItemIdentifier materialEntityIdentifier,
        List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = default,
        CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
    {
        
        // Uses the "historyMaterial" entity name and the child-history delay instead of the
        // material settings used by FetchBatchMaterials.
        var materialsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<MaterialDto>>(materialEntityIdentifier, "historyMaterial", AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds, requestBody, token, userRequested, lastModified: lastSyncTime, endpoint: endpoint,
            numberOfRetry: retryCount,
            numberOfPartialRetry: partialRetryCount).ConfigureAwait(false);
        var remoteMaterialsBatchResult = materialsBatchResponse.Result;
        //if dont have any error then store the data, else add entity to retry
        var batchMaterials_hasError = NotifyIfErrorOccured(materialsBatchResponse.Key, materialEntityIdentifier, userRequested);

        if (batchMaterials_hasError)
            return;

        // Only a null result skips the merge; an empty result still goes through DeltaMerge with
        // an empty remote list.
        if (remoteMaterialsBatchResult == null)
        {
            Logger.Log("[WORKORDER.HISTORYMATERIALPULL] No records to merge from materials batch fetch");
        }
        else
        {
            var remoteMaterials = remoteMaterialsBatchResult.Where(n => n.Id != Guid.Empty)
                .Select(m => Material.MapFromDto(m)).ToList();
            var localMaterials = await _materialRepository.GetWorkOrderMaterials(workOrderIds: requestBody.ConvertAll(Guid.Parse), token);

            using (Logger.LogTimer("[DB_BATCHHISTORYMATERIALS_MERGE]"))
            {
                // History rows are never split into new and existing: the whole remote list is
                // delta-merged against all local rows of the requested work orders.
                var mergeResultMsg = await _materialRepository.DeltaMerge(remoteMaterials, localMaterials, token).ConfigureAwait(false);
                Logger.Log("[WORKORDER.HISTORYMATERIALPULL] " + mergeResultMsg);
            }
        }

        // Success is reported as a history event keyed by the parent id string, not as a
        // work-order material event.
        EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryMaterial, materialEntityIdentifier.ParentId));
    }

    #endregion
}
