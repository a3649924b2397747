/*
 * Synchronises other charges between the local repository and the server, one batch of work orders
 * at a time. Pull and PullHistory drop work orders that are still new and unsynced locally,
 * batch-fetch charges for the rest and delta-merge them into the repository before publishing a
 * success event; Retry re-enters those same fetch paths. Push takes a push lock, gathers
 * pending-send, pending-delete and send-error charges, groups them by work order and posts each
 * group in turn. The response is reconciled per charge: successes are upserted, server error codes
 * mark charges failed, delete them or start work order pulls, and charges edited while the request
 * was in flight are posted again.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ListOtherChargeDTO = System.Collections.Generic.IEnumerable<EvveRelDTO.OtherCharge>;
using OtherChargeDTO = EvveRelDTO.OtherCharge;
using IxroTra.Models;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.ClientSdk;
using Unity;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Events;
using Viewpoint.Mobile.Telemetry;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.WorkOrderModule.Sync;
using IxroTra.Mobile.OtherChargesModule.Sync.Interfaces;
using OCStrings = IxroTra.Strings.OtherCharges.OtherChargesStrings;

namespace IxroTra.Mobile.OtherChargesModule.Sync
{
    /// <summary>
    /// Repository, Logger, EventAggregator, SyncManager, RestApiService and the fetch and notify
    /// helpers used below are not declared in this class, so they come from the base or its
    /// hierarchy.
    /// </summary>
    public class OtherChargesSyncProcessor : BaseSyncProcessor<IOtherChargesRepository, OtherCharge>, IOtherChargesSyncProcessor
    {
        #region Dependencies

        /// <summary>
        /// Set by Unity property injection. It supplies the ids of unsynced new work orders, which
        /// are excluded from pulls and status lists, and the work orders read for descriptions and
        /// for 412 handling.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        #endregion Dependencies

        #region Interface Implementations

        /// <summary>
        /// Returns one entry per pending-send, pending-delete and send-error charge, concatenated
        /// in that order. Charges whose work order is still new and unsynced are left out.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            var pendingOtherCharges = await Repository.GetAllRecordsPendingSend<OtherCharge>(token).ConfigureAwait(false);
            var deletedOtherCharges = await Repository.GetAllRecordsPendingDelete<OtherCharge>(token).ConfigureAwait(false);
            var erroredOtherCharges = await Repository.GetAllRecordsWithSendError<OtherCharge>(token).ConfigureAwait(false);
            // These ids are GUIDs of work orders created locally and not yet on the server. Each
            // charge's WorkOrderId is checked against them.
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            // Each projection calls CreateSyncingEntityFromOtherCharge, which reads the charge's
            // work order, so there is one repository read per listed charge.
            var currentEntities = pendingOtherCharges.Where(oc => !newWorkOrderIds.Contains(oc.WorkOrderId)).Select(oc => CreateSyncingEntityFromOtherCharge(oc, token)).ToList();
            currentEntities.AddRange(deletedOtherCharges.Where(oc => !newWorkOrderIds.Contains(oc.WorkOrderId)).Select(oc => CreateSyncingEntityFromOtherCharge(oc, token)));
            currentEntities.AddRange(erroredOtherCharges.Where(oc => !newWorkOrderIds.Contains(oc.WorkOrderId)).Select(oc => CreateSyncingEntityFromOtherCharge(oc, token)));

            return currentEntities;
        }

        /// <summary>
        /// Builds the status entry for one charge. Its description joins the parent's job
        /// description or site name with the work order code, and its timestamp is the server
        /// modification time in local time.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromOtherCharge(OtherCharge otherCharge, CancellationToken token)
        {
            // The read is awaited synchronously because this method runs inside the LINQ Select
            // projections above, which cannot await.
            var workOrder = WorkOrderRepository.Read(otherCharge.WorkOrderId, token).GetAwaiter().GetResult();
            var workOrderDesc = string.Empty;
            if (workOrder != null)
            {
                // For a job work order with description "Boiler" and code "WO1", this gives
                // "Boiler - WO1". A non-job work order uses its site name instead. A null Job or
                // Site concatenates as empty, giving " - WO1". If the work order is missing, the
                // description stays empty.
                workOrderDesc = (workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName) + " - " + workOrder.WorkOrderCode;
            }

            // A charge never modified on the server gets DateTimeOffset.MinValue. Otherwise the
            // DateTime is converted to local time before it is wrapped, so the offset is the
            // device's own.
            var lastMod = otherCharge.ServerLastModified.HasValue ? new DateTimeOffset(otherCharge.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;
            var entity = new SyncingEntity(otherCharge, otherCharge.Id, otherCharge.WorkOrderId, otherCharge.OtherCostItemCode, otherCharge.OtherChargeItem?.Description, workOrderDesc, otherCharge.IsSynced, SyncableEntityType.OtherCharges, lastMod);

            return entity;
        }

        /// <summary>
        /// Counts only charges waiting to be sent. Pending deletes and send errors do not make this
        /// true; errors are covered by HasSyncError.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            var pendingOtherCharges = await Repository.GetAllRecordsPendingSend<OtherCharge>(token);

            return pendingOtherCharges.Any();
        }

        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            var pendingOtherCharges = await Repository.GetAllRecordsWithSendError<OtherCharge>(token);

            return pendingOtherCharges.Any();
        }

        #endregion Interface Implementations

        #region Pull

        /// <summary>
        /// requestBody must be a List&lt;string&gt; of work order GUID strings. Any other type
        /// makes workOrderIds null, and the Any call below then throws. The parent and type of the
        /// fetch come from identifier.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var otherChargesEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;
            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            if (newWorkOrderIds.Any())
            {
                // With requestBody ["a", "b"] where b is an unsynced new work order, only ["a"] is
                // fetched. A string that is not a GUID makes Guid.Parse throw.
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            // If every requested work order was filtered out, nothing is fetched and no success
            // event is published.
            if (workOrderIds.Any())
            {
                await FetchBatchOtherCharges(otherChargesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Fetches charges for the given work order ids under the "otherCharges" key, then merges
        /// them into the local repository. The retry counters and endpoint are passed straight
        /// through, so Retry can resume a fetch at the same point.
        /// </summary>
        private async Task FetchBatchOtherCharges(EntityItemIdentifier otherChargesEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default,
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0)
        {
            //----------------------
            // BatchFetch Remote OtherCharges
            //----------------------
            var otherChargesSync = await TryBatchFetchRemoteEntities<ListOtherChargeDTO>(otherChargesEntityIdentifier,
                    "otherCharges",
                    AppSettingService.SyncDelay.OtherChargesSyncDelaySeconds,
                    requestBody,
                    token,
                    userRequested,
                    true,
                    lastSyncTime,
                    endpoint,
                    retryCount,
                    partialRetryCount)
                .ConfigureAwait(false);

            var otherChargeDtoList = otherChargesSync.Result;

            // The returned flag is true when the fetch reported an error key. In that case the
            // merge and the success event below are skipped.
            var hasError = NotifyIfErrorOccured(otherChargesSync.Key, otherChargesEntityIdentifier, userRequested);

            Guid parentWorkOrderKey;

            // This check runs before the error return, so it acts on partial results too. Any
            // entry with 410, or a 412 entry belonging to the parent work order, starts a
            // background pull of that parent. For example, with ParentId "X", a 412 entry for work
            // order Y does not start the pull.
            if (otherChargeDtoList != null && otherChargesEntityIdentifier.ParentId != null && otherChargeDtoList.Any(l => l.SyncErrorCode == 410 || (l.SyncErrorCode == 412 && l.WorkOrderId.ToString() == otherChargesEntityIdentifier.ParentId)))
            {
                var workOrder = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = otherChargesEntityIdentifier.ParentId };

                SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrder);
            }
            if (hasError) return;
            if (otherChargeDtoList is null)
            {
                Logger.Log("[WORKORDER.OTHERCHARGESPULL] No records to merge from other charges batch fetch");
            }
            else if (otherChargeDtoList.Count() > 0)
            {
                // Entries whose Id is Guid.Empty are dropped before mapping, so only identifiable
                // charges take part in the merge.
                var remoteOtherCharges = otherChargeDtoList.Where(oc => oc.Id != Guid.Empty).Select(o => OtherCharge.MapFromDto(o)).ToList();

                // Local charges are loaded for every requested work order, so the merge compares
                // the same scope on both sides.
                var localOtherCharges = await Repository.GetWorkOrderOtherCharges(requestBody.ConvertAll(Guid.Parse), token);
                // In demo mode with 3 local charges and 5 remote ones, remote charges whose Id is
                // not among the local 3 are removed. At most the local set is kept, and no new
                // charges are added. With no local charges, nothing is trimmed.
                if (AppSettingService.AppInDemoMode && localOtherCharges.Count > 0 && remoteOtherCharges.Count > localOtherCharges.Count)
                {
                    remoteOtherCharges.RemoveAll(oc => !localOtherCharges.Select(lo => lo.Id).Contains(oc.Id));
                }

                using (Logger.LogTimer("[DB_BATCHOTHERCHARGES_MERGE]"))
                {
                    // DeltaMerge reconciles the remote list against the local list, and its result
                    // is written to the log.
                    var result = await Repository.DeltaMerge(remoteOtherCharges, localOtherCharges, token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.OTHERCHARGESPULL] {result}");
                }
            }

            // Without a ParentId, the event carries Guid.Empty. A ParentId that is not a GUID
            // makes Guid.Parse throw before the event is published.
            parentWorkOrderKey = string.IsNullOrEmpty(otherChargesEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(otherChargesEntityIdentifier.ParentId);

            // The event is published after a null or empty result as well, and is skipped only
            // when the fetch reported an error.
            EventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.OtherCharges, parentWorkOrderKey));
        }

        #endregion Pull

        #region Push

        /// <summary>
        /// When the push lock cannot be taken, the request returns Skipped at once instead of
        /// waiting.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            if (TryGetPushLock())
            {
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.Skipped, "[OTHERCHRGES.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// The pending-send list returned by the repository is extended in place with the deletes
        /// and then the errors, so its order is send, delete, error.
        /// </summary>
        private async Task<List<OtherCharge>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            var dirtyOtherCharges = await Repository.GetAllRecordsPendingSend<OtherCharge>(token).ConfigureAwait(false);
            var deletedOtherCharges = await Repository.GetAllRecordsPendingDelete<OtherCharge>(token).ConfigureAwait(false);
            var erroredOtherCharges = await Repository.GetAllRecordsWithSendError<OtherCharge>(token).ConfigureAwait(false);

            dirtyOtherCharges.AddRange(deletedOtherCharges);
            dirtyOtherCharges.AddRange(erroredOtherCharges);
            return dirtyOtherCharges;
        }

        /// <summary>
        /// Start the push
        /// </summary>
        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[OTHERCHRGES.PUSH] PUSH STARTING");
            try
            {
                // Gathering happens before the connection check, so an empty set is skipped
                // without any network call.
                var dirtyOtherCharges = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

                if (!dirtyOtherCharges.Any())
                {
                    return FinishPush(PushResultType.Skipped, "[OTHERCHRGES.PUSH] No dirty records to push");
                }

                if (!await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false))
                {
                    return FinishPush(PushResultType.Skipped, "[OTHERCHRGES.PUSH] Offline. Push aborted.");
                }

                // Charges A1 and A2 on work order A and B1 on work order B give two groups, and
                // each group becomes one POST.
                var groupedWorkOrders = dirtyOtherCharges.GroupBy(d => d.WorkOrderId);

                foreach (var workOrderGroup in groupedWorkOrders)
                {
                    // Every group is non-empty, so FirstOrDefault never yields null here. Its
                    // WorkOrderId equals the group key.
                    var entityItemIdentifier = new EntityItemIdentifier() { ItemType = EntityItemType.OtherCharges, ParentId = workOrderGroup.FirstOrDefault().WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                    // Groups are posted one after another. An exception in one group leaves the
                    // remaining groups unsent and lands in the catch blocks below.
                    await UpdateOtherChargeAsync(workOrderGroup.ToList(), entityItemIdentifier, token);

                }

                return FinishPush(PushResultType.Completed, "[OTHERCHRGES.PUSH] Push Complete!");
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is reported as Failed without logging the exception, unlike the
                // general catch below. Both publish PostResponseEvent for other charges.
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.OtherCharges });
                return FinishPush(PushResultType.Failed, ex.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.OtherCharges });
                return FinishPush(PushResultType.Failed, e.Message);
            }
        }

        /// <summary>
        /// Posts one work order's charges as DTOs. The HTTP status code decides the path: a status
        /// that maps to a failed-sync key marks the whole group failed, and any other status goes
        /// through per-charge reconciliation.
        /// </summary>
        private async Task UpdateOtherChargeAsync(IEnumerable<OtherCharge> otherChargesList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var dtos = otherChargesList.Select(m=> OtherCharge.MapToDto(m)).ToList();

            var response = await RestApiService.Post<IEnumerable<OtherChargeDTO>, IEnumerable<OtherChargeDTO>>(entityItemIdentifier, dtos, token).ConfigureAwait(false);

            var failedSyncKey = GetFailedSyncKey(response.HttpStatusCode);
            // userRequested is passed as false because pushes are not started by a pull request
            // from the user.
            var hasError = NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier, false);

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
        /// Reconciles a successful POST charge by charge using each returned SyncErrorCode. 0 means
        /// accepted. 410, 400 and 412 start a pull of the parent work order. 410 also deletes the
        /// local charge. Any other non-zero code, 400 included, marks the charge failed.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<OtherChargeDTO> otherChargesDto, IEnumerable<OtherCharge> dirtyLocalOtherCharges, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[OTHERCHRGES.PUSH] Updating Othercharges as sent");

            // Only entries the server accepted with code 0 become candidates for the local upsert.
            var otherChargesMobile = otherChargesDto.Where(m => m.SyncErrorCode == 0).Select(m => OtherCharge.MapFromDto(m)).ToList();
            // These are charges edited locally while the request was in flight. A charge counts
            // only when its current LastModified is later than the copy that was sent. If either
            // timestamp is missing, the charge is not counted. A non-empty result is posted again
            // at the end.
            var pendingOtherChargesChangedAfterPush = (await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false)).Where(currenntOtherCharge =>
                                                     dirtyLocalOtherCharges.Any(sentOtherCharge =>
                                                     {
                                                         if (currenntOtherCharge.Id == sentOtherCharge.Id)
                                                         {
                                                             var currentModified = currenntOtherCharge.LastModified;
                                                             var sentModified = sentOtherCharge.LastModified;
                                                             if (!currentModified.HasValue || !sentModified.HasValue)
                                                             {
                                                                 return false;
                                                             }

                                                             return currentModified.GetValueOrDefault() > sentModified.GetValueOrDefault();
                                                         }

                                                         return false;
                                                     })).ToList();

            // Despite the name, this collects the 410, 400 and 412 entries, and only 410 entries
            // are deleted below.
            var deletedOtherCharges = otherChargesDto.Where(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || l.SyncErrorCode == (int)HttpStatusCode.BadRequest || l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed).Select(o => OtherCharge.MapFromDto(o)).ToList();

            foreach (var otherCharge in deletedOtherCharges)
            {
                // The sent local copy is looked up by Id. If none matches, no work order pull
                // happens, but a 410 still deletes the charge.
                var deletedOtherCharge = dirtyLocalOtherCharges.FirstOrDefault(oc => oc.Id == otherCharge.Id);
                if (otherCharge.SyncErrorCode == (int)HttpStatusCode.Gone || otherCharge.SyncErrorCode == (int)HttpStatusCode.BadRequest || otherCharge.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                {
                    if (deletedOtherCharge != null)
                    {
                        var workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = deletedOtherCharge.WorkOrderId.ToString() };

                        // The awaited chain pulls the work order on the thread pool, then runs the
                        // continuation whether the pull succeeded or faulted. Unwrap makes the
                        // await wait for the async continuation too, so each charge is fully
                        // handled before the next.
                        await Task.Run(async () =>
                        {
                            await (SyncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor).PullItem(workOrderEntity, true);
                        }).ContinueWith(async t =>
                        {
                            // Only 412 gets further handling after the pull. For 410 and 400, the
                            // work order pull is the whole effect.
                            if (otherCharge.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                            {
                                var workOrder = await WorkOrderRepository.Read(deletedOtherCharge.WorkOrderId, token);

                                // Nothing more happens when the work order is missing, complete or
                                // excluded.
                                if (workOrder != null && !workOrder.Complete && !workOrder.Excluded)
                                {
                                    // IsSynced and Billed come from the server's copy of the
                                    // charge. When both are set, the charge is marked sent and
                                    // refreshed from the server instead of being marked failed.
                                    if (otherCharge.IsSynced && otherCharge.Billed)
                                    {
                                        await Repository.UpdateAsSent(otherCharge.Id);

                                        if (deletedOtherCharge != null)
                                        {
                                            var otherChargeEntity = new EntityItemIdentifier { ItemType = EntityItemType.OtherCharges, ParentId = otherCharge.WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                            var otherChangesResquestList = new List<string> { otherCharge.WorkOrderId.ToString() };
                                            // The re-pull window starts one minute before the sent
                                            // copy's ServerLastModified. For example, 10:30 gives
                                            // 10:29. It uses the default token, so cancelling the
                                            // push does not stop it.
                                            await Pull(true, otherChargeEntity, default, otherChangesResquestList, deletedOtherCharge.ServerLastModified.Value.AddMinutes(-1));
                                        }
                                    }
                                    else
                                    {
                                        await Repository.UpdateFailedToSend(otherCharge.Id, otherCharge.SyncErrorCode, otherCharge.SyncErrorMessage, token).ConfigureAwait(false);
                                    }

                                    // The success event carries the Id of the work order that was
                                    // read, so the parent refreshes after either branch.
                                    EventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.OtherCharges, workOrder.Id));
                                }
                            }
                        }).Unwrap();
                    }
                }
                // This runs for every 410 entry, whether or not a sent copy was matched above.
                if (otherCharge.SyncErrorCode == (int)HttpStatusCode.Gone)
                {
                    await Repository.Delete(otherCharge, token);
                }
            }

            // One notification per distinct code. For example, two 410 entries and one 412 entry
            // give the codes 410 and 412.
            var errors = deletedOtherCharges.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(errors, entityItemIdentifier);

            // This keeps every non-zero code except 410 and 412, so 400 and codes such as 403 are
            // marked failed here. A 400 charge is therefore both re-pulled above and marked
            // failed.
            var badRequestAndForbiddenOtherCharges = otherChargesDto.Where(l => l.SyncErrorCode != 0 && (l.SyncErrorCode != (int)HttpStatusCode.Gone && !(l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed))).Select(oc => OtherCharge.MapFromDto(oc)).ToList();

            if (!badRequestAndForbiddenOtherCharges.IsNullOrEmpty())
            {
                foreach (var otherCharge in badRequestAndForbiddenOtherCharges)
                {
                    await Repository.UpdateFailedToSend(otherCharge.Id, otherCharge.SyncErrorCode, otherCharge.SyncErrorMessage, token).ConfigureAwait(false);
                }

                var errors2 = badRequestAndForbiddenOtherCharges.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(errors2, entityItemIdentifier);
            }

            using (Logger.LogTimer("[DB_OTHERCHARGE_UPDATE]"))
            {
                // Charges changed locally after they were sent are left out of the upsert, so the
                // server copy does not overwrite the newer edit.
                await Repository.UpsertAll(otherChargesMobile.Where(m => !pendingOtherChargesChangedAfterPush.Any(p => p.Id == m.Id)).ToList(), token);
            }

            // The re-push runs in this call's flow while the push lock is still held, so only the
            // changed charges of this group are posted again, without going through Push.
            if (pendingOtherChargesChangedAfterPush.Any())
            {
                // The re-post runs through the same success and error handling, so edits made
                // during that request are posted again in turn.
                await UpdateOtherChargeAsync(pendingOtherChargesChangedAfterPush, entityItemIdentifier, token);
            }

            // Published once per successful round. A nested re-post publishes its own event before
            // this one.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// Marks every charge in the group failed and publishes a post response with the error flag
        /// set.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<OtherCharge> changedOtherCharges, EvveRelDTO.MobileResponse<IEnumerable<OtherChargeDTO>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[OTHERCHARGE.PUSH] Errors from Update Notes");
            foreach (var otherCharge in changedOtherCharges)
            {
                // For a 500 response with message M, every charge gets 500 and M. When the status
                // was OK, each charge keeps its own local SyncErrorCode and message.
                await Repository.UpdateFailedToSend(otherCharge.Id, mobileResponse.HttpStatusCode == HttpStatusCode.OK ? otherCharge.SyncErrorCode : (int)mobileResponse.HttpStatusCode, mobileResponse.HttpStatusCode == HttpStatusCode.OK ? otherCharge.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
            }

            Telemetry.TrackEvent("OtherChargesModule", "OtherChargesSyncProcessor", "PushError");

            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }
        #endregion Push

        #region Pull History

        /// <summary>
        /// Same filtering and precondition as Pull: requestBody must be a List&lt;string&gt; of
        /// work order GUID strings, and unsynced new work orders are dropped. The rest are fetched
        /// through the history endpoint key.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var otherChargesEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryOtherCharges(otherChargesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Differs from FetchBatchOtherCharges in three ways: it uses the "historyOtherCharges"
        /// key, it has no 410/412 work order pull and no demo-mode trimming, and it publishes a
        /// site-keyed history event instead of a work-order event.
        /// </summary>
        private async Task FetchBatchHistoryOtherCharges(EntityItemIdentifier otherChargesEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default,
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0)
        {
            //----------------------
            // BatchFetch Remote OtherCharges
            //----------------------
            var otherChargesSync = await TryBatchFetchRemoteEntities<ListOtherChargeDTO>(otherChargesEntityIdentifier,
                    "historyOtherCharges",
                    AppSettingService.SyncDelay.OtherChargesSyncDelaySeconds,
                    requestBody,
                    token,
                    userRequested,
                    true,
                    lastSyncTime,
                    endpoint,
                    retryCount,
                    partialRetryCount)
                .ConfigureAwait(false);

            var otherChargeDtoList = otherChargesSync.Result;

            var hasError = NotifyIfErrorOccured(otherChargesSync.Key, otherChargesEntityIdentifier, userRequested);

            if (hasError) return;
            if (otherChargeDtoList is null)
            {
                Logger.Log("[WORKORDER.HISTORYOTHERCHARGESPULL] No records to merge from other charges batch fetch");
            }
            else if (otherChargeDtoList.Count() > 0)
            {
                var remoteOtherCharges = otherChargeDtoList.Where(oc => oc.Id != Guid.Empty).Select(o => OtherCharge.MapFromDto(o)).ToList();

                var localOtherCharges = await Repository.GetWorkOrderOtherCharges(requestBody.ConvertAll(Guid.Parse), token);

                using (Logger.LogTimer("[DB_BATCHHISTORYOTHERCHARGES_MERGE]"))
                {
                    var result = await Repository.DeltaMerge(remoteOtherCharges, localOtherCharges, token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.HISTORYOTHERCHARGESPULL] {result}");
                }
            }

            // ParentId is passed on as a string without parsing, so it may be null or empty here.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.OtherCharges, otherChargesEntityIdentifier.ParentId));
        }
        #endregion Pull History

        /// <summary>
        /// Runs the base retry, then fetches again with the same counters. The item type routes
        /// history items to the history fetch and everything else to the normal fetch.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default)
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
}
