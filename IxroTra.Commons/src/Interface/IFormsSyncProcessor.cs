/*
 * Extends the generic sync contract for form templates with a file download that returns a stream.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IFormsSyncProcessor : ISyncProcessor<FormTemplate>
{
    Task<Stream> DownloadFile(EntityItemIdentifier entityItemIdentifier, bool forHistory, CancellationToken cancellationToken = default, int retryCount = 0);
}
