/*
 * Reads the active technicians of one company and, before saving, decides for each technician
 * entry whether it is new or already stored. Each database call resolves its own IDatabaseContext
 * from a fresh scope of the dependency resolver, so its queries run outside any context the caller
 * holds. TrackChangeEntries looks up each Technician or TechnicianDetail entry's TechnicianCode in
 * the store, sets the entry to Added or Modified, and then passes all entries to the base class.
 * Every find query keys on TechnicianCode alone.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Entityframework.Repositories;

public class TechnicianRepository : BaseRepository<Technician, string>, ITechnicianRepository
{
    private readonly IDependencyResolver _dependencyResolver;

    public TechnicianRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// Returns the technicians of companyCode whose status is "A" in either letter case and that
    /// are not deleted, sorted by trimmed name; any failure is logged and yields an empty list
    /// instead of an exception.
    /// </summary>
    public async Task<List<Technician>> GetAllTechniciansAsync(object companyCode, CancellationToken token = default)
    {
        using IScopedProvider scope = _dependencyResolver.CreateScope();
        // This check sits outside the try, so an already cancelled token throws to the caller,
        // while a cancellation during the query is caught below and returns an empty list.
        token.ThrowIfCancellationRequested();
        try
        {
            IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
            // Results are not tracked because the scoped context they came from is disposed when
            // the method returns.
            return await dbContext.Technicians
                .AsNoTracking()
                .Where(t => t.CompanyCode == (string)companyCode &&
                            !string.IsNullOrEmpty(t.TechnicianStatus) &&
                            t.TechnicianStatus.ToUpper() == "A" &&
                            !t.IsDeleted)
                .OrderBy(t => t.TechnicianName.Trim())
                .ToListAsync(token);
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<Technician>();
        }
    }

    /// <summary>
    /// An entry whose entity is neither a Technician nor a TechnicianDetail keeps its state, and a
    /// failed lookup is logged and leaves that entry's state unchanged.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (EntityEntry entry in entries)
        {
            switch (entry.Entity)
            {
                // A TechnicianDetail is also a Technician, so it is matched first.
                case TechnicianDetail technicianDetail:
                {
                    using IScopedProvider scope = _dependencyResolver.CreateScope();
                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        // IgnoreQueryFilters makes rows hidden by global filters count as
                        // existing, so an already stored code becomes an update rather than a
                        // second insert; if the set is null, exists is false and the entry is
                        // marked Added.
                        var exists = dbContext.TechnicianDetails is not null && dbContext.TechnicianDetails.IgnoreQueryFilters().AsNoTracking()
                            .Any(t => t.TechnicianCode == technicianDetail.TechnicianCode);
                        if (exists)
                            entry.State = EntityState.Modified;
                        else
                            entry.State = EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
                    }

                    break;
                }
                case Technician technician:
                {
                    using IScopedProvider scope = _dependencyResolver.CreateScope();
                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        // For example, an entry with code "T1" becomes Modified when any stored
                        // row has "T1", and Added otherwise.
                        var exists = dbContext.Technicians is not null && dbContext.Technicians.IgnoreQueryFilters().AsNoTracking()
                            .Any(t => t.TechnicianCode == technician.TechnicianCode);
                        if (exists)
                            entry.State = EntityState.Modified;
                        else
                            entry.State = EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
                    }

                    break;
                }
            }
        }

        // Runs after every state is set, so the base class sees the Added or Modified states
        // decided above.
        base.TrackChangeEntries(entries);
    }

    protected override Expression<Func<Technician, bool>> FindQuery(Technician item)
    {
        return FindQueryById(item.TechnicianCode.ToString());
    }

    protected override Expression<Func<Technician, bool>> FindQueryById(string item)
    {
        return t => t.TechnicianCode == item;
    }

    /// <summary>
    /// Unlike the expression forms above, this returns a compiled delegate, so it filters objects
    /// already in memory rather than being translated into a query.
    /// </summary>
    public override Func<Technician, bool> GetFindQuery(Technician technician)
    {
        return t => t.TechnicianCode == technician.TechnicianCode;
    }

    protected override bool RequireTransitionLock() => true;
}
