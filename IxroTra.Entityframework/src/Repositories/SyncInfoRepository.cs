/*
 * SyncInfo records hold synchronisation state keyed by SyncKey and user. Each lookup opens its own
 * scope and IDatabaseContext and reads untracked, and these methods let exceptions reach the
 * caller instead of hiding them. The find expressions used by BaseRepository match on SyncKey
 * alone.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using IxroTra.Commons.Models;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class SyncInfoRepository : BaseRepository<SyncInfo, string>, ISyncInfoRepository
{
    /// <summary>
    /// Kept so each lookup can open its own dependency scope.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public SyncInfoRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    public async Task<SyncInfo> GetSyncInfoBySyncKeyAndUserId(string syncKey, Guid userId, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.SyncInfoCollection
                                        .AsNoTracking()
                                        .FirstOrDefaultAsync(info => info.SyncKey.Equals(syncKey) && info.UserId.Equals(userId));

            // This is null when no record has both this key and this user.
            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            // Unlike the other repositories, the error is logged and then rethrown rather than
            // turned into a default value.
            throw;
        }
    }

    public async Task<SyncInfo> GetSyncInfoByEntityAndUserId(EntityItemIdentifier entityIdentifier, Guid userId, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // The full key is taken before ParentId is cleared, so it still includes the parent.
            var syncKey = entityIdentifier.GetSyncKey();

            var entityIdentifierWithoutParentId = entityIdentifier;
            entityIdentifierWithoutParentId.ParentId = string.Empty;
            // The second key is built from the same identifier with an empty ParentId, which
            // allows a record stored without a parent to match.
            var synckeyWithoutParentId = entityIdentifierWithoutParentId.GetSyncKey();

            // A record matches either key for the same user; if both exist, no order decides which
            // one is returned.
            var result = await dbContext.SyncInfoCollection
                                         .AsNoTracking()
                                         ?.FirstOrDefaultAsync(
                                             info =>
                                                 (info.SyncKey.Equals(syncKey) || info.SyncKey.Equals(synckeyWithoutParentId))
                                                 && info.UserId.Equals(userId));
            return result;
        }
        catch
        {
            // Rethrows without logging, so callers get the original exception and stack.
            throw;
        }
    }

    /// <summary>
    /// This in-memory form ignores UserId and matches on SyncKey only, like the expression versions
    /// below.
    /// </summary>
    public override Func<SyncInfo, bool> GetFindQuery(SyncInfo item) => (i) => i.SyncKey == item.SyncKey;
    protected override System.Linq.Expressions.Expression<Func<SyncInfo, bool>> FindQuery(SyncInfo item) => FindQueryById(item.SyncKey);
    protected override System.Linq.Expressions.Expression<Func<SyncInfo, bool>> FindQueryById(string id) => (si) => si.SyncKey == id;

    /// <summary>
    /// SyncInfo records hold synchronisation state keyed by SyncKey and user. Each lookup opens its
    /// own scope and IDatabaseContext and reads untracked, and these methods let exceptions reach
    /// the caller instead of hiding them. The find expressions used by BaseRepository match on
    /// SyncKey alone.
    /// </summary>
    protected override bool RequireTransitionLock() => false;
}
