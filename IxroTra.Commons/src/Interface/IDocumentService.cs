/*
 * Document service for work orders. It covers lists and descriptions, updates, and creating
 * documents from a map of documents to media files. It also creates and updates documents for form
 * templates, deletes, and sets the downloaded flag.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IDocumentService
{
    Task<List<Document>> GetDocumentsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<List<string>> GetAllDocumentDescriptionsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task UpdateDocumentAsync(Document document, CancellationToken cancellationToken = default);
    /// <summary>
    /// Each key is paired with its DocsMediaFile, so one call creates several documents together
    /// with their files.
    /// </summary>
    Task CreateNewDocsAndImages(IDictionary<Document, DocsMediaFile> documents, CancellationToken cancellationToken = default);
    Task CreateNewDocsAndImagesForFormTemplates(Document document, MemoryStream fileStream, CancellationToken cancellationToken = default);
    Task UpdateDocsAndImagesForFormTemplates(Document document, CancellationToken cancellationToken = default);
    /// <summary>
    /// Delete takes any ModelBase, not only a Document.
    /// </summary>
    Task DeleteDocsAndImages(ModelBase document, CancellationToken cancellationToken = default);
    Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default);
}
