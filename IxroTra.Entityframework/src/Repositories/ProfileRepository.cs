/*
 * Stores Profile records keyed by technician code and reads a technician's cost centers, with each
 * operation resolving its own database context from a new dependency scope. Upsert loads the
 * stored profile without tracking and marks the incoming graph for update or insert.
 * TrackChangeEntries then checks each tracked TechnicianCostCenter and Technician against the
 * database to pick Added or Modified. Stored cost centers missing from the incoming profile are
 * deleted in the same save. Exceptions inside the query and save steps are logged and give an
 * empty list or zero instead of being thrown.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class ProfileRepository : BaseRepository<Profile, string>, IProfileRepository
{
    private readonly IDependencyResolver _dependencyResolver;

    public ProfileRepository(ILogger logger
        , IDependencyResolver dependencyResolver
       ) : base(logger,dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }


    public async Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode,CancellationToken token = default)
    {
        using (var scope = _dependencyResolver.CreateScope())
        {
            // A cancellation already requested throws here; an exception inside the query,
            // including one from cancellation during it, is logged and yields an empty list, so an
            // empty result does not prove there are no rows.
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return await dbContext.TechnicianCostCenters.AsNoTracking().Where(tcc => tcc.TechnicianCode == technicianCode).ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
                return new List<TechnicianCostCenter>();
            }

        }
        
    }

    public override async Task<int> Upsert(Profile item, CancellationToken token)
    {
        // Upsert calls are serialized on the inherited lock, which is awaited without the token.
        await _stateTransitionLock.WaitAsync();
        try
        {
            token.ThrowIfCancellationRequested();
            int result = 0;
            using (var scope = _dependencyResolver.CreateScope())
            {
                try
                {

                    var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                    // The stored copy is read untracked so that attaching the incoming instance
                    // with the same key in Update does not clash with an already tracked entity.
                    var existing = await dbContext.Profiles?.AsNoTracking().Include(p=>p.CostCenters)?.FirstOrDefaultAsync(FindQuery(item));
                    if (existing != null)
                    {
                        // The query is deferred and runs at Count and RemoveRange. Example: stored
                        // (T1,A),(T1,B) and incoming (T1,A) removes only (T1,B); if the incoming
                        // list is null, every stored cost center is removed.
                        var removedCostCenters = existing.CostCenters?.Where(cc => item.CostCenters == null || !item.CostCenters.Any(rem=>rem.TechnicianCode==cc.TechnicianCode && rem.CostCenterCode == cc.CostCenterCode));
                        // Update marks the whole graph Modified, so child rows that do not exist
                        // yet would fail on save until TrackChangeEntries resets their state.
                        dbContext.Profiles.Update(item);
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        if (removedCostCenters!=null && removedCostCenters.Count() > 0)
                        {
                            // These are the untracked instances from the stored copy, which
                            // RemoveRange attaches as Deleted.
                            dbContext.TechnicianCostCenters.RemoveRange(removedCostCenters);
                        }
                      
                     

                    }
                    else
                    {
                        await dbContext.Profiles.AddAsync(item);
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                    }
                    // Holds the number of rows written, or stays 0 if any step above threw.
                    result = await dbContext.SaveChangesAsync();
                 
            

                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return result;
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }

  

    protected override void TrackChangeEntries(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries)
    {
        // Each matching entry opens its own scope and runs one existence query, so the cost grows
        // with the number of tracked cost centers and technicians.
        foreach (var item in entries)
        {
            if (item.Entity is TechnicianCostCenter costCenter)
            {
                using (var scope = _dependencyResolver.CreateScope())
                {
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        // IgnoreQueryFilters makes rows hidden by global filters still count as
                        // existing, so they are updated rather than inserted again.
                        var dbExist = dbContext.TechnicianCostCenters!=null && dbContext.TechnicianCostCenters.IgnoreQueryFilters().AsNoTracking().Any(cc=>cc.CostCenterCode==costCenter.CostCenterCode && cc.TechnicianCode==costCenter.TechnicianCode);
                        if (dbExist) item.State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                        else item.State = Microsoft.EntityFrameworkCore.EntityState.Added;
                    }
                    catch (Exception ex)
                    {
                        // On failure the entry keeps the state that Update or AddAsync gave it.
                        Logger.Log(ex.Message);
                    }
                }
            }
            else
            {
                if ( item.Entity is Technician technician)
                {
                    using (var scope = _dependencyResolver.CreateScope())
                    {
                        try
                        {
                            var dbContext = scope.Resolve<IDatabaseContext>();
                            var dbExist = dbContext.Technicians != null && dbContext.Technicians.IgnoreQueryFilters().AsNoTracking().Any(s => s.TechnicianCode == technician.TechnicianCode);
                            if (dbExist) item.State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                            else item.State = Microsoft.EntityFrameworkCore.EntityState.Added;
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }
                }
              

            }
           
        }
    }

    protected override Expression<Func<Profile, bool>> FindQuery(Profile item)
    {
        return a => a.TechnicianCode == item.TechnicianCode;
    }
    protected override Expression<Func<Profile, bool>> FindQueryById(string item)
    {
        return a => a.TechnicianCode == item;
    }
    /// <summary>
    /// Same technician-code match as FindQuery, but compiled for use on objects already in memory.
    /// </summary>
    public override Func<Profile, bool> GetFindQuery(Profile profile)
    {
        return (p) => p.TechnicianCode == profile.TechnicianCode;
    }

    /// <summary>
    /// Reports that no transition lock is required, although Upsert here takes the lock itself.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }
}
