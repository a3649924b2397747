/*
 * Document storage per work order. It provides lists for one or many work order ids, a count, the
 * description strings, a setter for the downloaded flag by document id, and the documents still to
 * download for a work order.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IDocumentRepository : IRepository<Document>, ISyncableModelRepository<Document>
{
    Task<List<Document>> GetWorkOrderDocuments(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<List<string>> GetDocumentDescriptionAsync(Guid workOrderId, CancellationToken token = default);
    Task<List<Document>> GetWorkOrderDocuments(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default);
    Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default);
    Task<List<Document>> GetWorkOrderDocumentsToDownload(Guid workOrderId, CancellationToken cancellationToken = default);
}
