/*
 * Reads and writes TaskItem rows in the local database. Each call opens its own scope from the
 * resolver and takes a database context from it, so no context outlives one call. Reads filter by
 * company code and the lookup flag. Upserts match rows on TaskCode plus CompanyCode. The merge
 * methods pass their lists on to RepositoryMerge.Merge. Database errors are logged and not thrown;
 * reads then return an empty list.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;
public class TaskItemRepository : ITaskItemRepository
{
    private readonly IDependencyResolver _dependencyResolver;
    private readonly ILogger _logger;

    public TaskItemRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    public async Task<List<TaskItem>> GetAllTaskItemsAsync(string companyCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        // This check runs once, before the query, and sits outside the try, so a cancelled token
        // throws to the caller instead of being logged.
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.TaskItem.AsNoTracking().Where(ti => ti.CompanyCode == companyCode && ti.IsLookup).ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<TaskItem>();
        }
    }

    public async Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            // Only rows with both IsFlatRate and IsLookup set pass the filter, a subset of what
            // GetAllTaskItemsAsync returns.
            return await dbContext.TaskItem.AsNoTracking().Where(ti => ti.CompanyCode == companyCode && ti.IsFlatRate && ti.IsLookup)
                .ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<TaskItem>();
        }
    }

    public async Task UpsertTaskItems(IEnumerable<TaskItem> remoteTaskItems, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

            // These rows are read before the first save, so the remote items added below are not
            // part of this list.
            List<TaskItem> localTaskItems = await dbContext.TaskItem.AsNoTracking().ToListAsync();

            // Example: local {A,B}, remote {B,C}; C is added here, B goes to the update list, and
            // A is flagged below.
            List<TaskItem> taskItemsNewToLocal = remoteTaskItems.Where(v => !localTaskItems.Any(t => t.TaskCode == v.TaskCode && t.CompanyCode == v.CompanyCode)).ToList();
            List<TaskItem> taskItemsExistsInLocal = remoteTaskItems.Where(v => localTaskItems.Any(l => l.TaskCode == v.TaskCode && l.CompanyCode == v.CompanyCode)).ToList();

            await dbContext.TaskItem.AddRangeAsync(taskItemsNewToLocal);
            // UpdateRange attaches the remote objects and marks every property modified, so each
            // matched row takes all of the remote values.
            dbContext.TaskItem.UpdateRange(taskItemsExistsInLocal);
            await dbContext.SaveChangesAsync();

            // These rows are absent from the remote set; they are untracked copies, so UpdateRange
            // is needed for IsLookup=false to be saved.
            List<TaskItem> nonLookupTasktems = localTaskItems.Where(t => !remoteTaskItems.Any(remoteTaskItem => remoteTaskItem.TaskCode == t.TaskCode && remoteTaskItem.CompanyCode == t.CompanyCode)).ToList();
            if (nonLookupTasktems is not null && nonLookupTasktems.Count() > 0)
            {
                nonLookupTasktems.ForEach(w => w.IsLookup = false);
                dbContext.TaskItem.UpdateRange(nonLookupTasktems);
                // This is a second save; the inserts and updates above are already stored if it
                // fails.
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
        }
    }

    public Task<string> DeltaMerge(List<TaskItem> remoteItems, List<TaskItem> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    public Task<string> SimpleMerge(List<TaskItem> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// Takes local before remote, unlike DeltaMerge, and turns a null local list into an empty one.
    /// </summary>
    public Task<string> SimpleMerge(List<TaskItem> localItems, List<TaskItem> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}
