/*
 * Persists SyncInfo records per user, found either by an entity identifier or by a sync key
 * string, together with the user's Guid.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ISyncInfoRepository : IRepository<SyncInfo>, ISyncableModelRepository<SyncInfo>
{
    Task<SyncInfo> GetSyncInfoByEntityAndUserId(EntityItemIdentifier entityIdentifier, Guid userId,
        CancellationToken token);

    Task<SyncInfo> GetSyncInfoBySyncKeyAndUserId(string syncKey, Guid userId, CancellationToken token);
}
