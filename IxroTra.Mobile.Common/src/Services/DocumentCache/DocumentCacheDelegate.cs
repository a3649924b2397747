/*
 * Connects CacheFile documents to the document cache by passing most cache callbacks straight to
 * the CacheFile itself. Offline state comes from the connection service. Deletion for a space is
 * announced as a FileDeletedForSpaceEvent through the event aggregator. Both dependencies are set
 * once in the constructor.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Viewpoint.Mobile.DocumentCache;



namespace IxroTra.Mobile.Common.Services.DocumentCache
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

        #region IDocumentCacheDelegate impl

        public async Task<IEnumerable<CacheFile>> DocumentsToDeleteAfterUpdating(CacheFile document)
        {
            return await document.DocumentsToDeleteAfterUpdating();
        }

        public async Task<Stream> FetchDocumentDataAsync(CacheFile document)
        {
            return await document.FetchDocumentDataAsync();
        }

        public bool IsOffline()
        {
            // Offline is the negation of IsOnline, so any state the connection service does not
            // report as online counts as offline.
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

        public async Task OnDocumentDeletedForSpace(Guid fileID)
        {
            // Nothing is awaited here, so the returned task completes as soon as Publish returns.
            _eventAggregator.GetEvent<FileDeletedForSpaceEvent>().Publish(fileID);
        }

        /// <summary>
        /// The result is whatever CacheFile the document's own UpdateDocumentMetadata produces.
        /// </summary>
        public async Task<CacheFile> UpdateDocumentMetadata(CacheFile requestedDocument)
        {
            return await requestedDocument.UpdateDocumentMetadata();
        }


        #endregion

    }
}
