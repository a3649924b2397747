/*
 * Wraps a document cache so callers can get a cached file's path or stream, or write data into the
 * cache, while only one path or stream fetch per file id runs at a time. Each fetch first claims
 * the file id in a shared list under a lock. A caller whose id is already claimed gets an empty
 * result at once and no event. A caller that claims the id fetches from the cache and turns any
 * exception into a result that carries an error message, then frees the id and publishes an event.
 * Writes go through a separate writer, and their errors are logged and swallowed.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.DocumentCache;
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using Viewpoint.Mobile.DocumentCache;
using Xamarin.Forms;
using static IxroTra.Strings.IxroTraLocalization;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// A unified doc cache
    /// </summary>
    public class FileCacheService : IFileCacheService
    {
        /// <summary>
        /// A thread-safe locking object for download queue
        /// </summary>
        private static readonly object _downloadQueueLock = new object();
        /// <summary>
        /// Reads go through _documentCache and writes through _documentCacheWriter; when the
        /// injection constructor is used, both hold the same DocumentCache instance.
        /// </summary>
        private IDocumentCache<CacheFile> _documentCache;
        private IDocumentCacheWriter<CacheFile> _documentCacheWriter;
        /// <summary>
        /// This list contains file ids which is actively fetching the document data
        /// </summary>
        private readonly List<Guid> _activeFileIds = new List<Guid>();

        /// <summary>
        /// Set by Unity after construction. Every publish uses a null check, so results are still
        /// returned when it is missing, but Logger is called without one.
        /// </summary>
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// The eventAggregator argument only goes to the cache delegate; the EventAggregator
        /// property is filled separately by injection. The private constructor passes the new cache
        /// as both reader and writer.
        /// </summary>
        [InjectionConstructor]
        public FileCacheService(IConnectionService connectionService, IEventAggregator eventAggregator) : this(new DocumentCache<CacheFile>(new DocumentCacheDelegate(connectionService, eventAggregator), new DocumentCacheOptions(string.Empty, 104857600L)))
        {
        }
        /// <summary>
        /// This constructor is used for resolving IDocumentCacheWriter during unity registration.
        /// </summary>
        /// <param name="concreteCache"></param>
        private FileCacheService(DocumentCache<CacheFile> concreteCache) : this(concreteCache, concreteCache)
        {
        }

        /// <summary>
        /// Used for resolving interface to cache object, while being able to pass two separate objects 
        /// </summary>
        /// <param name="documentCache"></param>
        /// <param name="documentCacheWriter"></param>
        public FileCacheService(IDocumentCache<CacheFile> documentCache, IDocumentCacheWriter<CacheFile> documentCacheWriter)
        {
            _documentCache = documentCache;
            _documentCacheWriter = documentCacheWriter;
        }
        /// <summary>
        /// Adds file to downloadqueue and returns back if it is valid or not
        /// </summary>
        /// <param name="cacheFile"></param>
        /// <returns></returns>
        private bool TryAddToDownloadQueue(CacheFile cacheFile)
        {
            // The check and the add sit under one lock so two callers can never both see the id as
            // absent and both start a fetch. The lock object is static, so all instances share it,
            // while each instance has its own list.
            lock (_downloadQueueLock)
            {
                if (_activeFileIds.Contains(cacheFile.FileId))
                {
                    // A duplicate id means a fetch is already running; the caller then skips its
                    // own fetch.
                    return false;
                }

                _activeFileIds.Add(cacheFile.FileId);
                return true;
            }
        }

        private void RemoveFromDownloadQueue(CacheFile cacheFile)
        {
            lock (_downloadQueueLock)
            {
                // Removing an id that is not in the list does nothing, so a double release is
                // harmless.
                _activeFileIds.Remove(cacheFile.FileId);
            }
        }

        /// <summary>
        /// Returns PathResult.Empty right away if the same file id is already being fetched,
        /// without waiting for that fetch.
        /// </summary>
        public async Task<PathResult> GetFilePathResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = null)
        {
            PathResult pathResult = PathResult.Empty(cacheFile.FileId);

            if (TryAddToDownloadQueue(cacheFile))
            {
                try
                {
                    // Cancellation is checked only here, before the fetch starts; the token is not
                    // passed on to the cache.
                    cancellationToken?.ThrowIfCancellationRequested();

                    var path = await _documentCache.GetFilePathAsync(cacheFile).ConfigureAwait(false);

                    pathResult = new PathResult(cacheFile.FileId, path);
                }
                catch (Exception e)
                {
                    var errorMessage = string.Empty;
                    // Maps the exception to a localized message: OverflowException gives the
                    // size-too-large text, OperationCanceledException (which includes the one
                    // thrown by the token check above) gives the cancelled text, and anything else
                    // gives the generic load error.
                    if (e is OverflowException)
                    {
                        errorMessage = FileDownloadErrorSizeTooLarge;
                    }
                    else if (e is OperationCanceledException)
                    {
                        errorMessage = Operation_Cancelled;
                    }
                    else
                    {
                        errorMessage = FileLoad_Error;
                    }
                    Logger.Log($"Error in fetching file path for cache file {cacheFile.FileId} \n Message: {e?.Message}");

                    // A failed fetch yields a null path together with the error message.
                    pathResult = new PathResult(cacheFile.FileId, null, errorMessage);
                }
                finally
                {
                    // The id is freed before the event is published, so a subscriber that asks for
                    // the same file again in response gets a real fetch instead of an empty
                    // result. The event fires for failures as well as successes.
                    RemoveFromDownloadQueue(cacheFile);
                    EventAggregator?.GetEvent<FilePathSuccessfulEvent>().Publish(pathResult);
                }
            }

            return pathResult;

        }

        /// <summary>
        /// Does not claim the file id, so it can run while a fetch of the same file is in progress.
        /// Failures are only logged, so the caller cannot tell whether the data was stored.
        /// </summary>
        public async Task Add(CacheFile cacheFile, Stream cacheData, CancellationToken? cancellationToken = null)
        {
            try
            {
                cancellationToken?.ThrowIfCancellationRequested();

                await _documentCacheWriter.Add(cacheFile, cacheData).ConfigureAwait(false);

            }
            catch (Exception e)
            {
                Logger.Log($"Error in adding cache data for cache file {cacheFile.FileId} \n Message: {e?.Message}");
            }
        }
        /// <summary>
        /// Claims and frees the id the same way as GetFilePathResultAsync, but publishes inside
        /// each branch, before the id is freed. A general failure carries the raw exception message
        /// rather than localized text.
        /// </summary>
        public async Task<StreamResult> GetFileStreamResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = null)
        {
            StreamResult streamResult = StreamResult.Empty(cacheFile.FileId);

            if (TryAddToDownloadQueue(cacheFile))
            {
                try
                {
                    cancellationToken?.ThrowIfCancellationRequested();

                    var stream = await _documentCache.GetFileStreamAsync(cacheFile).ConfigureAwait(false);
                    streamResult = new StreamResult(cacheFile.FileId, stream);

                    EventAggregator?.GetEvent<FileStreamSuccessfulEvent>().Publish(streamResult);
                }
                catch (OperationCanceledException e)
                {
                    Logger.Log($"Error in fetching file stream for cache file {cacheFile.FileId} \n Message: {e?.Message}");
                    // Cancellation keeps the localized cancelled text, unlike the general case
                    // below.
                    streamResult = new StreamResult(cacheFile.FileId, null, Operation_Cancelled);
                    EventAggregator?.GetEvent<FileStreamSuccessfulEvent>().Publish(streamResult);
                }
                catch (Exception e)
                {
                    Logger.Log($"Error in fetching file stream for cache file {cacheFile.FileId} \n Message: {e?.Message}");
                    streamResult = new StreamResult(cacheFile.FileId, null, e?.Message);
                    EventAggregator?.GetEvent<FileStreamSuccessfulEvent>().Publish(streamResult);
                }
                finally
                {
                    RemoveFromDownloadQueue(cacheFile);
                }
            }

            return streamResult;
        }
    }
}
