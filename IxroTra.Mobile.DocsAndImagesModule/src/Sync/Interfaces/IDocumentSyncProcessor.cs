/*
 * Declares the document sync contract, which combines generic sync, record pushing and history
 * pulling.
 */
using IxroTra.Mobile.Common.Sync.Interfaces;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;

namespace IxroTra.Mobile.DocsAndImagesModule.Sync.Interfaces
{
    using Models;

    public interface IDocumentSyncProcessor :
        ISyncProcessor<Document>,
        IPushRecords,
        IPullHistoryRecords<Document>
    {
        /// <summary>
        /// Returns one file's stream by item identifier; retryCount defaults to 0 when not
        /// supplied.
        /// </summary>
        Task<Stream> DownloadFile(EntityItemIdentifier entityItemIdentifier, 
                                  bool forHistory,
                                  CancellationToken cancellationToken = default,
                                  int retryCount = 0);
    }
}
