/*
 * Connects the document cache to CacheFile by forwarding each cache callback to the matching
 * method of the CacheFile passed in, so behaviour specific to a file type lives in CacheFile
 * subclasses. Offline state comes from IConnectionService. When a file is removed to free space,
 * this is announced as FileDeletedForSpaceEvent carrying the file's id.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using Viewpoint.Mobile.DocumentCache.MAUI;
using Prism.Events;
using Microsoft.Maui.Networking;

namespace IxroTra.Commons.Services
{
    public class DocumentCacheDelegate : IDocumentCacheDelegate<CacheFile>
    {
        IConnectionService _connectionService;
        IEventAggregator _eventAggregator;

        public DocumentCacheDelegate(IConnectionService connectionService, IEventAggregator eventAggregator)
        {
            _connectionService = connectionService;
            _eventAggregator = eventAggregator;
        }

        public async Task<IEnumerable<CacheFile>> DocumentsToDeleteAfterUpdating(CacheFile document)
        {
            return await document.DocumentsToDeleteAfterUpdating();
        }

        public async Task<Stream> FetchDocumentDataAsync(CacheFile document)
        {
            var stream = await document.FetchDocumentDataAsync();
            return stream;
        }

        /// <summary>
        /// Whether the app is offline (cannot pull down items).
        /// </summary>
        /// <returns><c>true</c> if this instance is offline; otherwise, <c>false</c>.</returns>
        public bool IsOffline()
        {
            // Offline is simply the inverse of IsOnline, which means it is driven by device
            // network access alone.
            return !_connectionService.IsOnline();
        }

        public async Task OnDocumentAdded(CacheFile document)
        {
            await document.OnDocumentAdded();
        }

        public async Task OnDocumentDeleted(CacheFile document)
        {
            await document.OnDocumentDeleted();
        }

        /// <summary>
        /// Only the file id is published; what happens next is decided by the subscribers of
        /// FileDeletedForSpaceEvent.
        /// </summary>
        public async Task OnDocumentDeletedForSpace(Guid fileID)
        {
            _eventAggregator.GetEvent<FileDeletedForSpaceEvent>().Publish(fileID);
        }

        public async Task<CacheFile> UpdateDocumentMetadata(CacheFile requestedDocument)
        {
            return await requestedDocument.UpdateDocumentMetadata();
        }
    }
}
