/*
 * Syncs a work order's other charges between the local repositories and the REST API. Pull and
 * PullHistory drop work orders that are still new and unsynced, then batch-fetch charges and merge
 * them into local storage, publishing a success event. Push takes a push lock, gathers pending,
 * deleted and errored charges, and posts them one work order at a time; the response is sorted by
 * per-record error code into upserts, refreshes, deletes and failure marks. Charges edited while a
 * request is in flight are kept, and the push reruns before it finishes. Retry sends a failed
 * fetch back to the regular or history path by item type.
 */
using System.Net;
using Prism.Events;
using IxroTra.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Models;
using IxroTra.Commons.Interface;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Enums;
using Brimeto.Firebase;

namespace IxroTra.Commons.Services;

public class OtherChargesSyncProcessor : BaseSyncProcessor<OtherCharge>, IOtherChargesSyncProcessor
{
    private readonly IWorkOrderRepository _workOrderRepository;
    private readonly ISyncInfoRepository _syncInfoRepository;
    private readonly IOtherChargesRepository _otherChargesRepository;
    private readonly ISyncManager _syncManager;
    private readonly IAppSettingService _appSettingService;
    /// <summary>
    /// Set during ProcessPushSuccess when a charge changed locally while its push was in flight;
    /// StartPushAsync clears it at the start of each run and reads it after every group has been
    /// posted.
    /// </summary>
    private bool _pushAgainAfterCurrent;

