/*
 * Passes backend version reads and upserts to the repository. It links the caller's token with the
 * inherited service Token, so either one can cancel the call. Cancellation is logged and absorbed:
 * a cancelled read returns null and a cancelled upsert simply returns. Only
 * OperationCanceledException is caught, so any other exception reaches the caller.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.ViewModelServices;
using IxroTra.Commons.Interface.Logger;

using IxroTra.Models;

namespace IxroTra.Commons.Services.ViewModelServices;

public class BackendVersionService : BaseService, IBackendVersionService
{
    public IBackendVersionRepository BackendVersionRepository { get; set; }

    public BackendVersionService(
        IBackendVersionRepository backendVersionRepository,
        ISyncManager syncManager,
        IAppSettingService appSettingService,
        ILogger logger) : base(syncManager, appSettingService, logger)
    {
        BackendVersionRepository = backendVersionRepository;
    }

    public async Task<BackendVersion?> GetBackendVersion(CancellationToken token = default)
    {
        // The linked source is disposed when the method ends, after the awaited call finishes.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await BackendVersionRepository.GetBackendVersion(linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching backend version \n Message: {e.Message}");
            return null;
        }
    }

    public async Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            await BackendVersionRepository.UpsertBackendVersion(version, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in upserting backend version \n Message: {e.Message}");
        }
    }
}
