using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

/// <summary>
/// The SyncInforService is meant for adding a central point to managing the Syncs in the system
/// </summary>
public class SyncInfoService : BaseService, ISyncInfoService
{
    private readonly ISyncInfoRepository _syncInfoRepository;

    public SyncInfoService(
        ISyncInfoRepository syncInfoRepository,
        ISyncManager syncManager,
        IAppSettingService appSettingService,
        Interface.Logger.ILogger logger)
        : base(syncManager, appSettingService, logger)
    {
        _syncInfoRepository = syncInfoRepository;
    }

    /// <summary>
    /// Gets if we can sync job again based on the sync delay.
    /// </summary>
    /// <param name="syncKey"></param>
    /// <param name="syncDelayInSeconds"></param>
    /// <param name="token"></param>
    /// <returns></returns>
    public async Task<bool> GetCanSyncAgain(string syncKey, int syncDelayInSeconds, CancellationToken token = default)
    {
        // The caller's token is linked with the service's own Token, so either one cancels the
        // lookup.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var syncInfo = await _syncInfoRepository.GetSyncInfoBySyncKeyAndUserId(syncKey, _appSettingService.CurrentUserGlobalUserId, linkedCts.Token).ConfigureAwait(false);
            // A missing record or missing date counts as never synced and allows a sync. Example:
            // last sync 10:00:00 with a 300 second delay allows a sync only after 10:05:00;
            // exactly 10:05:00 still returns false.
            if (syncInfo == null || syncInfo.LastSyncDate == null || syncInfo.LastSyncDate.Value.AddSeconds(syncDelayInSeconds) < DateTime.UtcNow)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        catch (Exception e)
        {
            // Any failure, including cancellation, is logged and blocks the sync rather than
            // allowing it.
            _logger.Log(e.Message);
            return false;
        }
    }

    /// <summary>
    /// Gets the last sync time based on sync key.
    /// </summary>
    /// <param name="syncKey"></param>
    /// <param name="token"></param>
    /// <returns></returns>
    public async Task<DateTimeOffset?> GetLastSyncedTimeForKey(string syncKey, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var syncInfo = await _syncInfoRepository.GetSyncInfoBySyncKeyAndUserId(syncKey, _appSettingService.CurrentUserGlobalUserId, linkedCts.Token).ConfigureAwait(false);
            return syncInfo?.LastSyncDate;
        }
        catch (Exception e)
        {

            // Cancellation and repository errors both come back as null, the same as "never
            // synced".
            _logger.Log(e.Message);
            return null;
        }
    }

    /// <summary>
    /// Gets the last sync time based on entity fetch query.
    /// </summary>
    /// <param name="entityIdentifier"></param>
    /// <param name="token"></param>
    /// <returns></returns>
    public async Task<DateTimeOffset?> GetLastSyncedTimeForEntity(EntityItemIdentifier entityIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var syncInfo = await _syncInfoRepository.GetSyncInfoByEntityAndUserId(entityIdentifier, _appSettingService.CurrentUserGlobalUserId, linkedCts.Token).ConfigureAwait(false);
            return syncInfo?.LastSyncDate;
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return null;
        }
    }

    /// <summary>
    /// Updates the sync info for a sync key.
    /// </summary>
    /// <param name="syncKey"></param>
    /// <param name="syncDateTime"></param>
    /// <param name="token"></param>
    /// <returns></returns>
    public async Task UpdateSyncInfoForSyncKey(
        string syncKey, 
        DateTimeOffset syncDateTime, 
        CancellationToken token = default,
        int syncErrorCode = 0,
        string syncErrorMessage = null)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try
        {
            var syncInfo = await _syncInfoRepository.GetSyncInfoBySyncKeyAndUserId(syncKey, _appSettingService.CurrentUserGlobalUserId, linkedCts.Token).ConfigureAwait(false);
            // The first sync for this key and user creates the record; later ones overwrite date
            // and error fields in place.
            if (syncInfo == null)
                syncInfo = new SyncInfo()
                {
                    SyncKey = syncKey,
                    UserId = _appSettingService.CurrentUserGlobalUserId,
                    LastSyncDate = syncDateTime,
                    SyncErrorCode = syncErrorCode,
                    SyncErrorMessage = syncErrorMessage,
                };
            else
            {
                syncInfo.LastSyncDate = syncDateTime;
                // Error code and message are replaced on every call, so a call with the defaults
                // clears an earlier error.
                syncInfo.SyncErrorCode = syncErrorCode;
                syncInfo.SyncErrorMessage = syncErrorMessage;
            }
            // No ConfigureAwait here, unlike the lookup above, so this await may resume on
            // whichever context the lookup left it on.
            await _syncInfoRepository.Upsert(syncInfo, linkedCts.Token);
        }
        catch (Exception e)
        {
            // Failures are only logged, so callers cannot tell whether the sync info was saved.
            _logger.Log(e.Message);
        }
    }

    
}
