/*
 * Stores and reads status records keyed by a single-character StatusCode, building on
 * BaseRepository. Every query runs in a fresh dependency scope with its own IDatabaseContext and
 * without tracking. Reads return a blank Status instead of null when nothing matches or an error
 * occurs. Before the base class processes change entries, each Status entry is marked Added or
 * Modified according to whether its code already exists. The find expressions convert between the
 * char code and the string key the base class uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class StatusRepository : BaseRepository<Status, string>, IStatusRepository
{
    /// <summary>
    /// Kept alongside the base class so this class can open its own scopes.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;
    public StatusRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }
    
    public async Task<List<Status>> GetAllStatusForCompanyCodeAsync(object id, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            // The id must be a boxed string; any other type throws, which is caught below and
            // gives an empty list.
            var companyCode = (string)id;
            var dbContext = scope.Resolve<IDatabaseContext>();
            // The token also reaches ToListAsync, so a cancellation during the query is caught too
            // and gives an empty list.
            return await dbContext.Statuses
                .AsNoTracking()
                .Where(s => s.CompanyCode == companyCode && s.IsLookup && !s.IsDeleted)
                .OrderBy(s => s.StatusCodeDescription)
                .ToListAsync(token);
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<Status>();
        }
    }

    public override async Task<Status> Read(object id, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            // Here the id must be a boxed char, unlike the string company code above; a string id
            // fails the cast and returns a blank Status.
            var statusCode = (char)id;
            var dbContext = scope.Resolve<IDatabaseContext>();
            var status = await dbContext.Statuses.AsNoTracking()
                                      .FirstOrDefaultAsync(s => s.StatusCode == statusCode)
                                      .ConfigureAwait(false);

            // "Not found" and "failed" both produce a blank Status, so callers cannot tell them
            // apart.
            return status ?? new Status();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new Status();
        }
    }

    public async Task<Status> ReadByDescription(object id, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var description = (string)id;
            var dbContext = scope.Resolve<IDatabaseContext>();
            var status = await dbContext.Statuses.AsNoTracking()
                .FirstOrDefaultAsync(s => s.StatusCodeDescription == description)
                .ConfigureAwait(false);

            // The first row whose description matches is returned; no order is applied.
            return status ?? new Status();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new Status();
        }
    }

    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        // Only Status entries are changed; other entries keep their state and go straight to the
        // base handling.
        foreach (var entity in entries)
        {
            var item = entity.Entity;
            if(item is Status status)
            {
                // A separate context is used for the existence check so it does not disturb the
                // context that owns these entries.
                using var scope = _dependencyResolver.CreateScope();
                try
                {                        
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var exists = dbContext.Statuses is not null 
                              && dbContext.Statuses
                                          .AsNoTracking()
                                          .Any(s => s.StatusCode == status.StatusCode);

                    // An existing code makes the save an update, and a new code makes it an
                    // insert, whatever state the entry had before.
                    if (exists)
                        entity.State = EntityState.Modified;
                    else
                        entity.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    // On error the entry keeps its previous state.
                    Logger.Log(e.Message);
                }
            }
        }

        // The base class sees every entry after the Status states are set.
        base.TrackChangeEntries(entries);
    }

    /// <summary>
    /// The char code is turned into a one-character string so it can go through FindQueryById.
    /// </summary>
    protected override System.Linq.Expressions.Expression<Func<Status, bool>> FindQuery(Status item) => FindQueryById(item.StatusCode.ToString());
    /// <summary>
    /// char.Parse accepts only a string of exactly one character and throws otherwise.
    /// </summary>
    protected override System.Linq.Expressions.Expression<Func<Status, bool>> FindQueryById(string item) => a => a.StatusCode == char.Parse(item);

    /// <summary>
    /// This in-memory counterpart of FindQuery compares the char codes directly.
    /// </summary>
    public override Func<Status, bool> GetFindQuery(Status status) => (s) => s.StatusCode == status.StatusCode;

    protected override bool RequireTransitionLock() => true;
}
