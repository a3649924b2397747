/*
 * Declares Document storage on IRepository and ISyncableModelRepository, with reads by one or many
 * work order ids, a count, description strings, an UpdateIsDownloaded setter and a
 * GetWorkOrderDocumentsToDownload query.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface IDocumentRepository : IRepository<Document>, ISyncableModelRepository<Document>
	{
        Task<List<Document>> GetWorkOrderDocuments(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
        Task<List<Document>> GetWorkOrderDocuments(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default(CancellationToken));
        Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Returns plain strings rather than Document objects, unlike the other per-work-order
        /// reads.
        /// </summary>
        Task<List<string>> GetDocumentDescriptionAsync(Guid workOrderId, CancellationToken token = default(CancellationToken));

        /// <summary>
        /// Keyed by the document's Guid rather than a Document instance, and takes the new flag
        /// value directly.
        /// </summary>
        Task UpdateIsDownloaded(Guid documentId, bool isDownloaded, CancellationToken cancellationToken = default(CancellationToken));

        Task<List<Document>> GetWorkOrderDocumentsToDownload(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
	}
}
