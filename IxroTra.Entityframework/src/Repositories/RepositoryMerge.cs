using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// The merge side of ISyncableModelRepository: writes what a pull brought into the local
/// database. A local record with a change that has not been pushed yet (pending send, pending
/// delete or a failed send) is never overwritten or removed by a merge.
/// </summary>
internal static class RepositoryMerge
{
    /// <summary>
    /// Remote records are matched to local ones with <paramref name="findQuery"/> (built from the
    /// remote record), or by the mapped primary key when none is given. Remote records marked
    /// deleted remove their local counterpart; the others are created or update it, each with its
    /// related records, in a context and save of its own (as CreateAll does), so one failing record
    /// does not undo the others. <paramref name="trackChangeEntries"/> is the repository's hook that
    /// sets the final state of the tracked entries before each save. With
    /// <paramref name="removeMissing"/>, local records that have no remote counterpart are removed.
    /// A null <paramref name="localItems"/> merges against every stored record.
    /// </summary>
    public static async Task<string> Merge<T>(IDependencyResolver dependencyResolver, ILogger logger,
        List<T> remoteItems, List<T> localItems, bool removeMissing, Func<T, Func<T, bool>> findQuery,
        CancellationToken token, Action<IEnumerable<EntityEntry>> trackChangeEntries = null)
        where T : class
    {
        var name = typeof(T).Name;
        token.ThrowIfCancellationRequested();
        remoteItems ??= [];
        int created = 0, updated = 0, deleted = 0, kept = 0, failed = 0;
        try
        {
            using (var scope = dependencyResolver.CreateScope())
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                localItems ??= dbContext.Set<T>().IgnoreQueryFilters().AsNoTracking().ToList();
                findQuery ??= KeyQuery<T>(dbContext);
            }

            var matchedLocals = new HashSet<T>(ReferenceEqualityComparer.Instance);
            foreach (var remote in remoteItems.Where(r => r != null))
            {
                token.ThrowIfCancellationRequested();
                var local = localItems.FirstOrDefault(findQuery(remote));
                if (local != null) matchedLocals.Add(local);

                if (local != null && HasLocalChange(local))
                {
                    kept++;
                    continue;
                }
                if (local == null && remote is ModelBase { IsDeleted: true })
                {
                    continue;
                }

                using var scope = dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    if (remote is ModelBase { IsDeleted: true })
                    {
                        dbContext.Set<T>().Remove(local);
                    }
                    else if (local == null)
                    {
                        await dbContext.Set<T>().AddAsync(remote);
                    }
                    else
                    {
                        dbContext.Set<T>().Update(remote);
                    }
                    trackChangeEntries?.Invoke(dbContext.ChangeTracker.Entries());
                    // A pull running beside this one stored a related record (the customer of
                    // a work order) after the hook marked it new: the hook marks it again, as
                    // often as another related record (its site) comes in before the next save.
                    for (var retries = dbContext.ChangeTracker.Entries().Count(); ; retries--)
                    {
                        try
                        {
                            await dbContext.SaveChangesAsync();
                            break;
                        }
                        catch (DbUpdateException) when (trackChangeEntries != null && retries > 0)
                        {
                            trackChangeEntries(dbContext.ChangeTracker.Entries());
                        }
                    }

                    if (remote is ModelBase { IsDeleted: true }) deleted++;
                    else if (local == null) created++;
                    else updated++;
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    failed++;
                    logger.Log($"Exception while merging {name} : {ex.Message}");
                    if (ex.InnerException != null)
                    {
                        logger.Log(ex.InnerException.Message);
                    }
                }
            }

            if (removeMissing)
            {
                using var scope = dependencyResolver.CreateScope();
                var dbContext = scope.Resolve<IDatabaseContext>();
                foreach (var local in localItems.Where(l => l != null && !matchedLocals.Contains(l)))
                {
                    if (HasLocalChange(local))
                    {
                        kept++;
                        continue;
                    }
                    dbContext.Set<T>().Remove(local);
                    deleted++;
                }
                await dbContext.SaveChangesAsync();
            }

            return $"Merge results for {name} : Deleted ({deleted}), Updated ({updated}), Created ({created}), Kept local changes ({kept}), Failed ({failed})";
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            logger.Log($"Exception while merging {name} : {ex.Message}");
            if (ex.InnerException != null)
            {
                logger.Log(ex.InnerException.Message);
            }
            return $"Exception while merging {name} : Count = {remoteItems.Count}";
        }
    }

    /// <summary>
    /// True when the local record holds a change the server has not accepted yet.
    /// </summary>
    private static bool HasLocalChange(object local)
        => local is OfflineModelBase { IsPendingSend: true } or OfflineModelBase { IsPendingDelete: true } or OfflineModelBase { HasSendError: true };

    /// <summary>
    /// Matches records by the values of the primary key the context maps for <typeparamref name="T"/>.
    /// </summary>
    private static Func<T, Func<T, bool>> KeyQuery<T>(IDatabaseContext dbContext)
        where T : class
    {
        var key = ((DbContext)dbContext).Model.FindEntityType(typeof(T))!.FindPrimaryKey()!.Properties
            .Select(p => p.PropertyInfo!)
            .ToList();
        return remote => local => key.All(p => Equals(p.GetValue(remote), p.GetValue(local)));
    }
}
