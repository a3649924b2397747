/*
 * Declares the document operations for a work order: listing its documents and their descriptions,
 * updating one document, creating documents together with their media files, and setting a
 * document's downloaded flag.
 */
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces
{
    using Models;

    public interface IDocumentService
    {
        Task<List<Document>> GetDocumentsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task<List<string>> GetAllDocumentDescriptionsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task UpdateDocumentAsync(Document document, CancellationToken cancellationToken = default);
        /// <summary>
        /// Each entry pairs a new document with the media file whose data is cached for it.
        /// </summary>
        Task CreateNewDocsAndImages(IDictionary<Document, MediaFile> documents, CancellationToken cancellationToken = default);
        Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default);
    }
}
