/*
 * Synchronises custom item templates and their options from a remote list into the local database,
 * and reads active templates and the options for one user-defined number. Each public method
 * resolves its own database context from the Unity container and disposes it when done. Upserts
 * match templates by UserDefinedNumber, remove stale local options first, then save the template.
 * A helper then marks each tracked option as added or modified depending on whether it already
 * exists. Read and upsert failures are logged and do not propagate.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;

namespace IxroTra.Mobile.Common.Repositories
{
    public class CustomItemTemplateRepository : ICustomItemTemplateRepository
    {
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Processes templates one at a time and saves after each one, so templates handled before
        /// a failure stay saved.
        /// </summary>
        public async Task UpsertCustomItemTemplates(IEnumerable<CustomItemTemplate> remoteCustomItemTemplates, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // This check sits outside the try, so a cancelled token throws to the caller
                // instead of being logged.
                token.ThrowIfCancellationRequested();
                // One catch wraps the whole loop, so the first exception is logged and the
                // remaining templates are skipped.
                try
                {
                    foreach (var template in remoteCustomItemTemplates)
                    {
                        // SingleOrDefaultAsync throws if two local templates share a
                        // UserDefinedNumber, which ends the loop through the catch below.
                        var localItemTemplate = await context.CustomItemTemplates.AsNoTracking().Include(t => t.CustomItemOptions).SingleOrDefaultAsync(t => t.UserDefinedNumber == template.UserDefinedNumber);
                        if (localItemTemplate != null)
                        {
                            if (template.IsDeleted)
                                context.CustomItemTemplates.Remove(template);
                            else
                            {
                                // Old options are only pruned when the local copy has some; these
                                // deletions are saved before the template update is attached.
                                if (localItemTemplate.CustomItemOptions != null && localItemTemplate.CustomItemOptions.Count > 0)
                                {
                                    if (template.CustomItemOptions == null || template.CustomItemOptions.Count == 0)
                                        context.CustomItemOptions.RemoveRange(localItemTemplate.CustomItemOptions);
                                    else
                                    {
                                        // A local option survives only if an incoming option has
                                        // the same UserDefinedNumber and FieldValue. For example,
                                        // local A and B against incoming B and C deletes A and
                                        // keeps B, and C is added later by the tracking pass.
                                        var deleteCustomItemOptions = localItemTemplate.CustomItemOptions.Where(w => !template.CustomItemOptions.Any(o => o.UserDefinedNumber == w.UserDefinedNumber && o.FieldValue == w.FieldValue)).ToList();
                                        context.CustomItemOptions.RemoveRange(deleteCustomItemOptions);
                                    }
                                    await context.SaveChangesAsync();
                                }

                                context.CustomItemTemplates.Update(template);
                            }
                        }
                        else if (!template.IsDeleted)
                            await context.CustomItemTemplates.AddAsync(template);

                        // Deleted templates skip the pass that re-marks option states.
                        if (!template.IsDeleted)
                            CustomItemTrackChangeEntries(context.ChangeTracker.Entries());
                        await context.SaveChangesAsync();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
        }

        public async Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumberAsync(object id, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // The token is checked once before the query and is also passed to ToListAsync.
                token.ThrowIfCancellationRequested();
                try
                {
                    var result = await context.CustomItemOptions
                                                .AsNoTracking()
                                                .Where(s => s.UserDefinedNumber == (string)id)
                                                .OrderBy(s => s.FieldDescription).ToListAsync(token);

                    return result;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    // Callers get an empty list on any failure, not null.
                    return new List<CustomItemOption>();
                }
            }
        }

        public async Task<IEnumerable<CustomItemTemplate>> GetCustomItemTemplates(CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Only templates whose StatusFlag is "a" or "A" and that are not flagged
                    // deleted are returned.
                    return await context.CustomItemTemplates.AsNoTracking().Where(c => c.StatusFlag.ToLower() == "a" && c.IsDeleted == false).ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<CustomItemTemplate>();
                }
            }
        }

        /// <summary>
        /// Sets each tracked option entry to Modified if a row with the same UserDefinedNumber and
        /// FieldValue already exists, otherwise to Added. The next SaveChangesAsync then updates or
        /// inserts it.
        /// </summary>
        private void CustomItemTrackChangeEntries(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                var entity = entry.Entity;
                if (entity is CustomItemOption customItemOption)
                {

                    // A separate short-lived context does the lookup so the query does not touch
                    // the entries being re-marked.
                    using (var context = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // Query filters are ignored so that rows hidden by them still count as
                            // existing.
                            var dbEntry = context.CustomItemOptions.IgnoreQueryFilters().AsNoTracking().SingleOrDefault(w => w.UserDefinedNumber == customItemOption.UserDefinedNumber && w.FieldValue == customItemOption.FieldValue);
                            if (dbEntry != null)
                            {
                                entry.State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                            }
                            else
                            {
                                entry.State = Microsoft.EntityFrameworkCore.EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed lookup leaves that entry in the state it already had.
                            Logger.Log(ex.Message);
                        }
                    }
                }
            }
        }
    }
}
