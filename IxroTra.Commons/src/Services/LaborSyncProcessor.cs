/*
 * Keeps labor records in step between the local labor repository and the server. Pull and
 * PullHistory drop the ids of work orders created in the app and not yet synced, fetch labors for
 * the rest in one batch, and merge them locally: new ones are created, remote-deleted ones are
 * removed and the rest are delta-merged per work order. Push holds a push lock, gathers pending,
 * deleted and errored labors, posts them in one request, and then handles each labor's returned
 * error code before saving the server copies and starting background work order pulls. Retry sends
 * a failed batch fetch back through the labor or history-labor path, and
 * GetCurrentlyPushingAndErrored turns outgoing labors into display rows.
 */
using System.Net;
using CommunityToolkit.Mvvm.Messaging;
using DryIoc;
using Microsoft.Maui.ApplicationModel;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;
using IxroTra.Strings;
using Prism.Events;
using ConnectionService = IxroTra.Commons.Interface.IConnectionService;
using Brimeto.Firebase;

namespace IxroTra.Commons.Services;

public class LaborSyncProcessor : BaseSyncProcessor<Labor>, ILaborSyncProcessor
{
    private readonly ILaborRepository _laborRepository;
    private readonly IWorkOrderRepository _workOrderRepository;
    private readonly ISystemDateTimeService _systemDateTimeService;
    private readonly ISyncInfoRepository _syncInfoRepository;
    /// <summary>
    /// Starts background work order pulls after a fetch or push, and supplies the work order sync
    /// processor used for 410, 400 and 412 push results.
    /// </summary>
    private readonly ISyncManager _syncManager;
    /// <summary>
    /// Read in the constructor to choose the REST service; elsewhere the code uses the base class's
    /// AppSettingService.
    /// </summary>
    private readonly IAppSettingService _appSettingService;

