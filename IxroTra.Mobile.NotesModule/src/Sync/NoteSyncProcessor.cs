/*
 * Synchronises work-order notes between the local repository and the remote API in both
 * directions. Pull and PullHistory first drop work orders that are still new on the device (Pull
 * also drops those with notes awaiting send). They then batch-fetch notes and insert, delete or
 * delta-merge them locally, and publish a success event. Push takes a push lock, gathers pending
 * and errored notes not tied to unsynced new work orders, groups them by work order and posts one
 * request per group. The per-note error codes in each response decide whether a note is upserted,
 * deleted, replaced, marked failed, or triggers a background work-order pull.
 */
using Prism.Common;
using Prism.Events;
using IxroTra.Models;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.NotesModule.Sync.Interfaces;
using EvveRelDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using Viewpoint.Mobile.Telemetry;
using Note = IxroTra.Models.Note;
using NoteDto = EvveRelDTO.Note;

namespace IxroTra.Mobile.NotesModule.Sync
{
    public class NoteSyncProcessor : BaseSyncProcessor<INoteRepository, Note>, INoteSyncProcessor
    {
        /// <summary>
        /// Injected property. It supplies the ids of work orders created locally but not yet
        /// synced, which keep their notes out of push, pull and the status list. It also supplies
        /// the work order used to build each display label.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        /// Injected property holding per-key sync records. FetchBatchNotes reads it before a fetch
        /// so it can put the record back, or remove it, if inserting new notes fails.
        /// </summary>
        [Dependency]
        public ISyncInfoRepository SyncInfoRepository { get; set; }

        /// <summary>
        /// Builds the list of notes shown as syncing or failed: pending-send notes first, then
        /// send-error notes. Each note is skipped when its WorkOrderId belongs to a new, unsynced
        /// work order.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token)
        {
            var pendingNotes = await Repository.GetAllRecordsPendingSend<Note>(token).ConfigureAwait(false);
            var erroredNotes = await Repository.GetAllRecordsWithSendError<Note>(token).ConfigureAwait(false);

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            // Filtering happens before mapping, so no work-order lookup is made for excluded
            // notes.
            var syncingEntities = pendingNotes.Where(n => !newWorkOrderIds.Contains(n.WorkOrderId))
                                              .Select(n => CreateSyncingEntityFromNote(n, token))
                                              .ToList();
            syncingEntities.AddRange(erroredNotes.Where(n => !newWorkOrderIds.Contains(n.WorkOrderId))
                                                 .Select(l => CreateSyncingEntityFromNote(l, token)));

            return syncingEntities;
        }

