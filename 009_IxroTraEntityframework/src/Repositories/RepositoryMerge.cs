using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// The merge side of ISyncableModelRepository: writes what a pull brought into the local
/// database in one context and one save. A local record with a change that has not been pushed
/// yet (pending send, pending delete or a failed send) is never overwritten or removed by a merge.
/// </summary>
internal static class RepositoryMerge
{
    /// <summary>
    /// Remote records are matched to local ones with <paramref name="findQuery"/> (built from the
    /// remote record), or by the mapped primary key when none is given. Remote records marked
    /// deleted remove their local counterpart; the others are created or update it. With
    /// <paramref name="removeMissing"/>, local records that have no remote counterpart are removed.
    /// A null <paramref name="localItems"/> merges against every stored record.
    /// </summary>
    public static async Task<string> Merge<T>(IDependencyResolver dependencyResolver, ILogger logger,
        List<T> remoteItems, List<T> localItems, bool removeMissing, Func<T, Func<T, bool>> findQuery,
        CancellationToken token)
        where T : class
    {
        var name = typeof(T).Name;
        token.ThrowIfCancellationRequested();
        using var scope = dependencyResolver.CreateScope();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var set = dbContext.Set<T>();
            remoteItems ??= [];
            localItems ??= set.IgnoreQueryFilters().AsNoTracking().ToList();
            findQuery ??= KeyQuery<T>(dbContext);

            int created = 0, updated = 0, deleted = 0, kept = 0;
            var matchedLocals = new HashSet<T>(ReferenceEqualityComparer.Instance);

            foreach (var remote in remoteItems.Where(r => r != null))
            {
                var local = localItems.FirstOrDefault(findQuery(remote));
                if (local != null) matchedLocals.Add(local);

                if (local != null && HasLocalChange(local))
                {
                    kept++;
                    continue;
                }

                try
                {
                    if (remote is ModelBase { IsDeleted: true })
                    {
                        if (local == null) continue;
                        dbContext.Entry(local).State = EntityState.Deleted;
                        deleted++;
                    }
                    else if (local == null)
                    {
                        dbContext.Entry(remote).State = EntityState.Added;
                        created++;
                    }
                    else
                    {
                        dbContext.Entry(remote).State = EntityState.Modified;
                        updated++;
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // A second remote record with the key of one already in this merge.
                    logger.Log($"Skipped a repeated {name} while merging : {ex.Message}");
                }
            }

            if (removeMissing)
            {
                foreach (var local in localItems.Where(l => l != null && !matchedLocals.Contains(l)))
                {
                    if (HasLocalChange(local))
                    {
                        kept++;
                        continue;
                    }
                    dbContext.Entry(local).State = EntityState.Deleted;
                    deleted++;
                }
            }

            await dbContext.SaveChangesAsync();
            return $"Merge results for {name} : Deleted ({deleted}), Updated ({updated}), Created ({created}), Kept local changes ({kept})";
        }
        catch (Exception ex)
        {
            logger.Log($"Exception while merging {name} : {ex.Message}");
            if (ex.InnerException != null)
            {
                logger.Log(ex.InnerException.Message);
            }
            return $"Exception while merging {name} : Count = {remoteItems?.Count ?? 0}";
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
