/*
 * Reads Status records from the status repository by company code, by character key or by
 * description. Each call links the caller's token with the base service's Token, so cancelling
 * either one stops the read. Only OperationCanceledException is caught; any other exception
 * reaches the caller.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

public class StatusService :BaseService, IStatusService
{
    private readonly IStatusRepository _statusRepository;

    public StatusService(IStatusRepository statusRepository, ISyncManager syncManager,IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        _statusRepository = statusRepository;
    }

    public async Task<List<Status>> GetAllStatusForCompanyCode(string itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await _statusRepository.GetAllStatusForCompanyCodeAsync(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Cancellation gives an empty list, which the caller cannot tell apart from a company
            // that has no statuses.
            return new List<Status>();
        }
    }
    public async Task<Status> GetStatusAsync(char itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await _statusRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // On cancellation a new, empty Status is returned instead of null, so a null check
            // alone cannot tell a cancelled read from a found record.
            return new Status();
        }
    }
    
    public async Task<Status> GetStatusByDescriptionAsync(string statusDescription, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            return await _statusRepository.ReadByDescription(statusDescription, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Same fallback as GetStatusAsync: an empty Status, not null.
            return new Status();
        }
    }
    
}
