/*
 * Stores and reads custom item templates and their options, and hands template merging to
 * RepositoryMerge. Each public method opens its own dependency scope, resolves a database context
 * from it and catches and logs any failure; read methods then return an empty list. The upsert
 * looks up each incoming template by UserDefinedNumber and then removes, updates or adds it.
 * Stored options that the incoming template no longer carries are deleted first. Before the final
 * save, CustomItemTrackChangeEntries resets every tracked option entry to Added or Modified, based
 * on whether a matching row already exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using global::IxroTra.Commons.Interface;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class CustomItemTemplateRepository : ICustomItemTemplateRepository
{
    private readonly ILogger _logger;
    private readonly IDependencyResolver _dependencyResolver;

    public CustomItemTemplateRepository(ILogger logger, IDependencyResolver dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Templates are handled one at a time and each is saved on its own. An exception ends the
    /// whole loop, so templates saved before the failing one stay saved and later ones are not
    /// processed.
    /// </summary>
    public async Task UpsertCustomItemTemplates(IEnumerable<CustomItemTemplate> remoteCustomItemTemplates, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        // The token is checked once here and is not passed to the queries or saves below.
        token.ThrowIfCancellationRequested();

        try
        {
            foreach (var template in remoteCustomItemTemplates)
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                // The stored copy is loaded untracked and is used only for comparison. The
                // incoming instance, which has the same key, can then be attached by Remove or
                // Update without a second tracked instance clashing with it. SingleOrDefaultAsync
                // throws if two rows share the number, which ends the loop through the catch.
                var existingTemplate = await dbContext.CustomItemTemplates
                    .AsNoTracking()
                    .Include(t => t.CustomItemOptions)
                    .SingleOrDefaultAsync(t => t.UserDefinedNumber == template.UserDefinedNumber);

                if (existingTemplate != null)
                {
                    if (template.IsDeleted)
                    {
                        // The incoming instance is what gets removed; EF deletes the row by its
                        // key.
                        dbContext.CustomItemTemplates.Remove(template);
                    }
                    else
                    {
                        if (existingTemplate.CustomItemOptions != null && existingTemplate.CustomItemOptions.Count > 0)
                        {
                            // If the incoming template has no options, every stored option of the
                            // template is deleted.
                            if (template.CustomItemOptions == null || template.CustomItemOptions.Count == 0)
                            {
                                dbContext.CustomItemOptions.RemoveRange(existingTemplate.CustomItemOptions);
                            }
                            else
                            {
                                // A stored option survives only if an incoming option has the same
                                // UserDefinedNumber and FieldValue. For example, stored
                                // (N1,"A"),(N1,"B") against incoming (N1,"B"),(N1,"C") deletes
                                // only (N1,"A"). (N1,"C") is inserted later through the
                                // reclassification.
                                var deletedOptions = existingTemplate.CustomItemOptions
                                    .Where(w => !template.CustomItemOptions.Any(o => o.UserDefinedNumber == w.UserDefinedNumber
                                    && o.FieldValue == w.FieldValue)).ToList();

                                dbContext.CustomItemOptions.RemoveRange(deletedOptions);
                            }

                            // The option deletions are committed on their own, before Update below
                            // attaches the incoming template and its options.
                            await dbContext.SaveChangesAsync();
                        }

                        // Update attaches the template together with its reachable options. The
                        // option states it assigns are then overwritten by
                        // CustomItemTrackChangeEntries.
                        dbContext.CustomItemTemplates.Update(template);
                    }
                }
                else
                {
                    // An incoming template that is new and already marked deleted is skipped, so
                    // nothing is written for it.
                    if (!template.IsDeleted) await dbContext.CustomItemTemplates.AddAsync(template);
                }

                CustomItemTrackChangeEntries(dbContext.ChangeTracker.Entries());
                await dbContext.SaveChangesAsync();
            }
        }
        catch (Exception e)
        {
            // Only the message is logged and the task completes normally, so callers cannot tell
            // that an upsert failed.
            _logger.Log(e.Message);
        }
    }

    /// <summary>
    /// Returns the options whose UserDefinedNumber equals id, cast to string, sorted by
    /// FieldDescription. It returns an empty list on any caught failure.
    /// </summary>
    public async Task<List<CustomItemOption>> GetAllCustomItemOptionForUserDefinedNumberAsync(object id, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.CustomItemOptions.AsNoTracking()
                                                .Where(s => s.UserDefinedNumber == (string)id)
                                                .OrderBy(s => s.FieldDescription)
                                                .ToListAsync(cancellationToken: token);
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<CustomItemOption>();
        }
    }

    public async Task<IEnumerable<CustomItemTemplate>> GetCustomItemTemplates(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
                
            // Only templates whose StatusFlag lower-cases to "a" and that are not marked deleted
            // are returned.
            return await dbContext.CustomItemTemplates.AsNoTracking().Where(c =>c.StatusFlag.ToLower() =="a"&& !c.IsDeleted).ToListAsync();
        }
        catch (Exception e)
        {
            _logger.Log(e.Message);
            return new List<CustomItemTemplate>();
        }                  
    }

    /// <summary>
    /// For each tracked option that is not being deleted, a separate scope checks whether a row
    /// with the same UserDefinedNumber and FieldValue exists, ignoring query filters. If one exists
    /// the entry becomes Modified, otherwise Added. This turns an option attached by Update but
    /// missing from the table into an insert. If the lookup fails, for example because two rows
    /// match, the entry keeps its state and the error is logged.
    /// </summary>
    private void CustomItemTrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entityEntry in entries)
        {
            var entity = entityEntry.Entity;

            if (entity is CustomItemOption customItemOption && entityEntry.State != EntityState.Deleted)
            {
                using var scope = _dependencyResolver.CreateScope();

                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var customItem = dbContext.CustomItemOptions.IgnoreQueryFilters().AsNoTracking().SingleOrDefault(w => w.UserDefinedNumber == customItemOption.UserDefinedNumber
                                                && w.FieldValue == customItemOption.FieldValue);
                    if (customItem != null)
                    {
                        entityEntry.State = EntityState.Modified;
                    }
                    else
                        entityEntry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    _logger.Log(e.Message);
                }
            }
        }
    }

    /// <summary>
    /// Delta merge passes both lists with the flag false.
    /// </summary>
    public Task<string> DeltaMerge(List<CustomItemTemplate> remoteItems, List<CustomItemTemplate> localItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems, false, null, token);

    /// <summary>
    /// Simple merge with remote items only: the local list is passed as null with the flag true.
    /// </summary>
    public Task<string> SimpleMerge(List<CustomItemTemplate> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, null, true, null, token);

    /// <summary>
    /// This overload takes the local list first but hands remote items to Merge first, with a null
    /// local list replaced by an empty one.
    /// </summary>
    public Task<string> SimpleMerge(List<CustomItemTemplate> localItems, List<CustomItemTemplate> remoteItems, CancellationToken token = default)
        => RepositoryMerge.Merge(_dependencyResolver, _logger, remoteItems, localItems ?? [], true, null, token);
}