    public OtherChargesSyncProcessor(IOtherChargesRepository otherChargesRepository,
        IWorkOrderRepository workOrderRepository,
        ISyncInfoRepository syncInfoRepository,
        Interface.Logger.ILogger logger,
        ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver,
        IConnectionService connectionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSettingService,
        IEventAggregator eventAggregator)
        : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
    {
        // The sync manager and app settings are kept here as well as being passed to the base
        // class, because they are used directly for background work-order pulls and for picking
        // the API.
        _otherChargesRepository = otherChargesRepository;
        _workOrderRepository = workOrderRepository;
        _syncInfoRepository = syncInfoRepository;
        _syncManager = syncManager;
        _appSettingService = appSettingService;
        // The REST service used for pushes is picked once, when the processor is built: the demo
        // API when the app is in demo mode, otherwise the DotNet API. A later change of demo mode
        // does not switch it.
        _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.Demo : RestApiType.DotNet);
    }

    /// <summary>
    /// Builds the list of charges shown as syncing or failed. The three repository lists are
    /// appended in the order pending, pending delete, errored, with no de-duplication here.
    /// </summary>
    public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
    {
        var pendingOtherCharges = await _otherChargesRepository.GetAllRecordsPendingSend<OtherCharge>(token)
            .ConfigureAwait(false);
        var deletedOtherCharges = await _otherChargesRepository.GetAllRecordsPendingDelete<OtherCharge>(token)
            .ConfigureAwait(false);
        var erroredOtherCharges = await _otherChargesRepository.GetAllRecordsWithSendError<OtherCharge>(token)
            .ConfigureAwait(false);

        // Charges whose work order has not reached the server yet are left out, since they cannot
        // be sent until their parent exists remotely.
        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
         var syncingOtherCharges = pendingOtherCharges
            .Where(oc => !newWorkOrderIds.Contains(oc.WorkOrderId))
            .Select(oc => CreateSyncingEntityFromOtherCharge(oc, token))
            .ToList();

        syncingOtherCharges.AddRange(
            deletedOtherCharges.Where(oc => !newWorkOrderIds.Contains(oc.WorkOrderId))
                .Select(oc => CreateSyncingEntityFromOtherCharge(oc, token)));

        syncingOtherCharges.AddRange(
            erroredOtherCharges.Where(oc => !newWorkOrderIds.Contains(oc.WorkOrderId))
                .Select(oc => CreateSyncingEntityFromOtherCharge(oc, token)));

        return syncingOtherCharges;
    }

    /// <summary>
    /// Blocks on the work-order read so that it can be used inside the synchronous Select above.
    /// The label joins the job description (job work orders) or the site name with the code. For
    /// example "Roof repair" and "WO-12" give "Roof repair - WO-12"; a missing job gives " -
    /// WO-12".
    /// </summary>
    private SyncingEntity CreateSyncingEntityFromOtherCharge(OtherCharge otherCharge, CancellationToken token)
    {
        var workOrder = _workOrderRepository.Read(otherCharge.WorkOrderId, token).GetAwaiter().GetResult();
        string parentName = string.Empty;
        if (workOrder != null)
        {
            var description = workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
            parentName = description + " - " + workOrder.WorkOrderCode;
        }

        // A stored server timestamp is converted to local time; a charge that has never come from
        // the server gets DateTimeOffset.MinValue.
        DateTimeOffset serverLastModified = otherCharge.ServerLastModified.HasValue
           ? new DateTimeOffset(otherCharge.ServerLastModified.Value.ToLocalTime())
           : DateTimeOffset.MinValue;

        return new SyncingEntity(otherCharge, otherCharge.Id, otherCharge.WorkOrderId,
            otherCharge.OtherCostItemCode, otherCharge.OtherChargeItem?.Description, parentName, otherCharge.IsSynced,
            SyncableEntityType.OtherCharges, serverLastModified);
    }

    /// <summary>
    /// True when at least one charge is waiting to be sent. Pending deletes and errored charges are
    /// not counted here.
    /// </summary>
    public async Task<bool> HasPendingPush(CancellationToken token = default)
    {
        var pendingOtherCharges = await _otherChargesRepository.GetAllRecordsPendingSend<OtherCharge>(token);

        return pendingOtherCharges.Any();
    }

    public async Task<bool> HasSyncError(CancellationToken token = default)
    {
        var erroredOtherCharges = await _otherChargesRepository.GetAllRecordsWithSendError<OtherCharge>(token);

        return erroredOtherCharges.Any();
    }

    /// <summary>
    /// The request body is the list of work-order ids to fetch, as strings, and the identifier's
    /// ParentId is the work order named in the success event.
    /// </summary>
    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var otherChargesEntityIdentifier = identifier as EntityItemIdentifier;
        var workOrderIds = requestBody as List<string>;

        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
        if (newWorkOrderIds.Any())
        {
            // Ids of work orders not yet on the server are removed before fetching. For example
            // ["A","B"] with B new becomes ["A"].
            workOrderIds = workOrderIds
                .Where(id => newWorkOrderIds.Contains(Guid.Parse(id)) == false)
                .ToList();
        }

        // When nothing is left to fetch, the success event is still published so that anyone
        // waiting on this work order is released. An empty ParentId is reported as Guid.Empty.
        if (!workOrderIds.Any())
        {
            var workOrderId = string.IsNullOrEmpty(otherChargesEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(otherChargesEntityIdentifier.ParentId);
            EventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.OtherCharges, workOrderId));
            return;
        }

        await FetchBatchOtherCharges(otherChargesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
    }

    private async Task FetchBatchOtherCharges(
        EntityItemIdentifier otherChargesEntityIdentifier,
        List<string> requestBody,
        bool userRequested,
        DateTimeOffset? lastSyncTime = null,
        CancellationToken token = default,
        string endpoint = null,
        int retryCount = 0,
        int partialRetryCount = 0)
    {
        // The sync info is read before the fetch so that, if inserting new charges fails later,
        // the record can be put back as it was before this pull.
        var synkey = otherChargesEntityIdentifier.GetSyncKey();

        var existingOtherChargeSyncInfo = await _syncInfoRepository.Read(synkey, token);

        var otherChargesBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.OtherCharge>>(
                otherChargesEntityIdentifier, "otherCharges", AppSettingService.SyncDelay.OtherChargesSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount)
            .ConfigureAwait(false);
        var remoteOtherChargesBatchResult = otherChargesBatchResponse.Result;
        var batchOtherCharges_hasError = NotifyIfErrorOccured(otherChargesBatchResponse.Key, otherChargesEntityIdentifier, userRequested);

        // A Gone code on any returned record, or PreconditionFailed on a record of this parent
        // work order, starts a background refresh of that work order. This check runs before the
        // error check below, so it applies even when the fetch is reported as failed.
        if(remoteOtherChargesBatchResult != null && otherChargesEntityIdentifier.ParentId != null && remoteOtherChargesBatchResult.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == otherChargesEntityIdentifier.ParentId)))
        {
            var workOrderEntity = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.WorkOrder,
                ItemId = otherChargesEntityIdentifier.ParentId
            };
            _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true);
        }

        if (batchOtherCharges_hasError)
            return;

        // An empty or missing result only logs, then still falls through to publish the success
        // event.
        if (remoteOtherChargesBatchResult.IsNullOrEmpty())
        {
            Logger.Log("[WORKORDER.OTHERCHARGESPULL] No records to merge from other charges batch fetch");
        }
        else
        {
            // Records with an empty id are skipped before mapping.
            var remoteOtherCharges = remoteOtherChargesBatchResult
                .Where(oc => oc.Id != Guid.Empty)
                .Select(o => OtherCharge.MapFromDto(o))
                .ToList();

            // Local charges are loaded for every requested work order at once, so one list serves
            // all work orders in the batch.
            var localOtherCharges = await _otherChargesRepository.GetWorkOrderOtherCharges(requestBody.ConvertAll(Guid.Parse), token);

            // In demo mode, when the server returns more charges than exist locally (and some
            // exist), only remote charges that match a local id are kept. For example 3 local and
            // 5 remote leaves at most 3 to merge.
            if (AppSettingService.AppInDemoMode && localOtherCharges.Count > 0 && remoteOtherCharges.Count > localOtherCharges.Count)
            {
                remoteOtherCharges.RemoveAll(oc => !localOtherCharges.Select(lo => lo.Id).Contains(oc.Id));
            }

            // Remote charges are split by id into ones to insert and ones to reconcile with the
            // local copy.
            var otherChargesNewToLocal = remoteOtherCharges
                .Where(n => !localOtherCharges.Any(l => l.Id == n.Id))
                .ToList();

            var otherChargesExistsInLocal = remoteOtherCharges
                .Where(n => localOtherCharges.Any(l => l.Id == n.Id))
                .ToList();

            Logger.Log($"[WORKORDER.OTHERCHARGEPULL] Count Info: {otherChargesNewToLocal.Count} new other charges, {otherChargesExistsInLocal.Count} existing other charges ");

            if (otherChargesNewToLocal.Count > 0)
            {
                using (Logger.LogTimer("[DB_BATCHOTHERCHARGE_CREATEALL_MERGE]"))
                {
                    var result = await _otherChargesRepository.CreateAllOtherCharges(otherChargesNewToLocal, token).ConfigureAwait(false);

                    // When the bulk insert fails, the sync info is reverted so that the next pull
                    // asks for the same range again instead of skipping the charges that were
                    // lost.
                    if (!result)
                    {
                        var syncInfo = await _syncInfoRepository.Read(synkey, token);

                        if (syncInfo != null)
                        {
                            // If no sync info existed before this pull, the one just written is
                            // deleted; otherwise the earlier snapshot is written back over it.
                            if (existingOtherChargeSyncInfo == null)
                            {
                                await _syncInfoRepository.Delete(syncInfo, token);
                            }
                            else
                            {
                                await _syncInfoRepository.Upsert(existingOtherChargeSyncInfo, token);
                            }

                            Logger.Log($"[WORKORDER.OTHERCHARGEPULL] Error in inserting other charges. Reverted the sync info for {synkey}");
                        }
                    }
                    else
                    {
                        Logger.Log($"[WORKORDER.OTHERCHARGEPULL] Created {otherChargesNewToLocal.Count} other charges");
                    }

                }
            }

            if (otherChargesExistsInLocal.Count > 0)
            {
                // Charges the server marks as deleted are removed locally and are kept out of the
                // merge below.
                var otherChargesToBeDeleted = otherChargesExistsInLocal
                    .Where(n => n.IsDeleted)
                    .ToList();

                if (otherChargesToBeDeleted.Any())
                {
                    await _otherChargesRepository.DeleteOtherCharges(otherChargesToBeDeleted, token);
                }

                // The remaining charges are grouped by work order so that each group is merged
                // only against the local charges of the same work order.
                var groupedRemoteOtherCharges = otherChargesExistsInLocal
                    .Where(n => !n.IsDeleted)
                    .GroupBy(n => n.WorkOrderId)
                    .ToList();

                var groupedLocalOtherCharges = localOtherCharges
                    .GroupBy(n => n.WorkOrderId)
                    .ToList();

                if (groupedRemoteOtherCharges.Any())
                {
                    using (Logger.LogTimer("[DB_BATCHOTHERCHARGE_MERGE]"))
                    {
                        // Groups merge in parallel, and each waits synchronously on its own
                        // DeltaMerge. A work order with no local charges merges against an empty
                        // list.
                        Parallel.ForEach(groupedRemoteOtherCharges, otherCharge =>
                        {    
                            var local = groupedLocalOtherCharges.Any(n => n.Key == otherCharge.Key)
                                ? groupedLocalOtherCharges.FirstOrDefault(n => n.Key == otherCharge.Key).ToList()
                                : new List<OtherCharge>();

                            var mergeResultMsg = _otherChargesRepository.DeltaMerge(otherCharge.ToList(), local, token).GetAwaiter().GetResult();

                            Logger.Log($"[WORKORDER.OTHERCHARGEPULL] {mergeResultMsg}");
                        });
                    }
                }
            }
        }
        // This success event is published after every path that gets past the error check,
        // including a failed insert.
        var workOrderId = string.IsNullOrEmpty(otherChargesEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(otherChargesEntityIdentifier.ParentId);
        EventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.OtherCharges, workOrderId));
    }
    
    /// <summary>
    /// Only one push runs at a time. A request made while the lock is held is answered with
    /// NotAttempted and changes no records.
    /// </summary>
    public async Task<PushResult> Push(CancellationToken token = default)
    {
        var pushLockObtained = TryGetPushLock();
        if (pushLockObtained)
        {
            return await StartPushAsync(token);
        }
        else
        {
            return FinishPush(PushResultType.NotAttempted,
                $"[OTHERCHRGES.PUSH] Push already running. Ignoring new push request.");
        }
    }

   /// <summary>
   /// Returns pending-send, pending-delete and errored charges in one list, in that order; the
   /// first list is extended in place.
   /// </summary>
   private async Task<List<OtherCharge>> GetPendingAndErroredRecordsToSync(CancellationToken token)
    {
        var dirtyOtherCharges = await _otherChargesRepository.GetAllRecordsPendingSend<OtherCharge>(token).ConfigureAwait(false);
        var deletedOtherCharges = await _otherChargesRepository.GetAllRecordsPendingDelete<OtherCharge>(token).ConfigureAwait(false);
        var erroredOtherCharges = await _otherChargesRepository.GetAllRecordsWithSendError<OtherCharge>(token).ConfigureAwait(false);

        dirtyOtherCharges.AddRange(deletedOtherCharges);
        dirtyOtherCharges.AddRange(erroredOtherCharges);
        return dirtyOtherCharges;
    }
    
    private async Task<PushResult> StartPushAsync(CancellationToken token)
    {
         Logger.Log("[OTHERCHRGES.PUSH] PUSH STARTING");
         // The rerun flag is cleared at the start so that only changes found during this run can
         // trigger another pass.
         _pushAgainAfterCurrent = false;

         try
         {

             var dirtyOtherCharges = await GetPendingAndErroredRecordsToSync(token)
                 .ConfigureAwait(false);

             if (!dirtyOtherCharges.Any())
             {
                 return FinishPush(PushResultType.NotAttempted, $"[OTHERCHRGES.PUSH] No dirty records to push");
             }

             // Dirty records are checked before the connection so that an idle push does no
             // network check.
             var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);

             if (!isOnline)
             {
                 return FinishPush(PushResultType.NotAttempted, $"[OTHERCHRGES.PUSH] Offline. Push aborted.");
             }

             // One request is sent per work order, and each group's identifier names that work
             // order as parent.
             var dirtyOtherChargesGroup = dirtyOtherCharges.GroupBy(d => d.WorkOrderId);

             foreach (var otherCharges in dirtyOtherChargesGroup)
             {
                 var entityItemIdentifier = new EntityItemIdentifier()
                 {
                     ItemType = EntityItemType.OtherCharges,
                     ParentId = otherCharges.FirstOrDefault().WorkOrderId.ToString(),
                     ParentItemType = EntityItemType.WorkOrder
                 };

                 await UpdateOtherChargeAsync(otherCharges.ToList(), entityItemIdentifier, token);
             }

             // The rerun is a recursive call made while this push still holds the lock, and it
             // repeats for as long as each pass finds newer local edits.
             if (_pushAgainAfterCurrent)
             {
                 _pushAgainAfterCurrent = false;
                 return await StartPushAsync(token);
             }

             return FinishPush(PushResultType.Succeeded, $"[OTHERCHRGES.PUSH] Push Complete!");
         }
         catch (OperationCanceledException e)
         {
             EventAggregator
                 .GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.OtherCharges });
             return FinishPush(PushResultType.Failed, e.Message);
         }
         catch (Exception e)
         {
             LogException(e);
             EventAggregator
                 .GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.OtherCharges });
             return FinishPush(PushResultType.Failed, e.Message);
         }
    }

    private async Task UpdateOtherChargeAsync(IEnumerable<OtherCharge> otherChargesList,
        EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        // Posts every charge of one work order as DTOs to the mobile API. Whether the call failed
        // as a whole is judged from the HTTP status code alone; per-record codes are handled in
        // ProcessPushSuccess.
        var dirtyOtherChargesDto = otherChargesList.Select(m => OtherCharge.MapToDto(m)).ToList();

        var response = await _restApiService.Post<IEnumerable<EvveRelDTO.OtherCharge>,
            IEnumerable<EvveRelDTO.OtherCharge>>(entityItemIdentifier, dirtyOtherChargesDto, token, null, BaseUriType.MobileApi)
            .ConfigureAwait(false);

        var syncKey = GetFailedSyncKey(response.HttpStatusCode);
        var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);

        if (hasError)
        {
            await ProcessPushError(otherChargesList, response, entityItemIdentifier, token);
        }
        else
        {
           await ProcessPushSuccess(response.Result, otherChargesList, entityItemIdentifier, token);
        }
    }

    /// <summary>
    /// Even on a successful call the server reports an error code for each record. Code 0 means
    /// accepted; other codes are dealt with case by case below.
    /// </summary>
    private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.OtherCharge> otherChargesDto, IEnumerable<OtherCharge> dirtyLocalOtherCharges, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[OTHERCHRGES.PUSH] Updating Othercharges as sent");

        var otherChargesMobile = otherChargesDto.Where(m => m.SyncErrorCode == 0)
            .Select(m => OtherCharge.MapFromDto(m))
            .ToList();

        // The dirty records are read again after the response arrives. A sent charge whose
        // LastModified is now later than the copy that was posted was edited during the request.
        var dirtyOtherChargessCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token)
            .ConfigureAwait(false);

        var pendingOtherChargesChangedAfterPush = dirtyOtherChargessCurrentlyInDb
            .Where(currenntOtherCharge => dirtyLocalOtherCharges.Any(sentOtherCharge =>
                currenntOtherCharge.Id == sentOtherCharge.Id &&
                currenntOtherCharge.LastModified > sentOtherCharge.LastModified)).ToList();

        // Gone, BadRequest and PreconditionFailed records all lead to a refresh of their work
        // order. BadRequest records are also in the failed list further down, so they are marked
        // failed as well.
        var deletedOtherCharges = otherChargesDto
            .Where(l => (l.SyncErrorCode == (int)HttpStatusCode.Gone || HttpStatusCode.BadRequest == (HttpStatusCode)l.SyncErrorCode) || l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
            .Select(o => OtherCharge.MapFromDto(o))
            .ToList();

        foreach (var otherCharge in deletedOtherCharges)
        {
            // Only a charge that was part of this request can be matched. When none is found, the
            // work-order refresh is skipped but a Gone record is still deleted below.
            var deletedOtherCharge = dirtyLocalOtherCharges.FirstOrDefault(oc => oc.Id == otherCharge.Id);
        
            if (otherCharge.SyncErrorCode == (int)HttpStatusCode.Gone || otherCharge.SyncErrorCode == (int)HttpStatusCode.BadRequest || otherCharge.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
            {
                if (deletedOtherCharge != null)
                {
                    var workOrderEntity = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.WorkOrder,
                        ItemId = deletedOtherCharge.WorkOrderId.ToString()
                    };

                    // The work order is pulled first and the continuation runs after it, whether
                    // the pull succeeded or not. Unwrap lets the await wait for the async
                    // continuation as well, so each record is handled before the next one.
                    await Task.Run(async () =>
                        {
                            var workOrderSyncProcessor = _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                            await workOrderSyncProcessor.PullItem(workOrderEntity, true);
                        })
                        .ContinueWith(async (t) =>
                        {
                            // After a PreconditionFailed, an open and not excluded work order
                            // decides the charge's fate. A record the server returns as synced and
                            // billed is marked sent and pulled again from one minute before its
                            // last server time (10:30 becomes 10:29). Any other such record is
                            // marked failed with the server's code and message.
                            if (otherCharge.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                            {
                                var workOrder = await _workOrderRepository.Read(deletedOtherCharge.WorkOrderId, token);

                                if (workOrder != null && !workOrder.Complete && !workOrder.Excluded)
                                {
                                    if (otherCharge.IsSynced && otherCharge.Billed)
                                    {
                                        await _otherChargesRepository.UpdateAsSent<OtherCharge>(otherCharge.Id);

                                        if (deletedOtherCharge != null)
                                        {
                                            var otherChargeItemidentifier = new EntityItemIdentifier()
                                            {
                                                ItemType = EntityItemType.OtherCharges,
                                                ParentId = otherCharge.WorkOrderId.ToString(),
                                                ParentItemType = EntityItemType.WorkOrder
                                            };

                                            var otherChargeRequestBody = new List<string>() { otherCharge.WorkOrderId.ToString() };

                                            await Pull(true, otherChargeItemidentifier, default, otherChargeRequestBody, deletedOtherCharge.ServerLastModified.Value.AddMinutes(-1));
                                        }
                                    }
                                    else
                                    {
                                        await _otherChargesRepository.UpdateFailedToSend<OtherCharge>(otherCharge.Id, otherCharge.SyncErrorCode, otherCharge.SyncErrorMessage, token).ConfigureAwait(false);
                                    }

                                    EventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.OtherCharges, workOrder.Id));
                                }
                            }
                        }).Unwrap();
                }
            }
            // A Gone charge is removed locally after the work-order refresh has finished.
            if (otherCharge.SyncErrorCode == (int)HttpStatusCode.Gone)
            {
                await _otherChargesRepository.Delete(otherCharge, token);
            }
        }

        // Listeners are notified once for each distinct code among the refreshed records, not once
        // per record.
        var distinctDeletedSyncErros = deletedOtherCharges.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
        NotifySyncErrors(distinctDeletedSyncErros, entityItemIdentifier);

        // Every other non-zero code, BadRequest included, marks the charge as failed with the code
        // and message the server sent for it.
        var badRequestAndForbiddenOtherCharges = otherChargesDto
            .Where(l => l.SyncErrorCode != 0 && ((l.SyncErrorCode != (int)HttpStatusCode.Gone && l.SyncErrorCode != (int)HttpStatusCode.PreconditionFailed)))       
            .Select(oc => OtherCharge.MapFromDto(oc))
            .ToList();

        if (!badRequestAndForbiddenOtherCharges.IsNullOrEmpty())
        {
            foreach (var badRequestOtherCharge in badRequestAndForbiddenOtherCharges)
            {
                await _otherChargesRepository.UpdateFailedToSend<OtherCharge>(badRequestOtherCharge.Id, badRequestOtherCharge.SyncErrorCode, badRequestOtherCharge.SyncErrorMessage, token).ConfigureAwait(false);
            }
            
            var distinctSyncErrors = badRequestAndForbiddenOtherCharges.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
        }

        // Charges edited locally while the request was in flight keep their newer local copy.
        otherChargesMobile.RemoveAll(oc => pendingOtherChargesChangedAfterPush.Any(p => p.Id == oc.Id));

        using (Logger.LogTimer("[DB_OTHERCHARGE_UPDATE]"))
        {
            // Only charges accepted by the server and not edited since the request are written
            // back from the response.
            await _otherChargesRepository.UpsertAll(otherChargesMobile, token);
        }

        if (pendingOtherChargesChangedAfterPush.Any())
        {
            // Another push runs once all work-order groups of the current push are done, while the
            // push lock is still held, so it is not turned away as already running.
            _pushAgainAfterCurrent = true;
        }
        
        // The post-state event reports no error for this work order even when some records were
        // rejected, since those failures were already reported above.
        EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
    }

    /// <summary>
    /// Used when the request as a whole failed. On an OK status each charge keeps its own stored
    /// code and message; otherwise every charge gets the response status and error message.
    /// </summary>
    private async Task ProcessPushError(IEnumerable<OtherCharge> changedOtherCharges, EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.OtherCharge>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[OTHERCHARGE.PUSH] Errors from Update Notes");

        foreach (var changedOtherCharge in changedOtherCharges)
        {
            await _otherChargesRepository.UpdateFailedToSend<OtherCharge>(changedOtherCharge.Id, mobileResponse.HttpStatusCode == HttpStatusCode.OK  ? changedOtherCharge.SyncErrorCode : (int)mobileResponse.HttpStatusCode, mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedOtherCharge.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
        }
        
        CrashAnalytics.Instance?.LogEvent(nameof(OtherChargesSyncProcessor) + ".PushError");
        EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
    }

    /// <summary>
    /// Works like Pull for the history endpoint, but when every work order is filtered out it
    /// returns without publishing any event.
    /// </summary>
    public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var otherChargesEntityIdentifier = identifier as EntityItemIdentifier;
        var workOrderIds = requestBody as List<string>;

        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
        if (newWorkOrderIds.Any())
        {
            workOrderIds = workOrderIds
                .Where(id => newWorkOrderIds.Contains(Guid.Parse(id)) == false)
                .ToList();
        }

        if (workOrderIds.Any())
        {
            await FetchBatchHistoryOtherCharges(otherChargesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }
    }
    private async Task FetchBatchHistoryOtherCharges(
       EntityItemIdentifier otherChargesEntityIdentifier,
       List<string> requestBody,
       bool userRequested,
       DateTimeOffset? lastSyncTime = null,
       CancellationToken token = default,
       string endpoint = null,
       int retryCount = 0,
       int partialRetryCount = 0)
    {
        // History uses its own endpoint name and the child-history delay, and it has no work-order
        // refresh and no sync-info revert.
        var otherChargesBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.OtherCharge>>(
       otherChargesEntityIdentifier, "historyOtherCharges", AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount)
           .ConfigureAwait(false);
        var remoteOtherChargesBatchResult = otherChargesBatchResponse.Result;
        var batchOtherCharges_hasError = NotifyIfErrorOccured(otherChargesBatchResponse.Key, otherChargesEntityIdentifier, userRequested);

        if (batchOtherCharges_hasError)
            return;

        // Only a null result skips the merge; an empty list goes on to DeltaMerge. All remote
        // charges are merged in one call against the local charges of every requested work order.
        if (remoteOtherChargesBatchResult == null)
        {
            Logger.Log("[WORKORDER.HISTORYOTHERCHARGESPULL] No records to merge from other charges batch fetch");
        }
        else
        {
            var remoteOtherCharges = remoteOtherChargesBatchResult
                .Where(oc => oc.Id != Guid.Empty)
                .Select(o => OtherCharge.MapFromDto(o))
                .ToList();

            var localOtherCharges = await _otherChargesRepository.GetWorkOrderOtherCharges(requestBody.ConvertAll(Guid.Parse), token);
            
            using (Logger.LogTimer("[DB_BATCHHISTORYOTHERCHARGES_MERGE]"))
            {
                var mergeResultMsg = await _otherChargesRepository.DeltaMerge(remoteOtherCharges, localOtherCharges, token).ConfigureAwait(false);
                Logger.Log($"[WORKORDER.HISTORYOTHERCHARGESPULL] {mergeResultMsg}");
            }
        }
        // History completion is reported as a site payload keyed by the parent id string, not as a
        // work-order Guid.
        EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryOtherCharges, otherChargesEntityIdentifier.ParentId));
    }

    /// <summary>
    /// Runs the base retry handling first, then fetches again along the path that matches the item
    /// type, passing both retry counters on so that the fetch knows which attempt it is.
    /// </summary>
    public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount,
    int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default)
    {
        await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
        if (entityItemIdentifier.ItemType == EntityItemType.HistoryOtherCharges)
        {
            await FetchBatchHistoryOtherCharges(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
        else
        {
            await FetchBatchOtherCharges(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
    }
}
