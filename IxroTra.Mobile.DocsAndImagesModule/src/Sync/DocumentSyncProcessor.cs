/*
 * Synchronizes work order documents between the local repository and the remote service. Pull and
 * PullHistory drop work orders that are not yet on the server, batch-fetch their documents, merge
 * them into the repository, publish a success event and start file downloads. Push collects
 * pending and errored documents, groups them by work order, uploads unsynced ones one at a time
 * with PUT and patches synced ones in one batch, then records failures in the repository and
 * publishes one result event per group. A static list of work order ids is checked so that
 * DownloadFiles skips a work order whose download is still running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
using Unity.Attributes;
using Viewpoint.Mobile.Storage;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;
using System.Net;
using System.Linq;
using IxroTra.Mobile.Common.Extensions;
using Viewpoint.Mobile.Telemetry;
using IxroTra.Mobile.DocsAndImagesModule.Sync.Interfaces;
using System.IO;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Sync;
using Prism.Events;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.DocsAndImagesModule.Sync
{
    /// <summary>
    /// The four properties below use Unity property injection through the [Dependency] attribute,
    /// so they stay null until the container has built the instance.
    /// </summary>
    public class DocumentSyncProcessor : BaseSyncProcessor<IDocumentRepository, Document>, IDocumentSyncProcessor
    {
        [Dependency]
        public IFileSystem FileSystem { get; set; }
        [Dependency]
        public IDocsImagesCacheService DocsImagesCacheService { get; set; }
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        [Dependency]
        public ISyncInfoRepository SyncInfoRepository { get; set; }

        /// <summary>
        /// Static, so every instance of the processor shares it. DownloadFiles adds a work order id
        /// once it has found documents to fetch and removes it after all of that work order's
        /// downloads end. A second call for the same id meanwhile returns at once rather than
        /// waiting.
        /// </summary>
        protected static List<Guid> _downloadingWorkOrders = new List<Guid>();

        /// <summary>
        /// Gets the syncing info of the entities currently being pushed.
        /// </summary>
        /// <returns></returns>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            // Pending documents come first in the result and errored ones after them, mirroring
            // the order Push uses when it collects its work.
            List<Document> pendingDocuments = await Repository.GetAllRecordsPendingSend<Document>(token).ConfigureAwait(false);
            List<Document> erroredDocuments = await Repository.GetAllRecordsWithSendError<Document>(token).ConfigureAwait(false);
            // Work orders created on the device but not yet synced are excluded here, which
            // matches the filter Push applies before grouping.
            List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

            List<SyncingEntity> syncingEntities = pendingDocuments
                .Where(d => !newWorkOrderIds.Contains(d.WorkOrderId))
                .Select(l => CreateSyncingEntityFromDocsImages(l, token)).ToList();

            syncingEntities.AddRange(erroredDocuments.Where(d => !newWorkOrderIds.Contains(d.WorkOrderId))
                .Select(l => CreateSyncingEntityFromDocsImages(l, token)));

            return syncingEntities;
        }

        private SyncingEntity CreateSyncingEntityFromDocsImages(Document document, CancellationToken token)
        {
            // The lambda passed to Select is synchronous, so the work order is read by blocking on
            // the task. This happens once for each listed document.
            WorkOrder workOrder = WorkOrderRepository.Read(document.WorkOrderId, token).GetAwaiter().GetResult();
            string workOrderText = string.Empty;
            if (workOrder != null)
            {
                // Job work orders are labelled with the job description and all others with the
                // site name, followed by " - " and the code. Example: site "Main" with code "WO1"
                // gives "Main - WO1". A null job or site concatenates as empty, giving " - WO1".
                workOrderText = (workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName) + " - " + workOrder.WorkOrderCode;
            }
            // The server timestamp is converted to local time before wrapping it. A document with
            // no server timestamp gets DateTimeOffset.MinValue.
            DateTimeOffset lastModifiedDateTime = document.ServerLastModified.HasValue
                ? new DateTimeOffset(document.ServerLastModified.Value.ToLocalTime())
                : DateTimeOffset.MinValue;

            return new SyncingEntity(document, document.Id, document.WorkOrderId,
                document.Filename, string.Empty, workOrderText, document.IsSynced, SyncableEntityType.Documents,
                lastModifiedDateTime);
        }

        /// <summary>
        /// Determins if there are any pending pushes
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            // Loads the full pending list only to test whether it has any entry.
            return (await Repository.GetAllRecordsPendingSend<Document>(token)).Any();
        }

        /// <summary>
        /// Determins if there are any pushes in an error state
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            // Loads the full errored list only to test whether it has any entry.
            return (await Repository.GetAllRecordsWithSendError<Document>(token)).Any();
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // Both arguments arrive as object. The as-casts yield null when the caller passes
            // another type.
            EntityItemIdentifier documentsEntityIdentifier = identifier as EntityItemIdentifier;
            List<string> workOrderIds = requestBody as List<string>;
            List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // The body holds work order ids as strings, which are parsed as Guids for the
                // comparison. Example: body ["A","B"] where B is a new local work order leaves
                // only ["A"].
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }
            
            // When every requested work order is still new, no remote request is made.
            if (workOrderIds.Any())
            {
                await FetchBatchDocuments(documentsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Attempts to get Documents from the remote service and merge results with the locally stored data
        /// </summary>
        /// <param name="documentEntityIdentifier"></param>
        /// <param name="requestBody"></param>
        /// <param name="lastSyncTime"></param>
        /// <param name="userRequested"></param>
        /// <param name="token"></param>
        /// <param name="endpoint"></param>
        /// <param name="retryCount"></param>
        /// <param name="partialRetryCount"></param>
        private async Task FetchBatchDocuments(
            EntityItemIdentifier documentEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default,
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0)
        {
            // Fetches the "documents" resource for the given work order ids. setSyncDate is passed
            // as true and the retry counters are passed through, so Retry can re-enter here. Key
            // describes any failure and Result holds the returned DTOs.
            SyncIdentifier<IEnumerable<EvveRelDTO.Document>> syncIdentifier = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Document>>(
                documentEntityIdentifier,
                "documents",
                AppSettingService.SyncDelay.DocumentSyncDelaySeconds, requestBody, token, userRequested,
                setSyncDate: true, lastSyncTime: lastSyncTime, endpoint: endpoint,
                retryCount: retryCount, partialRetryCount: partialRetryCount).ConfigureAwait(false);

            IEnumerable<EvveRelDTO.Document> documentsDto = syncIdentifier.Result;

            // The error flag is computed before the resync check, and the early return comes after
            // it, so a work order resync can still start when the fetch reported an error.
            bool errorOccurred = NotifyIfErrorOccured(syncIdentifier.Key, documentEntityIdentifier, userRequested);

            // A resync of the parent work order is triggered when any returned document is marked
            // 410 Gone, or is marked 412 PreconditionFailed and belongs to the parent work order.
            // Example: a 412 document for another work order alone does not trigger it, but a 410
            // on any document does.
            if (documentsDto != null && documentEntityIdentifier.ParentId != null && documentsDto.Any(l =>
                l.SyncErrorCode == (int)HttpStatusCode.Gone ||
                (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed &&
                l.WorkOrderId.ToString() == documentEntityIdentifier.ParentId)))
            {
                // resync the work order
                EntityItemIdentifier workOrderEntityIdentifier = new EntityItemIdentifier() { ItemType = EntityItemType.WorkOrders, ItemId = documentEntityIdentifier.ParentId };
                // Requested as a user pull, so the work order is re-read from the server in the
                // background while this method continues.
                SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(
                    workOrderEntityIdentifier, userRequested: true);
            }

            // On error nothing is merged, no success event is published and no download starts.
            if (errorOccurred)
            {
                return;
            }

            // With a null result nothing is merged, but the parent work order's files are still
            // downloaded.
            if (documentsDto == null)
            {
                if (documentEntityIdentifier.ParentId != null)
                {
                    DownloadFiles(Guid.Parse(documentEntityIdentifier.ParentId), false, token).ConfigureAwait(false);
                }

                Logger.Log("[WORKORDER.DOCUMENTPULL] No records to merge from documents batch fetch");
            }
            else if (documentsDto.Count() > 0)
            {
                // DTOs with an empty Id are dropped before mapping, so they never reach the merge.
                List<Document> remoteDocuments = documentsDto
                    .Where(d => d.Id != Guid.Empty)
                    .Select(d => Document.MapFromDto(d)).ToList();
                // The local side of the merge is every stored document of all requested work
                // orders, not only those returned by the server.
                List<Document> localDocuments = await Repository.GetWorkOrderDocuments(requestBody.ConvertAll(Guid.Parse), token);

                using (Logger.LogTimer($"[DB_BATCHDOCS_MERGE]"))
                {
                    var mergeResult = await Repository.DeltaMerge(remoteDocuments, localDocuments, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.DOCUMENTPULL] " + mergeResult);
                }
            }

            // A missing or empty parent id is published as Guid.Empty in the success payload.
            Guid workOrderId = string.IsNullOrEmpty(documentEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(documentEntityIdentifier.ParentId);
            EventAggregator.GetEvent<DocumentSyncSuccessfulEvent>().Publish(
                new WorkOrderSyncPayload(WorkOrderSyncKey.SaveToken, workOrderId));

            // Downloads start only when the fetch names a parent work order. Without one there is
            // no single work order to download for.
            if (documentEntityIdentifier.ParentId != null)
            {
                DownloadFiles(Guid.Parse(documentEntityIdentifier.ParentId), false, token).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Retry the syncing of a failed entity
        /// </summary>
        /// <returns>Task</returns>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true,
            DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default)
        {
            // The base retry runs first. The re-fetch is then routed by item type:
            // HistoryDocuments goes to the history fetch, and every other type goes to the normal
            // document fetch.
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

            //make sure we sync the correct document type
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments)
            {
                await FetchBatchHistoryDocuments(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchDocuments(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// Pushes dirty records to the remote system
        /// </summary>
        /// <returns>the result of the push</returns>
        public async Task<PushResult> Push(CancellationToken token = default)
        {
            // Errored documents are pushed again together with pending ones, so each push also
            // retries earlier failures.
            Logger.Log("[DOCUMENT.PUSH] PUSH STARTING");

            try
            {
                List<Document> dirtyDocuments = await Repository.GetAllRecordsPendingSend<Document>(token).ConfigureAwait(false);
                List<Document> erroredDocuments = await Repository.GetAllRecordsWithSendError<Document>(token).ConfigureAwait(false);
                dirtyDocuments.AddRange(erroredDocuments);

                // Get any new local work orders yet to sync
                List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);

                // Group any pending work order documents with a group for each
                IEnumerable<IGrouping<Guid, Document>> dirtyDocumentsGroup = dirtyDocuments
                    .Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                // The empty check runs before the connection check, so an empty push never probes
                // the network.
                if (!dirtyDocumentsGroup.Any())
                {
                    return FinishPush(PushResultType.Warning, "[DOCUMENT.PUSH] No dirty records to push");
                }

                // Offline is reported as a Warning, not an Error, and leaves every document
                // untouched for a later push.
                if (!await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false))
                {
                    return FinishPush(PushResultType.Warning, "[DOCUMENT.PUSH] Offline. Push aborted.");
                }                

                // map work order dirty records
                await Task.WhenAll(dirtyDocumentsGroup.Select(async documents =>
                {
                    EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.WorkOrderDocuments,
                        ParentId = documents.Key.ToString(),
                        ParentItemType = EntityItemType.WorkOrders
                    };

                    // update already synced records
                    List<Document> updatedDocuments =
                        documents.Where(d => d.IsSynced).ToList();

                    // new records - processed in order of creation date and description
                    List<Document> newDocuments = documents
                        .Where(d => !d.IsSynced)
                        .OrderBy(d => d.CreationDateTime)
                        .ThenBy(d => d.Description)
                        .ToList();

                    // Holds one task for each new-document upload plus at most one for the batched
                    // patch of synced documents.
                    List<Task<bool>> tasks = new List<Task<bool>>();

                    if (newDocuments.Any())
                    {
                        // The loop body only starts each upload. An async method returns its task
                        // at its first await, so the loop does not wait for the uploads, and the
                        // WhenAll below does.
                        Parallel.ForEach(newDocuments, (document) =>
                        {
                            Task<bool> task = UploadDocumentsAsync(document, entityItemIdentifier, token);
                            // The ForEach body runs on several threads at once, and List is not
                            // thread-safe, so adds are serialized with the lock.
                            lock (tasks)
                            {
                                tasks.Add(task);
                            }
                        });
                    }

                    if (updatedDocuments.Any())
                    {
                        Task<bool> task = UpdateDocumentsAsync(updatedDocuments, entityItemIdentifier, token);
                        tasks.Add(task);
                    }

                    // The awaited result is a bool per task. A single false from any upload or
                    // from the patch marks the whole group as errored in the published event.
                    await Task.WhenAll(tasks)
                        .ContinueWith((arg) =>
                        {
                            if (arg.IsCompleted)
                            {
                                if (arg.Result.Contains(false))
                                {
                                    Telemetry.TrackEvent("DocsImagesModule", "DocumentSyncProcessor",
                                    "PushError");
                                    EventAggregator
                                    .GetEvent<EntityPostResponseEvent>()
                                    .Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
                                }
                                else
                                {
                                    Telemetry.TrackEvent("DocsImagesModule", "DocumentSyncProcessor",
                                    "PushSuccess");
                                    EventAggregator
                                    .GetEvent<EntityPostResponseEvent>()
                                    .Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
                                }
                            }
                        });
                }));

                // Success is returned even when some groups failed. Those failures are visible
                // only through the published events and the repository's failure records.
                return FinishPush(PushResultType.Success, $"[DOCUMENT.PUSH] Push Complete!");
            }
            catch (OperationCanceledException ocex)
            {
                // Cancellation publishes the generic PostResponseEvent for WorkOrderDocuments,
                // with no work order id, and ends the push as an Error.
                EventAggregator
    .GetEvent<PostResponseEvent>()
    .Publish(new EntityItemIdentifier() { ItemType = EntityItemType.WorkOrderDocuments });
                return FinishPush(PushResultType.Error, ocex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and then reported the same way as cancellation.
                LogException(ex);
                EventAggregator
    .GetEvent<PostResponseEvent>()
    .Publish(new EntityItemIdentifier() { ItemType = EntityItemType.WorkOrderDocuments });
                return FinishPush(PushResultType.Error, ex.Message);
            }
        }

        private async Task<bool> UploadDocumentsAsync(Document document, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            bool success;
            // The false argument is forHistory. The local file path is resolved through the cache
            // service before anything is sent.
            PathResult result = await DocsImagesCacheService.GetFilePathResultAsync(document, false);
            if (!result.HasError && !String.IsNullOrEmpty(result.FilePath))
            {
                // The upload DTO is built from the document together with its resolved file path.
                EvveRelDTO.DocumentUpload documentUpload = IxroTra.Models.DocumentUpload.MapToDto(document, result.FilePath);

                EvveRelDTO.MobileResponse<EvveRelDTO.Document> response = await RestApiService
                    .Put<EvveRelDTO.DocumentUpload, EvveRelDTO.Document>(entityItemIdentifier, documentUpload, token).ConfigureAwait(false);

                // The HTTP status is mapped to a failure key. NotifyIfErrorOccured returns true
                // when that key is an error, and it also notifies about it.
                FailedSyncKey failedSyncKey = GetFailedSyncKey(response.HttpStatusCode);
                if (NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier, userRequested: false))
                {
                    switch (failedSyncKey)
                    {
                        // A deleted, forbidden or completed work order triggers a background pull
                        // of that work order, so the device gets its current server state. Other
                        // failure keys only record the error.
                        case FailedSyncKey.WorkOrderDeleted:
                        case FailedSyncKey.Forbidden:
                        case FailedSyncKey.WorkOrderCompleted:
                            EntityItemIdentifier workOrderEntityIdentifier = new EntityItemIdentifier() { ItemType = EntityItemType.WorkOrders, ItemId = entityItemIdentifier.ParentId };
                            SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(
                                workOrderEntityIdentifier, userRequested: true);
                            break;
                    }

                    // A 413 response has its message replaced with a fixed size text before it is
                    // stored.
                    if (response.HttpStatusCode == HttpStatusCode.RequestEntityTooLarge)
                    {
                        response.ErrorMessage = "Document size exceeded 10mb.";
                    }

                    // Stores the HTTP status and message against the document and reports the
                    // upload as failed.
                    await Repository.UpdateFailedToSend<Document>(document.Id, (int)response.HttpStatusCode, response.ErrorMessage, token);
                    Logger.Log($"[DOCUMENT.PUT] Errors from Upload Document {document.Id}");
                    success = false;
                }
                else
                {
                    // A successful HTTP response can still carry a per-document SyncErrorCode.
                    // Only code 0 stores the server's version of the document.
                    var mergedDocument = Document.MapFromDto(response.Result);
                    if (mergedDocument.SyncErrorCode == 0)
                    {
                        _ = await Repository.Update(mergedDocument, token);
                        Logger.Log($"[DOCUMENT.PUT] Sync Successful, Updating Document {document.Id} as sent");
                        success = true;
                    }
                    else
                    {
                        // A nonzero per-document code in the response marks the document as failed
                        // to send and the upload as failed.
                        await Repository.UpdateFailedToSend<Document>(
                            document.Id, document.SyncErrorCode, document.SyncErrorMessage, token);
                        Logger.Log($"[DOCUMENT.PUT] Errors from Upload Document {document.Id}");
                        success = false;
                    }
                }
            }
            else
            {
                // An unreadable or missing local file is recorded under status 412 with a fixed
                // message, and no request is sent.
                await Repository.UpdateFailedToSend<Document>(document.Id, (int)HttpStatusCode.PreconditionFailed, "Could not read document", token);
                Logger.Log($"[DOCUMENT.PUT] Errors from Upload Document {document.Id}");
                success = false;
            }
            return success;
        }

        private async Task<bool> UpdateDocumentsAsync(IEnumerable<Document> documentsList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            // Every already-synced document of the group goes into a single PATCH request.
            List<EvveRelDTO.Document> documentPatches = documentsList.Select(d => Document.MapToDto(d)).ToList();

            EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.Document>> response = await RestApiService
                .Patch<IEnumerable<EvveRelDTO.Document>, IEnumerable<EvveRelDTO.Document>>(entityItemIdentifier, documentPatches, token).ConfigureAwait(false);

            FailedSyncKey failedSyncKey = GetFailedSyncKey(response.HttpStatusCode);
            // When the whole request fails, each document in the batch is marked failed. Each one
            // keeps the code and message it already held.
            if (NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier, userRequested: false))
            {
                Logger.Log($"[DOCUMENT.PUSH] Errors from Update Documents");
                foreach (var document in documentsList)
                {
                    await Repository.UpdateFailedToSend<Document>(
                        document.Id, document.SyncErrorCode, document.SyncErrorMessage, token).ConfigureAwait(false);
                }
                // Returning false makes Push publish the group's event with the error flag set.
                return false;
            }
            else
            {
                //this will go through the documents from call, and separate the statuses out, merging successful ones
                await ProcessPushSuccess(response.Result, entityItemIdentifier, token).ConfigureAwait(false);
                // True means only that the request itself succeeded. Per-document errors are
                // handled inside ProcessPushSuccess and do not change this value.
                return true;
            }
        }

        /// <summary>
        /// Takes a call response, syncs the successful ones and handles the failed ones
        /// </summary>
        /// <param name="documentsDto"></param>
        /// <param name="entityItemIdentifier"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.Document> documentsDto, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log($"[DOCUMENT.PUSH] Updating Documents for WorkOrder {entityItemIdentifier.ParentId} as sent");
            // Response items are split by SyncErrorCode: 0 is stored, 410 is deleted locally, and
            // any other code is recorded as a failure. Example: codes [0, 410, 403, 403, 400] give
            // one upsert, one delete, three failure records, and a notification for {403, 400}.
            List<EvveRelDTO.Document> documentPatches = documentsDto.Where(d => d.SyncErrorCode == 0).ToList();

            //handle record not found errors
            List<EvveRelDTO.Document> notFoundDocumentPatches = documentsDto.Where(d => d.SyncErrorCode == (int)HttpStatusCode.Gone).ToList();
            foreach (var clientdoc in notFoundDocumentPatches)
            {
                // A 410 Gone means the record no longer exists remotely, so the local copy is
                // removed.
                await Repository.Delete(Document.MapFromDto(clientdoc), token);
            }

            //handle bad requests, record forbidden errors
            List<EvveRelDTO.Document> badRequestAndForbiddenDocs = documentsDto
                .Where(d => d.SyncErrorCode != 0 && d.SyncErrorCode != (int)HttpStatusCode.Gone)
                .ToList();

            if (!badRequestAndForbiddenDocs.IsNullOrEmpty())
            {
                foreach (EvveRelDTO.Document documentPatch in badRequestAndForbiddenDocs)
                {
                    await Repository.UpdateFailedToSend<Document>(
                        documentPatch.Id, documentPatch.SyncErrorCode, documentPatch.SyncErrorMessage, token).ConfigureAwait(false);
                }

                // Distinct keeps the error notification to one entry per status code, however many
                // documents share it.
                IEnumerable<HttpStatusCode> errors = badRequestAndForbiddenDocs
                    .Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();

                NotifySyncErrors(errors, entityItemIdentifier);
            }

            // Successful items are upserted last, after deletes and failure records, in one timed
            // batch.
            List<Document> documents = documentPatches.Select(d => Document.MapFromDto(d)).ToList();
            using (Logger.LogTimer($"[DB_DOCS_UPDATEALL]"))
            {
                await Repository.UpsertAll(documents, token);
            }
        }

        public async Task DownloadFiles(Guid workOrderId, bool forHistory, System.Threading.CancellationToken cancellationToken)
        {
            // Returns immediately when the same work order is already downloading, so callers do
            // not wait for that earlier run.
            if (_downloadingWorkOrders.Contains(workOrderId))
            {
                return;
            }

            // Only the documents the repository reports as needing download are fetched.
            List<Document> workOrderDocuments = await Repository.GetWorkOrderDocumentsToDownload(workOrderId, cancellationToken);

            if (workOrderDocuments.Any())
            {
                // The id is added to the shared list only when there is something to download.
                _downloadingWorkOrders.Add(workOrderId);
                List<Task> tasks = new List<Task>();
                // Each document gets its own task, which completes only after its download has
                // finished, so the WhenAll below waits for every download.
                tasks.AddRange(workOrderDocuments.Select(async (document) =>
                {
                    try
                    {
                        EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier()
                        {
                            ItemId = document.Id.ToString(),
                            ItemType = EntityItemType.WorkOrderDocuments,
                            ParentItemType = EntityItemType.WorkOrders
                        };
                        // The sync info is read by the document's sync key to check for an earlier
                        // 413 result.
                        SyncInfo syncInfo = await SyncInfoRepository.Read(entityItemIdentifier.GetSyncKey(), cancellationToken);
                        // Documents whose sync info records a 413 are skipped, matching the
                        // too-large state that DownloadFile stores, so oversized files are not
                        // requested again.
                        if (syncInfo == null || syncInfo.SyncErrorCode != (int)HttpStatusCode.RequestEntityTooLarge)
                        {
                            // The second argument carries forHistory through to the cache service,
                            // which is asked for the file's local path.
                            Task<PathResult> task = DocsImagesCacheService.GetFilePathResultAsync(document, forHistory, cancellationToken);
                            await task;
                        }
                    }
                    catch (OperationCanceledException exc)
                    {
                        // Each document catches its own exceptions, so one failed or cancelled
                        // download is logged while the others keep going.
                        Logger.Log($"Task cancelled while downloading document: {exc.Message}");
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }));

                // The continuation runs however the tasks end, so the work order id is always
                // removed from the shared list and later calls can download again.
                await Task.WhenAll(tasks)
                    .ContinueWith((arg) =>
                    {
                        _downloadingWorkOrders.Remove(workOrderId);
                    });
            }
        }

        public async Task<Stream> DownloadFile(EntityItemIdentifier entityItemIdentifier, bool forHistory, CancellationToken cancellationToken = default, int retryCount = 0)
        {
            // A file already marked 413 in sync info is refused before any request is made.
            SyncInfo fileSyncInfo = await SyncInfoRepository.Read(entityItemIdentifier.GetSyncKey(), cancellationToken);
            if (fileSyncInfo != null && fileSyncInfo.SyncErrorCode == (int)HttpStatusCode.RequestEntityTooLarge)
            {
                // OverflowException is the signal that tells callers the file is too large.
                throw new OverflowException("Requested Entity too large");
            }
            Logger.Log($"[DOCUMENT.DOWNLOAD] Downloading Document File for Document {entityItemIdentifier.ItemId} as sent");
            // A work order not assigned to the current technician is fetched with the history
            // query, as is any request where forHistory is set.
            bool assignedToTech = await WorkOrderRepository.IsWorkOrderAssignedToTechnician(Guid.Parse(entityItemIdentifier.ParentId), cancellationToken);
            EvveRelDTO.MobileResponse<Stream> response = await RestApiService.GetFile(entityItemIdentifier, token: cancellationToken, uriQuery: (!assignedToTech || forHistory) ? "?history=true" : null);

            // A 409 or 504 response is retried recursively with retryCount plus one. Example:
            // retryCount goes 0, 1, 2, 3, so at most four requests are made, and the last response
            // falls through to the checks below.
            if (response.HttpStatusCode == HttpStatusCode.Conflict || response.HttpStatusCode == HttpStatusCode.GatewayTimeout)
            {
                if (retryCount < 3)
                {
                    return await DownloadFile(entityItemIdentifier, forHistory, cancellationToken, retryCount + 1);
                }
            }

            // A 413 response is saved as sync info under the file's sync key. That is what the
            // checks at the top of this method and in DownloadFiles read.
            if (response.HttpStatusCode == HttpStatusCode.RequestEntityTooLarge)
            {
                fileSyncInfo = new SyncInfo
                {
                    SyncKey = entityItemIdentifier.GetSyncKey(),
                    UserId = AppSettingService.CurrentUserGlobalUserId,
                    LastSyncDate = response.SyncDate,
                    SyncErrorCode = (int)response.HttpStatusCode,
                    SyncErrorMessage = response.ErrorMessage
                };

                await SyncInfoRepository.Upsert(fileSyncInfo, cancellationToken);
                throw new OverflowException("Requested Entity too large");
            }

            // Any other failure is notified, but the response result is still returned to the
            // caller.
            FailedSyncKey failedSyncKey = GetFailedSyncKey(response.HttpStatusCode);
            NotifyIfErrorOccured(failedSyncKey, entityItemIdentifier, userRequested: false);

            return response.Result;
        }

        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // Works like Pull, but routes to the history fetch.
            EntityItemIdentifier documentsEntityIdentifier = identifier as EntityItemIdentifier;
            List<string> workOrderIds = requestBody as List<string>;
            List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // Ids of work orders not yet synced are removed, as in Pull, before any request is
                // made.
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                // No request is made when no work order id remains.
                await FetchBatchHistoryDocuments(documentsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Attempts to get Documents from the remote service and merge results with the locally stored data
        /// </summary>
        /// <param name="documentEntityIdentifier"></param>
        /// <param name="requestBody"></param>
        /// <param name="lastSyncTime"></param>
        /// <param name="userRequested"></param>
        /// <param name="token"></param>
        /// <param name="endpoint"></param>
        /// <param name="retryCount"></param>
        /// <param name="partialRetryCount"></param>
        private async Task FetchBatchHistoryDocuments(
            EntityItemIdentifier documentEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default,
            string endpoint = null,
            int retryCount = 0,
            int partialRetryCount = 0)
        {
            // Fetches the "historyDocuments" resource. It uses the same delay setting and retry
            // counters as the normal document fetch.
            SyncIdentifier<IEnumerable<EvveRelDTO.Document>> syncIdentifier = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Document>>(
                documentEntityIdentifier,
                "historyDocuments",
                AppSettingService.SyncDelay.DocumentSyncDelaySeconds, requestBody, token, userRequested,
                setSyncDate: true, lastSyncTime: lastSyncTime, endpoint: endpoint,
                retryCount: retryCount, partialRetryCount: partialRetryCount).ConfigureAwait(false);

            IEnumerable<EvveRelDTO.Document> documentsDto = syncIdentifier.Result;

            // Unlike FetchBatchDocuments, this path never starts a work order resync for 410 or
            // 412 results.
            bool errorOccurred = NotifyIfErrorOccured(syncIdentifier.Key, documentEntityIdentifier, userRequested);

            if (errorOccurred)
            {
                return;
            }

            if (documentsDto == null)
            {
                // History downloads run only when exactly one work order was requested, because
                // that id is taken from the request body rather than a parent id.
                if (requestBody.Count == 1)
                {
                    DownloadFiles(Guid.Parse(requestBody[0]), true, token).ConfigureAwait(false);
                }

                Logger.Log("[WORKORDER.HISTORYDOCUMENTPULL] No records to merge from documents batch fetch");
            }
            else if (documentsDto.Count() > 0)
            {
                List<Document> remoteDocuments = documentsDto
                    .Where(d => d.Id != Guid.Empty)
                    .Select(d => Document.MapFromDto(d)).ToList();
                // The local side of the merge is every stored document for the requested work
                // order ids.
                List<Document> localDocuments = await Repository.GetWorkOrderDocuments(requestBody.ConvertAll(Guid.Parse), token);

                using (Logger.LogTimer($"[DB_BATCHHISTORYDOCS_MERGE]"))
                {
                    var mergeResult = await Repository.DeltaMerge(remoteDocuments, localDocuments, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.HISTORYDOCUMENTPULL] " + mergeResult);
                }
            }

            // A history success is published as a site payload carrying the identifier's ParentId.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(
                new SiteSyncPayload(SiteSyncKey.SaveVisit, documentEntityIdentifier.ParentId));

            // Starts the history downloads, passing forHistory as true, for the single requested
            // work order.
            if (requestBody.Count == 1)
            {
                DownloadFiles(Guid.Parse(requestBody[0]), true, token).ConfigureAwait(false);
            }
        }
    }
}
