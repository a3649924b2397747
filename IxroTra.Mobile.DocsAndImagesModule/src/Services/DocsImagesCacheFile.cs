/*
 * Represents one work order document as an entry in the shared file cache, supplying the hooks
 * that the base CacheFile type exposes. When the document's bytes are needed,
 * FetchDocumentDataAsync builds an identifier for the document under its work order and downloads
 * the file through the sync processor, publishing download started and completed events around
 * that call. When the file has been added to the cache, the document is marked as downloaded in
 * the repository before the base hook runs. Metadata updates return this same instance, and no
 * other cache files are deleted after an update.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.DocumentCache;
using IxroTra.Mobile.DocsAndImagesModule.Sync.Interfaces;

namespace IxroTra.Mobile.DocsAndImagesModule.Services
{
    using Models;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class DocsImagesCacheFile : CacheFile, IDisposable
    {
        public Document Document { get; set; }

        private IDocumentSyncProcessor _documentSyncProcessor;
        private IEventAggregator _eventAggregator;
        private IDocumentRepository _documentRepository;

        readonly SemaphoreSlim _fetchDocumentLock = new SemaphoreSlim(1, 1);

        public DocsImagesCacheFile(Document document,
                                   IDocumentSyncProcessor documentSyncProcessor,
                                   IDocumentRepository documentRepository,
                                   IEventAggregator eventAggregator) 
        {
            Document = document;
            _documentSyncProcessor = documentSyncProcessor;
            _eventAggregator = eventAggregator;
            _documentRepository = documentRepository;
        }

        public override async Task<IEnumerable<CacheFile>> DocumentsToDeleteAfterUpdating() =>
            Enumerable.Empty<CacheFile>();

        public override async Task<CacheFile> UpdateDocumentMetadata() 
            => this;

        public override async Task OnDocumentAdded()
        {
            // Marks the document as downloaded, keyed by FileId, which the cache service sets to
            // the document Id.
            await _documentRepository.UpdateIsDownloaded(this.FileId, true);
            await base.OnDocumentAdded();
        }

        public override async Task<Stream> FetchDocumentDataAsync()
        {
            Stream docStream = null;
            // The matching completed event is published in finally, so listeners get a completion
            // for each start whether the download returns or throws.
            _eventAggregator.GetEvent<FileDownloadStartedEvent>().Publish(this.FileId);

            using (CancellationTokenSource source = new CancellationTokenSource())
            {
                try
                {
                    // Identifies the file as a document image whose parent is the document's work
                    // order; ForHistory is passed unchanged to the sync processor.
                    EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier()
                    {
                        ItemId = this.Document.Id.ToString(),
                        ItemType = EntityItemType.DocumentImage,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = Document.WorkOrderId.ToString()
                    };

                    docStream = await _documentSyncProcessor.DownloadFile(entityItemIdentifier, ForHistory, source.Token);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    _eventAggregator.GetEvent<FileDownloadCompletedEvent>().Publish(this.FileId);
                }
            }

            return docStream;
        }

        public void Dispose() => _fetchDocumentLock.Dispose();
    }
}
