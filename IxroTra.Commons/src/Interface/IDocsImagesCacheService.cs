using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Local cache of the files behind documents and form templates: it hands out a cached file (as a
/// path or a stream), downloading it first when it is missing.
/// </summary>
public interface IDocsImagesCacheService
{
    Task<PathResult> GetFilePathResultAsync(ModelBase formDocumentModel, bool forHistory = false, CancellationToken cancellationToken = default);
    Task<StreamResult> GetFileStreamResultAsync(ModelBase formDocumentModel, bool forHistory = false, CancellationToken cancellationToken = default);
    Task Add(ModelBase cacheItem, Stream cacheData, CancellationToken cancellationToken = default);
    Task Delete(ModelBase cacheItem, CancellationToken cancellationToken = default);
}
