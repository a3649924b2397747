/*
 * Looks up local file paths and streams for work order documents through the shared file cache,
 * and adds new document data to that cache. Each public method wraps the document in a fresh
 * DocsImagesCacheFile built by GetCacheFile, then hands it to the file cache service. The path and
 * stream lookups log cancellation and any other exception and return an empty result for the
 * document Id rather than throwing. Add catches nothing, so its failures reach the caller.
 * Dependencies are property-injected and must be set before any call.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.DocumentCache;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Sync.Interfaces;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.DocsAndImagesModule.Services
{
    using Models;
    using IxroTra.Mobile.Common.Repositories;
    using Unity;
    using Unity.Attributes;

    public class DocsImagesCacheService : BaseService, IDocsImagesCacheService
    {
        [Dependency] public IFileCacheService CacheService { get; set; }
        [Dependency] public IUnityContainer UnityContainer { get; set; }
        [Dependency] public IDocumentRepository DocumentRepository { get; set; }
        [Dependency] public IEventAggregator EventAggregator { get; set; }

        public async Task<PathResult> GetFilePathResultAsync(Document document,
                                                             bool forHistory = false,
                                                             CancellationToken cancellationToken = default)
        {
            // Starts as the empty result for this document Id, which is what the caller gets back
            // if the check below or the cache lookup fails.
            PathResult result = PathResult.Empty(document.Id);

            try
            {
                // A token that is already cancelled ends up in the logged branch and leaves the
                // empty result in place.
                cancellationToken.ThrowIfCancellationRequested();
                DocsImagesCacheFile docsImagesCacheFile = GetCacheFile(document, forHistory);

                result = await CacheService.GetFilePathResultAsync(docsImagesCacheFile);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log(
                    $"Error in fetching file path for document {document.Id} in WorkOrder {document.WorkOrderId} \n Message: {ex.Message}");
            }
            catch (Exception ex)
            {
                Logger?.Log($"Error in fetching file path for document {document.Id} from [{nameof(DocsImagesCacheService)} - {nameof(GetFilePathResultAsync)}] \n Message: {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// The extension comes from the file name and FileId from the document Id. The sync
        /// processor is resolved from the container on every call, while the repository and event
        /// aggregator are this service's injected instances.
        /// </summary>
        private DocsImagesCacheFile GetCacheFile(Document document, bool forHistory = false)
        {
            var extension = FileHelper.GetFileExtension(document.Filename);
            var cacheFile = new DocsImagesCacheFile(document, 
                                           UnityContainer.Resolve<IDocumentSyncProcessor>(), 
                                           this.DocumentRepository, 
                                           this.EventAggregator)
            {
                Document = document,
                Extension = extension,
                FileId = document.Id,
                ForHistory = forHistory,
            };
            ((Viewpoint.Mobile.DocumentCache.Document)cacheFile).Extension = extension;
            return cacheFile;
        }

        /// <summary>
        /// Add cache data for a given cacheItem. 
        /// </summary>
        /// <param name="cacheItem"></param>
        /// <param name="cacheData"></param>
        /// <returns></returns>
        public async Task Add(Document cacheItem, Stream cacheData, CancellationToken cancellationToken = default)
        {
            // The cache file is built with forHistory left at false. Unlike the two lookups,
            // exceptions from the cache service propagate to the caller.
            DocsImagesCacheFile docsImagesCacheFile = GetCacheFile(cacheItem);
            await CacheService.Add(docsImagesCacheFile, cacheData, cancellationToken);
        }

        public async Task<StreamResult> GetFileStreamResultAsync(Document document,
                                                                 bool forHistory = false, 
                                                                 CancellationToken cancellationToken = default)
        {
            StreamResult result = StreamResult.Empty(document.Id);

            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var docsImagesCacheFile = GetCacheFile(document, forHistory);
                // Unlike the path lookup, this call also passes the token into the cache service.
                result = await CacheService.GetFileStreamResultAsync(docsImagesCacheFile, cancellationToken);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log(
                    $"Error in fetching file stream for document {document.Id} in Work Order {document.WorkOrderId} \n Message: {ex.Message}");
            }
            catch (Exception ex)
            {
                Logger?.Log($"Error in fetching file stream for document {document.Id} from [{nameof(DocsImagesCacheService)} - {nameof(GetFileStreamResultAsync)}] \n Message: {ex.Message}");
            }

            return result;
        }
    }
}
