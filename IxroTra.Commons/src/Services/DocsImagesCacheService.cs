/*
 * Maps document and form template models to cached files and passes path, stream, add and delete
 * calls through to the injected file cache service. Each call builds a new DocsImagesCacheFile in
 * GetCacheFile, which picks the extension and repository by model type and also hands over the
 * shared event aggregator. Path and stream lookups catch errors raised inside their try blocks,
 * log which kind of model failed, and return an empty result carrying the model's Id. Add and
 * Delete build the cache file without the history flag, so they only address the non-history
 * entry.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Prism.Events;

namespace IxroTra.Commons.Services;
/// <summary>
/// The primary constructor passes syncManager, appSettingService and logger on to BaseService,
/// which supplies the _logger used in the catch blocks below; the other dependencies are kept in
/// fields.
/// </summary>
public class DocsImagesCacheService(IFileCacheService fileCacheService, IDocumentRepository documentRepository,IFormsRepository formsRepository,IDependencyResolver dependencyResolver, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger, IEventAggregator eventAggregator) : BaseService(syncManager, appSettingService, logger), IDocsImagesCacheService
{
  private readonly IFileCacheService _cacheService = fileCacheService;
  private readonly IDocumentRepository _documentRepository = documentRepository;
  private readonly IDocumentSyncProcessor _documentSyncProcessor;
  private readonly IFormsRepository _formsRepository = formsRepository;
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;
    /// <summary>
    /// GetCacheFile reads this settable property each time it builds a cache file, so replacing it
    /// affects only cache files built afterwards.
    /// </summary>
    public IEventAggregator _eventAggregator { get; set; } = eventAggregator;

    /// <summary>
    /// Never throws for Document or FormTemplate input; failures are logged and an empty result
    /// carrying the model's Id is returned. Any other model type gives an empty result with a
    /// default Id.
    /// </summary>
    public async Task<PathResult> GetFilePathResultAsync(ModelBase formDocumentModel,bool forHistory = false, CancellationToken cancellationToken = default)
    {
        try
        {
            // Cancellation is checked once, before the cache file is built; the token is not
            // passed on to the file cache, so cancellation after this point does not stop the
            // lookup.
            cancellationToken.ThrowIfCancellationRequested();
            if (formDocumentModel is Document)
            {
                var document = formDocumentModel as Document;
               var cacheFile = this.GetCacheFile(document,forHistory);
              
                // If the same FileId is already being fetched, the file cache returns an empty
                // result straight away instead of waiting, so callers should also listen for
                // FilePathSuccessfulEvent.
                return await _cacheService.GetFilePathResultAsync(cacheFile);
            }

            if (formDocumentModel is FormTemplate)
            {
                var formTemplate = formDocumentModel as FormTemplate;
                var cacheFile = this.GetCacheFile(formTemplate,forHistory);
                return await _cacheService.GetFilePathResultAsync(cacheFile);
            }
        }
        catch (OperationCanceledException e)
        {
            // Cancellation is caught separately only to log the work order for documents; the
            // outcome is the same empty result.
            if (formDocumentModel is Document)
            {
                _logger.Log($"Error in fetching file path for document {((Document)formDocumentModel).Id} in WorkOrder {((Document)formDocumentModel).WorkOrderId} \n Message: {e.Message}");

            }
            else if (formDocumentModel is FormTemplate)
            {
                _logger.Log($"Error in fetching file path for formtemplate {((FormTemplate)formDocumentModel).Id} \n Message: {e.Message}");
            }
        }
        catch (Exception ex)
        {
            if (formDocumentModel is Document)
            {
                _logger?.Log($"Error in fetching file path for document {((Document)formDocumentModel).Id} from [{nameof(DocsImagesCacheService)} - {nameof(GetFilePathResultAsync)}] \n Message: {ex.Message}");
            }
            else if (formDocumentModel is FormTemplate)
            {
                _logger?.Log($"Error in fetching file path for formtemplate {((FormTemplate)formDocumentModel).Id} from [{nameof(DocsImagesCacheService)} - {nameof(GetFilePathResultAsync)}] \n Message: {ex.Message}");
            }
        }

        // Reached only after an exception has been caught. The type checks are repeated so the
        // empty result still carries the model's Id; for example, a Document whose lookup throws
        // gets PathResult.Empty(document.Id).
        if (formDocumentModel is Document)
        {
            var document = formDocumentModel as Document;
            return PathResult.Empty(document.Id);
        }

        if (formDocumentModel is FormTemplate)
        {
            var formTemplate = formDocumentModel as FormTemplate;
            return PathResult.Empty(formTemplate.Id);

        }

        // A null model also ends up here, because is-checks are false for null.
        return PathResult.Empty(default);
    }

    /// <summary>
    /// Builds a fresh cache file on each call. Documents take their extension from the file name,
    /// while form templates are always "pdf". Any other model type gives null.
    /// </summary>
    private DocsImagesCacheFile? GetCacheFile(ModelBase formDocumentModel, bool forHistory = false)
    {
        string extension = "";
        DocsImagesCacheFile? cacheFile;
        if (formDocumentModel is Document)
        {
            var document = formDocumentModel as Document;
            extension = FileHelper.GetFileExtension(document.Filename);
            // The document repository is passed in here, while templates get the forms repository;
            // FileId and ForHistory go onto the same object.
            cacheFile = new DocsImagesCacheFile(document, _documentRepository, _dependencyResolver,_eventAggregator)
            {
                FormDocumentModel = document,
                Extension = extension,
                FileId = document.Id,
                ForHistory = forHistory
            };
            return cacheFile;
        }
        else if (formDocumentModel is FormTemplate)
        {
            var formTemplate = formDocumentModel as FormTemplate;
            extension = "pdf";
            cacheFile = new DocsImagesCacheFile(formTemplate, _formsRepository, _dependencyResolver, _eventAggregator)
            {
                FormDocumentModel = formTemplate,
                Extension = extension,
                FileId = formTemplate.Id,
                ForHistory = forHistory
            };
            return cacheFile;
        }
        return null;
    }

    /// <summary>
    /// Assumes the item is a Document. A FormTemplate would become null here and make GetCacheFile
    /// return null.
    /// </summary>
    public async Task Add(ModelBase cacheItem, Stream cacheData, CancellationToken cancellationToken = default)
    {
        Document cacheDocument = cacheItem as Document;
        // forHistory is left at its default of false, so items added here are always non-history
        // cache files.
        DocsImagesCacheFile cacheFile = GetCacheFile(cacheDocument);
        // The file cache logs and swallows its own errors, so this call completes even when the
        // add fails.
        await _cacheService.Add(cacheFile, cacheData, cancellationToken);
    }

    /// <summary>
    /// Model types other than FormTemplate and Document are ignored.
    /// </summary>
    public async Task Delete(ModelBase cacheItem, CancellationToken cancellationToken = default)
    {
        if (cacheItem is FormTemplate)
        {
            FormTemplate cacheDocument = cacheItem as FormTemplate;
            // The cache file is built with ForHistory false. The token is not forwarded, so the
            // file cache's cancellation check receives no token.
            DocsImagesCacheFile cacheFile = GetCacheFile(cacheDocument);
            await _cacheService.Delete(cacheFile);
        }
        else if (cacheItem is Document)
        {
            Document cacheDocument = cacheItem as Document;
            DocsImagesCacheFile cacheFile = GetCacheFile(cacheDocument);
            await _cacheService.Delete(cacheFile);
        }
    }

    /// <summary>
    /// The Id is read before the try block, so a model that is neither Document nor FormTemplate
    /// fails here uncaught, because the cast gives null.
    /// </summary>
    public async Task<StreamResult> GetFileStreamResultAsync(ModelBase formDocumentModel,bool forHistory = false, CancellationToken cancellationToken = default)
    {
        Guid formDoumentId;
        if (formDocumentModel is Document)
        {
            var document = formDocumentModel as Document;
            formDoumentId = document.Id;
        }
        else
        {
            var formTemplate = formDocumentModel as FormTemplate;
            formDoumentId = formTemplate.Id;
        }
        // Returned unchanged when cancellation or an error is caught below.
        var result = StreamResult.Empty(formDoumentId);
        try
        {
            cancellationToken.ThrowIfCancellationRequested();

            // When control gets here the model is always a non-null Document or FormTemplate,
            // because any other type already failed on the Id read above. One branch therefore
            // always assigns cacheFile.
            DocsImagesCacheFile? cacheFile = null;
            if (formDocumentModel is Document)
            {
                var document = formDocumentModel as Document;
                 cacheFile = this.GetCacheFile(document,forHistory);
                

            }
            else if (formDocumentModel is FormTemplate)
            {
                var formTemplate = formDocumentModel as FormTemplate;
                cacheFile = this.GetCacheFile(formTemplate,forHistory);
            }
            // Unlike the path method, the token is forwarded here. The file cache turns its own
            // fetch errors into results with a message, so the catches below mainly see the
            // cancellation check above.
            result = await _cacheService.GetFileStreamResultAsync(cacheFile, cancellationToken); 

        }
        
        catch (OperationCanceledException e)
        {
            if (formDocumentModel is Document)
            {
                _logger.Log($"Error in fetching file stream for document {((Document)formDocumentModel).Id} in Work Order {((Document)formDocumentModel).WorkOrderId} \n Message: {e.Message}");
            }
            else if (formDocumentModel is FormTemplate)
            {
                _logger.Log($"Error in fetching file stream for formtemplate {((FormTemplate)formDocumentModel).Id} \n Message: {e.Message}");
            }
        }
        catch (Exception ex)
        {
            if (formDocumentModel is Document)
            {
                _logger?.Log($"Error in fetching file stream for document {((Document)formDocumentModel).Id} from [{nameof(DocsImagesCacheService)} - {nameof(GetFileStreamResultAsync)}] \n Message: {ex.Message}");
            }
            else if (formDocumentModel is FormTemplate)
            {
                _logger?.Log($"Error in fetching file stream for formtemplate {((FormTemplate)formDocumentModel).Id} from [{nameof(DocsImagesCacheService)} - {nameof(GetFileStreamResultAsync)}] \n Message: {ex.Message}");
            }
        }
        // Holds either the file cache's result or the empty result created before the try block.
        // For a duplicate in-flight request, the file cache's result is empty.
        return result;
    }
}
