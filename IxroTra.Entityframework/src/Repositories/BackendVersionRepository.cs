/*
 * Keeps a single stored backend version record and feeds version lists into the shared merge
 * routine. Each read or write opens its own dependency scope, resolves a database context from it,
 * and checks cancellation once before any work. Failures are logged by message and swallowed, so
 * the write returns normally and the read yields null.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Entityframework.Repositories;

public class BackendVersionRepository : IBackendVersionRepository, ISyncableModelRepository<BackendVersion>
{
    private readonly IDependencyResolver _dependencyResolver;
    private readonly ILogger _logger;

    public BackendVersionRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
        _logger = logger;
    }

    public async Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default)
    {
        // The scope is disposed when the method returns, taking the resolved context with it.
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var versions = await dbContext.Version.AsNoTracking().ToListAsync();
            // The untracked rows are attached as deleted, and the removal and the insert are saved
            // together, so the table is left holding only the given version.
            dbContext.Version.RemoveRange(versions);
            await dbContext.Version.AddAsync(version);
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            // Callers cannot tell a failed upsert from a successful one.
            _logger.Log(e.Message);
        }
    }

    public async Task<BackendVersion> GetBackendVersion(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // An empty table gives null; more than one row makes SingleOrDefault throw, which the
            // catch turns into null.
            return await dbContext.Version.AsNoTracking().SingleOrDefaultAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return null;
        }
    }

    /// <summary>
    /// This is the only variant that passes false for the merge flag, along with both lists.
    /// </summary>
    public Task<string> DeltaMerge(List<BackendVersion> remoteItems, List<BackendVersion> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<BackendVersion> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// Local items come first in this overload's parameters but are passed second. Null is replaced
    /// by an empty list, whereas the other overload passes null for local items.
    /// </summary>
    public Task<string> SimpleMerge(List<BackendVersion> localItems, List<BackendVersion> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}