    public LaborSyncProcessor(ILaborRepository laborRepository, IWorkOrderRepository workOrderRepository, ISystemDateTimeService systemDateTimeService, ISyncInfoRepository syncInfoRepository,
        ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver,
        ConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator)
        : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
    {
        _laborRepository = laborRepository;
        _workOrderRepository = workOrderRepository;
        _systemDateTimeService = systemDateTimeService;
        _syncInfoRepository = syncInfoRepository;
        _syncManager = syncManager;
        _appSettingService = appSettingService;
        // Assigns the inherited REST service, the demo service in demo mode and the live one
        // otherwise, so every fetch and post in this class uses that choice.
        _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.DemoService : RestApiType.RestApiService);
    }

    /// <summary>
    /// Builds display rows for labors waiting to be sent, waiting to be deleted or failed on the
    /// last send, in that order, leaving out labors whose work order was created in the app and is
    /// not yet synced, as Push does.
    /// </summary>
    public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
    {
        var pendingLabors = await _laborRepository.GetAllRecordsPendingSend<Labor>(token).ConfigureAwait(false);
        var deletedLabors = await _laborRepository.GetAllRecordsPendingDelete<Labor>(token).ConfigureAwait(false);
        var erroredLabors = await _laborRepository.GetAllRecordsWithSendError<Labor>(token).ConfigureAwait(false);
        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

        var syncingLabors = pendingLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).Select(l => CreateSyncingEntityFromLabor(l, token)).ToList();
        syncingLabors.AddRange(deletedLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).Select(l => CreateSyncingEntityFromLabor(l, token)).ToList());
        syncingLabors.AddRange(erroredLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).Select(l => CreateSyncingEntityFromLabor(l, token)).ToList());

        return syncingLabors;
    }

    /// <summary>
    /// Produces one SyncingEntity row: a time-range line, the work date with day, and a "JobSite -
    /// WorkOrderCode" line.
    /// </summary>
    private SyncingEntity CreateSyncingEntityFromLabor(Labor labor, CancellationToken token)
    {
        // With no date-time service, the 24-hour format is used.
        var formattedTime = _systemDateTimeService is not null && _systemDateTimeService.CheckIsTwelveTimeFormat() ?
            WorkOrderLocalization.TwelveHour_TimeFormat : WorkOrderLocalization.TwentyFourHour_TimeFormat;

        var clockinClockoutText = string.Empty;
        var laborCodeText = string.Empty;
        // Both times set gives "IN - OUT", each formatted and upper-cased; only a clock-in time
        // gives "IN - " followed by the clock-in text.
        if (labor.DateTimeIn.HasValue && labor.DateTimeOut.HasValue)
        {
            clockinClockoutText = $"{string.Format(formattedTime, labor.DateTimeIn.Value).ToUpper()} - {string.Format(formattedTime, labor.DateTimeOut.Value).ToUpper()}";
        }
        else if (labor.DateTimeIn.HasValue)
        {
            clockinClockoutText = $"{string.Format(formattedTime, labor.DateTimeIn.Value).ToUpper()} - {WorkOrderLocalization.ClockIn}";
        }
        else
        {
            // With no times at all the line falls back to the work date, and stays null when
            // WorkDate is null too.
            clockinClockoutText = labor.WorkDate?.ToString(WorkOrderLocalization.DateFormatWithDay);
        }

        laborCodeText = labor?.JobSite + " - " + labor?.WorkOrderCode;

        // A missing server time becomes DateTimeOffset.MinValue; a present one is turned into
        // local time first.
        var serverLastModified = labor.ServerLastModified.HasValue ? new DateTimeOffset(labor.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;

        return new SyncingEntity(labor, labor.Id, labor.WorkOrderId, clockinClockoutText, labor.WorkDate?.ToString(WorkOrderLocalization.DateFormatWithDay), laborCodeText, labor.IsSynced, SyncableEntityType.Labor, serverLastModified, "");
    }

    public async Task<bool> HasPendingPush(CancellationToken token = default)
    {
        // Only records pending send are checked; pending deletes and errored records do not count
        // here.
        return (await _laborRepository.GetAllRecordsPendingSend<Labor>(token)).Any();
    }

    public async Task<bool> HasSyncError(CancellationToken token = default)
    {
        // True when at least one labor is marked as failed to send.
        return (await _laborRepository.GetAllRecordsWithSendError<Labor>(token)).Any();
    }

    /// <summary>
    /// requestBody is expected to be a list of work order id strings and identifier an
    /// EntityItemIdentifier whose ParentId is the work order id or empty.
    /// </summary>
    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var laborEntityIdentifier = identifier as EntityItemIdentifier;
        var workOrderIds = requestBody as List<string>;
        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

        if (newWorkOrderIds.Any())
        {
            // Filter out the request ids which are new workorders created in the app
            workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
        }

        // When every requested id belonged to an unsynced new work order, nothing is fetched, but
        // the success event is still published so listeners waiting on the labor pull are
        // released; an empty ParentId is sent as Guid.Empty.
        if (!workOrderIds.Any())
        {
            Guid workOrderId = string.IsNullOrEmpty(laborEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(laborEntityIdentifier.ParentId);
            EventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Labor, workOrderId));
            return;
        }

        await FetchBatchLabors(laborEntityIdentifier, workOrderIds, userRequested, lastModified, token);
    }

    /// <summary>
    /// retryCount, partialRetryCount and endpoint are passed through by Retry; a first pull uses
    /// the defaults.
    /// </summary>
    private async Task FetchBatchLabors(EntityItemIdentifier laborEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = default,
        CancellationToken token = default, string endpoint = default, int retryCount = 0, int partialRetryCount = 0)
    {
        var synkey = laborEntityIdentifier.GetSyncKey();
        // The sync info is read before the fetch so it can be put back if inserting the fetched
        // labors fails.
        var existingLaborSyncInfo = await _syncInfoRepository.Read(synkey, token);

        // Get Labor records from remote to merge with local
        var laborsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Labor>>(laborEntityIdentifier, "labors", AppSettingService.SyncDelay.LaborSyncDelaySeconds,
            requestBody, token, userRequested, lastModified: lastSyncTime, endpoint: endpoint, numberOfRetry: retryCount, numberOfPartialRetry: partialRetryCount).ConfigureAwait(false);
        var remoteLaborsBatchResult = laborsBatchResponse.Result;
        // Reports any failure key from the fetch; the returned flag stops the merge below, but
        // only after the work order check.
        var batchLabors_hasError = NotifyIfErrorOccured(laborsBatchResponse.Key, laborEntityIdentifier, userRequested);

        // If any fetched labor came back with 410, or with 412 on this identifier's own work
        // order, the work order itself is re-pulled in the background, even when the fetch also
        // reported an error.
        if (remoteLaborsBatchResult != null && laborEntityIdentifier.ParentId != null && remoteLaborsBatchResult.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == laborEntityIdentifier.ParentId)))
        {
            EntityItemIdentifier workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = laborEntityIdentifier.ParentId };

