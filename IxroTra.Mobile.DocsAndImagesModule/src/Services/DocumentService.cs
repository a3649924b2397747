using Plugin.Media.Abstractions;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Helpers;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.DocsAndImagesModule.Services
{
    using Models;

    /// <summary>
    /// Reads and writes work order documents in the local database and stores new file contents in
    /// the cache for later sync.
    /// </summary>
    public class DocumentService : BaseService, IDocumentService
    {
        [Dependency] public IDocumentRepository DocumentRepository { get; set; }
        [Dependency] public IFileChoiceService FileChoiceService { get; set; }
        [Dependency] public IDocsImagesCacheService DocumentCacheService { get; set; }

        /// <summary>
        /// Returns all documents for WorkOrder from local database
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<List<Document>> GetDocumentsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            // Linking with BaseService.Token stops the query when either the caller or the service
            // cancels.
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, BaseService.Token))
            {
                try
                {
                    // Newest documents come first; ties on creation time are ordered by
                    // description in reverse comparer order, so higher numbers and suffixes appear
                    // first.
                    List<Document> resultDocuments = 
                        (await DocumentRepository.GetWorkOrderDocuments(workOrderId, linkedCts.Token)
                        .ConfigureAwait(false))
                        .OrderByDescending(d => d.CreationDateTime)
                        .ThenByDescending(d => d.Description, new DocumentDescriptionComparer())
                        .ToList();

                    return resultDocuments;
                }
                catch (Exception ex)
                {
                    // Any failure, including cancellation, yields an empty list, so callers cannot
                    // tell an error from a work order with no documents.
                    Logger.Log($"Error in fetching documents for WorkOrder {workOrderId} \n Message: {ex.Message}");
                    return new List<Document>();
                }
            }
        }

        /// <summary>
        /// Gets description of all documents attached to a workorder. it is used primarily to check if there is a duplicate
        /// </summary>
        /// <param name="workOrderId">workOrderId for which to fetch all the document names</param>
        /// <param name="cancellationToken"></param>
        /// <returns>List of document descriptions</returns>
        public async Task<List<string>> GetAllDocumentDescriptionsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, BaseService.Token))
            {
                try
                {
                    // Only cancellation is caught here; other repository errors reach the caller.
                    return await DocumentRepository.GetDocumentDescriptionAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);

                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in fetching documents filesnames for WorkOrder {workOrderId} \n Message: {ex.Message}");
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Updates a single document.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task UpdateDocumentAsync(Document document, CancellationToken cancellationToken = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, BaseService.Token))
            {
                try
                {
                    // LastModified is set and the record is marked for sending before the upsert
                    // so the change goes out on the next sync.
                    document.LastModified = DateTime.UtcNow;
                    document.MarkForSending();
                    await DocumentRepository.Upsert(document, linkedCts.Token).ConfigureAwait(false);
                    
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in updating Document \n Message: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Saves each document locally and then caches its file. Processing stops at the first
        /// failure, leaving earlier items saved.
        /// </summary>
        public async Task CreateNewDocsAndImages(IDictionary<Document, MediaFile> documentDictionary, 
                                                 CancellationToken cancellationToken = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, BaseService.Token))
            {
                try
                {
                    foreach (KeyValuePair<Document, MediaFile> docAndFile in documentDictionary)
                    {
                        Document newDocument = docAndFile.Key;
                        newDocument.MarkForSending();
                        // New records start unsynced. CreationDateTime uses local time while
                        // LastModified uses UTC.
                        newDocument.IsSynced = false;
                        newDocument.LastModified = DateTime.UtcNow;
                        newDocument.CreationDateTime = DateTime.Now;

                        // Always create a document on the device because we may be offline when the user is taking the picture
                        await this.DocumentRepository.Create(newDocument, cancellationToken);

                        // Only add the document to the cache if the CreateDocument is succesful on the local database.
                        using (var inputStream = docAndFile.Value.GetStreamWithImageRotatedForExternalStorage())
                        {
                            // The stream comes from the media file with rotation applied for
                            // external storage and is disposed once it has been cached.
                            await DocumentCacheService.Add(newDocument, inputStream);
                        }
                       
                    }
                }
                catch (Exception ex)
                {
                    // The work order id is read from the first key and is blank when the
                    // dictionary is empty.
                    Logger.Log($"Error in Saving documents/images for WorkOrder {documentDictionary.Keys.FirstOrDefault()?.WorkOrderId} \n Message: {ex.Message}");
                    throw;
                }
            }
        }

        /// <summary>
        /// Marks document as downloaded in local database, so that UI doesn't show refresh icon.
        /// </summary>
        /// <param name="documentId">Id of document to update.</param>
        /// <param name="isDownloaded">Value to set to IsDownloaded</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, BaseService.Token))
            {
                try
                {
                    // The caller's token is passed rather than the linked one, so service shutdown
                    // does not cancel this update.
                    await DocumentRepository.UpdateIsDownloaded(documentId, isDownloaded, cancellationToken);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Error in updating document {documentId} \n Message: {ex.Message}");
                }
            }
        }
    }
}
