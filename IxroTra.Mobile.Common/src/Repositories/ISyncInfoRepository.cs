/*
 * Declares SyncInfo storage on IRepository and ISyncableModelRepository, with two lookups that
 * each pair a user Guid with either an EntityItemIdentifier or a string sync key; both need an
 * explicit token.
 */
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
    public interface ISyncInfoRepository : IRepository<SyncInfo>, ISyncableModelRepository<SyncInfo>
	{
        Task<SyncInfo> GetSyncInfoByEntityAndUserId(EntityItemIdentifier entityIdentifier, System.Guid userId, CancellationToken token);
        Task<SyncInfo> GetSyncInfoBySyncKeyAndUserId(string syncKey, System.Guid userId, CancellationToken token);
    }
}
