/*
 * Declares the document cache contract. On top of the generic cache service for documents, it adds
 * cancellable lookups of a document's local file path and stream, optionally for history.
 */
namespace IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces
{
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.Models;
    using IxroTra.Mobile.Common.Services.Interfaces;
    using IxroTra.Models;

    public interface IDocsImagesCacheService : ICacheService<Document>
    {
        Task<PathResult> GetFilePathResultAsync(Document document, bool forHistory = false, CancellationToken cancellationToken = default);
        Task<StreamResult> GetFileStreamResultAsync(Document document, bool forHistory = false, CancellationToken cancellationToken = default);
    }
}