#pragma warning disable CS8600, CS8602 // Dereference of a possibly null reference.
            _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true, false);
#pragma warning restore CS8600, CS8602
        }

        if (batchLabors_hasError)
            return;

        // A null or empty result skips the merge but still reaches the success event at the end.
        if (remoteLaborsBatchResult == null || remoteLaborsBatchResult.Count() == 0)
        {
            Logger.Log("[WORKORDER.LABORPULL] No records to merge from labors batch fetch");
        }
        else
        {
            // Process remote Labor records as necessary
            var remoteLabors = remoteLaborsBatchResult.Where(l => l.Id != Guid.Empty && ((l.Technician != null && l.WorkDate != null) || l.Deleted)).Select(Labor.MapFromDto).ToList();

            // The remote list above keeps only labors with a non-empty Id that either carry a
            // technician and a work date or are flagged deleted; local labors are loaded for all
            // requested work order ids.
            var localLabors = await _laborRepository.GetAllLaborsAsync(requestBody.ConvertAll(Guid.Parse), token);

            // Only applies when there are local labors and the server sent more than there are
            // locally. For example, 3 local and 5 remote labors leave only the remote ones whose
            // ids match a local labor.
            if (AppSettingService.AppInDemoMode && localLabors.Count > 0 && remoteLabors.Count > localLabors.Count)
            {
                // during demo sess reference incorrect labor items, so remove unwanted items for merge
                remoteLabors.RemoveAll(l => !localLabors.Select(ll => ll.Id).Contains(l.Id));
            }

            // Labors are split by Id: those with no local match are bulk-created, and those with
            // one are deleted or merged below.
            var laborsNewToLocal = remoteLabors
                .Where(rl => !localLabors.Any(ll => ll.Id == rl.Id))
                .ToList();

            var laborsExistsInLocal = remoteLabors.Where(rl => localLabors.Any(ll => ll.Id == rl.Id))
                .ToList();

            Logger.Log($"[WORKORDER.LABORPULL] Count Info: {laborsNewToLocal.Count} new labors, {laborsExistsInLocal.Count} existing labors");

            // Bulk create new labors in local database
            if (laborsNewToLocal.Count > 0)
            {
                using (Logger.LogTimer("[DB_BATCHLABORS_CREATEALL_MERGE]"))
                {
                    var result = await _laborRepository.CreateAllLabors(laborsNewToLocal, token).ConfigureAwait(false);
                    if (!result) //unable to insert labors, so revert the lastsynctime to earlier value
                    {
                        // If no sync info existed before the fetch, the one written since is
                        // deleted; otherwise the earlier record is written back, so the next pull
                        // starts from the old point.
                        var syncInfo = await _syncInfoRepository.Read(synkey, token);
                        if (syncInfo is not null)
                        {
                            if (existingLaborSyncInfo is null)
                            {
                                await _syncInfoRepository.Delete(syncInfo, token);
                            }
                            else
                            {
                                await _syncInfoRepository.Upsert(existingLaborSyncInfo, token);
                            }

                            Logger.Log($"[WORKORDER.LABORPULL] Error in inserting labors. Reverted the sync info for {synkey}");
                        }
                    }
                    else
                    {
                        Logger.Log($"[WORKORDER.LABORPULL] Created {laborsNewToLocal.Count} labors");
                    }
                }
            }

            // Bulk merge existing labors in local database
            if (laborsExistsInLocal.Count > 0)
            {
                // remove deleted labor items
                var laborsToBeDeleted = laborsExistsInLocal.Where(n => n.IsDeleted).ToList();
                // Labors the server flags as deleted and that exist locally are removed before the
                // merge.
                if (laborsToBeDeleted.Any())
                {
                    await _laborRepository.DeleteLabors(laborsToBeDeleted, token);
                }

                // merge alive labor items
                var groupedRemoteLabors = laborsExistsInLocal.Where(l => !l.IsDeleted).GroupBy(l => l.WorkOrderId).ToList();
                // Local labors are grouped by work order so each remote group is merged only
                // against the local labors of the same work order.
                var groupedLocalLabors = localLabors.GroupBy(l => l.WorkOrderId).ToList();

                if (groupedRemoteLabors.Any())
                {
                    using (Logger.LogTimer("[DB_BATCHLABORS_MERGE]"))
                    {
                        foreach (var labors in groupedRemoteLabors)
                        {
                            // A remote group whose work order has no local labors is merged
                            // against an empty list.
                            var matchingLocalLabors = groupedLocalLabors.Any(l => l.Key == labors.Key) ? groupedLocalLabors.FirstOrDefault(l => l.Key == labors.Key).ToList() : new List<Labor>();
                            // DeltaMerge is awaited for each work order in turn. The merge result
                            // is logged, and the success event below fires only after the merges
                            // end.
                            var responseMessage = await _laborRepository.DeltaMerge(labors.ToList(), matchingLocalLabors, token).ConfigureAwait(false);

                            Logger.Log($"[WORKORDER.LABORPULL] {responseMessage}");
                        }
                    }
                }
            }
        }

        // Published after a successful fetch whether or not anything was merged; a fetch error
        // returns before this point.
        Guid workOrderId = string.IsNullOrEmpty(laborEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(laborEntityIdentifier.ParentId);
        EventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Labor, workOrderId));
    }

    /// <summary>
    /// The base Retry runs first, then the fetch is repeated through the history or the normal
    /// labor path depending on the item type, with the retry counters passed on.
    /// </summary>
    public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = default, string endpoint = default, CancellationToken token = default)
    {
        await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

        if (entityItemIdentifier.ItemType == EntityItemType.HistoryLabor)
        {
            await FetchBatchHistoryLabors(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
        else
        {
            await FetchBatchLabors(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
        }
    }

    /// <summary>
    /// Find all the labors which are dirty and send to the server
    /// </summary>
    public async Task<PushResult> Push(CancellationToken token = default)
    {
        // Only one push runs at a time; a call made while the lock is held returns NotAttempted
        // and reads nothing from the database.
        bool pushLockObtained = TryGetPushLock();
        if (pushLockObtained)
        {
            return await StartPushAsync(token);
        }
        else
        {
            return FinishPush(PushResultType.NotAttempted, "[LABOR.PUSH] Push already running. Ignoring new push request.");
        }
    }

    private async Task<PushResult> StartPushAsync(CancellationToken token)
    {
        Logger.Log("[LABOR.PUSH] PUSH STARTING");

        try
        {
            // Pending, pending-delete and errored labors are sent together in one request.
            var dirtyLabors = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            var entityItemIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Labor, ParentItemType = EntityItemType.WorkOrder };
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            // Labors of work orders created in the app and not yet synced are left out of the
            // push.
            dirtyLabors = dirtyLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).ToList();

            if (!dirtyLabors.Any())
                return FinishPush(PushResultType.NotAttempted, "[LABOR.PUSH] No dirty records to push");

            //check connectio before processing push asynchronously
            var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
            // The connection check comes after the dirty check, so an offline device with nothing
            // to send still reports "No dirty records".
            if (!isOnline)
            {
                return FinishPush(PushResultType.NotAttempted, "[LABOR.PUSH] Offline. Push aborted.");
            }

            await UpdateLaborsAsync(dirtyLabors, entityItemIdentifier, token);

            return FinishPush(PushResultType.Succeeded, "[LABOR.PUSH] Push Complete!");
        }
        catch (OperationCanceledException e)
        {
            EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.Labor });
            return FinishPush(PushResultType.Failed, e.Message);
        }
        catch (Exception e)
        {
            LogException(e);
            EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.Labor });
            return FinishPush(PushResultType.Failed, e.Message);
        }
    }

    /// <summary>
    /// Returns one list: labors pending send, then pending delete, then with send errors. The first
    /// repository list is extended in place.
    /// </summary>
    private async Task<List<Labor>> GetPendingAndErroredRecordsToSync(CancellationToken token)
    {
        var dirtyLabors = await _laborRepository.GetAllRecordsPendingSend<Labor>(token).ConfigureAwait(false);
        var deletedLabors = await _laborRepository.GetAllRecordsPendingDelete<Labor>(token).ConfigureAwait(false);
        var erroredLabors = await _laborRepository.GetAllRecordsWithSendError<Labor>(token).ConfigureAwait(false);

        dirtyLabors.AddRange(deletedLabors);
        dirtyLabors.AddRange(erroredLabors);
        return dirtyLabors;
    }

    private async Task UpdateLaborsAsync(IEnumerable<Labor> laborsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        // All labors are mapped to DTOs and posted in one request; the response holds a result per
        // labor with its own SyncErrorCode.
        var dirtyLaborsDto = laborsList.Select(l => Labor.MapToDto(l)).ToList();
        var response = await _restApiService.Post<IEnumerable<EvveRelDTO.Labor>, IEnumerable<EvveRelDTO.Labor>>(
            entityItemIdentifier,dirtyLaborsDto, token).ConfigureAwait(false);

        FailedSyncKey syncKey = GetFailedSyncKey(response.HttpStatusCode);
        // A request-level error sends every labor to ProcessPushError; otherwise per-labor codes
        // are handled in ProcessPushSuccess.
        var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false);

        if (hasError)
        {
            await ProcessPushError(laborsList, response, entityItemIdentifier, token);
        }
        else
        {
            await ProcessPushSuccess(response.Result, laborsList, entityItemIdentifier, token);
        }
    }

    private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.Labor> laborDto, IEnumerable<Labor> dirtyLocalLabors, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[LABOR.PUSH] Updating Labors as sent");

        // Update successful objects in local database
        var successLabors = laborDto.Where(l => l.SyncErrorCode == 0).Select(l => Labor.MapFromDto(l)).ToList();

        // Find Labors which were changed after sending data to network.
        var dirtyLaborsCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
        // A labor counts as changed after the push when its current LastModified is later than the
        // one sent. For example, a labor sent at 10:00 and edited at 10:02 while the request ran
        // is kept out of the upsert below, and another push is started at the end.
        var pendingLaborsChangedAfterPush = dirtyLaborsCurrentlyInDb.Where(currentLabor => dirtyLocalLabors
                                    .Any(sentLabor => currentLabor.Id == sentLabor.Id && currentLabor.LastModified > sentLabor.LastModified)).ToList();

        // Collects labors answered with 410, 400 or 412; each of these gets a work order refresh,
        // and only 410 also removes the local labor.
        var deletedLabors = laborDto.Where(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || l.SyncErrorCode == (int)HttpStatusCode.BadRequest || l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed).Select(l => Labor.MapFromDto(l)).ToList();
        foreach (var labor in deletedLabors)
        {
            var deletedLabor = dirtyLocalLabors.FirstOrDefault(l => l.Id == labor.Id);

            if (labor.SyncErrorCode == (int)HttpStatusCode.Gone || labor.SyncErrorCode == (int)HttpStatusCode.BadRequest || labor.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
            {
                // The refresh needs the local copy that was sent, since its WorkOrderId picks the
                // work order to pull.
                if (deletedLabor is not null)
                {
                    EntityItemIdentifier workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = deletedLabor.WorkOrderId.ToString() };
#pragma warning disable CS8600, CS8602 // Dereference of a possibly null reference.
                    // The work order refresh runs first. The 412 handling is chained after it so
                    // the work order state it reads is current. The chain is unwrapped and
                    // awaited, so the loop goes on only after it finishes.
                    await Task.Run(async () =>
                    {
                        WorkOrderSyncProcessor workOrderSyncProcessor = _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                        await workOrderSyncProcessor.PullItem(workOrderEntity, true);
                    }).ContinueWith(async t =>
                    {
                        // Only 412 labors get this extra handling after the work order refresh.
                        if (labor.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                        {
                            var workOrder = await _workOrderRepository.Read(deletedLabor.WorkOrderId, token);
                            // Nothing more is done when the work order is missing, complete or
                            // excluded.
                            if (workOrder != null && !workOrder.Complete && !workOrder.Excluded)
                            {
                                // A returned labor that is synced and billed is marked as sent,
                                // and the labors of its work order are pulled again; otherwise the
                                // server's code and message are stored as a send failure.
                                if (labor.IsSynced && labor.Billed)
                                {
                                    await _laborRepository.UpdateAsSent<Labor>(labor.Id);

                                    if (deletedLabor is not null)
                                    {
                                        EntityItemIdentifier laborItemidentifier = new EntityItemIdentifier
                                        { ItemType = EntityItemType.Labor, ParentId = labor.WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                        var laborRequestBody = new List<string>() { labor.WorkOrderId.ToString() };
                                        // The re-pull's lastModified bound is one minute before
                                        // the labor's stored server time.
                                        await this.Pull(true, laborItemidentifier, default, laborRequestBody, deletedLabor.ServerLastModified.Value.AddMinutes(-1));
                                    }
                                }
                                else
                                {
                                    await _laborRepository.UpdateFailedToSend<Labor>(labor.Id, labor.SyncErrorCode, labor.SyncErrorMessage, token).ConfigureAwait(false);
                                }
                                // Publishes the labor success event for this work order once the
                                // 412 handling has run.
                                EventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Labor, workOrder.Id));
                            }
                        }
                    }).Unwrap();
#pragma warning restore CS8600, CS8602
                }
            }

            // Delete successful objects in local database
            if (labor.SyncErrorCode == (int)HttpStatusCode.Gone)
            {
                // confirm local labor remove successfully from the remote
                await _laborRepository.Delete(labor, token);
            }
        }
        // Each distinct code among the 410, 400 and 412 labors is reported once; for example, two
        // 410s and one 412 give Gone and PreconditionFailed.
        var distinctDeletedSyncErros = deletedLabors.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
        NotifySyncErrors(distinctDeletedSyncErros, entityItemIdentifier);

        //400, 403
        var badRequestAndForbiddenLabors = laborDto.Where(l => l.SyncErrorCode != 0 && l.SyncErrorCode != (int)HttpStatusCode.Gone && l.SyncErrorCode != (int)HttpStatusCode.PreconditionFailed).Select(l => Labor.MapFromDto(l)).ToList();
        // Covers every non-zero code except 410 and 412, so 400 labors are also stored as send
        // failures here, after the work order refresh above.
        if (!badRequestAndForbiddenLabors.IsNullOrEmpty())
        {
            foreach (var labor in badRequestAndForbiddenLabors)
            {
                // When the message equals the fixed text built from the logged-in technician's
                // code, the stored code is changed to 403 Forbidden.
                if (labor.SyncErrorMessage == "Technician " + this.AppSettingService.LoggedInTechnicianCode + " cannot edit labor for other techs")
                {
                    labor.SyncErrorCode = (int)HttpStatusCode.Forbidden;
                }

                await _laborRepository.UpdateFailedToSend<Labor>(labor.Id, labor.SyncErrorCode, labor.SyncErrorMessage, token).ConfigureAwait(false);
            }
            var distinctSyncErros = badRequestAndForbiddenLabors.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctSyncErros, entityItemIdentifier);
        }

        // Server copies of labors edited during the push are not saved, so local edits made in
        // that time are kept for the next push.
        successLabors.RemoveAll(l => pendingLaborsChangedAfterPush.Any(pl => pl.Id == l.Id));

        using (Logger.LogTimer("[DB_LABOR_UPDATE]"))
        {
            await _laborRepository.UpsertAll(successLabors, token);
        }

        // Update the Status of corresponding WorkOrders after successful sending data to server.
        List<Guid> workOrderIds = dirtyLocalLabors.Select(l => l.WorkOrderId).Distinct().ToList();
        // A background pull is started for each distinct work order among the sent labors,
        // whatever each labor's result.
        foreach (var workOrderId in workOrderIds)
        {
#pragma warning disable CS8600, CS8602 // Dereference of a possibly null reference.
            EntityItemIdentifier workOrderIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = workOrderId.ToString() };
            _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderIdentifier, true, false);
