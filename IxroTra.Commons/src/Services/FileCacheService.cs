/*
 * Wraps a document cache so callers can get a file's path or stream, or add and delete cached
 * data, with failures logged and, for reads, turned into result objects. A static list of FileIds
 * acts as an in-progress set: a read first claims the id, and any concurrent read for the same id
 * returns an empty result at once instead of waiting. The claim is released in a finally block,
 * and each read that claimed the id reports its outcome through an event aggregator event.
 */
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Viewpoint.Mobile.DocumentCache.MAUI;

namespace IxroTra.Commons.Services;
public class FileCacheService:IFileCacheService
{
  private IDocumentCache<CacheFile> _documentCache;
  private IDocumentCacheWriter<CacheFile> _documentCacheWriter;
    public ILogger Logger { get; set; }
    public IEventAggregator EventAggregator { get; set; }
    /// <summary>
    /// Builds one concrete DocumentCache and, through the private constructor, uses it as both
    /// reader and writer; Logger and EventAggregator are set only on this path.
    /// </summary>
    public FileCacheService(IConnectionService connectionService, ILogger logger,IEventAggregator eventAggregator) : this(new DocumentCache<CacheFile>(new DocumentCacheDelegate(connectionService,eventAggregator),new DocumentCacheOptions("",104857600L)))
    {
        this.Logger = logger;
        this.EventAggregator = eventAggregator;
    }

    private FileCacheService(DocumentCache<CacheFile> concreteCache)
        : this(concreteCache, concreteCache)
    {
    }

    /// <summary>
    /// Accepts the reader and writer separately; Logger and EventAggregator are left unset here.
    /// </summary>
    public FileCacheService(IDocumentCache<CacheFile> documentCache, IDocumentCacheWriter<CacheFile> documentCacheWriter)
    {
        this._documentCache = documentCache;
        this._documentCacheWriter = documentCacheWriter;
    }

    /// <summary>
    /// Static, so the in-progress set is shared by every instance in the process.
    /// </summary>
    private static readonly object _downloadQueueLock = new object();
    private static readonly List<Guid> _activeFileIds = new List<Guid>();

    /// <summary>
    /// Try to add to Active download queue ,Check whether File is already downlaoding
    /// </summary>
    private bool TryAddToDownloadQueue(CacheFile cacheFile)
    {
        // The check and the add happen under one lock, so two concurrent callers cannot both claim
        // the same FileId.
        lock (_downloadQueueLock)
        {
            if (_activeFileIds.Contains(cacheFile.FileId))
                return false;
            else
            {
                _activeFileIds.Add(cacheFile.FileId);
                return true;
            }
        }
    }


    /// <summary>
    /// Try to Remove from Active download queue.
    /// </summary>
    private void RemoveFromDownloadQueue(CacheFile cacheFile)
    {
        lock (_downloadQueueLock)
        {
            _activeFileIds.Remove(cacheFile.FileId);
        }
    }

    public async Task<PathResult> GetFilePathResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = default)
    {
        // Stays empty when the id is already claimed. For example, a second call for a FileId
        // whose first call is still awaiting the cache returns this at once, and no event is
        // published for it.
        PathResult pathResult = PathResult.Empty(cacheFile.FileId);
            if (TryAddToDownloadQueue(cacheFile))
            {
                try
                {
                    // The token is checked once before the call and is not passed to the cache, so
                    // cancelling later does not stop the fetch.
                    cancellationToken?.ThrowIfCancellationRequested();
                    string? filePath = await _documentCache.GetFilePathAsync(cacheFile);
                    pathResult = new PathResult(cacheFile.FileId, filePath, null);
                }
                catch (Exception e)
                {
                    string? errorMessage = string.Empty;
                    // Maps the exception to a localized message: OverflowException means the file
                    // was too large, cancellation gets its own text, and anything else gets the
                    // generic load error.
                    if (e is OverflowException)
                    {
                        errorMessage = IxroTraLocalization.FileDownloadErrorSizeTooLarge;
                    }
                    else if (e is OperationCanceledException)
                    {
                        errorMessage = IxroTraLocalization.Operation_Cancelled;
                    }
                    else
                    {
                        errorMessage = IxroTraLocalization.FileLoad_Error;
                    }
                    this.Logger.Log($"Error in fetching file path for cache file {cacheFile.FileId} \n Message: {e?.Message}");
                    pathResult = new PathResult(cacheFile.FileId, null, errorMessage);
                }
                finally
                {
                    // Releasing the id first lets a new request for the file proceed; the event
                    // then carries either the path or the error message.
                    RemoveFromDownloadQueue(cacheFile);
                    EventAggregator?.GetEvent<FilePathSuccessfulEvent>().Publish(pathResult);
                }
            }

            return pathResult;
    }

    public async Task Add(CacheFile cacheFile, Stream cacheData, CancellationToken? cancellationToken = default)
    {
        // Failures, including cancellation, are logged and swallowed, so callers cannot tell
        // whether the data was stored.
        try
        {
            cancellationToken?.ThrowIfCancellationRequested();
            await _documentCacheWriter.Add(cacheFile, cacheData);
        }
        catch (Exception e)
        {
                this.Logger.Log($"Error in adding cache data for cache file {cacheFile.FileId} \n Message: {e?.Message}");
        }
    }

    public async Task Delete(CacheFile cacheFile, CancellationToken? cancellationToken = default)
    {
        // As with Add, errors are only logged.
        try
        {
            cancellationToken?.ThrowIfCancellationRequested();
            await _documentCacheWriter.Delete(cacheFile);
        }
        catch (Exception e)
        {
                this.Logger.Log($"Error in deleting cache data for cache file {cacheFile.FileId} \n Message: {e?.Message}");
        }
    }

    public async Task<StreamResult> GetFileStreamResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = default)
    {
        var streamResult = StreamResult.Empty(cacheFile.FileId);
            if (TryAddToDownloadQueue(cacheFile))
            {
                try
                {
                    cancellationToken?.ThrowIfCancellationRequested();
                    Stream? fileStream = await _documentCache.GetFileStreamAsync(cacheFile);
                    streamResult = new StreamResult(cacheFile.FileId, fileStream, null);
                    // Unlike the path method, the event is published inside each branch rather
                    // than in finally.
                    EventAggregator?.GetEvent<FileStreamSuccessfulEvent>().Publish(streamResult);
                }
                catch (OperationCanceledException e)
                {
                    // Cancellation gets the localized text, while other failures below pass the
                    // raw exception message; unlike the path method, overflow is not singled out.
                    this.Logger.Log($"Error in fetching file stream for cache file {cacheFile.FileId} \n Message: {e?.Message}");
                    streamResult = new StreamResult(cacheFile.FileId, null, IxroTraLocalization.Operation_Cancelled);
                    EventAggregator?.GetEvent<FileStreamSuccessfulEvent>().Publish(streamResult);
                }
                catch (Exception e)
                {
                    this.Logger.Log($"Error in fetching file stream for cache file {cacheFile.FileId} \n Message: {e?.Message}");
                    streamResult = new StreamResult(cacheFile.FileId, null, e?.Message);
                    EventAggregator?.GetEvent<FileStreamSuccessfulEvent>().Publish(streamResult);
                }
                finally
                {
                    // Frees the id whether the fetch succeeded or failed.
                    RemoveFromDownloadQueue(cacheFile);
                }
            }

            return streamResult;
    }
}