        /// <summary>
        /// The label is "JobDescription - WorkOrderCode" for job work orders and "SiteName -
        /// WorkOrderCode" otherwise. For example, site "Depot" with code "WO12" gives "Depot -
        /// WO12". A missing work order leaves the label empty, and a null Job or Site gives " -
        /// WO12".
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromNote(Note note, CancellationToken token)
        {
            var workOrder = WorkOrderRepository.Read(note.WorkOrderId, token).GetAwaiter().GetResult();

            var storedID = string.Empty;

            if (workOrder != null)
            {
                storedID = $"{(workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName)} - {workOrder.WorkOrderCode}";
            }

            // A missing server timestamp becomes DateTimeOffset.MinValue. Otherwise the value is
            // converted to local time first, so the resulting offset is the device's local offset.
            DateTimeOffset objectLastModified = note.ServerLastModified != null ? new DateTimeOffset(note.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;

            return new SyncingEntity(note, note.NoteId, note.WorkOrderId, note.NoteRichText, note.NoteCategory,
                                     storedID, note.IsSynced, SyncableEntityType.Notes, objectLastModified);
        }

        #region Retry and Sync Status

        /// <summary>
        /// True when at least one note is pending send. Unlike GetCurrentlyPushingAndErrored, notes
        /// on new work orders are not excluded.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token)
        {
            var dirtyNotes = await Repository.GetAllRecordsPendingSend<Note>(token);
            return dirtyNotes.Any();
        }

        /// <summary>
        /// True when any note carries a send error, again without excluding notes on new work
        /// orders.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default(CancellationToken))
        {
            var notes = await Repository.GetAllRecordsWithSendError<Note>(token);
            return notes.Any();
        }

        #endregion Retry and Sync Status

        #region Pull



        /// <summary>
        /// Expects identifier to be an EntityItemIdentifier and requestBody a list of work-order id
        /// strings that parse as Guids. It removes ids whose work order is new locally or still has
        /// notes waiting to be sent, so remote data is not merged over notes with local changes. If
        /// no ids remain, nothing is fetched.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var notesEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            var workOrderIdsOfNotesNotSyncedYet = await Repository.GetWorkOrderGuidsOfNoteYetToSync(token);

            // The filter runs only when either exclusion set is non-empty. For example, ids [A, B,
            // C], with B new and C holding unsynced notes, leave [A].
            if (newWorkOrderIds.Any() || workOrderIdsOfNotesNotSyncedYet.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))
                                                        && !workOrderIdsOfNotesNotSyncedYet.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchNotes(notesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Fetches notes for the given work-order ids from the "notes" endpoint and merges them
        /// into the local store. Sync info for the identifier's key is read first so it can be
        /// restored if the bulk insert fails. The endpoint and both retry counters pass straight
        /// through to the base fetch helper.
        /// </summary>
        private async Task FetchBatchNotes(
            EntityItemIdentifier notesEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default(CancellationToken),
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0)
        {
            var synkey = notesEntityIdentifier.GetSyncKey();
            var existingNoteSyncInfo = await SyncInfoRepository.Read(synkey, token);

            var partialResult = await TryBatchFetchRemoteEntities<IEnumerable<NoteDto>>(notesEntityIdentifier, "notes",
                                                                                  AppSettingService.SyncDelay.NoteSyncDelaySeconds, requestBody,
                                                                                  token, userRequested, true, lastSyncTime, endpoint, retryCount,
                                                                                  partialRetryCount).ConfigureAwait(false);
            // Result can be null. Key holds the failure key that NotifyIfErrorOccured evaluates.
            var notesDto = partialResult.Result;

            var errorOccurred = NotifyIfErrorOccured(partialResult.Key, notesEntityIdentifier, userRequested, string.Empty);

            // This check comes before the error check. A background pull of the parent work order
            // starts when any returned note has code 410, or code 412 for this same parent work
            // order. That happens even if the fetch is then treated as an error and nothing is
            // merged.
            if (notesDto != null
                && notesEntityIdentifier.ParentId != null
                && notesDto.Any(l => l.SyncErrorCode == 410 || (l.SyncErrorCode == 412 && l.WorkOrderId.ToString() == notesEntityIdentifier.ParentId)))
            {
                var entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = notesEntityIdentifier.ParentId
                };

                SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(entityItemIdentifier, true);
            }

            // On error the method returns without merging and without publishing
            // NoteSyncSuccessfulEvent.
            if (errorOccurred)
            {
                return;
            }

            // A non-null but empty result skips merging yet still publishes the success event at
            // the end.
            if (notesDto == null)
            {
                Logger.Log("[WORKORDER.NOTEPULL] No records to merge from notes batch fetch");
            }
            else if (notesDto.Count() > 0)
            {
                // Entries with an empty Id are dropped before mapping.
                var remoteNotes = notesDto.Where(n => n.Id != Guid.Empty)
                                            .Select(n => Note.MapFromDto(n)).ToList();

                // Local notes for every requested work order are loaded in one query, so the
                // matching below covers all ids in requestBody.
                var localNotes = await Repository.GetWorkOrderNotes(
                    requestBody.ConvertAll(Guid.Parse),
                    token);

                // Trailing whitespace is trimmed from categories on both the remote and local
                // copies before they are written or merged, so both sides carry the same form; for
                // example, "Parts  " becomes "Parts".
                foreach (var remoteNote in remoteNotes)
                {
                    remoteNote.NoteCategory = remoteNote.NoteCategory.TrimEnd();
                }

                foreach (var localNote in localNotes)
                {
                    localNote.NoteCategory = localNote.NoteCategory.TrimEnd();
                }

                // Remote notes are split by NoteId. Those with no local match are bulk-inserted;
                // matching ones are deleted or delta-merged. Each test scans localNotes, so the
                // cost grows with remote count times local count.
                var notesNewToLocal = remoteNotes
                    .Where(n => !localNotes.Any(l => l.NoteId == n.NoteId))
                    .ToList();

                var notesExistsInLocal = remoteNotes
                    .Where(n => localNotes.Any(l => l.NoteId == n.NoteId))
                    .ToList();
                Logger.Log($"[WORKORDER.NOTEPULL] Count Info: {notesNewToLocal.Count} new notes, {notesExistsInLocal.Count} existing notes ");

                if (notesNewToLocal.Count > 0)
                {
                    using (Logger.LogTimer("[DB_BATCHNOTES_CREATEALL_MERGE]"))
                    {
                        // If the bulk insert reports failure, the sync info is returned to its
                        // pre-fetch state. It is deleted if there was none before; otherwise the
                        // earlier record is written back over any record written during this
                        // fetch.
                        if (!await Repository.CreateAllNotes(notesNewToLocal, token).ConfigureAwait(false))
                        {
                            var currentSyncInfo = await SyncInfoRepository.Read(synkey, token);

                            // Nothing is rolled back when no sync info exists at this point.
                            if (currentSyncInfo != null)
                            {
                                if (existingNoteSyncInfo == null)
                                {
                                    await SyncInfoRepository.Delete(currentSyncInfo, token);
                                }
                                else
                                {
                                    await SyncInfoRepository.Upsert(existingNoteSyncInfo, token);
                                }

                                Logger.Log($"[WORKORDER.NOTEPULL] Error in inserting notes. Reverted the sync info for {synkey}");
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
                    // Existing notes that the server flags IsDeleted are removed locally before
                    // the rest are merged.
                    var deletedNotes = notesExistsInLocal.Where(n => n.IsDeleted).ToList();

                    if (deletedNotes.Any())
                    {
                        await Repository.DeleteNotes(deletedNotes, token);
                    }

                    // The remaining notes are grouped by WorkOrderId, so each group is merged only
                    // against that work order's local notes.
                    var notesNotDeleted = notesExistsInLocal.Where(n => !n.IsDeleted)
                                                            .GroupBy(n => n.WorkOrderId).ToList();
                    var groupedLocalNotes = localNotes.GroupBy(n => n.WorkOrderId).ToList();

                    if (notesNotDeleted.Any())
                    {
                        using (Logger.LogTimer("[DB_BATCHNOTES_MERGE]"))
                        {
                            await Task.WhenAll(notesNotDeleted.Select(async (notes) =>
                            {
                                // Groups run concurrently through Task.WhenAll. A work order with
                                // no local notes is merged against an empty list.
                                var thisWorkOrderNotes = groupedLocalNotes.Any(n => n.Key == notes.Key)
                                                        ? groupedLocalNotes.FirstOrDefault(n => n.Key == notes.Key).ToList()
                                                        : new List<Note>();

                                // Each merge is awaited, and all groups finish before the success
                                // event is published; the logged value is the merge result.
                                var mergeResults = await Repository.DeltaMerge(notes.ToList<Note>(), thisWorkOrderNotes, token).ConfigureAwait(false);

                                Logger.Log($"[WORKORDER.NOTEPULL] {mergeResults}");
                            }));
                        }
                    }
                }
            }

            // A set ParentId must parse as a Guid; a null or empty ParentId publishes Guid.Empty.
            var workOrderId = string.IsNullOrEmpty(notesEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(notesEntityIdentifier.ParentId);

            EventAggregator.GetEvent<NoteSyncSuccessfulEvent>()
                           .Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Notes, workOrderId));
        }

        /// <summary>
        /// Runs the base retry first, then repeats the matching batch fetch with the same counters
        /// and endpoint. HistoryNotes identifiers go to the history fetch; every other item type
        /// goes to the notes fetch.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default(CancellationToken))
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

            if (entityItemIdentifier.ItemType == EntityItemType.HistoryNotes)
            {
                await FetchBatchHistoryNotes(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchNotes(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }
        #endregion Pull

        #region Push

        /// <summary>
        /// Only one push runs at a time. When the lock is not obtained, the call returns
        /// CompleteNoData at once without touching any notes.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = default(CancellationToken))
        {
            if (TryGetPushLock())
            {
                return await StartPushAsync(token);
            }

            return FinishPush(PushResultType.CompleteNoData, "[NOTE.PUSH] Push already running. Ignoring new push request.");
        }

        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[NOTE.PUSH] PUSH STARTING");

            try
            {
                // Pending and errored notes are combined, so notes that failed earlier are sent
                // again on every push.
                var dirtyNotes = await Repository.GetAllRecordsPendingSend<Note>(token).ConfigureAwait(false);
                var erroredNotes = await Repository.GetAllRecordsWithSendError<Note>(token).ConfigureAwait(false);
                dirtyNotes.AddRange(erroredNotes);

                var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
                // Notes of unsynced new work orders are held back. The rest are grouped so each
                // work order gets its own request.
                var dirtyNotesGroup = dirtyNotes.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                if (!dirtyNotesGroup.Any())
                {
                    return FinishPush(PushResultType.CompleteNoData, "[NOTE.PUSH] No dirty records to push");
                }

                // The connectivity check runs only after data is found, so a push with nothing to
                // send makes no network call.
                bool isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);

                if (!isOnline)
                {
                    return FinishPush(PushResultType.CompleteNoData, "[NOTE.PUSH] Offline. Push aborted.");
                }

                // Groups are posted one after another. An exception in one group skips the
                // remaining groups and is handled by the catch blocks below.
                foreach (var noteGroup in dirtyNotesGroup)
                {
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.Notes,
                        ParentId = noteGroup.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };
                    await UpdateNoteAsync(noteGroup.ToList(), entityItemIdentifier, token);
                }

                return FinishPush(PushResultType.CompleteWithData, "[NOTE.PUSH] Push Complete!");
            }
            catch (OperationCanceledException opEx)
            {
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.Notes });
                return FinishPush(PushResultType.Error, opEx.Message);
            }
            catch (Exception ex)
            {
                LogException(ex);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.Notes });
                return FinishPush(PushResultType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Maps the notes to DTOs and posts them as one batch. The failure key derived from the
        /// HTTP status decides between the error path and the per-note success path.
        /// </summary>
        private async Task UpdateNoteAsync(IEnumerable<Note> dirtyNotesList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var notes = dirtyNotesList.Select(n => Note.MapToDto(n)).ToList();

            MobileResponse<IEnumerable<NoteDto>> responseItem = await RestApiService.Post<IEnumerable<NoteDto>, IEnumerable<NoteDto>>(entityItemIdentifier, notes,
                                                                                  token, requestUriType: Common.Services.BaseUriType.HttpApiWithTrailingSlash).ConfigureAwait(false);

            var failedSyncKey = GetFailedSyncKey(responseItem.HttpStatusCode);

            if (NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier))
            {
                await ProcessPushError(dirtyNotesList, responseItem, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(responseItem.Result, dirtyNotesList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Sorts the server's per-note results by SyncErrorCode. Code 0 notes are upserted locally.
        /// Codes 410, 412, 406 and 400 are collected for follow-up, and 406 notes are replaced by
        /// the DTO's ValidNote. Every code other than 0, 406, 410 and 412 is recorded as a send
        /// failure, so code 400 lands in both the follow-up and failure sets.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<NoteDto> notesDto, IEnumerable<Note> dirtyNotesList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[NOTE.PUSH] Updating Notes as sent");

            var notesMobile = notesDto.Where(n => n.SyncErrorCode == 0).Select(n => Note.MapFromDto(n)).ToList();
            var badRequestNotes = notesDto.Where(n => n.SyncErrorCode == 410 || n.SyncErrorCode == 412 || n.SyncErrorCode == 406).Select(n => Note.MapFromDto(n)).ToList();
            var badCategoryNames = notesDto.Where(n => n.SyncErrorCode == 400).Select(n => Note.MapFromDto(n)).ToList();

            badRequestNotes.AddRange(badCategoryNames);

            foreach (var note in badRequestNotes)
            {
                // Codes 410, 400 and 412 each start a background pull of the parent work order,
                // once for every such note.
                if (note.SyncErrorCode == 410 || note.SyncErrorCode == 400 || note.SyncErrorCode == 412)
                {
                    var entityIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.WorkOrder,
                        ItemId = entityItemIdentifier.ParentId
                    };

                    SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(entityIdentifier, true);
                }

                // && binds tighter than ||, so any 410 is deleted, while a 400 is deleted only
                // when its message equals this exact server text.
                if (note.SyncErrorCode == 410 || note.SyncErrorCode == 400 && note.SyncErrorMessage == "Error occurred updating the notes, the category submitted does not exist.")
                {
                    await Repository.Delete(note, token);
                }
            }

            var historyNotes = notesDto.Where(n => n.SyncErrorCode == 406)
                                          .ToList();

            // For each 406, the local note is deleted first and the DTO's ValidNote is then
            // upserted in its place.
            foreach (var noteDto in historyNotes)
            {
                await Repository.Delete(Note.MapFromDto(noteDto), token);
                await Repository.Upsert(Note.MapFromDto(noteDto.ValidNote), token);
            }

            var badRequestAndForbiddenNotes = notesDto.Where(l => l.SyncErrorCode != 0 && l.SyncErrorCode != 406 && l.SyncErrorCode != 410 && l.SyncErrorCode != 412)
                                                      .Select(n => Note.MapFromDto(n)).ToList();

            if (!badRequestAndForbiddenNotes.IsNullOrEmpty())
            {
                foreach (var badRequestNote in badRequestAndForbiddenNotes)
                {
                    // A 404 is recorded as a send failure only when the pushed local note was
                    // already marked IsSynced. Every other failure code is always recorded.
                    if (badRequestNote.SyncErrorCode == (int)HttpStatusCode.NotFound)
                    {
                        var foundRecord = dirtyNotesList.FirstOrDefault(n => n.NoteId == badRequestNote.NoteId);
                        if (foundRecord != null && foundRecord.IsSynced)
                        {
                            await Repository.UpdateFailedToSend(badRequestNote.NoteId, badRequestNote.SyncErrorCode, badRequestNote.SyncErrorMessage, token).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        await Repository.UpdateFailedToSend(badRequestNote.NoteId, badRequestNote.SyncErrorCode, badRequestNote.SyncErrorMessage, token).ConfigureAwait(false);
                    }
                }

                // One notification is raised per distinct code. For example, codes [400, 400, 404]
                // notify 400 and 404.
                var errors = badRequestAndForbiddenNotes.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(errors, entityItemIdentifier);
            }

            using (Logger.LogTimer("[DB_NOTES_UPDATE]"))
            {
                // Successful notes are upserted after the failures are recorded, inside a timed
                // block.
                await Repository.UpsertNotes(notesMobile, token);
            }

            if (badRequestAndForbiddenNotes.Any(n => n.SyncErrorCode == 404))
            {
                //Pull notes of that deleted workorder again to update the workorder id of those notes.
                var notesOfDeletedWorkOrders = dirtyNotesList.Where(l => badRequestAndForbiddenNotes.Contains(l))
                                                              .Select(n => n.WorkOrderId).Distinct();

                foreach (var workOrderId in notesOfDeletedWorkOrders)
                {
                    var entityItemIdentifiers = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.Notes,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = workOrderId.ToString()
                    };

                    // The request body holds only this work-order id. Pull filters it again, so it
                    // is dropped if that work order still has notes awaiting send.
                    var syncIdentifier = new List<string> { workOrderId.ToString() };
                    Pull(true, entityItemIdentifiers, token, syncIdentifier);
                }
            }

            // Publishes the post as finished with the error flag clear, even when individual notes
            // came back with failure codes.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }


        /// <summary>
        /// Used when the whole request failed, and marks every note in the batch as failed. With an
        /// HTTP 200 response, each note keeps its own stored SyncErrorCode and message. Otherwise,
        /// all notes get the response status and its error message.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<Note> changedNotes, MobileResponse<IEnumerable<NoteDto>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[NOTE.PUSH] Errors from Update Notes");

            foreach (var note in changedNotes)
            {
                var errorCode = (int)(mobileResponse.HttpStatusCode ==
                    HttpStatusCode.OK ? (HttpStatusCode)note.SyncErrorCode : mobileResponse.HttpStatusCode);

                var errorMessage = mobileResponse.HttpStatusCode == HttpStatusCode.OK ? note.SyncErrorMessage : mobileResponse.ErrorMessage;

                await Repository.UpdateFailedToSend(note.NoteId, errorCode, errorMessage, token).ConfigureAwait(false);
            }

            // Telemetry is recorded before the post-state event is published with the error flag
            // set.
            Telemetry.TrackEvent(nameof(NotesModule), nameof(NoteSyncProcessor), "PushError");

            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }

        #endregion Push

        #region Pull History

        /// <summary>
        /// Works like Pull, but removes only work orders that are new locally. Work orders with
        /// notes awaiting send are still fetched for history.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var notesEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryNotes(notesEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Fetches from the "historyNotes" endpoint and delta-merges all remote notes against the
        /// local notes of the requested work orders in one call. There is no new/existing split, no
        /// delete handling and no sync-info rollback.
        /// </summary>
        private async Task FetchBatchHistoryNotes(
            EntityItemIdentifier notesEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default(CancellationToken),
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0,
            string entityName = "notes")
        {
            var partialResult = await TryBatchFetchRemoteEntities<IEnumerable<NoteDto>>(notesEntityIdentifier, "historyNotes",
                                                                                  AppSettingService.SyncDelay.NoteSyncDelaySeconds, requestBody,
                                                                                  token, userRequested, true, lastSyncTime, endpoint, retryCount,
                                                                                  partialRetryCount).ConfigureAwait(false);
            var notesDto = partialResult.Result;

            // Unlike FetchBatchNotes, no background work-order pull is started for error codes in
            // the result.
            var errorOccurred = NotifyIfErrorOccured(partialResult.Key, notesEntityIdentifier, userRequested, string.Empty);

            if (errorOccurred)
            {
                return;
            }

            // A null or empty result skips the merge but still reaches the success event below.
            if (notesDto == null)
            {
                Logger.Log("[WORKORDER.HISTORYNOTEPULL] No records to merge from notes batch fetch");
            }
            else if (notesDto.Count() > 0)
            {
                var remoteNotes = notesDto.Where(n => n.Id != Guid.Empty)
                                            .Select(n => Note.MapFromDto(n)).ToList();

                var localNotes = await Repository.GetWorkOrderNotes(
                    requestBody.ConvertAll(Guid.Parse),
                    token);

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
                    var mergeResults = await Repository.DeltaMerge(remoteNotes, localNotes, token).ConfigureAwait(false);

                    Logger.Log("[WORKORDER.HISTORYNOTEPULL] " + mergeResults);
                }
            }

            // Publishes HistorySyncSuccessfulEvent with ParentId passed as a string, not parsed to
            // a Guid.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>()
                            .Publish(new SiteSyncPayload(SiteSyncKey.Notes, notesEntityIdentifier.ParentId));
        }
        #endregion Pull History
    }
}
