/*
 * Records when each sync key or entity was last synced, along with an error code and message, and
 * answers from a delay in seconds whether another sync may start.
 */
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

public interface ISyncInfoService
{
    Task<DateTimeOffset?> GetLastSyncedTimeForKey(string syncKey, CancellationToken token = default);
    /// <summary>
    /// syncErrorCode defaults to 0 and syncErrorMessage to null when callers omit them.
    /// </summary>
    Task UpdateSyncInfoForSyncKey(string syncKey, DateTimeOffset syncDateTime,
        CancellationToken token = default, int syncErrorCode = 0, string syncErrorMessage = null);
    Task<bool> GetCanSyncAgain(string syncKey, int syncDelayInSeconds, CancellationToken token = default);
    Task<DateTimeOffset?> GetLastSyncedTimeForEntity(EntityItemIdentifier entityIdentifier, CancellationToken token = default);
}
