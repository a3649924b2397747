/*
 * Pushes locally changed site equipment to the server and pulls server site equipment into the
 * local store, reporting progress through Prism events. A push collects records pending send,
 * pending delete or in send error, groups them by site code, and posts each group separately; the
 * response then drives per-record upserts, local deletes or failure marks, and records edited
 * while a request was in flight are posted again. A pull works out which sites to ask for, fetches
 * them in one batch, and delta-merges the result into the local rows for those sites. Push and
 * pull share the site equipment repository.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using IxroTra.Strings;
using EvveRelDTO;
using SiteEquipment = IxroTra.Models.SiteEquipment;
using Site = IxroTra.Models.Site;
using System.Net;
using Trimble.Firebase;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Sync processor for the site equipment entity; push entry points are Push, HasPendingPush and
    /// HasSyncError, and the pull entry point is the Pull override.
    /// </summary>
    public class SiteEquipmentSyncProcessor : BaseSyncProcessor<SiteEquipment>, ISiteEquipmentSyncProcessor
    {
        /// <summary>
        /// Assigned in the constructor; no other code in this class reads it.
        /// </summary>
        private readonly IWorkOrderRepository _workOrderRepository;
        /// <summary>
        /// Supplies a record's site when it has none attached, and the list of sites assigned to
        /// the technician when a pull names no site.
        /// </summary>
        private readonly ICompanySiteRespository _companySiteRepository;
        /// <summary>
        /// Same object as the repository argument, kept with its site-equipment-specific type so
        /// calls like GetSiteEquipmentForSites and UpsertAllSiteEquipmentsContracts are reachable.
        /// </summary>
        private readonly ISiteEquipmentRepository _siteEquipmentRepository;

        /// <summary>
        /// Everything except the three repositories is handed to the base class, which supplies
        /// Logger, EventAggregator, AppSettingService, TeamConnectionService and the REST service
        /// used below.
        /// </summary>
        public SiteEquipmentSyncProcessor(
           ILogger logger,
           ISyncManager syncManager,
           IConnectionService connectionService,
           ISiteEquipmentRepository repository,
           ISyncInfoService syncInfoService,
           IAppSettingService appSettingService,
           IWorkOrderRepository workOrderRepository,
           ICompanySiteRespository companySiteRespository,
           RestApiServiceResolver restApiServiceResolver,
           Prism.Events.IEventAggregator eventAggregator
           )
           : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _workOrderRepository = workOrderRepository;
            _companySiteRepository = companySiteRespository;
            _siteEquipmentRepository = repository;
        }

        /// <summary>
        /// Builds the list of entities still awaiting the server, in three blocks: pending send,
        /// then pending delete, then send error. The lists are concatenated as read, so a record
        /// returned by two queries appears twice.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            List<SiteEquipment> pendingSiteEquipments = await _siteEquipmentRepository.GetAllRecordsPendingSend<SiteEquipment>(token).ConfigureAwait(false);
            List<SiteEquipment> deletedSiteEquipments = await _siteEquipmentRepository.GetAllRecordsPendingDelete<SiteEquipment>(token).ConfigureAwait(false);
            List<SiteEquipment> erroredSiteEquipments = await _siteEquipmentRepository.GetAllRecordsWithSendError<SiteEquipment>(token).ConfigureAwait(false);
            List<SyncingEntity> syncingSiteEquipments = pendingSiteEquipments.Select(l => CreateSyncingEntityFromSiteEquipment(l, token)).ToList();
            syncingSiteEquipments.AddRange(deletedSiteEquipments.Select(l => CreateSyncingEntityFromSiteEquipment(l, token)));
            syncingSiteEquipments.AddRange(erroredSiteEquipments.Select(l => CreateSyncingEntityFromSiteEquipment(l, token)));
            return syncingSiteEquipments;
        }

        /// <summary>
        /// Runs once per listed record and blocks synchronously on the site lookup whenever the
        /// record has no Site attached, so a long list can cause many repository reads.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromSiteEquipment(SiteEquipment siteEquipment, CancellationToken token)
        {
            // The attached Site is preferred, and the repository is only read by SiteCode as a
            // fallback; if both are null the display code stays empty.
            Site? site = siteEquipment.Site ?? _companySiteRepository.Read(siteEquipment.SiteCode, token).GetAwaiter().GetResult();
            string siteEntityCode = string.Empty;
            if (site != null)
            {
                // For example, SiteCode "S1" and SiteName "North" give "S1 - North".
                siteEntityCode = site.SiteCode + " - " + site.SiteName;
            }
            // The server timestamp is shown in local time, and a record never stamped by the
            // server gets DateTimeOffset.MinValue, so it sorts before every stamped record.
            var siteEquipmentLastModified = siteEquipment.ServerLastModified.HasValue
                ? new DateTimeOffset(siteEquipment.ServerLastModified.Value.ToLocalTime())
                : DateTimeOffset.MinValue;
            return new SyncingEntity(siteEquipment, siteEquipment.Id,
                siteEquipment.SiteCode, siteEquipment.SiteEquipmentCode, siteEquipment.Description, siteEntityCode, siteEquipment.IsSynced,
                SyncableEntityType.SiteEquipment,
                siteEquipmentLastModified);
        }

        /// <summary>
        /// Only one push runs at a time: a second call while the lock is held returns NotAttempted
        /// at once instead of waiting.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            // sets the Push Lock if it's not already set
            bool pushLockObtained = TryGetPushLock();

            // only call start push if we set the lock
            if (pushLockObtained)
            {
                // StartPushAsync finishes every one of its paths, including both catch blocks, by
                // returning a FinishPush result.
                return await StartPushAsync(token);
            }
            else
            {
                return FinishPush(PushResultType.NotAttempted, "[SITEEQUIPMENT.PUSH] Push already running. Ignoring new push request.");
            }
        }
        /// <summary>
        /// Does the push work once the lock is held: it checks there is anything to send and that
        /// the portal is reachable, then posts one request per site.
        /// </summary>
        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[SITEEQUIPMENT.PUSH] PUSH STARTING");
            try
            {
                // Uses the same three queries as GetCurrentlyPushingAndErrored, so pending deletes
                // are pushed through the same post as edits.
                List<SiteEquipment> dirtySiteEquipments = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

                // The empty check comes before the connectivity check, so nothing to send never
                // touches the network.
                if (!dirtySiteEquipments.Any())
                {
                    return FinishPush(PushResultType.NotAttempted, "[SITEEQUIPMENT.PUSH] No dirty records to push");
                }

                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);

                if (!isOnline)
                {
                    return FinishPush(PushResultType.NotAttempted, "[SITEEQUIPMENT.PUSH] Offline. Push aborted.");
                }
                // One request per site code; for example, records for sites A, A and B lead to two
                // posts, the first carrying two records.
                var dirtySiteEquipmentsGroup = dirtySiteEquipments.GroupBy(d => d.SiteCode);
                foreach (var siteEquipments in dirtySiteEquipmentsGroup)
                {
                    // GroupBy never yields an empty group, so FirstOrDefault always returns a
                    // record here; every record in the group shares this SiteCode.
                    EntityItemIdentifier entityItemIdentifier = new()
                    {
                        ItemType = EntityItemType.SiteEquipment,
                        ParentId = siteEquipments.FirstOrDefault().SiteCode.ToString(),
                        ParentItemType = EntityItemType.Site
                    };
                    // Sites are posted one after another; an exception in one site's post skips
                    // all later sites, because the loop sits inside the try.
                    await UpdateSiteEquipmentAsync(siteEquipments.ToList(), entityItemIdentifier, token);
                }
                return FinishPush(PushResultType.Succeeded, "[SITEEQUIPMENT.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                // A cancelled push is not logged as an exception, but still publishes a post
                // response event, so listeners learn that the site equipment post ended.
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.SiteEquipment });
                return FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                // Unlike cancellation, other failures are logged before the same post response
                // event is published.
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.SiteEquipment });
                return FinishPush(PushResultType.Failed, e.Message);
            }
        }
        /// <summary>
        /// Posts one site's records and passes the response on to the error or success handler. The
        /// success handler can call this method again for records edited during the request.
        /// </summary>
        private async Task UpdateSiteEquipmentAsync(IEnumerable<SiteEquipment> siteEquipmentsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            List<EvveRelDTO.SiteEquipment> dirtySiteEquipmentsDto = siteEquipmentsList.Select(m => SiteEquipment.MapToDto(m)).ToList();

            var response = await _restApiService.Post<IEnumerable<EvveRelDTO.SiteEquipment>, IEnumerable<EvveRelDTO.SiteEquipment>>(
                    entityItemIdentifier,
                    dirtySiteEquipmentsDto,
                    token)
                .ConfigureAwait(false);

            // The HTTP status decides success or failure for the whole batch, and
            // NotifyIfErrorOccured reports it under this site's identifier.
            FailedSyncKey syncKey = GetFailedSyncKey(response.HttpStatusCode);

            bool hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);

            if (hasError)
            {
                await ProcessPushError(siteEquipmentsList, response, entityItemIdentifier, token);
            }
            else
            {
                // On a non-error status the response body is taken to be present and to carry one
                // entry per record the server handled.
                await ProcessPushSuccess(response.Result!, siteEquipmentsList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Marks every posted record as failed. It then publishes a post state change whose second
        /// flag is true; the success path publishes false there.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<SiteEquipment> changedSiteEquipments, MobileResponse<IEnumerable<EvveRelDTO.SiteEquipment>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[SITEEQUIPMENT.PUSH] Errors from Update site equipments");

            // Error code and message come from the record itself when the status was 200, and
            // otherwise from the response. For example, a 500 with message "Server error" stores
            // code 500 and "Server error" on each record.
            foreach (SiteEquipment changedSiteEquipment in changedSiteEquipments)
            {
                // The null-forgiving operators assume SyncErrorMessage is set on the record
                // whenever the status is 200 and an error was still flagged.
                await _siteEquipmentRepository.UpdateFailedToSend<SiteEquipment>(
                                                changedSiteEquipment.Id,
                                                mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedSiteEquipment.SyncErrorCode : (int)mobileResponse.HttpStatusCode,
                                                mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedSiteEquipment.SyncErrorMessage!
                                                                                                   : mobileResponse.ErrorMessage!,
                                                token)
                                          .ConfigureAwait(false);
            }

            // Logs the event only when a CrashAnalytics instance exists.
            CrashAnalytics.Instance?.LogEvent("SiteEquipmentSyncProcessor.PushError", null);
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }
        /// <summary>
        /// Splits the server's per-record results by SyncErrorCode. Code 0 is accepted and
        /// upserted, 410 (Gone) is deleted locally, and any other code marks the record as failed.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.SiteEquipment> siteEquipmentsDto, IEnumerable<SiteEquipment> dirtyLocalSiteEquipments, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[SITEEQUIPMENT.PUSH] Updating SiteEquipment as sent");

            // Accepted records are mapped back from the server copy, so server-assigned values
            // replace the local ones when they are upserted below.
            List<SiteEquipment> siteEquipmentsMobile = siteEquipmentsDto.Where(m => m.SyncErrorCode == 0).Select(m => SiteEquipment.MapFromDto(m)).ToList();

            // Re-read from the database after the request returns, so edits made while the post
            // was in flight show up here with a newer LastModified.
            List<SiteEquipment> dirtySiteEquipmentsCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);

            // A record counts as changed after the push only when its stored LastModified is newer
            // than the copy that was sent; those records are posted again at the end of this
            // method.
            List<SiteEquipment> pendingSiteEquipmentsChangedAfterPush = dirtySiteEquipmentsCurrentlyInDb.Where(
                                                                               currentSiteEquipment => dirtyLocalSiteEquipments.Any(sentSiteEquipment =>
                                                                                 currentSiteEquipment.Id == sentSiteEquipment.Id &&
                                                                                 currentSiteEquipment.LastModified > sentSiteEquipment.LastModified))
                                                                        .ToList();

            // Delete site equipment locally if the server returned a 410 error
            List<SiteEquipment> deletedSiteEquipments = siteEquipmentsDto.Where(l => l.SyncErrorCode == (int)HttpStatusCode.Gone).Select(o => SiteEquipment.MapFromDto(o)).ToList();
            // A server result with code 410 removes the local record, so the record is neither
            // upserted nor marked as failed.
            foreach (SiteEquipment siteEquipment in deletedSiteEquipments)
            {
                await _siteEquipmentRepository.Delete(siteEquipment, token);
            }

            // Every entry here has code 410, so this set holds at most one status; it is reported
            // even when the set is empty.
            IEnumerable<HttpStatusCode> distinctDeletedSyncErros = deletedSiteEquipments.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctDeletedSyncErros, entityItemIdentifier);

            // For example, results with codes 0, 410 and 400 put only the 400 record in this list;
            // it is stored as failed with its server message.
            var badRequestAndForbiddenSiteEquipments = siteEquipmentsDto.Where(l => l.SyncErrorCode != 0 && l.SyncErrorCode != (int)HttpStatusCode.Gone).Select(se => SiteEquipment.MapFromDto(se)).ToList();
            if (badRequestAndForbiddenSiteEquipments.IsNullOrEmpty() == false)
            {
                foreach (SiteEquipment badRequestSiteEquipment in badRequestAndForbiddenSiteEquipments)
                {
                    await _siteEquipmentRepository
                    .UpdateFailedToSend<SiteEquipment>(
                        badRequestSiteEquipment.Id,
                        badRequestSiteEquipment.SyncErrorCode,
                        badRequestSiteEquipment.SyncErrorMessage!,
                        token)
                    .ConfigureAwait(false);
                }

                IEnumerable<HttpStatusCode> distinctSyncErrors = badRequestAndForbiddenSiteEquipments.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
            }

            // Records edited locally while the request was in flight keep their newer local copy.
            siteEquipmentsMobile.RemoveAll(s => pendingSiteEquipmentsChangedAfterPush.Any(p => p.Id == s.Id));

            // The timer logs how long both upserts take together, since they run inside one using
            // block.
            using (Logger.LogTimer("[DB_SITEEQUIPMENT_UPDATE]"))
            {
                await _siteEquipmentRepository.UpsertAll(siteEquipmentsMobile, token);
                // Contracts are written from the same filtered list, so records kept for
                // re-posting do not get their contracts overwritten either.
                await _siteEquipmentRepository.UpsertAllSiteEquipmentsContracts(siteEquipmentsMobile, token);
            }

            // Only the changed records of this site are posted again, while the push lock is still
            // held, so the outer loop's other sites are not posted twice.
            if (pendingSiteEquipmentsChangedAfterPush.Any())
            {
                // This recursion repeats while records keep being edited during each round trip,
                // and it ends once a round has no newer local changes.
                await UpdateSiteEquipmentAsync(pendingSiteEquipmentsChangedAfterPush, entityItemIdentifier, token);
            }

            // Published only after any re-post has finished, so listeners see this site's success
            // after all of its nested posts.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// Concatenates pending send, pending delete and send error records in that order,
        /// appending the other two lists to the first.
        /// </summary>
        private async Task<List<SiteEquipment>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            List<SiteEquipment> dirtySiteEquipments = await _siteEquipmentRepository.GetAllRecordsPendingSend<SiteEquipment>(token)
                                                                                     .ConfigureAwait(false); ;
            List<SiteEquipment> deletedSiteEquipments = await _siteEquipmentRepository.GetAllRecordsPendingDelete<SiteEquipment>(token)
                                                                                      .ConfigureAwait(false);
            List<SiteEquipment> erroredSiteEquipments = await _siteEquipmentRepository.GetAllRecordsWithSendError<SiteEquipment>(token)
                                                                                      .ConfigureAwait(false);
            dirtySiteEquipments.AddRange(deletedSiteEquipments);
            dirtySiteEquipments.AddRange(erroredSiteEquipments);

            return dirtySiteEquipments;
        }

        /// <summary>
        /// Resolves which site codes to pull and hands them to FetchBatchSiteEquipment. The
        /// identifier is cast to EntityItemIdentifier and its ParentId is read straight away.
        /// </summary>
        public override async Task Pull(
                bool userRequested,
                object identifier,
                CancellationToken token,
                object? requestBody = null,
                DateTimeOffset? lastModified = null)
        {
            EntityItemIdentifier siteEquipmentEntityIdentifier = identifier as EntityItemIdentifier;
            var siteIds = new List<string>();
            // With no parent site, the pull covers every work order site assigned to the logged-in
            // technician.
            if (string.IsNullOrEmpty(siteEquipmentEntityIdentifier.ParentId))
            {
                siteIds = await _companySiteRepository.GetWorkOrderSitesAssignedToTech(AppSettingService.LoggedInTechnicianCode, token);
            }
            else
            {
                // With a parent site, the caller's requestBody is used as the site list; anything
                // other than a List<string> gives a null list.
                siteIds = requestBody as List<string>;
            }
            await FetchBatchSiteEquipment(siteEquipmentEntityIdentifier, siteIds, userRequested, lastModified, token);
        }

        /// <summary>
        /// Fetches site equipment for the given site codes and merges it locally, then announces
        /// success. Pull passes no endpoint or retry counts, so they keep their defaults of null
        /// and 0 and go straight to the base batch fetch.
        /// </summary>
        private async Task FetchBatchSiteEquipment(EntityItemIdentifier siteEquipmentEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // The base fetch is given the site list as the request body, the site-equipment sync
            // delay setting, and a flag that adds the last-modified parameter; lastSyncTime may be
            // null.
            SyncIdentifier<IEnumerable<EvveRelDTO.SiteEquipment>?> siteEquipmentBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.SiteEquipment>?>(
                siteEquipmentEntityIdentifier,
                "siteEquipment",
                AppSettingService.SyncDelay.SiteEquipmentSyncDelaySeconds,
                requestBody,
                token,
                userRequested: userRequested,
                addLastModifiedParam: true,
                lastSyncTime,
                endpoint,
                retryCount,
                partialRetryCount
            ).ConfigureAwait(false);

            IEnumerable<EvveRelDTO.SiteEquipment>? remoteSiteEquipmentBatchResult = siteEquipmentBatchResponse.Result;

            bool batchSiteEquipment_hasError = NotifyIfErrorOccured(siteEquipmentBatchResponse.Key, siteEquipmentEntityIdentifier, userRequested);

            // On an error the success event below is not published, so listeners get only the
            // error notification.
            if (batchSiteEquipment_hasError) return;

            if (remoteSiteEquipmentBatchResult == null)
            {
                // A null result still reaches the success event below; only the merge is skipped.
                Logger.Log("[WORKORDER.SITEEQUIPMENTPULL] No records to merge from site equipment batch fetch");
            }
            else
            {
                // Only DTOs whose SiteCode is exactly the empty string are dropped before mapping.
                List<SiteEquipment> remoteSiteEquipment = remoteSiteEquipmentBatchResult.Where(se => se.SiteCode != string.Empty).Select(s => SiteEquipment.MapFromDto(s)).ToList();
                // The local rows for the same sites are the baseline that DeltaMerge compares the
                // remote list against.
                List<SiteEquipment> localSiteEquipment = await _siteEquipmentRepository.GetSiteEquipmentForSites(requestBody, token);

                // In demo mode, only keep remote equipment that already exists locally for the requested sites.
                if (AppSettingService.AppInDemoMode && localSiteEquipment.Count > 0 && remoteSiteEquipment.Count > localSiteEquipment.Count)
                {
                    // For example, with 3 local and 5 remote records, the remote records whose Id
                    // is not among the 3 local ones are discarded. The filter only applies when
                    // local data exists and the remote list is larger.
                    remoteSiteEquipment.RemoveAll(s => !localSiteEquipment.Select(se => se.Id).Contains(s.Id));
                }

                using (Logger.LogTimer("[DB_BATCHSITEEQUIPMENT_MERGE]"))
                {
                    // DeltaMerge returns a text summary, which is logged once the contracts have
                    // also been upserted.
                    string mergeResultMsg = await _siteEquipmentRepository.DeltaMerge(remoteSiteEquipment, localSiteEquipment, token).ConfigureAwait(false);
                    await _siteEquipmentRepository.UpsertAllSiteEquipmentsContracts(remoteSiteEquipment, token);

                    Logger.Log("[WORKORDER.SITEEQUIPMENTPULL] " + mergeResultMsg);
                }
            }

            // An empty ParentId, which means the technician-wide pull, is published as an empty
            // site id.
            string? siteId = string.IsNullOrEmpty(siteEquipmentEntityIdentifier.ParentId) ? string.Empty : siteEquipmentEntityIdentifier.ParentId;
            EventAggregator.GetEvent<SiteEquipmentSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.SiteEquipment, siteId));
        }

        /// <summary>
        /// Looks only at records pending send; pending deletes and send errors do not count here.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            // Site equipment that has not been pushed to the server
            IEnumerable<SiteEquipment> dirtysiteEquipments = await _siteEquipmentRepository.GetAllRecordsPendingSend<SiteEquipment>(token);
            return dirtysiteEquipments.Any();
        }

        /// <summary>
        /// Errors are tracked apart from pending sends, so a record in error shows here and not in
        /// HasPendingPush.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            // Site equipment that has send errors
            IEnumerable<SiteEquipment> erroringsiteEquipments = await _siteEquipmentRepository.GetAllRecordsWithSendError<SiteEquipment>(token);
            return erroringsiteEquipments.Any();
        }
    }
}
