/*
 * Document sync contract joining generic sync, push and history pull, plus a file download that
 * may return a null stream.
 */
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IDocumentSyncProcessor : ISyncProcessor<Document>, IPushRecords, IPullHistoryRecords<Document>
{
    Task<Stream?> DownloadFile(EntityItemIdentifier entityItemIdentifier,  bool forHistory, CancellationToken cancellationToken = default, int retryCount = 0);
}
