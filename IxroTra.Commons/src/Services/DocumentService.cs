/*
 * Manages work order documents and their cached files: it reads and sorts documents, lists their
 * descriptions, and creates, updates, flags or deletes them. Except for UpdateIsDownloaded, the
 * create and update methods stamp LastModified in UTC and call MarkForSending before writing. New
 * records are stored through the repository first, and their file content is then added to
 * DocumentCacheService. Errors are logged rather than thrown, though some methods catch only
 * cancellation and let other exceptions propagate.
 */
using Microsoft.Maui.Controls;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;
using System.IO;

namespace IxroTra.Commons.Services;

public class DocumentService : BaseService, IDocumentService
{
	public DocumentService(IDocumentRepository documentRepository, IDocsImagesCacheService documentCacheService, ISyncManager syncManager, IAppSettingService appSettingService, Interface.Logger.ILogger _logger) : 
		base(syncManager, appSettingService, _logger)
	{
        DocumentRepository = documentRepository;
        DocumentCacheService = documentCacheService;
	}

    public IDocumentRepository DocumentRepository { get; set; }
    public IDocsImagesCacheService DocumentCacheService { get; set; }

    public async Task<List<Document>> GetDocumentsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            List<Document> documents = await DocumentRepository.GetWorkOrderDocuments(workOrderId, linkedCts.Token).ConfigureAwait(false);
            // Sorts the repository's list in place with DocumentSortComparer, so callers receive
            // documents in that comparer's order.
            documents.Sort(new DocumentSortComparer());

            return documents;
        }
        catch (Exception e)
        {
            // Any exception, not only cancellation, is logged here and an empty list is returned.
            // A failed read therefore looks like a work order with no documents.
            _logger.Log($"Error in fetching documents for WorkOrder {workOrderId} \n Message: {e.Message}");
            return new List<Document>();
        }
    }

    public async Task<List<string>> GetAllDocumentDescriptionsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            List<string> descriptions = await DocumentRepository.GetDocumentDescriptionAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
            return descriptions;
        }
        catch (OperationCanceledException e)
        {
            // Only cancellation is caught; other repository errors reach the caller.
            _logger.Log($"Error in fetching documents filesnames for WorkOrder {workOrderId} \n Message: {e.Message}");
            return new List<string>();
        }
    }

    public async Task UpdateDocumentAsync(Document document, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            // The document is stamped and flagged before Upsert, so the stored record carries the
            // new timestamp.
            document.LastModified = DateTime.UtcNow;
            document.MarkForSending();
            await DocumentRepository.Upsert(document, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log("Error in updating Document \n Message: " + e.Message);
        }
    }

    public async Task CreateNewDocsAndImages(IDictionary<Document, DocsMediaFile> documentDictionary, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            // Each pair is handled in turn: the record is created first, then its file stream is
            // opened and added to the cache. An exception stops the loop, leaves earlier pairs
            // saved, and is only logged.
            foreach (KeyValuePair<Document, DocsMediaFile> keyPair in documentDictionary)
            {
                Document document = keyPair.Key;
                document.MarkForSending();
                document.IsSynced = false;
                document.LastModified = DateTime.UtcNow;
                // CreationDateTime takes local time while LastModified takes UTC.
                document.CreationDateTime = DateTime.Now;
                await DocumentRepository.Create(document, cancellationToken);

                using Stream stream = await keyPair.Value.GetFileStream();
                await DocumentCacheService.Add(document, stream);
            }
        }
        catch (Exception ex)
        {
            // The log names the work order of the first key. FirstOrDefault and ?. keep this line
            // from throwing on an empty dictionary.
            _logger.Log($"Error in Saving documents/images for WorkOrder {documentDictionary.Keys.FirstOrDefault()?.WorkOrderId} \n Message: {ex.Message}");
        }
    }

    public async Task CreateNewDocsAndImagesForFormTemplates(Document document, MemoryStream fileStream, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            document.MarkForSending();
            document.IsSynced = false;
            document.LastModified = DateTime.UtcNow;
            document.CreationDateTime = DateTime.Now;
            // The record is stored before the file is added to the cache. The given MemoryStream
            // is not disposed here, so the caller keeps ownership of it.
            await DocumentRepository.Create(document, cancellationToken);

            await DocumentCacheService.Add(document, fileStream);
        }
        catch (Exception ex)
        {
            _logger.Log($"Error in Saving formtemplate document for FormTemplate {document.Id} \n Message: {ex.Message}");
        }
    }

    public async Task UpdateDocsAndImagesForFormTemplates(Document document, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            // Only the record is updated; no file content is written to the cache.
            document.MarkForSending();
            document.IsSynced = false;
            document.LastModified = DateTime.UtcNow;
            await DocumentRepository.Update(document, cancellationToken);
        }
        catch (Exception ex)
        {
            _logger.Log($"Error in Updating formtemplate document for FormTemplate {document.Id} \n Message: {ex.Message}");
        }
    }

    public async Task DeleteDocsAndImages(ModelBase document, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
        FormTemplate form = new FormTemplate();

        try
        {
            // The as-cast gives null for any ModelBase that is not a FormTemplate. The log line
            // uses ?. so a null form does not throw there.
            form = document as FormTemplate;
            await DocumentCacheService.Delete(form);
        }
        catch (Exception ex)
        {
            _logger.Log($"Error in deleting formtemplate document for FormTemplate {form?.Id} \n Message: {ex.Message}");
        }
    }

    public async Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            // Passes the flag straight to the repository; only cancellation is caught and logged.
            await DocumentRepository.UpdateIsDownloaded(documentId, isDownloaded, cancellationToken);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in updating document {documentId} \n Message: {e.Message}");
        }
    }
}
