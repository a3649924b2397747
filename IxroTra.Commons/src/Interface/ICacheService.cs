/*
 * Cache contract for ModelBase items. It adds an item with its data stream, deletes it, or gets
 * either a path result or a stream result, optionally for history.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICacheService<T> where T : ModelBase
{
    Task<PathResult> GetFilePathResultAsync(T cacheItem, bool forHistory = false, CancellationToken cancellationToken = default);
    Task Add(T cacheItem, Stream cacheData, CancellationToken cancellationToken = default);
    Task Delete(T cacheItem, CancellationToken cancellation = default);
    Task<StreamResult> GetFileStreamResultAsync(T cacheItem, bool forHistory = false, CancellationToken cancellationToken = default);
}
