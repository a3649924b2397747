/*
 * Cache entry for a work-order document or a site form template that knows how to download its own
 * bytes. The constructor used decides which sync processor and repository are filled in.
 * FetchDocumentDataAsync then picks the matching download path from the runtime type of
 * FormDocumentModel. After the cache stores the data, OnDocumentAdded marks a Document as
 * downloaded. Every fetch, whether it succeeds or fails, ends by publishing
 * FileDownloadCompletedEvent with the FileId.
 */
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Services;

public class DocsImagesCacheFile : CacheFile, IDisposable
{
    private IEventAggregator _eventAggregator;
    private readonly IDocumentSyncProcessor _documentSyncProcessor;
    private readonly IFormsSyncProcessor? _formsSyncProcessor;
    private readonly IDocumentRepository? _documentRepository;
    private readonly IFormsRepository _formsRepository;
    public ModelBase FormDocumentModel { get; set; }
    private readonly SemaphoreSlim _fetchDocumentLock = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Form path: sets only the forms processor and repository, so the document fields stay null
    /// and a Document model must not be paired with this constructor.
    /// </summary>
    public DocsImagesCacheFile(ModelBase formDocumentModel, IFormsRepository formsRepository, IDependencyResolver dependencyResolver, IEventAggregator eventAggregator)
    {
        FormDocumentModel = formDocumentModel;
        _formsSyncProcessor = dependencyResolver.GetService<IFormsSyncProcessor>();
        _formsRepository = formsRepository;
        _eventAggregator = eventAggregator;
    }

    /// <summary>
    /// Document path: sets the document processor and repository and leaves the forms ones null.
    /// </summary>
    public DocsImagesCacheFile(ModelBase formDocumentModel, IDocumentRepository documentRepository, IDependencyResolver dependencyResolver, IEventAggregator eventAggregator)
    {
        FormDocumentModel = formDocumentModel;
        _documentSyncProcessor = dependencyResolver.GetService<IDocumentSyncProcessor>();
        _documentRepository = documentRepository;
        _eventAggregator = eventAggregator;
    }

    /// <summary>
    /// Nothing else needs removing when this entry is updated.
    /// </summary>
    public override async Task<IEnumerable<CacheFile>> DocumentsToDeleteAfterUpdating()
    {
        return Enumerable.Empty<CacheFile>();
    }

    /// <summary>
    /// Returns this entry as is; no metadata is refreshed.
    /// </summary>
    public override async Task<CacheFile> UpdateDocumentMetadata()
    {
        return this;
    }

    public override async Task OnDocumentAdded()
    {
        // Only Document models track a downloaded flag, so form templates go straight to the base
        // handling.
        if(this.FormDocumentModel is Document)
        {
            await _documentRepository.UpdateIsDownloaded(this.FileId, true);
        }
        await base.OnDocumentAdded();
    }

    public override async Task<Stream> FetchDocumentDataAsync()
    {
        Stream stream = null;

        using (var cancellationTokenSource = new CancellationTokenSource())
        {

            try{
              EntityItemIdentifier itemIdentifier = new EntityItemIdentifier();

              // The runtime type picks the identifier: a Document is a child of its work order and
              // passes ForHistory, while a FormTemplate is a child of its site and always
              // downloads with false. Any other model leaves stream null.
              if(this.FormDocumentModel is Document)
              {
                  var document = this.FormDocumentModel as Document;
                  itemIdentifier = new EntityItemIdentifier()
            {
                ItemId = document.Id.ToString(),
                        ItemType = EntityItemType.Document,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = document.WorkOrderId.ToString()
                    };
                stream = await _documentSyncProcessor.DownloadFile(itemIdentifier, this.ForHistory, cancellationTokenSource.Token);
              }else if(this.FormDocumentModel is FormTemplate)
              {
                  var form = this.FormDocumentModel as FormTemplate;
                  itemIdentifier = new EntityItemIdentifier()
            {
                ItemId = form.Id.ToString(),
                        ItemType = EntityItemType.FormTemplate,
                        ParentItemType = EntityItemType.Site,
                        ParentId = form.SiteCode?.ToString()
                    };
                stream = await _formsSyncProcessor.DownloadFile(itemIdentifier, false, cancellationTokenSource.Token);
              }
          }
            catch (Exception e){
                throw e;
            }
            finally{
                // Runs on success and on failure alike, so listeners learn that the download ended
                // even when the exception propagates.
                _eventAggregator.GetEvent<FileDownloadCompletedEvent>().Publish(FileId);
            }
        }
    return stream;
  }
   public void Dispose()
   {
     _fetchDocumentLock.Dispose();
   }
}
