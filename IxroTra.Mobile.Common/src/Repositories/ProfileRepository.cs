/*
 * Stores and reads technician profiles keyed by technician code, together with their technician
 * cost centers. Upsert holds the inherited _stateTransitionLock and loads the stored profile
 * untracked. It then attaches the incoming graph, and TrackChangeEntries sets each child to Added
 * or Modified by checking the database in separate contexts. Stored cost centers the incoming
 * profile dropped are deleted in the same save. Failures are logged and turned into empty lists or
 * zero.
 */
using Microsoft.EntityFrameworkCore; 
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Models; 
using IxroTra.Mobile.Common.Services.Interfaces; 
using IxroTra.Mobile.Common.Services.Interfaces.Database; 
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Threading; 
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
    public class ProfileRepository : BaseRepository<Profile,string>, IProfileRepository
    {
        /// <summary>
        /// Returns the untracked cost centers whose TechnicianCode equals the argument.
        /// Cancellation before the query throws. Any failure inside the query, including
        /// cancellation while it runs, is logged and yields an empty list.
        /// </summary>
        public async Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var technicianCostCenters = await context.TechnicianCostCenters.AsNoTracking()
                                .Where(tcc => tcc.TechnicianCode == technicianCode)
                                .ToListAsync(token);
                    return technicianCostCenters;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                 return   new List<TechnicianCostCenter>();
                }
            }
        }

        /// <summary>
        /// Inserts the profile when no stored profile has its technician code, otherwise updates
        /// it. Returns the SaveChangesAsync count, or 0 after a caught exception. The finally
        /// releases the lock even when the cancellation check throws.
        /// </summary>
        public override async Task<int> Upsert(Profile item, CancellationToken token)
        {
            await _stateTransitionLock.WaitAsync();

            try
            {
                token.ThrowIfCancellationRequested();

                var result = 0;

                using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    try
                    {
                        // Loaded untracked, so Update(item) below can attach the incoming instance
                        // with the same key without a tracking conflict.
                        var currentProfile = await dbContext.Profiles?.AsNoTracking()
                            .Include(p => p.CostCenters)
                            .FirstOrDefaultAsync(FindQuery(item));

                        if (currentProfile != null)
                        {
                            // These are the stored cost centers with no incoming match on both
                            // TechnicianCode and CostCenterCode, and a null incoming list selects
                            // all of them. Example: stored A and B, incoming B and C gives A. The
                            // filter is lazy and runs at Count() and RemoveRange.
                            var remmovedProfileCostCenters = currentProfile.CostCenters?.Where(cc =>
                                item.CostCenters == null || !item.CostCenters.Any(rem => rem.TechnicianCode == cc.TechnicianCode
                                                                                        && rem.CostCenterCode == cc.CostCenterCode));
                            dbContext.Profiles.Update(item);

                            // Update marked the whole graph. This call re-marks each cost center
                            // and technician by whether its row exists, so in the example C is
                            // inserted and B updated.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());

                            if (remmovedProfileCostCenters != null && remmovedProfileCostCenters.Count() > 0)
                            {
                                dbContext.TechnicianCostCenters.RemoveRange(remmovedProfileCostCenters);
                            }
  
                        }
                        else
                        {
                            await dbContext.Profiles.AddAsync(item);
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());

                        }

                           // One save commits the profile, the child states and the deletions
                           // together.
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

        /// <summary>
        /// Each TechnicianCostCenter or Technician entry gets its own short-lived context and an
        /// untracked existence check that ignores query filters, so filtered-out rows still count
        /// as existing. Other entries, the Profile included, keep their state, and a failed check
        /// is logged and leaves the state unchanged.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entity in entries)
            {
                if (entity.Entity is TechnicianCostCenter costCenter)
                {
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var exists = dbContext.TechnicianCostCenters != null && dbContext.TechnicianCostCenters.IgnoreQueryFilters().AsNoTracking().Any(cc => cc.CostCenterCode == costCenter.CostCenterCode
                                                                                && cc.TechnicianCode == costCenter.TechnicianCode);

                            if (exists)
                            {
                                entity.State = EntityState.Modified;
                            }
                            else
                            {
                                entity.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }
                }
                else if (entity.Entity is Technician technician)
                {
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var exists = dbContext.Technicians != null && dbContext.Technicians.IgnoreQueryFilters().AsNoTracking().Any(t => t.TechnicianCode == technician.TechnicianCode);

                            if (exists)
                            {
                                entity.State = EntityState.Modified;
                            }
                            else
                            {
                                entity.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expression form that EF translates for Upsert's lookup; profiles match on TechnicianCode
        /// only.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<Profile, bool>> FindQuery(Profile item)
        {
            return a => a.TechnicianCode == item.TechnicianCode;
        }
        
        /// <summary>
        /// The string id is the technician code.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<Profile, bool>> FindQueryById(string item)
        {
            return a => a.TechnicianCode == item;
        }


        /// <summary>
        /// The same match as a delegate, for objects already in memory.
        /// </summary>
        public override Func<Profile, bool> GetFindQuery(Profile profile)
        {
            return p => p.TechnicianCode == profile.TechnicianCode;
        }

        /// <summary>
        /// Answers false to the base class; Upsert takes _stateTransitionLock itself regardless.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return false;
        }
    }
}
