/*
 * Moves labor records between the local repository and the server for work orders. Pulls send
 * lists of work order ids to a batch fetch, filter the returned DTOs and delta-merge them into
 * local labors; history pulls follow the same path with their own endpoint key and completion
 * event. Pushes gather pending, pending-delete and errored labors, hold back those on work orders
 * returned by GetNewWorkOrdersYetToSync, post them in one request, then sort each returned labor
 * by its SyncErrorCode into upserts, deletions, failures and follow-up work order pulls. Push runs
 * only when TryGetPushLock succeeds, and a push runs again when labors were edited locally while
 * it was in flight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using Unity.Attributes;
using ModelLabor = IxroTra.Models.Labor;
using RestLabor = EvveRelDTO.Labor;
using RestSyncErrorIdentifier = IxroTra.Mobile.Common.Sync.SyncIdentifier<System.Collections.Generic.IEnumerable<EvveRelDTO.Labor>>;

namespace IxroTra.Mobile.WorkOrderModule.Sync
{
    /// <summary>
    /// Labor-specific sync on top of BaseSyncProcessor; the batch fetch, error notification and
    /// push-lock helpers called without qualification below are inherited from it.
    /// </summary>
    public class LaborSyncProcessor
        : BaseSyncProcessor<ILaborRepository, ModelLabor>, ILaborSyncProcessor
    {
        /// <summary>
        /// Set by Unity property injection and used without null checks to find work orders whose
        /// labors are held back from display, pull and push.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        /// Also injected, but CreateSyncingEntityFromLabor tolerates it being null and falls back
        /// to the 24-hour format.
        /// </summary>
        [Dependency]
        public ISystemDateTimeService SystemDateTimeService { get; set; }

        /// <summary>
        /// Builds the rows shown as syncing or failed: pending sends first, then pending deletes,
        /// then send errors, each filtered against the new-work-order set. A labor returned by more
        /// than one query appears once per query.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            List<ModelLabor> pendingLabors = await Repository.GetAllRecordsPendingSend<ModelLabor>(token).ConfigureAwait(false);
            List<ModelLabor> deletedLabors = await Repository.GetAllRecordsPendingDelete<ModelLabor>(token).ConfigureAwait(false);
            List<ModelLabor> erroredLabors = await Repository.GetAllRecordsWithSendError<ModelLabor>(token).ConfigureAwait(false);
            // Read once and applied to all three lists.
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            var syncingLabors = pendingLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).Select(l => CreateSyncingEntityFromLabor(l, token)).ToList();
            syncingLabors.AddRange(deletedLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).Select(l => CreateSyncingEntityFromLabor(l, token)));
            syncingLabors.AddRange(erroredLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).Select(l => CreateSyncingEntityFromLabor(l, token)));
            return syncingLabors;
        }

        /// <summary>
        /// Turns a labor into a display row. The time text depends on which timestamps exist: with
        /// both in and out it is "in - out"; with only DateTimeIn it is the in time followed by the
        /// clock-in label; otherwise it is the formatted WorkDate, which is null when WorkDate is
        /// also missing.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromLabor(ModelLabor labor, CancellationToken token)
        {
            // The twelve-hour format is used only when the service exists and reports a
            // twelve-hour setting; any other case, including a null service, uses the 24-hour
            // format string.
            var systemDefaultTimeFormat = SystemDateTimeService != null && SystemDateTimeService.CheckIsTwelveTimeFormat() ? WorkOrderLocalization.TwelveHour_TimeFormat : WorkOrderLocalization.TwentyFourHour_TimeFormat;
            var time = string.Empty;
            if (labor.DateTimeIn != null && labor.DateTimeOut != null)
            {
                time = $"{string.Format(systemDefaultTimeFormat, labor.DateTimeIn.Value)}" +
                    $" - {string.Format(systemDefaultTimeFormat, labor.DateTimeOut.Value)}";
            }
            else if (labor.DateTimeIn != null)
            {
                time = $"{string.Format(systemDefaultTimeFormat, labor.DateTimeIn.Value)}" +
                    $" - {WorkOrderLocalization.ClockIn_AllCaps}";
            }
            else
            {
                time = labor.WorkDate?.ToString(WorkOrderLocalization.DateFormatWithDay);
            }

            // Joins job site and work order code with " - "; a null part becomes empty text,
            // giving for example " - WO1".
            var referenceNumber = $"{labor?.JobSite} - {labor?.WorkOrderCode}";

            // Labors with no ServerLastModified get DateTimeOffset.MinValue; otherwise the value
            // is converted to local time before wrapping, so the offset is the device's local
            // offset.
            var lastServerUpdateDate = labor.ServerLastModified == null ? DateTimeOffset.MinValue
                            : new DateTimeOffset(labor.ServerLastModified.Value.ToLocalTime());
            // The separate date argument is the WorkDate alone, so for a labor with no times the
            // same date appears in both the time and date slots.
            return new SyncingEntity(labor,
                                        labor.Id,
                                        labor.WorkOrderId,
                                        time,
                                        labor.WorkDate.HasValue ? labor.WorkDate.GetValueOrDefault().ToString(WorkOrderLocalization.DateFormatWithDay) : null,
                                        referenceNumber,
                                        labor.IsSynced,
                                        SyncableEntityType.Labor,
                                        lastServerUpdateDate,
                                        "");
        }

        /// <summary>
        /// Only the pending-send query counts here; pending deletes and send errors are ignored and
        /// no work order filter is applied, so this can be true when Push would find nothing to
        /// send.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            return (await Repository.GetAllRecordsPendingSend<ModelLabor>(token)).Any();
        }

        /// <summary>
        /// Same shape as HasPendingPush, but over send errors only.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            return (await Repository.GetAllRecordsWithSendError<ModelLabor>(token)).Any();
        }

        /// <summary>
        /// identifier is expected to be an EntityItemIdentifier and requestBody a list of work
        /// order id strings; each id must parse as a Guid when the new-work-order set is non-empty.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, 
                                        object requestBody = null, DateTimeOffset? lastModified = default)
        {
            var laborEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            // Filtering is skipped when the set is empty, so the ids are parsed here only when
            // some work order is excluded.
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            // Nothing is fetched, and no success event is raised, when every requested work order
            // was filtered out.
            if (workOrderIds.Any())
            {
                await FetchBatchLabors(laborEntityIdentifier, workOrderIds, userRequested, lastModified, token);                
            }

        }

        /// <summary>
        /// One batch round trip for the labors of the given work orders. Retry passes the endpoint
        /// and retry counters it was handed, while Pull relies on the defaults. After the fetch
        /// this may start a work order pull, then stops on error; otherwise it merges and publishes
        /// LaborSyncSuccessfulEvent with the parent work order id.
        /// </summary>
        private async Task FetchBatchLabors(EntityItemIdentifier laborEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null,
                                            CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var laborsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<RestLabor>>(
                                                    laborEntityIdentifier,
                                                    "labors",
                                                    AppSettingService.SyncDelay.LaborSyncDelaySeconds,
                                                    requestBody,
                                                    token,
                                                    userRequested,
                                                    true,
                                                    lastSyncTime,
                                                    endpoint,
                                                    retryCount,
                                                    partialRetryCount).ConfigureAwait(false);

            var remoteLaborsBatchResult = laborsBatchResponse.Result;

            // Computed before the work order check below but acted on only after it, so a failed
            // batch can still start the work order refresh.
            var batchLabors_hasError = NotifyIfErrorOccured(laborsBatchResponse.Key, laborEntityIdentifier, userRequested);

            // && binds tighter than ||, so any 410 labor starts the refresh, while a 412 labor
            // does so only when its WorkOrderId matches the identifier's ParentId. ParentId must
            // be set in both cases.
            if (remoteLaborsBatchResult != null &&
                laborEntityIdentifier.ParentId != null &&
                remoteLaborsBatchResult.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone
                                        || l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == laborEntityIdentifier.ParentId))
            {
                var workOrderEntity = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = laborEntityIdentifier.ParentId
                };

                SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true);
            }

            if (batchLabors_hasError) return;

            // A null result is only logged and an empty one is skipped; in both cases the success
            // event below is still published.
            if (remoteLaborsBatchResult == null)
            {
                Logger.Log("[WORKORDER.LABORPULL] No records to merge from labors batch fetch");
            }
            else if (remoteLaborsBatchResult.Count() > 0)
            {
                // Keeps DTOs with a non-empty Id that either have a technician and a work date or
                // are flagged Deleted; a deleted labor with no technician is kept, while an
                // undeleted one without a work date is dropped.
                List<ModelLabor> remoteLabors = remoteLaborsBatchResult.Where(l => l.Id != Guid.Empty && 
                                                                            (l.Technician != null && 
                                                                             l.WorkDate.HasValue || 
                                                                             l.Deleted == true))
                    .Select(ModelLabor.MapFromDto)
                    .ToList();

                // Local labors are loaded for the same filtered work order ids that were sent, so
                // the merge compares the same set of work orders.
                List<ModelLabor> localLabors = await Repository.GetAllLaborsAsync(requestBody.ConvertAll(Guid.Parse), token);

                // In demo mode, when the server returns more labors than exist locally and some do
                // exist, only remote labors whose Id is already local are kept, so the merge
                // cannot add new ones.
                if (AppSettingService.AppInDemoMode && localLabors.Count > 0 && remoteLabors.Count > localLabors.Count)
                {
                    remoteLabors.RemoveAll(l => !localLabors.Select(ll => ll.Id).Contains(l.Id));
                }

                using (Logger.LogTimer("[DB_BATCHLABOR_MERGE]"))
                {
                    // DeltaMerge returns a summary message that is only logged.
                    var mergeResultMsg = await Repository.DeltaMerge(remoteLabors, localLabors, token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.LABORPULL] {mergeResultMsg}");
                }
            }
            
            // A null or empty ParentId becomes Guid.Empty in the event; any other value must parse
            // as a Guid.
            var workOrderId = string.IsNullOrEmpty(laborEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(laborEntityIdentifier.ParentId);
            EventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Labor, workOrderId));
        }

        /// <summary>
        /// The base Retry runs first, then this refetches with the same counters and endpoint;
        /// HistoryLaborBatch identifiers go to the history fetch and every other type goes to the
        /// regular labor fetch.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier,
                                        List<string> requestBody,
                                        int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null,
                                        string endpoint = null, CancellationToken token = default)
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount,
                             userRequested, lastSyncTime, endpoint, token);

            if (entityItemIdentifier.ItemType == EntityItemType.HistoryLaborBatch)
            {
                await FetchBatchHistoryLabors(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token,
                                  endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchLabors(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, 
                                    endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// Only one push runs at a time; when the lock is already taken, the request is dropped and
        /// reported as Success, not Error.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            var pushLockObtained = TryGetPushLock();
            if (pushLockObtained)
            {
                return await StartPushAsync(token);
            }
            return FinishPush(PushResultType.Success, "[LABOR.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Returns Success without sending when nothing is dirty or the portal check reports
        /// offline, Complete after a post, and Error when anything throws.
        /// </summary>
        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[LABOR.PUSH] PUSH STARTING");
            try
            {
                var dirtyLabors = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

                var entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Labor,
                    ParentItemType = EntityItemType.WorkOrder
                };

                // Labors on work orders in this set are held back from the push, the same filter
                // used for display.
                var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

                dirtyLabors = dirtyLabors.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).ToList();

                if (!dirtyLabors.Any())
                {
                    return FinishPush(PushResultType.Success, "[LABOR.PUSH] No dirty records to push");
                }

                // The connection check comes after the dirty check, so an empty push makes no
                // network call.
                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);

                if (!isOnline)
                {
                    return FinishPush(PushResultType.Success, "[LABOR.PUSH] Offline. Push aborted.");
                }

                await UpdateLaborsAsync(dirtyLabors, entityItemIdentifier, token);

                return FinishPush(PushResultType.Complete, "[LABOR.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                // Listeners are told the labor post ended. This cancellation catch has to come
                // before the general one, and unlike it, it does not log the exception.
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Labor
                });
                return FinishPush(PushResultType.Error, e.Message);
            }
            catch (Exception e)
            {
                // Same notification as on cancellation, but the exception is logged first.
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Labor
                });
                return FinishPush(PushResultType.Error, e.Message);
            }
        }

        /// <summary>
        /// Appends pending deletes and send errors to the pending-send list, in that order, without
        /// removing duplicates.
        /// </summary>
        private async Task<List<ModelLabor>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            List<ModelLabor> dirtyLabors = await Repository.GetAllRecordsPendingSend<ModelLabor>(token).ConfigureAwait(false);
            List<ModelLabor> deletedLabors = await Repository.GetAllRecordsPendingDelete<ModelLabor>(token).ConfigureAwait(false);
            List<ModelLabor> erroredLabors = await Repository.GetAllRecordsWithSendError<ModelLabor>(token).ConfigureAwait(false);
            dirtyLabors.AddRange(deletedLabors);
            dirtyLabors.AddRange(erroredLabors);
            return dirtyLabors;
        }

        /// <summary>
        /// Posts all labors in one request. The failure key derived from the HTTP status picks the
        /// branch: a failed request marks every sent labor as failed, otherwise the per-labor
        /// results in the response body are processed.
        /// </summary>
        private async Task UpdateLaborsAsync(IEnumerable<ModelLabor> laborsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var dirtyLaborsDto = laborsList.Select(l => ModelLabor.MapToDto(l)).ToList();

            var response = await RestApiService.Post(entityItemIdentifier, dirtyLaborsDto, token).ConfigureAwait(false);
            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);

            if (hasError)
            {
                await ProcessPushError(laborsList, response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response.Result, laborsList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Sorts the server's per-labor results. SyncErrorCode 0 means accepted; 410, 400 and 412
        /// go through the removal path; 400 and any other non-zero code except 410 and 412 are
        /// marked failed. Accepted labors are then upserted, except those edited locally during the
        /// push, and each work order with a sent labor is pulled again.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<RestLabor> laborDto,
                                              IEnumerable<ModelLabor> dirtyLocalLabors,
                                              EntityItemIdentifier entityItemIdentifier,
                                              CancellationToken token)
        {
            Logger.Log("[LABOR.PUSH] Updating Labors as sent");
            var successLabors = laborDto.Where(l => l.SyncErrorCode == 0).Select(l => ModelLabor.MapFromDto(l)).ToList();

            // Read again after the post so that edits made while the request was in flight can be
            // detected.
            var dirtyLaborsCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            // A current dirty labor counts as changed when it matches a sent labor by Id and has a
            // later LastModified; a labor sent as edited at 10:00 and edited again at 10:01 is
            // kept out of the upsert and pushed again.
            var pendingLaborsChangedAfterPush = dirtyLaborsCurrentlyInDb.Where(currentLabor => dirtyLocalLabors.Any(sentLabor => currentLabor.Id == sentLabor.Id && currentLabor.LastModified > sentLabor.LastModified)).ToList();
            
            var deletedLabors = laborDto.Where(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || l.SyncErrorCode == (int)HttpStatusCode.BadRequest || l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed).Select(l => ModelLabor.MapFromDto(l)).ToList();
            foreach (var labor in deletedLabors)
            {
                // Matched to the local copy that was sent; without one, no work order pull or 412
                // handling happens for this labor.
                var deletedLabor = dirtyLocalLabors.FirstOrDefault(l => l.Id == labor.Id);

                if (labor.SyncErrorCode == (int)HttpStatusCode.Gone || labor.SyncErrorCode == (int)HttpStatusCode.BadRequest || labor.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                {
                    if (deletedLabor != null)
                    {
                        var workOrderEntity = new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.WorkOrder,
                            ItemId = deletedLabor.WorkOrderId.ToString()
                        };

                        // ContinueWith returns a task wrapping the async lambda; it is unwrapped
                        // and awaited, so the 412 handling below finishes before this method
                        // returns and the push is reported complete.
                        await Task.Run(async () =>
                        {
                            // The cast assumes the registered work order processor is a
                            // WorkOrderSyncProcessor; the work order is pulled before the 412
                            // handling reads it.
                            var workOrderSyncProcessor = SyncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;
                            await workOrderSyncProcessor.PullItem(workOrderEntity, true);
                        }).ContinueWith(async t =>
                        {
                            // Runs once the pull task has completed, whatever its outcome, since t
                            // is not inspected; only 412 results do anything here.
                            if (labor.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                            {
                                var workOrder = await WorkOrderRepository.Read(deletedLabor.WorkOrderId, token);

                                // Nothing changes when the work order is missing locally, complete
                                // or excluded.
                                if (workOrder != null && !workOrder.Complete && !workOrder.Excluded)
                                {
                                    // IsSynced and Billed come from the server's copy; a synced,
                                    // billed labor is marked sent and fetched again, while any
                                    // other 412 labor is marked failed with the server's code and
                                    // message.
                                    if (labor.IsSynced && labor.Billed)
                                    {
                                        await Repository.UpdateAsSent<ModelLabor>(labor.Id);
                                        if (deletedLabor != null)
                                        {
                                            EntityItemIdentifier laborItemidentifier = new EntityItemIdentifier()
                                            {
                                                ItemType = EntityItemType.Labor,
                                                ParentId = labor.WorkOrderId.ToString(),
                                                ParentItemType = EntityItemType.WorkOrder,
                                            };

                                            var laborResponseBody = new List<string>(){ labor.WorkOrderId.ToString()};
                                            // Pulls labors for that one work order with a
                                            // last-modified cutoff one minute before the local
                                            // copy's ServerLastModified.
                                            await Pull(true, laborItemidentifier, default, laborResponseBody, deletedLabor.ServerLastModified.Value.AddMinutes(-1.0));
                                        }
                                    }
                                    else
                                    {
                                        await Repository.UpdateFailedToSend<ModelLabor>(labor.Id, labor.SyncErrorCode, labor.SyncErrorMessage, token).ConfigureAwait(false);
                                    }

                                    // Raised on both branches, carrying the work order's Id.
                                    EventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Labor, workOrder.Id));
                                }
                            }
                        }).Unwrap();
                    }
                }

                // Only 410 removes the local record; 400 and 412 labors stay in the database.
                if (labor.SyncErrorCode == (int)HttpStatusCode.Gone)
                {
                    await Repository.Delete<ModelLabor>(labor, token);
                }
            }

            // One notification per distinct code among the 410, 400 and 412 results.
            var distinctDeletedSyncErros = deletedLabors.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctDeletedSyncErros, entityItemIdentifier);

            // This set overlaps the one above: a 400 labor is handled in both, while 403 and other
            // codes appear only here.
            var badRequestAndForbiddenLabors = laborDto.Where(l => l.SyncErrorCode != 0 && l.SyncErrorCode != (int)HttpStatusCode.Gone && l.SyncErrorCode != (int)HttpStatusCode.PreconditionFailed).Select(l => ModelLabor.MapFromDto(l)).ToList();

            if (!badRequestAndForbiddenLabors.IsNullOrEmpty())
            {
                foreach (var labor in badRequestAndForbiddenLabors)
                {
                    // A server message of exactly this form for the logged-in technician is
                    // recorded as 403 instead of the code the server sent.
                    if (labor.SyncErrorMessage == $"Technician {AppSettingService.LoggedInTechnicianCode} cannot edit labor for other techs")
                    {
                        labor.SyncErrorCode = (int)HttpStatusCode.Forbidden;
                    }

                    await Repository.UpdateFailedToSend<ModelLabor>(labor.Id, labor.SyncErrorCode, labor.SyncErrorMessage, token).ConfigureAwait(false);
                }

                var distinctSyncErros = badRequestAndForbiddenLabors.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(distinctSyncErros, entityItemIdentifier);
            }


            // Labors edited during the push are left out of the upsert, so the server copy is not
            // written over the newer local version; they stay dirty for the repeat push below.
            successLabors.RemoveAll(l => pendingLaborsChangedAfterPush.Any(pl => pl.Id == l.Id));

            using (Logger.LogTimer("[DB_LABOR_UPDATE]"))
            {
                    await Repository.UpsertAll(successLabors, token);
            }

            // Every work order with at least one sent labor is pulled in the background, whether
            // its labors succeeded or failed.
            var workOrderIds = dirtyLocalLabors.Select(l => l.WorkOrderId).Distinct().ToList();

            foreach (var workOrderId in workOrderIds)
            {
                var workOrderIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = workOrderId.ToString()
                };

                SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderIdentifier, true);
            }

            // Published with false/false here, while the failure path publishes false/true.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
            // Calls StartPushAsync directly, not Push, so the lock check is not repeated; this
            // repeats as long as edits keep arriving during pushes.
            if (pendingLaborsChangedAfterPush.Any())
            {
                await StartPushAsync(token);
            }
        }

        /// <summary>
        /// Marks every sent labor as failed. When the HTTP status is 200, each labor keeps the code
        /// and message held on its local copy; for any other status, all labors get that status and
        /// the response's error message, so a 500 marks every sent labor 500.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<ModelLabor> changedLabors, MobileResponse<IEnumerable<RestLabor>> mobileResponse,
                                       EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[LABOR.PUSH] Errors from Update Labors");
            foreach (var changedLabor in changedLabors)
            {
                await Repository.UpdateFailedToSend<ModelLabor>
                    (changedLabor.Id,
                     (int)(mobileResponse.HttpStatusCode == HttpStatusCode.OK ? (HttpStatusCode)changedLabor.SyncErrorCode : mobileResponse.HttpStatusCode),
                     mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedLabor.SyncErrorMessage : mobileResponse.ErrorMessage,
                     token).ConfigureAwait(false);
            }

            Viewpoint.Mobile.Telemetry.Telemetry.TrackEvent("WorkOrderModule", "LaborSyncProcessor", "PushError");
            // Unlike the success path, no work order pulls or repeat push follow a failed request.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        // HISTORY WORKORDERS

        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token,
                                        object requestBody = null, DateTimeOffset? lastModified = default)
        {
            // Same work order filtering as Pull, but the fetch goes to the history labor batch.
            var historyLaborEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryLabors(historyLaborEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Mirrors FetchBatchLabors with the "historyLabor" key and the labor delay setting, but
        /// has no work order refresh for 410 or 412 results.
        /// </summary>
        private async Task FetchBatchHistoryLabors(EntityItemIdentifier historyLaborEntityIdentifier, List<string> requestBody, bool userRequested, 
                                                   DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, 
                                                   int retryCount = 0, int partialRetryCount = 0)
        {
            var historyLaborsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<RestLabor>>(
                                                    historyLaborEntityIdentifier,
                                                    "historyLabor",
                                                    AppSettingService.SyncDelay.LaborSyncDelaySeconds,
                                                    requestBody,
                                                    token,
                                                    userRequested,
                                                    true,
                                                    lastSyncTime,
                                                    endpoint,
                                                    retryCount,
                                                    partialRetryCount).ConfigureAwait(false);

            var remoteHistoryLaborsBatchResult = historyLaborsBatchResponse.Result;

            var batchLabors_hasError = NotifyIfErrorOccured(historyLaborsBatchResponse.Key, historyLaborEntityIdentifier, userRequested);

            // On error this returns at once, so the history success event is not raised.
            if (batchLabors_hasError) return;

            if (remoteHistoryLaborsBatchResult == null)
            {
                Logger.Log("[HISTORYWORKORDER.LABORPULL] No records to merge from labors batch fetch");
            }
            else if (remoteHistoryLaborsBatchResult.Count() > 0)
            {
                List<ModelLabor> remoteHistoryLabors = remoteHistoryLaborsBatchResult.Where(l => l.Id != Guid.Empty &&
                                                                            (l.Technician != null &&
                                                                             l.WorkDate.HasValue ||
                                                                             l.Deleted == true))
                    .Select(ModelLabor.MapFromDto)
                    .ToList();

                List<ModelLabor> localLabors = await Repository.GetAllLaborsAsync(requestBody.ConvertAll(Guid.Parse), token);

                // Same demo-mode restriction as the regular fetch.
                if (AppSettingService.AppInDemoMode && localLabors.Count > 0 && remoteHistoryLabors.Count > localLabors.Count)
                {
                    remoteHistoryLabors.RemoveAll(l => !localLabors.Select(ll => ll.Id).Contains(l.Id));
                }

                using (Logger.LogTimer("[DB_BATCHHISTORYLABOR_MERGE]"))
                {
                    var mergeResultMsg = await Repository.DeltaMerge(remoteHistoryLabors, localLabors, token).ConfigureAwait(false);
                    Logger.Log($"[HISTORYWORKORDER.LABORPULL] {mergeResultMsg}");
                }
            }

            // Passes ParentId as given, without parsing, in a SiteSyncPayload; published even when
            // the result was null or empty.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.Labor, historyLaborEntityIdentifier.ParentId));
        }
    }
}