#pragma warning restore CS8600, CS8602
        }

        // Signals the end of the post; the second argument is false here and true in
        // ProcessPushError.
        EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));

        // StartPushAsync is called directly instead of Push, so TryGetPushLock is not checked
        // again for this follow-up push.
        if (pendingLaborsChangedAfterPush.Any())
        {
            // initiate a new push as there are more labors to be pushed
            await StartPushAsync(token);
        }
    }

    private async Task ProcessPushError(IEnumerable<Labor> changedLabors, EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.Labor>> mobileResponse,EntityItemIdentifier entityItemIdentifier, CancellationToken token)
    {
        Logger.Log("[LABOR.PUSH] Errors from Update Labors");
        foreach (var changedLabor in changedLabors)
        {
            // If the overall status is 200 OK, each labor keeps its own code and message;
            // otherwise the request's status and error message are stored on every labor. For
            // example, a 500 response marks each sent labor with 500.
            await _laborRepository.UpdateFailedToSend<Labor>(
                        changedLabor.Id,
                        mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedLabor.SyncErrorCode : (int)mobileResponse.HttpStatusCode,
                        mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedLabor.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
        }

        // Records a crash analytics event named after this class; nothing is recorded when no
        // analytics instance exists.
        Brimeto.Firebase.CrashAnalytics.Instance?.LogEvent($"{nameof(LaborSyncProcessor)}.PushError");
        EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
    }

    /// <summary>
    /// Follows Pull's filtering of unsynced new work orders, but when no ids are left it returns
    /// without publishing any event.
    /// </summary>
    public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var historyLaborEntityIdentifier = identifier as EntityItemIdentifier;
        var workOrderIds = requestBody as List<string>;
        var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

        if (newWorkOrderIds.Any())
        {
            // Filter out the request ids which are new workorders created in the app
            workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
        }

        if (workOrderIds.Any())
        {
            await FetchBatchHistoryLabors(historyLaborEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }
    }

    /// <summary>
    /// Fetches from the "historyLabor" resource and merges everything in one DeltaMerge call, with
    /// no new/existing split, no delete step and no restoring of sync info.
    /// </summary>
    private async Task FetchBatchHistoryLabors(EntityItemIdentifier historyLaborEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = default,
        CancellationToken token = default, string endpoint = default, int retryCount = 0, int partialRetryCount = 0)
    {
        // Get Labor records from remote to merge with local
        var historyLaborsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Labor>>(historyLaborEntityIdentifier, "historyLabor", AppSettingService.SyncDelay.LaborSyncDelaySeconds,
            requestBody, token, userRequested, lastModified: lastSyncTime, endpoint: endpoint, numberOfRetry: retryCount, numberOfPartialRetry: partialRetryCount).ConfigureAwait(false);
        var remoteHistoryLaborsBatchResult = historyLaborsBatchResponse.Result;
        var batchLabors_hasError = NotifyIfErrorOccured(historyLaborsBatchResponse.Key, historyLaborEntityIdentifier, userRequested);

        // Unlike FetchBatchLabors, no work order pull is started here for 410 or 412 results.
        if(batchLabors_hasError) return;
        
        // Only a null result skips the merge; an empty list still goes through DeltaMerge.
        if (remoteHistoryLaborsBatchResult == null)
        {
            Logger.Log("[HISTORYWORKORDER.LABORPULL] No records to merge from labors batch fetch");
        }
        else
        {
            // Process remote Labor records as necessary
            var remoteHistoryLabors = remoteHistoryLaborsBatchResult.Where(l => l.Id != Guid.Empty && ((l.Technician != null && l.WorkDate != null) || l.Deleted)).Select(Labor.MapFromDto).ToList();
            // Local labors are loaded for all requested work order ids and compared against the
            // whole remote list at once.
            var localLabors = await _laborRepository.GetAllLaborsAsync(requestBody.ConvertAll(Guid.Parse), token);

            // The same demo-mode trimming as in FetchBatchLabors: with local labors present and
            // more remote than local ones, only remote labors whose ids exist locally are kept.
            if (AppSettingService.AppInDemoMode && localLabors.Count > 0 && remoteHistoryLabors.Count > localLabors.Count)
            {
                // during demo sess reference incorrect labor items, so remove unwanted items for merge
                remoteHistoryLabors.RemoveAll(l => !localLabors.Select(ll => ll.Id).Contains(l.Id));
            }

            // Bulk merge existing labors in local database
            using (Logger.LogTimer("[DB_BATCHHISTORYLABOR_MERGE]"))
            {
                var mergeResultMsg = await _laborRepository.DeltaMerge(remoteHistoryLabors, localLabors, token).ConfigureAwait(false);
                Logger.Log("[HISTORYWORKORDER.LABORPULL] " + mergeResultMsg);
            }
        }

        // The history success event carries the parent id string as it is, with no conversion to a
        // Guid.
        EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryLabor, historyLaborEntityIdentifier.ParentId));
    }
}
