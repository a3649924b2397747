/*
 * Keeps work-order notes in step between the local note repository and the mobile API, in both
 * directions. Pull filters the requested work-order ids and hands them to FetchBatchNotes.
 * FetchBatchNotes fetches through the base class, creates, deletes and merges notes, then
 * publishes NoteSyncSuccessfulEvent. PullHistory and FetchBatchHistoryNotes do a simpler merge for
 * history notes. Push takes a push lock, collects pending and errored notes, posts them grouped by
 * work order, and routes each response to success or error handling. Notes whose work order is new
 * and not yet synced are left out of GetCurrentlyPushingAndErrored, Pull, PullHistory and Push.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Trimble.Firebase;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using EvveRelDTO;
using Prism.Events;
using IxroTra.Commons.ServicesResolver;
using Note = IxroTra.Models.Note;
using NoteDto = EvveRelDTO.Note;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Note-specific sync processor: the base class supplies the fetch, retry, error-notification
    /// and push-lock plumbing, and this class adds note merging and per-note response handling.
    /// </summary>
    public class NoteSyncProcessor : BaseSyncProcessor<Note>, INoteSyncProcessor
    {
        private readonly IWorkOrderRepository _workOrderRepository;
        private readonly ISyncInfoRepository _syncInfoRepository;
        private readonly INoteRepository _noteRepository;
        private readonly ISyncManager _syncManager;
        private readonly IAppSettingService _appSettingService;

        public NoteSyncProcessor(INoteRepository noteRepository, IWorkOrderRepository workOrderRepository,
            ISyncInfoRepository syncInfoRepository, ILogger logger, ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService,
            ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _noteRepository = noteRepository;
            _workOrderRepository = workOrderRepository;
            _syncInfoRepository = syncInfoRepository;
            _syncManager = syncManager;
            _appSettingService = appSettingService;
            // Uses the demo REST API when the app runs in demo mode, otherwise the default one,
            // and assigns it to the base-class field that UpdateNoteAsync posts through.
            _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.Demo : RestApiType.Default);
        }

        /// <summary>
        /// Lists pending notes first, then errored ones, each turned into a SyncingEntity. Notes
        /// belonging to work orders that have not been synced yet are excluded from both lists.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token)
        {
            var pendingNotes = await _noteRepository.GetAllRecordsPendingSend<Note>(token).ConfigureAwait(false);
            var erroredNotes = await _noteRepository.GetAllRecordsWithSendError<Note>(token).ConfigureAwait(false);
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

            var syncingNotes = pendingNotes.Where(n => !newWorkOrderIds.Contains(n.WorkOrderId)).Select(n => CreateSyncingEntityFromNote(n, token)).ToList();
            syncingNotes.AddRange(erroredNotes.Where(n => !newWorkOrderIds.Contains(n.WorkOrderId)).Select(l => CreateSyncingEntityFromNote(l, token)));
            return syncingNotes;
        }


        /// <summary>
        /// Builds the display entity for one note. The parent work order is read synchronously,
        /// inside the LINQ Select of GetCurrentlyPushingAndErrored.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromNote(Note note, CancellationToken token)
        {
            var wo = _workOrderRepository.Read(note.WorkOrderId, token).GetAwaiter().GetResult();
            string subtitle = string.Empty;
            if(wo != null)
            {
                // A job work order is labelled by its job description, and any other work order by
                // its site name. Either can be null, which leaves only the separator in front of
                // the code.
                var jobSite = wo.JobWorkOrder
                          ? wo.Job?.JobDescription
                          : wo.Site?.SiteName;
                // Example: a job work order with description "Roof" and code "WO-12" gives "Roof -
                // WO-12". With a null description it gives " - WO-12". With no work order found,
                // the subtitle stays empty.
                subtitle = jobSite + " - " + wo.WorkOrderCode;
            }
            
            // The server timestamp is converted to local time before it is wrapped. A note the
            // server has never stamped gets DateTimeOffset.MinValue.
            var serverLastModifiedTime = note.ServerLastModified.HasValue ?
                new DateTimeOffset(note.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;
            return new SyncingEntity(note, note.NoteId, note.WorkOrderId,
                 note.NoteRichText, note.NoteCategory, subtitle,
                note.IsSynced, SyncableEntityType.Note, serverLastModifiedTime);
        }

        /// <summary>
        /// Counts every pending note, including notes on unsynced new work orders, which Push and
        /// GetCurrentlyPushingAndErrored skip.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token)
        {
            var notes = await _noteRepository.GetAllRecordsPendingSend<Note>(token);
            return notes.Any();
        }

        /// <summary>
        /// Like HasPendingPush, this counts errored notes without excluding new work orders.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            var notes = await _noteRepository.GetAllRecordsWithSendError<Note>(token);
            return notes.Any();
        }

        /// <summary>
        /// Entry point for a note pull. The identifier is cast to EntityItemIdentifier and the body
        /// to a list of work-order id strings, each of which must parse as a Guid.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = default)
        {
            var notesEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            // if new wo yet to sync then get skip from requested wo
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            // Work orders that still have local notes waiting to be sent are also removed from the
            // request, so they are not fetched. Example: the request is [A, B, C], B is a new work
            // order and C has an unsent note, so only A is fetched.
            var workOrderIdsOfNotesNotSyncedYet = await _noteRepository.GetWorkOrderGuidsOfNoteYetToSync(token);
            if (newWorkOrderIds.Any() || workOrderIdsOfNotesNotSyncedYet.Any())
            {
                workOrderIds = workOrderIds.Where(id =>
                !newWorkOrderIds.Contains(Guid.Parse(id)) && !workOrderIdsOfNotesNotSyncedYet.Contains(Guid.Parse(id)))
                    .ToList();
            }

            //if no workorder to pull for then update header and skip
            if (!workOrderIds.Any())
            {
                // An empty ParentId is reported as Guid.Empty in the event payload.
                var workOrderId = string.IsNullOrEmpty(notesEntityIdentifier.ParentId)
                    ? Guid.Empty
                    : Guid.Parse(notesEntityIdentifier.ParentId);
                // Success is published even when nothing was fetched, so listeners waiting on this
                // work order's note sync still get their completion signal.
                EventAggregator.GetEvent<NoteSyncSuccessfulEvent>().Publish(
                    new WorkOrderSyncPayload(WorkOrderSyncKey.Note, workOrderId));
                return;
            }

            await FetchBatchNotes(notesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        /// <summary>
        /// Fetches notes for a batch of work orders and merges them into local storage. Pull and
        /// Retry both call it, and Retry passes the endpoint and retry counters through.
        /// </summary>
        private async Task FetchBatchNotes(EntityItemIdentifier notesEntityIdentifier,
            List<string> requestBody, bool userRequested,
            DateTimeOffset? lastSyncTime = default, CancellationToken token = default,
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0)
        {

            var synkey = notesEntityIdentifier.GetSyncKey();
            // This sync-info record is read before the fetch so that it can be put back if
            // creating the new notes fails further down.
            var existingNoteSyncInfo = await _syncInfoRepository.Read(synkey, token);

            // The resource segment is "notes", the delay comes from NoteSyncDelaySeconds, and
            // addLastModifiedParam asks for changes since lastSyncTime.
            var notesBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<NoteDto>>(notesEntityIdentifier, "notes",
            AppSettingService.SyncDelay.NoteSyncDelaySeconds, requestBody, token, userRequested, addLastModifiedParam:true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

            var remoteNotesBatchResult = notesBatchResponse.Result;

            // True when the response key marks a failure. Errors are notified here, before the
            // work-order check below.
            var batchNotes_hasError = NotifyIfErrorOccured(notesBatchResponse.Key, notesEntityIdentifier, userRequested);

            // This check runs before the error return, so it also acts on a partly failed batch
            // that has a result. Because && binds tighter than ||, any note reporting
            // WorkOrderAssigned triggers the pull, while OutOfSync triggers it only for a note on
            // this identifier's parent work order.
            if (remoteNotesBatchResult != null && notesEntityIdentifier.ParentId != null && remoteNotesBatchResult.Any(l => l.SyncErrorCode == (int)WorkOrderSyncStatusCode.WorkOrderAssigned || l.SyncErrorCode == (int)WorkOrderSyncStatusCode.OutOfSync && l.WorkOrderId.ToString() == notesEntityIdentifier.ParentId))
            {
                EntityItemIdentifier workOrderEntity = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = notesEntityIdentifier.ParentId
                };
                // Starts a background pull of the parent work order so that the local work-order
                // state is refreshed.
                _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true, false);
            }

            if (batchNotes_hasError)
                return;

            if (remoteNotesBatchResult == null)
            {
                Logger.Log("[WORKORDER.NOTEPULL] No records to merge from notes batch fetch");
            }
            else
            {
                // DTOs with an empty Id are dropped before mapping.
                var remoteNotes = remoteNotesBatchResult.Where(n => n.Id != Guid.Empty)
                        .Select(n => Note.MapFromDto(n)).ToList();

                // Local notes are loaded for every requested work order in one query. This list is
                // used both to split the remote notes and, grouped, to scope each merge.
                var localNotes = await _noteRepository.GetWorkOrderNotes(
                    requestBody.ConvertAll(Guid.Parse), token).ConfigureAwait(false);

                // Trailing whitespace is trimmed from the category on the remote and local sides
                // alike, so both are normalized the same way before they are created or merged.
                foreach (var remoteNote in remoteNotes)
                {
                    remoteNote.NoteCategory = remoteNote.NoteCategory.TrimEnd();
                }
                foreach (var localNote in localNotes)
                {
                    localNote.NoteCategory = localNote.NoteCategory.TrimEnd();
                }
                // Splits remote notes by NoteId. Example: remote ids {1,2,3} and local ids {2,3,4}
                // give new {1} and existing {2,3}. Local note 4 is not touched by this pull.
                var notesNewToLocal = remoteNotes
                    .Where(n => !localNotes.Any(l => l.NoteId == n.NoteId)).ToList();
                var notesExistsInLocal = remoteNotes
                    .Where(n => localNotes.Any(l => l.NoteId == n.NoteId)).ToList();


                Logger.Log(
                    $"[WORKORDER.NOTEPULL] Count Info: {notesNewToLocal.Count} new notes, {notesExistsInLocal.Count} existing notes ");

                if (notesNewToLocal.Count > 0)
                {
                    using (Logger.LogTimer("[DB_BATCHNOTES_CREATEALL_MERGE]"))
                    {
                        // CreateAllNotes reports failure by returning false rather than throwing.
                        var result = await _noteRepository.CreateAllNotes(notesNewToLocal, token).ConfigureAwait(false);
                        if (!result)
                        {
                            var syncInfo = await _syncInfoRepository.Read(synkey, token);
                            if (syncInfo != null)
                            {
                                // If no sync info existed before the fetch, the newly written
                                // record is deleted. Otherwise the earlier record is written back,
                                // so the sync record matches its state before this fetch.
                                if (existingNoteSyncInfo == null)
                                    await _syncInfoRepository.Delete(syncInfo, token);
                                else
                                    await _syncInfoRepository.Upsert(existingNoteSyncInfo, token);

                                Logger.Log("[WORKORDER.NOTEPULL] Error in inserting notes. Reverted the sync info for " + synkey);
                            }
                        }
                        else
                        {
                            Logger.Log($"[WORKORDER.NOTEPULL] Created {notesNewToLocal.Count} notes");
                        }
                    }
                }

                if (notesExistsInLocal.Count > 0)
                {
                    // Existing notes that the server flags as deleted are removed locally and left
                    // out of the merge below.
                    var notesToBeDeleted = notesExistsInLocal.Where(n => n.IsDeleted).ToList();
                    if (notesToBeDeleted.Any())
                    {
                        await _noteRepository.DeleteNotes(notesToBeDeleted, token);
                    }

                    // Remaining existing notes are grouped by work order so that each group is
                    // merged only against that work order's local notes.
                    var groupedRemoteNotes = notesExistsInLocal.Where(n => !n.IsDeleted).GroupBy(n => n.WorkOrderId).ToList();
                    var groupedLocalNotes = localNotes.GroupBy(n => n.WorkOrderId).ToList();
                    if (groupedRemoteNotes.Any())
                    {
                        using (Logger.LogTimer("[DB_BATCHNOTES_MERGE]"))
                        {
                            //Parallel here seems to give a performance bump as opposed to executing the MergeFunction sequentially
                            await Task.WhenAll(groupedRemoteNotes.Select(async notes =>
                            {
                                // A work order with no local group is merged against an empty
                                // list.
                                List<Note> currentRecordsNotesDB = groupedLocalNotes.Any(n => n.Key == notes.Key) ? groupedLocalNotes.FirstOrDefault(n => n.Key == notes.Key).ToList() : new List<Note>();
                                // Each DeltaMerge is awaited, and all merges finish before
                                // success is published.
                                var mergeResultMsg = await _noteRepository.DeltaMerge(notes.ToList(), currentRecordsNotesDB, token)
                                    .ConfigureAwait(false);
                                Logger.Log($"[WORKORDER.NOTEPULL] {mergeResultMsg}");
                            }));
                        }
                    }                   
                }
            }
            // Reached after a merge and also when the fetch returned no result. Only the error
            // path above returns without publishing.
            var workOrderId = string.IsNullOrEmpty(notesEntityIdentifier.ParentId)
                    ? Guid.Empty
                    : Guid.Parse(notesEntityIdentifier.ParentId);
            EventAggregator.GetEvent<NoteSyncSuccessfulEvent>().Publish(
                new WorkOrderSyncPayload(WorkOrderSyncKey.Note, workOrderId));
        }

        /// <summary>
        /// Runs the base retry first, then refetches through the fetch method that matches the item
        /// type. HistoryNotes go through the history path, and any other type goes through
        /// FetchBatchNotes.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true,
            DateTimeOffset? lastSyncTime = default, string endpoint = null, CancellationToken token = default)
        {

            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint,token);

            if (entityItemIdentifier.ItemType == EntityItemType.HistoryNotes)
            {
                await FetchBatchHistoryNotes(entityItemIdentifier, requestBody,
                    userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchNotes(entityItemIdentifier, requestBody,
                    userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// Only one push runs at a time. A request that finds the lock taken returns NotAttempted
        /// and does nothing else.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            var pushLockObtained = TryGetPushLock();

            if (pushLockObtained)
            {
                // Can only be in here if the lock has been obtained.
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.NotAttempted, "[NOTE.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// Every return from this method goes through FinishPush, whether it pushed, skipped or
        /// failed.
        /// </summary>
        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[NOTE.PUSH] PUSH STARTING");
            try
            {
                var dirtyNotes = await _noteRepository.GetAllRecordsPendingSend<Note>(token).ConfigureAwait(false);
                var erroredNotes = await _noteRepository.GetAllRecordsWithSendError<Note>(token).ConfigureAwait(false);
                // Errored notes are retried together with newly changed ones.
                dirtyNotes.AddRange(erroredNotes);

                var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
                // Notes on new work orders wait until their work order has been synced. The rest
                // are grouped so that each work order is posted as one batch.
                var dirtyNotesGroup  = dirtyNotes.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                if (!dirtyNotesGroup.Any())
                {
                    return FinishPush(PushResultType.NotAttempted, "[NOTE.PUSH] No dirty records to push");
                }

                // Connectivity is checked only once there is something to send, so an empty queue
                // never touches the network.
                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
                if (!isOnline)
                {
                    return FinishPush(PushResultType.NotAttempted, "[NOTE.PUSH] Offline. Push aborted.");
                }

                // Work-order batches are posted one after another. The ParentId is taken from the
                // first note because every note in a group shares that WorkOrderId.
                foreach (var notes in dirtyNotesGroup)
                {
                    var entityItemIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.Note,
                        ParentId = notes.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };
                    await UpdateNoteAsync(notes.ToList(), entityItemIdentifier, token);
                }

                return FinishPush(PushResultType.Succeeded, "[NOTE.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Note
                });

                return FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Note
                });

                return FinishPush(PushResultType.Failed, e.Message);
            }
        }

        /// <summary>
        /// Posts one work order's notes to the mobile API. The HTTP status is turned into a sync
        /// key, and a status that counts as an error sends the whole batch to ProcessPushError.
        /// </summary>
        private async Task UpdateNoteAsync(IEnumerable<Note> dirtyNotesList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var dirtyNotesDto = dirtyNotesList.Select(n => Note.MapToDto(n)).ToList();
            var response = await _restApiService.Post<IEnumerable<NoteDto>, IEnumerable<NoteDto>>(entityItemIdentifier, dirtyNotesDto, token, null, BaseUriType.MobileApi).ConfigureAwait(false);
            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false);

            if (hasError)
            {
                await ProcessPushError(dirtyNotesList, response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response.Result, dirtyNotesList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Handles a successful POST note by note according to the SyncErrorCode that the server
        /// returned for each one.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<NoteDto> notesDto, IEnumerable<Note> dirtyNotesList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[NOTE.PUSH] Updating Notes as sent");
            // Notes returned with code 0 were accepted. They are upserted further down, after all
            // the error handling.
            var notesMobile = notesDto.Where(n => n.SyncErrorCode == 0).Select(n => Note.MapFromDto(n)).ToList();
            var deletedNotes = notesDto.Where(n => n.SyncErrorCode == (int)WorkOrderSyncStatusCode.WorkOrderAssigned || n.SyncErrorCode == (int)WorkOrderSyncStatusCode.OutOfSync || n.SyncErrorCode == (int)HttpStatusCode.NotAcceptable).Select(n => Note.MapFromDto(n)).ToList();

            // A 400 result is added to the same candidate list as WorkOrderAssigned, OutOfSync and
            // 406.
            var deletedCategory = notesDto.Where(n => n.SyncErrorCode == (int)HttpStatusCode.BadRequest).Select(n => Note.MapFromDto(n)).ToList(); //error code for category not found
            deletedNotes.AddRange(deletedCategory);

            foreach (var note in deletedNotes)
            {
                // Each WorkOrderAssigned, 400 or OutOfSync note starts its own background pull of
                // the parent work order, so several such notes start several pulls.
                if (note.SyncErrorCode == (int)WorkOrderSyncStatusCode.WorkOrderAssigned || note.SyncErrorCode == (int)HttpStatusCode.BadRequest || note.SyncErrorCode == (int)WorkOrderSyncStatusCode.OutOfSync)
                {
                    EntityItemIdentifier workOrderEntity = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.WorkOrder,
                        ItemId = entityItemIdentifier.ParentId
                    };
                    _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true, false);
                }


                // A note is deleted locally only for WorkOrderAssigned, or for a 400 whose message
                // exactly matches this text. OutOfSync notes and other 400s are kept.
                if (note.SyncErrorCode == (int)WorkOrderSyncStatusCode.WorkOrderAssigned
                    || (note.SyncErrorCode == (int)HttpStatusCode.BadRequest && note.SyncErrorMessage == "Error occurred updating the notes, the category submitted does not exist."))
                {
                    await _noteRepository.Delete(note, token);
                }
            }
            // For 406, the server sends back a ValidNote. The sent version is deleted and the
            // server's version is stored in its place.
            var notAcceptableNotesDto = notesDto.Where(n => n.SyncErrorCode == (int)HttpStatusCode.NotAcceptable);
            foreach (var noteDto in notAcceptableNotesDto)
            {
                await _noteRepository.Delete(Note.MapFromDto(noteDto), token);
                await _noteRepository.Upsert(Note.MapFromDto(noteDto.ValidNote), token);
            }

            // Collects every remaining nonzero code, including 400 and 404, and excludes 406,
            // WorkOrderAssigned and OutOfSync.
            var badRequestAndForbiddenNotes = notesDto.Where(l => l.SyncErrorCode != 0 && l.SyncErrorCode != (int)HttpStatusCode.NotAcceptable && l.SyncErrorCode != (int)WorkOrderSyncStatusCode.WorkOrderAssigned &&
            l.SyncErrorCode != (int)WorkOrderSyncStatusCode.OutOfSync)
                .Select(n => Note.MapFromDto(n)).ToList();

            if (!badRequestAndForbiddenNotes.IsNullOrEmpty())
            {
                foreach (var badRequestNote in badRequestAndForbiddenNotes)
                {
                    //if Category doesnot exists in DB, check if the Local row is in sync state then reflect that error in local DB
                    if (badRequestNote.SyncErrorCode == (int)HttpStatusCode.NotFound)
                    {
                        // The status is looked up on the note as it was sent, not on the server's
                        // copy.
                        var dbNote = dirtyNotesList.FirstOrDefault(n => n.NoteId == badRequestNote.NoteId);
                        if (dbNote != null && dbNote.IsSynced)
                        {
                            await _noteRepository.UpdateFailedToSend<Note>(badRequestNote.NoteId, badRequestNote.SyncErrorCode, badRequestNote.SyncErrorMessage, token).ConfigureAwait(false);
                        }
                    }
                    //for other badrequest error catch set them as error
                    else
                    {
                        await _noteRepository.UpdateFailedToSend<Note>(badRequestNote.NoteId, badRequestNote.SyncErrorCode, badRequestNote.SyncErrorMessage, token).ConfigureAwait(false);
                    }
                }

                // Each distinct status is notified once. Example: two 404s and one 403 notify
                // {404, 403}.
                var distinctSyncErrors = badRequestAndForbiddenNotes.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
            }
            using (Logger.LogTimer("[DB_NOTES_UPDATE]"))
            {
                await _noteRepository.UpsertNotes(notesMobile, token);
            }

            if (badRequestAndForbiddenNotes.Any(n => n.SyncErrorCode == (int)HttpStatusCode.NotFound))
            {
                // Picks the distinct work orders of the sent notes that compare equal to one of
                // the errored notes.
                var distinctWorkOrderIds = dirtyNotesList.Where(n => badRequestAndForbiddenNotes.Contains(n)).Select(n => n.WorkOrderId).Distinct();       //INTENTIONALLY DELETING NOTES AND THEN PULLING THE NOTES SO THAT IF CATEGORY HAVE BEEN RENAMED THEN UPDATED CATEGORY CAN BE FETCHED FROM MOBILE API
                foreach (var workOrderId in distinctWorkOrderIds)
                {
                    var itemIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.Note,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = workOrderId.ToString()
                    };
                    // Requests a fresh pull of this work order's notes, marked as user requested.
                    Pull(true, itemIdentifier, token, new List<string>() { workOrderId.ToString() });
                }
            }
            // Reports that posting ended without an error, which is the opposite of the flag that
            // ProcessPushError sends.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }


        /// <summary>
        /// Marks every note in the batch as failed to send.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<Note> changedNotes, MobileResponse<IEnumerable<NoteDto>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[NOTE.PUSH] Errors from Update Notes");
            foreach (var changedNote in changedNotes)
            {
                // With an HTTP 200 flagged as an error, each note keeps its own code and message.
                // With any other status, every note gets that status and the response's error
                // message. Example: a 500 marks the whole batch 500.
                await _noteRepository.UpdateFailedToSend<Note>(changedNote.NoteId,
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK ?
                        changedNote.SyncErrorCode :
                        (int)mobileResponse.HttpStatusCode,
                    mobileResponse.HttpStatusCode == HttpStatusCode.OK ?
                        changedNote.SyncErrorMessage :
                        mobileResponse.ErrorMessage, token).ConfigureAwait(false);
            }
            CrashAnalytics.Instance?.LogEvent("NoteSyncProcessor.PushError");
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }


        /// <summary>
        /// Like Pull, but only new work orders are filtered out, and nothing is published when no
        /// work orders remain.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null,
            DateTimeOffset? lastModified = default)
        {
            var notesEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            // if new wo yet to sync then get skip from requested wo
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id =>
                    !newWorkOrderIds.Contains(Guid.Parse(id)))
                    .ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryNotes(notesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        private async Task FetchBatchHistoryNotes(EntityItemIdentifier notesEntityIdentifier, List<string> requestBody, bool userRequested,
            DateTimeOffset? lastSyncTime = default, CancellationToken token = default, string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0, string entityName = "notes")
        {
            // Uses the "historyNotes" resource and the ChildHistorySyncDelaySeconds delay.
            var notesBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<NoteDto>>(notesEntityIdentifier, "historyNotes",
                AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds, requestBody, token, userRequested, addLastModifiedParam: true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

            var remoteNotesBatchResult = notesBatchResponse.Result;
            var batchNotes_hasError = NotifyIfErrorOccured(notesBatchResponse.Key, notesEntityIdentifier, userRequested);

            // Unlike FetchBatchNotes, there is no work-order pull here, and nothing is published
            // when the fetch fails.
            if (batchNotes_hasError)
                return;

            if (remoteNotesBatchResult == null)
            {
                Logger.Log("[WORKORDER.HISTORYNOTEPULL] No records to merge from notes batch fetch");
            }
            else
            {
                var remoteNotes = remoteNotesBatchResult.Where(n => n.Id != Guid.Empty)
                        .Select(n => Note.MapFromDto(n)).ToList();
                var localNotes = await _noteRepository.GetWorkOrderNotes(
                    requestBody.ConvertAll(Guid.Parse), token);
                foreach (var remoteNote in remoteNotes)
                {
                    remoteNote.NoteCategory = remoteNote.NoteCategory.TrimEnd();
                }
                foreach (var localNote in localNotes)
                {
                    localNote.NoteCategory = localNote.NoteCategory.TrimEnd();
                }                    
                using (Logger.LogTimer("[DB_BATCHHISTORYNOTES_MERGE]"))
                {
                    // All remote history notes are merged in one call against the local notes of
                    // every requested work order, with no new/existing split or explicit deletes.
                    string mergeResultMsg = await _noteRepository.DeltaMerge(remoteNotes,
                        localNotes, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.HISTORYNOTEPULL] " + mergeResultMsg);
                }
            }
            // Completion is reported as a HistoryNote site-sync payload that carries the ParentId
            // string unchanged, even when it is null.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(
                new SiteSyncPayload(SiteSyncKey.HistoryNote, notesEntityIdentifier.ParentId));
        }
    }
}
