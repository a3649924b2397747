/*
 * Keeps the local task item table in step with a remote list and reads company-scoped lookup items
 * back from it. Each method resolves its own database context from the injected Unity container
 * and disposes it when done, so calls share only the container and logger. Errors are logged by
 * message only. The reads then return an empty list, and the upsert returns normally, so a caller
 * sees the same result for a failure as for no data. Cancellation is checked once, before any
 * query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using Unity;
using Microsoft.EntityFrameworkCore;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Repositories
{
    public class TaskItemRepository : ITaskItemRepository, ISyncableModelRepository<TaskItem>
    {
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        public async Task<List<TaskItem>> GetAllTaskItemsAsync(string companyCode, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // Only rows flagged IsLookup for the given company are returned, untracked
                    // because the context is disposed right after.
                    return await context.TaskItem.AsNoTracking().Where(ti => ti.CompanyCode == companyCode && ti.IsLookup).ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<TaskItem>();
                }
            }
        }

        public async Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // Adds IsFlatRate to the same filters, so the result is always a subset of
                    // GetAllTaskItemsAsync for that company.
                    return await context.TaskItem.AsNoTracking()
                        .Where(ti => ti.CompanyCode == companyCode && ti.IsFlatRate && ti.IsLookup).ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<TaskItem>();
                }
            }
        }

        public async Task UpsertTaskItems(IEnumerable<TaskItem> remoteTaskItems, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // Entries sharing TaskCode and CompanyCode collapse to the last one; two
                    // entries for task A in company X write only the second.
                    foreach (var remoteTaskItem in remoteTaskItems
                                 .GroupBy(r => new { r.TaskCode, r.CompanyCode })
                                 .Select(g => g.Last()))
                    {
                        // IgnoreQueryFilters lets rows hidden by global filters count as existing,
                        // so they are updated instead of inserted again; AsNoTracking leaves the
                        // remote object as the one passed to Update or AddAsync.
                        var existingTaskItem = await context.TaskItem.IgnoreQueryFilters().AsNoTracking()
                            .FirstOrDefaultAsync(t =>
                                t.TaskCode == remoteTaskItem.TaskCode && t.CompanyCode == remoteTaskItem.CompanyCode);

                        if (existingTaskItem != null)
                        {
                            context.TaskItem.Update(remoteTaskItem);
                        }
                        else
                        {
                            await context.TaskItem.AddAsync(remoteTaskItem);
                        }

                        // Saving inside the loop lets the next lookup see the rows written for
                        // earlier items.
                        await context.SaveChangesAsync();
                    }

                    // Compares against the whole remote list in memory, across every company; an
                    // empty list demotes every lookup row.
                    var itemsRemovedFromRemote = (await context.TaskItem.IgnoreQueryFilters().AsNoTracking()
                        .Where(t => t.IsLookup)
                        .ToListAsync())
                        .Where(t => !remoteTaskItems.Any(remoteItem =>
                                        remoteItem.TaskCode == t.TaskCode && remoteItem.CompanyCode == t.CompanyCode))
                        .ToList();

                    if (!itemsRemovedFromRemote.IsNullOrEmpty())
                    {
                        // Missing items are demoted by clearing IsLookup rather than deleted.
                        itemsRemovedFromRemote.ForEach(w => w.IsLookup = false);
                        context.TaskItem.UpdateRange(itemsRemovedFromRemote);
                        await context.SaveChangesAsync();
                    }

                }
                catch (Exception ex)
                {
                    // Items already saved inside the loop stay written even if a later step
                    // throws.
                    Logger.Log(ex.Message);
                }
            }
        }
    }
}
