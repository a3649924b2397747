/*
 * Keeps stored material markups in step with remote data, using a database context resolved from a
 * new dependency scope on each call; the scope is disposed when the call ends. Upsert matches rows
 * on the pair of markup code and company code, while lookup matches on markup code alone. The
 * merge methods only forward their lists and flags to RepositoryMerge.Merge.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;

namespace IxroTra.Entityframework.Repositories;

public class MaterialMarkupRepository(ILogger logger, IDependencyResolver dependencyResolver) : IMaterialMarkupRepository
{
    private readonly ILogger _logger = logger;
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;

    public async Task UpsertMaterialMarkups(IEnumerable<MaterialMarkup> remoteMaterialMarkups, CancellationToken token = default)
    {
        using var scope =  _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // The whole table is read untracked as a snapshot. Remote rows are then split by
            // whether their code pair appears in it: new pairs are added, known pairs overwrite
            // their stored rows. For example, local {A/1, B/1} and remote {A/1, C/1} add C/1 and
            // update A/1.
            var localMaterialMarkups = await dbContext.MaterialMarkups.AsNoTracking().ToListAsync();

            var materialMarkupsNewToLocal = remoteMaterialMarkups
                .Where(m => !localMaterialMarkups.Any(l => l.MarkupCode == m.MarkupCode && l.CompanyCode == m.CompanyCode)).ToList();

            var materialMarkupsExistsInLocal = remoteMaterialMarkups
                .Where(m => localMaterialMarkups.Any(l => l.MarkupCode == m.MarkupCode && l.CompanyCode == m.CompanyCode)).ToList();

            await dbContext.MaterialMarkups.AddRangeAsync(materialMarkupsNewToLocal);
            dbContext.MaterialMarkups.UpdateRange(materialMarkupsExistsInLocal);
            await dbContext.SaveChangesAsync();

            // Deletions are taken from the snapshot read earlier, so the rows just added are never
            // candidates. In the example B/1 is removed. An empty remote list removes every local
            // row. Removals are committed by a second save after the adds and updates.
            var materialMarkupsToDelete = localMaterialMarkups.Where(m => !remoteMaterialMarkups
                .Any(remoteMaterialMarkup => remoteMaterialMarkup.MarkupCode == m.MarkupCode && remoteMaterialMarkup.CompanyCode == m.CompanyCode)).ToList();

            dbContext.MaterialMarkups.RemoveRange(materialMarkupsToDelete);
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            // Any failure is logged by message and rethrown, so callers see the failed upsert.
            _logger.Log(e.Message);
            throw;
        }
    }

    public async Task<MaterialMarkup?> GetMaterialMarkup(string materialMarupCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Only the markup code is compared and no ordering is applied, so when several
            // companies share a code, any one of their rows may come back.
            return await dbContext.MaterialMarkups.AsNoTracking()
                .FirstOrDefaultAsync(m => m.MarkupCode == materialMarupCode, cancellationToken: token).ConfigureAwait(false);

        }
        catch (Exception e)
        {
            _logger.Log($" Error in fetching materialmarkup 'markupCode:{materialMarupCode}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            // On failure null is returned, as for a missing code.
            return null;
        }
    }

    public Task<string> DeltaMerge(List<MaterialMarkup> remoteItems, List<MaterialMarkup> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<MaterialMarkup> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// Parameters come local-first here, and a null local list becomes empty, whereas the
    /// one-argument overload passes null.
    /// </summary>
    public Task<string> SimpleMerge(List<MaterialMarkup> localItems, List<MaterialMarkup> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}
