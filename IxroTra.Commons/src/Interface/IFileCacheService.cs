/*
 * File cache contract keyed by CacheFile that adds from a stream, deletes, and returns path or
 * stream results. Its token is a nullable CancellationToken that defaults to null.
 */
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;

namespace IxroTra.Commons.Interface;

public interface IFileCacheService
{
    Task<PathResult> GetFilePathResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = null);
    Task Add(CacheFile cacheFile, Stream cacheData, CancellationToken? cancellationToken = null);
    Task Delete(CacheFile cacheFile, CancellationToken? cancellationToken = null);
    Task<StreamResult> GetFileStreamResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = null);
}
