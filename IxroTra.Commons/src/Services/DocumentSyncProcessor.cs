/*
 * Keeps local Document records and their files in step with a remote REST service, one work order
 * at a time. Pull and PullHistory first drop work order ids returned by GetNewWorkOrdersYetToSync.
 * They then fetch documents in batches through the inherited TryBatchFetchRemoteEntities,
 * delta-merge them into the repository, publish a success event and start file downloads. Push
 * collects pending and errored documents and groups them by work order; it uploads unsynced ones
 * one PUT each and patches synced ones in a single batch, then publishes one post-state event per
 * group. DownloadFiles and DownloadFile fetch file contents and record a 413 in sync info so an
 * oversized file is not requested again. The static _downloadingWorkOrders list is shared by every
 * instance to stop overlapping downloads for the same work order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.ServicesResolver;
using System.Net.Http;
using IxroTra.Commons.Models;
using IxroTra.Models;
using Brimeto.Firebase;
using System.Linq.Expressions;
using System;
using Microsoft.Maui.Storage;
using Prism.Events;
using SyncInfo = IxroTra.Models.SyncInfo;
using SyncProcessor = IxroTra.Commons.Services.BaseSyncProcessor<IxroTra.Models.Document>;
using IxroTra.Commons.PubSubEvents;

namespace IxroTra.Commons.Services;

    /// <summary>
    /// Builds on BaseSyncProcessor&lt;Document&gt;, which supplies the Logger, EventAggregator,
    /// AppSettingService, FinishPush, NotifyIfErrorOccured, GetFailedSyncKey and batch-fetch
    /// members used throughout.
    /// </summary>
    public class DocumentSyncProcessor : SyncProcessor, IDocumentSyncProcessor
    {
        private readonly IDocsImagesCacheService _docsImagesCacheService;
        private readonly IWorkOrderRepository _workOrderRepository;
        private readonly ISyncInfoRepository _syncInfoRepository;
        private readonly IDocumentRepository _documentRepository;
        /// <summary>
        /// Used to queue background pulls of a parent work order when the server reports a document
        /// as gone, invalid or failing a precondition.
        /// </summary>
        private readonly ISyncManager _syncManager;
        private readonly IAppSettingService _appSettingService;
        public DocumentSyncProcessor(IDocumentRepository documentRepository,
            IWorkOrderRepository workOrderRepository,
            ISyncInfoRepository syncInfoRepository,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IDocsImagesCacheService docsImagesCacheService,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)
            : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _documentRepository = documentRepository;
            _docsImagesCacheService = docsImagesCacheService;
            _workOrderRepository = workOrderRepository;
            _syncInfoRepository = syncInfoRepository;
            _syncManager = syncManager;
            _appSettingService = appSettingService;
            
            // Use Demo API in demo mode
            _restApiService = restApiServiceResolver.Resolve(
                _appSettingService.AppInDemoMode ? RestApiType.Demo : RestApiType.EsbPortal);

        }

        /// <summary>
        /// Builds the list shown for documents still being pushed: pending documents come first,
        /// then errored ones. In both groups, documents whose work order id is in the
        /// new-work-order set are left out, matching what Push will actually send.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default)
        {
            var pendingDocuments = await _documentRepository.GetAllRecordsPendingSend<Document>(token).ConfigureAwait(false);
            var erroredDocuments = await _documentRepository.GetAllRecordsWithSendError<Document>(token).ConfigureAwait(false);
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

            var syncingDocuments = pendingDocuments
                .Where(d => !newWorkOrderIds.Contains(d.WorkOrderId))
                .Select(l => CreateSyncingEntityFromDocsImages(l, token))
                .ToList();

            syncingDocuments.AddRange(erroredDocuments
                .Where(d => !newWorkOrderIds.Contains(d.WorkOrderId))
                .Select(l => CreateSyncingEntityFromDocsImages(l, token)));

            return syncingDocuments;
        }

        /// <summary>
        /// Runs inside a LINQ Select, so it blocks on the async work order read. The description is
        /// the job description for job work orders and the site name otherwise, followed by the
        /// code. For example, a site named "North Depot" with code "WO-7" gives "North Depot -
        /// WO-7". A missing work order gives an empty description.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromDocsImages(Document document, CancellationToken token)
        {
            var workOrder = _workOrderRepository.Read(document.WorkOrderId, token).GetAwaiter().GetResult();

            var workOrderDescription = String.Empty;
            if (workOrder != null)
            {
                var name =
                    workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
                workOrderDescription = $"{name} - {workOrder.WorkOrderCode}";
            }
            
            // The server timestamp is converted to local time; a document with none gets
            // DateTimeOffset.MinValue.
            var lastModified = document.ServerLastModified.HasValue
                ? new DateTimeOffset(document.ServerLastModified.Value.ToLocalTime())
                : DateTimeOffset.MinValue;

            var syncingItem = new SyncingEntity(
                document,
                document.Id,
                 document.WorkOrderId,
                document.Filename,
                 string.Empty,
                 workOrderDescription,
                 document.IsSynced,
                 SyncableEntityType.Document,
                  lastModified,
                string.Empty);
            return syncingItem;
        }

        /// <summary>
        /// True as soon as the repository returns at least one document waiting to be sent,
        /// whatever its work order.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = default)
        {
            return (await _documentRepository.GetAllRecordsPendingSend<Document>(token)).Any();
        }

        /// <summary>
        /// True when at least one document is recorded with a send error.
        /// </summary>
        public async Task<bool> HasSyncError(CancellationToken token = default)
        {
            return (await _documentRepository.GetAllRecordsWithSendError<Document>(token)).Any();
        }

        #region WorkOrder Document - TO RECORD
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object? requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is expected to be an EntityItemIdentifier, and the request body a
            // list of work order ids as strings.
            var documentsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;
            
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                // Each id string is parsed as a Guid before the comparison, so every entry must be
                // a valid Guid here.
                workOrderIds = workOrderIds!.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }
            
            // With nothing left to fetch, the DocsImages success event is still published for the
            // parent work order (Guid.Empty when there is no ParentId), so listeners get the same
            // completion signal as after a real fetch.
            if (!workOrderIds.Any())
            {
                var workOrderId = string.IsNullOrEmpty(documentsEntityIdentifier!.ParentId) ? Guid.Empty : Guid.Parse(documentsEntityIdentifier.ParentId);
                EventAggregator.GetEvent<DocumentSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.DocsImages, workOrderId));
                return;
            }

            await FetchBatchDocuments(documentsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
        }

        /// <summary>
        /// Does one batch fetch for the listed work orders, tagged "documents" and throttled by
        /// DocumentSyncDelaySeconds. The endpoint and the two retry counters are passed through
        /// unchanged so that Retry can resume a partially failed batch.
        /// </summary>
        private async Task FetchBatchDocuments(EntityItemIdentifier documentEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var documentsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Document>>(
                    documentEntityIdentifier,
                    "documents",
                    AppSettingService.SyncDelay.DocumentSyncDelaySeconds,
                    requestBody,
                    token,
                    userRequested,
                    true,
                    lastSyncTime,
                    endpoint, retryCount, partialRetryCount)
                .ConfigureAwait(false);

            var remoteDocumentsBatchResult = documentsBatchResponse.Result;
            // The response Key is the failed-sync key; NotifyIfErrorOccured reports it and returns
            // true when it means the fetch failed.
            var batchDocuments_hasError = NotifyIfErrorOccured(documentsBatchResponse.Key, documentEntityIdentifier, userRequested);

            // Runs before the error check, so a work order re-pull can start even when the batch
            // also reported an error. It triggers when any document came back 410 Gone, or 412
            // PreconditionFailed with a WorkOrderId equal to ParentId. A 412 on a document of
            // another work order does not trigger it.
            if (remoteDocumentsBatchResult != null && documentEntityIdentifier.ParentId != null && remoteDocumentsBatchResult.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == documentEntityIdentifier.ParentId)))
            {
                var workOrderEntity = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = documentEntityIdentifier.ParentId,
                };
                _syncManager.StartBackgroundPull<IxroTra.Models.WorkOrder, EntityItemIdentifier>(workOrderEntity, true, false);
            }
            // On a failed fetch nothing is merged, no success event is published and no downloads
            // start.
            if (batchDocuments_hasError)
                return;

            // A null result means there is nothing to merge, but files already known locally for
            // the parent work order are still downloaded.
            if (remoteDocumentsBatchResult == null)
            {
                if (documentEntityIdentifier.ParentId != null)
                {
                    // The download task is not awaited, so the pull goes on while files download.
                    DownloadFiles(Guid.Parse(documentEntityIdentifier.ParentId), false, token).ConfigureAwait(false);
                }
                Logger.Log(
                    "[WORKORDER.DOCUMENTPULL] No records to merge from documents batch fetch");
            }
            else
            {
                // DTOs with an empty Id are dropped. Local documents are loaded for all requested
                // work orders, not just the parent, so DeltaMerge compares the full batch against
                // its local counterpart.
                var remoteDocuments = remoteDocumentsBatchResult.Where(d => d.Id != Guid.Empty)
                    .Select(d => Document.MapFromDto(d, true)).ToList();
                var localDocuments = await _documentRepository.GetWorkOrderDocuments(requestBody.ConvertAll(Guid.Parse), token);
                using (Logger.LogTimer($"[DB_BATCHDOCS_MERGE]"))
                {
                    var mergeResultMsg = await _documentRepository.DeltaMerge(remoteDocuments, localDocuments, token: token)
                       .ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.DOCUMENTPULL] {mergeResultMsg}");
                }
            }
            // Reached after either a merge or an empty result; an empty ParentId is reported as
            // Guid.Empty.
            var workOrderId = string.IsNullOrEmpty(documentEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(documentEntityIdentifier.ParentId);
            EventAggregator.GetEvent<DocumentSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.DocsImages, workOrderId));
            // Downloads start only after the success event, so they see the documents just merged.
            if (documentEntityIdentifier.ParentId != null)
            {
                DownloadFiles(Guid.Parse(documentEntityIdentifier.ParentId), false, token).ConfigureAwait(false);
            }

        }

        /// <summary>
        /// The base Retry runs first. The item type then picks the fetch to repeat:
        /// HistoryDocuments goes to the history fetch and every other type to the ordinary document
        /// fetch, with the retry counters passed along.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier,
            List<string>? requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string? endpoint = null,
            CancellationToken token = default)
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime,
                endpoint, token);
            if (entityItemIdentifier.ItemType == EntityItemType.HistoryDocuments)
            {
                await FetchBatchHistoryDocuments(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchDocuments(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        public async Task<PushResult> Push(CancellationToken token = default)
        {
            Logger.Log("[DOCUMENT.PUSH] PUSH STARTING");
            try
            {
                var dirtyDocuments = await _documentRepository.GetAllRecordsPendingSend<Document>(token).ConfigureAwait(false);
                var erroredDocuments = await _documentRepository.GetAllRecordsWithSendError<Document>(token).ConfigureAwait(false);
                // Errored documents are retried together with never-sent ones, so each push also
                // re-attempts earlier failures.
                dirtyDocuments.AddRange(erroredDocuments);
                var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

                // Documents of work orders still awaiting their own first sync are held back, then
                // the rest are grouped so each work order is sent with its own ParentId.
                var dirtyDocumentsGroup = dirtyDocuments.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId))
                    .GroupBy(d => d.WorkOrderId);

                // An empty set returns NotAttempted before any connectivity check.
                if (!dirtyDocumentsGroup.Any())
                {
                    return FinishPush(PushResultType.NotAttempted, "[DOCUMENT.PUSH] No dirty records to push");
                }

                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false);
                if (!isOnline)
                {
                    return FinishPush(PushResultType.NotAttempted, "[DOCUMENT.PUSH] Offline. Push aborted.");
                }

                // Each work order group runs as its own async task; all groups run concurrently
                // and are awaited together below.
                var documentSyncTasks = dirtyDocumentsGroup.Select(async documents =>
                {
                    var entityItemIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.Document,
                        ParentId = documents.Key.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                    };

                    // Documents already known to the server are sent together in one PATCH. New
                    // ones need a file upload each, ordered by creation time and then description.
                    var docsToUpdate = documents.Where(d => d.IsSynced).ToList();
                    var docsToUpload = documents.Where(d => !d.IsSynced).OrderBy(d => d.CreationDateTime).ThenBy(d => d.Description).ToList();
                    var tasks = new List<Task<bool>>();
                    if (docsToUpload.Any())
                    {
                        // Parallel.ForEach only starts the upload tasks without awaiting them. The
                        // lock is needed because the loop body runs on several threads while
                        // adding to the same list.
                        Parallel.ForEach(docsToUpload, document =>
                        {
                            var uploadTask = UploadDocumentsAsync(document, entityItemIdentifier, token);
                            lock (tasks)
                            {
                                tasks.Add(uploadTask);
                            }
                        });
                    }
                    if (docsToUpdate.Any())
                    {
                        var updateTask = UpdateDocumentsAsync(docsToUpdate, entityItemIdentifier, token);
                        tasks.Add(updateTask);
                    }

                    // A single false from any upload or from the batch update marks the whole work
                    // order group as errored. The event then carries true as its second argument
                    // and PushError is logged instead of PushSuccess.
                    await Task.WhenAll(tasks).ContinueWith((arg) =>
                        {
                            if (arg.IsCompleted)
                            {
                                var values = arg.Result;
                                if (values.Contains(false))
                                {
                                    CrashAnalytics.Instance?.LogEvent("DocumentSyncProcessor.PushError");
                                    EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
                                }
                                else
                                {
                                    CrashAnalytics.Instance?.LogEvent("DocumentSyncProcessor.PushSuccess");
                                    EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
                                }
                            }
                        });
                });

                await Task.WhenAll(documentSyncTasks);
                // Succeeded is returned once every group finishes. Per-group failures are reported
                // only through EntityPostResponseEvent and the failed-to-send records.
                return FinishPush(PushResultType.Succeeded, "[DOCUMENT.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is not logged as an exception, but listeners still get a
                // PostResponseEvent for the Document item type, as for any other failure.
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.Document });
                return FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier() { ItemType = EntityItemType.Document });
                return FinishPush(PushResultType.Failed, e.Message);
            }
        }

        /// <summary>
        /// Uploads one new document and returns true only when the server accepts it with
        /// SyncErrorCode 0. Every failure path marks the document failed-to-send in the repository
        /// instead of throwing.
        /// </summary>
        private async Task<bool> UploadDocumentsAsync(Document document, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var isSuccess = false;
            // The file must be readable from the local cache; otherwise the else branch records a
            // failure without any network call.
            var filePath = await _docsImagesCacheService.GetFilePathResultAsync(document);

            if (!filePath.HasError && !string.IsNullOrEmpty(filePath.FilePath))
            {
                var documentUploadDto = DocumentUpload.MapToDto(document, filePath.FilePath);

                var response = await _restApiService
                    .Put<EvveRelDTO.DocumentUpload, EvveRelDTO.Document>(entityItemIdentifier,
                    documentUploadDto, token).ConfigureAwait(false);

                var syncKey = GetFailedSyncKey(response.HttpStatusCode);
                var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);

                if (hasError)
                {
                    // These three statuses suggest the parent work order has changed on the
                    // server, so it is re-pulled in the background.
                    if (syncKey is FailedSyncKey.Gone or FailedSyncKey.BadRequest or FailedSyncKey.PreconditionFailed)
                    {
                        var workOrderEntity = new EntityItemIdentifier()
                        {
                            ItemType = EntityItemType.WorkOrder,
                            ItemId = entityItemIdentifier.ParentId,
                        };
                        _syncManager.StartBackgroundPull<IxroTra.Models.WorkOrder, EntityItemIdentifier>(workOrderEntity, true, false);
                    }

                    // A 413 from the server gets a readable message before it is stored against
                    // the document.
                    if (response.HttpStatusCode == HttpStatusCode.RequestEntityTooLarge)
                    {
                        response.ErrorMessage = "Document size exceeded 10mb.";
                    }
                    await _documentRepository.UpdateFailedToSend<Document>(document.Id, (int)response.HttpStatusCode, response.ErrorMessage, token);
                    Logger.Log($"[DOCUMENT.PUT] Errors from Upload Document {document.Id}");
                }
                else
                {
                    var documentMobile = Document.MapFromDto(response.Result, true);
                    // A successful HTTP response can still carry a per-document error code. Only
                    // code 0 replaces the local record with the server's version.
                    if (documentMobile.SyncErrorCode == 0)
                    {
                        await _documentRepository.Update(documentMobile, token);
                        Logger.Log($"[DOCUMENT.PUT] Sync Successful, Updating Document {document.Id} as sent");
                        isSuccess = true;
                    }
                    else
                    {
                        // Here the failure is stored with the code and message already held on the
                        // local document, not the values from the response.
                        await _documentRepository.UpdateFailedToSend<Document>(document.Id, document.SyncErrorCode, document.SyncErrorMessage, token);
                        Logger.Log($"[DOCUMENT.PUT] Errors from Upload Document {document.Id}");
                    }
                }
            }
            else
            {
                // 412 is the PreconditionFailed status code, used for a file that could not be
                // read.
                await _documentRepository.UpdateFailedToSend<Document>(document.Id, 412, "Could not read document", token);
                Logger.Log($"[DOCUMENT.PUT] Errors from Upload Document {document.Id}");
            }

            return isSuccess;
        }

        /// <summary>
        /// Sends every already-synced document of one work order in one PATCH and returns whether
        /// the request as a whole succeeded.
        /// </summary>
        private async Task<bool> UpdateDocumentsAsync(IEnumerable<Document> documentsList,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var dirtyDocumentsDto = documentsList.Select(d => Document.MapToDto(d)).ToList();
            var response = await _restApiService
                .Patch<IEnumerable<EvveRelDTO.Document>, IEnumerable<EvveRelDTO.Document>>(
                    entityItemIdentifier,
                    dirtyDocumentsDto,
                    token).ConfigureAwait(false);

            var syncKey = GetFailedSyncKey(response.HttpStatusCode);

            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier);

            // A request-level error marks every document in the batch as failed, each keeping its
            // own stored code and message; no per-document results are read.
            if (hasError)
            {
                Logger.Log("[DOCUMENT.PUSH] Errors from Update Documents");
                foreach (var changedDocument in documentsList)
                {
                    await _documentRepository.UpdateFailedToSend<Document>(changedDocument.Id, changedDocument.SyncErrorCode, changedDocument.SyncErrorMessage, token).ConfigureAwait(false);
                }

                return false;
            }
            else
            {
                // Per-document outcomes inside a successful response are handled by
                // ProcessPushSuccess, so this still returns true even if some documents were
                // rejected.
                await ProcessPushSuccess(response.Result, entityItemIdentifier, token).ConfigureAwait(false);
                return true;
            }
        }

        /// <summary>
        /// Sorts the PATCH response by each DTO's SyncErrorCode. For example, codes [0, 410, 400,
        /// 400, 403] give one upsert, one local delete and three failed-to-send records.
        /// NotifySyncErrors then receives {400, 403} once each.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.Document> documentsDto,
            EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log($"[DOCUMENT.PUSH] Updating Documents for WorkOrder {entityItemIdentifier.ParentId} as sent");
            var documentsMobile = documentsDto.Where(d => d.SyncErrorCode == 0)
                .Select(d => Document.MapFromDto(d, true)).ToList();
            // 410 Gone means the document no longer exists on the server, so the local copy is
            // deleted instead of being flagged.
            var deletedDocuments = documentsDto.Where(d => d.SyncErrorCode == (int)HttpStatusCode.Gone)
                .Select(d => Document.MapFromDto(d, true)).ToList();
            foreach (var document in deletedDocuments)
            {
                await _documentRepository.Delete(document, token);
            }

            // Every other non-zero code, not just 400 and 403, lands here; Gone is excluded
            // because it was handled above.
            var badRequestAndForbiddenDocs = documentsDto
                .Where(d => d.SyncErrorCode != 0 && d.SyncErrorCode != (int)HttpStatusCode.Gone)
                .Select(d => Document.MapFromDto(d, true)).ToList();
            if (badRequestAndForbiddenDocs.IsNullOrEmpty() == false)
            {
                foreach (var document in badRequestAndForbiddenDocs)
                {
                    await _documentRepository.UpdateFailedToSend<Document>(document.Id, document.SyncErrorCode, document.SyncErrorMessage, token).ConfigureAwait(false);
                }

                // Codes are de-duplicated so each distinct error is notified once per work order,
                // however many documents share it.
                var distinctSyncErros = badRequestAndForbiddenDocs.Select(d => (HttpStatusCode)d.SyncErrorCode)
                    .Distinct();

                NotifySyncErrors(distinctSyncErros, entityItemIdentifier);
            }

            using (Logger.LogTimer($"[DB_DOCS_UPDATEALL]"))
            {
                // Only documents returned with code 0 are written back, after deletions and
                // failure records are done.
                await _documentRepository.UpsertAll(documentsMobile, token);
            }
        }
        #endregion

        #region WorkOrder Document - FROM STORAGE
        /// <summary>
        /// Static, so it is shared by every instance. It holds the work order ids whose file
        /// downloads are in progress: an id is added before its tasks start and removed when all of
        /// them finish.
        /// </summary>
        protected static List<Guid> _downloadingWorkOrders = new List<Guid>();

        public async Task DownloadFiles(Guid workOrderId, bool forHistory, CancellationToken cancellationToken)
        {
            // A second call for the same work order returns at once instead of waiting.
            if (_downloadingWorkOrders.Contains(workOrderId)) //do not wait. the previous call will sync all unsynced docs
            {
                return;
            }

            var workOrderDocuments = await _documentRepository.GetWorkOrderDocumentsToDownload(workOrderId, cancellationToken);
            // Nothing is added to the in-progress list when there are no files to fetch, so a
            // later call can run at once.
            if (workOrderDocuments.Any())
            {
                _downloadingWorkOrders.Add(workOrderId);
                // One task per document; the cache service fetches and stores each file.
                var tasks = workOrderDocuments.Select(async document =>
                {
                    try
                    {
                        var entityItemIdentifier = new EntityItemIdentifier()
                        {
                            ItemId = document.Id.ToString(),
                            ItemType = EntityItemType.Document,
                            ParentItemType = EntityItemType.WorkOrder
                        };
                        var syncInfo = await _syncInfoRepository.Read(entityItemIdentifier.GetSyncKey(), cancellationToken);
                        // A stored 413 in sync info means the file was too large before, so that
                        // document is skipped.
                        if (syncInfo == null || syncInfo.SyncErrorCode != (int)HttpStatusCode.RequestEntityTooLarge)//if file was already too large, do not try to download again
                        {
                            await _docsImagesCacheService.GetFilePathResultAsync(document, forHistory,
                                cancellationToken);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        Logger.Log($"Task cancelled while downloading document: {ex.Message}");
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }).ToList();
                // The work order id is removed only after every document task has finished.
                await Task.WhenAll(tasks).ContinueWith(arg =>
                { _downloadingWorkOrders.Remove(workOrderId); });
            }
        }

        /// <summary>
        /// Fetches one document file as a stream. It requires a ParentId that parses as a Guid.
        /// </summary>
        public async Task<Stream?> DownloadFile(EntityItemIdentifier entityItemIdentifier, bool forHistory, CancellationToken cancellationToken = default, int retryCount = 0)
        {
            var syncInfo = await _syncInfoRepository.Read(entityItemIdentifier.GetSyncKey(), cancellationToken);
            // A 413 recorded earlier makes this throw OverflowException at once, without a network
            // call.
            if (syncInfo != null && syncInfo.SyncErrorCode == (int)HttpStatusCode.RequestEntityTooLarge)//if file was already too large, do not try to download again
            {
                throw new OverflowException("Requested Entity too large");
            }
            Logger.Log($"[DOCUMENT.DOWNLOAD] Downloading Document File for Document {entityItemIdentifier.ItemId} as sent");
            var isAssignedWorkOrder = await _workOrderRepository.IsWorkOrderAssignedToTechnician(Guid.Parse(entityItemIdentifier.ParentId), cancellationToken);
            // The history query is added when the work order is not assigned to the technician or
            // when a history download is requested.
            var response = await _restApiService.GetFile(entityItemIdentifier, cancellationToken, endpoint: !isAssignedWorkOrder || forHistory ? $"?history=true" : null);
            // 409 and 504 are retried while retryCount is 0, 1 or 2, so one file can cost at most
            // four requests before the last response is used.
            if ((response.HttpStatusCode == HttpStatusCode.Conflict || response.HttpStatusCode == HttpStatusCode.GatewayTimeout) && retryCount < 3)
            {
                return await DownloadFile(entityItemIdentifier, forHistory, cancellationToken, retryCount + 1);
            }

            // A 413 is saved in sync info under the document's sync key so that both download
            // paths skip this file later, and then the call throws.
            if (response.HttpStatusCode == HttpStatusCode.RequestEntityTooLarge)
            {
                syncInfo = new SyncInfo()
                {
                    SyncKey = entityItemIdentifier.GetSyncKey(),
                    UserId = AppSettingService.CurrentUserGlobalUserId,
                    LastSyncDate = response.SyncDate,
                    SyncErrorCode = (int)response.HttpStatusCode,
                    SyncErrorMessage = response.ErrorMessage
                };
                await _syncInfoRepository.Upsert(syncInfo, cancellationToken);
                throw new OverflowException("Requested Entity too large");
            }
            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            // Any other error is only reported; the response's Result is returned as it is.
            NotifyIfErrorOccured(syncKey, entityItemIdentifier);
            return response.Result;
        }
        #endregion

        #region WorkOrderSite Documents - HISTORY

        /// <summary>
        /// Filters work orders the same way as Pull, but when nothing remains it returns without
        /// publishing any event.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object? requestBody = null,
            DateTimeOffset? lastModified = null)
        {
            var documentsEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds!.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }
            
            if (workOrderIds.Any())
            {
                await FetchBatchHistoryDocuments(documentsEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Same flow as FetchBatchDocuments, tagged "historyDocuments" and throttled by
        /// ChildHistorySyncDelaySeconds. It starts no work order re-pull and publishes
        /// HistorySyncSuccessfulEvent carrying ParentId.
        /// </summary>
        private async Task FetchBatchHistoryDocuments(EntityItemIdentifier documentEntityIdentifier,
            List<string> requestBody,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default, string? endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {

            var documentsBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Document>>(
                    documentEntityIdentifier,
                    "historyDocuments",
                    AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds,
                    requestBody,
                    token,
                    userRequested,
                    true,
                    lastSyncTime,
                    endpoint, retryCount, partialRetryCount)
                .ConfigureAwait(false);

            var remoteDocumentsBatchResult = documentsBatchResponse.Result;
            var batchDocuments_hasError =
                NotifyIfErrorOccured(documentsBatchResponse.Key, documentEntityIdentifier, userRequested);
            if (batchDocuments_hasError)
                return;

            if (remoteDocumentsBatchResult == null)
            {
                // Files are downloaded only when exactly one work order was requested, using that
                // id rather than ParentId and with forHistory set.
                if (requestBody.Count == 1)
                {
                    DownloadFiles(Guid.Parse(requestBody[0]), true, token).ConfigureAwait(false);
                }
                Logger.Log(
                    "[WORKORDER.HISTORYDOCUMENTPULL] No records to merge from documents batch fetch");
            }
            else
            {
                var remoteDocuments = remoteDocumentsBatchResult.Where(d => d.Id != Guid.Empty)
                    .Select(d => Document.MapFromDto(d, true)).ToList();
                // Local documents for all requested work orders are loaded so DeltaMerge can
                // reconcile the whole batch.
                var localDocuments = await _documentRepository.GetWorkOrderDocuments(requestBody.ConvertAll(Guid.Parse), token);
                using (Logger.LogTimer($"[DB_BATCHHISTORYDOCS_MERGE]"))
                {
                    var mergeResultMsg = await _documentRepository.DeltaMerge(remoteDocuments, localDocuments, token: token)
                        .ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.HISTORYDOCUMENTPULL] {mergeResultMsg}");
                }
            }

            // Published after a merge or an empty result, but never after a failed fetch, which
            // returned above.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryDocuments, documentEntityIdentifier.ParentId));
            // History downloads start only for a single-work-order request, after the event, and
            // are not awaited.
            if (requestBody.Count == 1)
            {
                DownloadFiles(Guid.Parse(requestBody[0]), true, token).ConfigureAwait(false);
            }
        }
        #endregion
    }
