/*
 * Reads and synchronizes job cost phases, whose rows are identified by job code, phase code and
 * cost type code together, through a database context resolved from the Unity container on each
 * call. The lookup methods keep only rows marked IsLookup, and two of them collapse rows to one
 * per cost type for choosing a cost type. UpsertPhases writes a remote batch and clears IsLookup
 * on local lookup rows missing from it. Exceptions inside each try are logged, and the method
 * returns null, an empty list or nothing instead of throwing; the token checks outside the try
 * blocks still throw.
 */
using Microsoft.EntityFrameworkCore;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity;
using IxroTra.Mobile.Common.Services.Interfaces.Database;

namespace IxroTra.Mobile.Common.Repositories
{
    public class PhaseRepository : BaseRepository<Phase, string>, IPhaseRepository
    {
        /// <summary>
        /// Compares all three keys, whereas FindQueryById compares phase code only, so one code
        /// there can match rows from several jobs or cost types.
        /// </summary>
        protected override Expression<Func<Phase, bool>> FindQuery(Phase item)
            => p => (p.PhaseCode == item.PhaseCode && p.CostTypeCode == item.CostTypeCode && p.JobCode == item.JobCode);
        protected override Expression<Func<Phase, bool>> FindQueryById(string phaseCode)
            => a => a.PhaseCode == phaseCode;

        public override Func<Phase, bool> GetFindQuery(Phase item)
        {
            return p => (p.PhaseCode == item.PhaseCode && p.CostTypeCode == item.CostTypeCode && p.JobCode == item.JobCode);
        }
        public async Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                Phase phase = null;
                try
                {
                    // Soft-deleted rows are excluded, and null is returned when nothing matches or
                    // the query fails.
                    phase = await context.Phases.AsNoTracking().FirstOrDefaultAsync(w => w.CostTypeCode == labor.CostTypeCode && w.PhaseCode == labor.PhaseCode && w.JobCode == labor.JobCode && w.IsDeleted == false, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Log(" Error in fetching phase from Phase table \n StackTrace:" + ex.StackTrace);
                }
                // Checked again after the query so that a cancellation swallowed by the catch
                // above still reaches the caller as OperationCanceledException.
                cancellationToken.ThrowIfCancellationRequested();
                return phase;
            }
        }

        public async Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Rows with a null or empty cost type code are dropped in the database query,
                    // before grouping.
                    var temp = await context.Phases.AsNoTracking().Where(x => x.JobCode == jobCode && !string.IsNullOrEmpty(x.CostTypeCode)).ToListAsync(token);

                    // Keeps the first row of each cost type group, since every row in a group
                    // already has that key. For example, rows (A,P1), (A,P2), (B,P1) yield the
                    // A,P1 row and the B row, which are then sorted by CostTypeDescription.
                    var costTypes = temp.GroupBy(item => item.CostTypeCode, (key, group) => {
                        var allCostTypeOptions = group.ToList();
                        return allCostTypeOptions.FirstOrDefault(x => x.CostTypeCode == key);
                    }).OrderBy(p => p.CostTypeDescription).ToList();

                    // IsLookup is tested after grouping, so a cost type is dropped when its first
                    // row is not a lookup row, even if a later row is.
                    return costTypes.Where(x => x.IsLookup== true).ToList();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return new List<Phase>();
            }
        }

        public async Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var cost = await context.Phases.AsNoTracking().Where(x => x.JobCode == phase.JobCode && !string.IsNullOrEmpty(x.PhaseCode) && !string.IsNullOrEmpty(x.CostTypeCode)).ToListAsync(token);

                    // Here IsLookup is filtered before grouping, so any lookup row can stand for
                    // its cost type.
                    var costTypes = cost.Where(item => item.IsLookup).GroupBy(item => item.CostTypeCode, (key, group) =>
                    {
                        var allCostTypeOptions = group.ToList();
                        // For the passed phase's own cost type, the row with the same phase code
                        // is preferred, falling back to the passed phase object. For example,
                        // phase (C, P2) with lookup rows (C,P1), (C,P2) picks (C,P2).
                        if (key == phase.CostTypeCode)
                            return allCostTypeOptions.FirstOrDefault(x => x.CostTypeCode == key && x.PhaseCode == phase.PhaseCode) ?? phase;
                        return allCostTypeOptions.FirstOrDefault(x => x.CostTypeCode == key);
                    }).OrderBy(p => p.CostTypeDescription).ToList();

                    return costTypes;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return new List<Phase>();
            }
        }

        public async Task<List<Phase>> GetPhasesForJobAndCostType(string jobCode, string costTypeCode, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Sorted by phase Description, unlike the cost type lists, which are sorted by
                    // CostTypeDescription.
                    return await context.Phases.AsNoTracking().Where(ph => ph.JobCode == jobCode && ph.CostTypeCode == costTypeCode && ph.IsLookup && !string.IsNullOrEmpty(ph.PhaseCode)).OrderBy(ph => ph.Description).ToListAsync(token);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return new List<Phase>();
            }
        }

        public async Task<List<Phase>> GetPhasesForJob(IEnumerable<string> jobCodes, CancellationToken token = default)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // An empty jobCodes sequence matches nothing and gives an empty list.
                    return await context.Phases.AsNoTracking().Where(ph => jobCodes.Contains(ph.JobCode) && !ph.IsDeleted ).ToListAsync(token);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                return new List<Phase>();
            }
        }

        public async Task UpsertPhases(IEnumerable<Phase> remotePhases, CancellationToken token = default)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Each remote phase is updated or added and saved one at a time, so phases
                    // saved before a failure stay saved.
                    foreach (var phase in remotePhases)
                    {
                        // AsNoTracking leaves the existing row untracked, so Update can attach the
                        // remote instance with the same key. SingleOrDefaultAsync throws on
                        // duplicate keys, which is caught below and stops the rest of the sync.
                        var phaseToUpdate = await context.Phases.AsNoTracking().SingleOrDefaultAsync(p => p.PhaseCode == phase.PhaseCode && p.JobCode == phase.JobCode && p.CostTypeCode == phase.CostTypeCode);
                        if (phaseToUpdate != null)
                            context.Phases.Update(phase);
                        else
                            await context.Phases.AddAsync(phase);
                        await context.SaveChangesAsync();
                    }
                    // Loads all lookup rows, then keeps in memory those with no three-key match in
                    // remotePhases. Because remotePhases is enumerated again here, it must give
                    // the same items each time.
                    var lookupPhases = (await context.Phases.AsNoTracking().Where(p => p.IsLookup).ToListAsync()).Where(p => !remotePhases.Any(remotePhase => remotePhase.PhaseCode == p.PhaseCode && remotePhase.JobCode == p.JobCode && remotePhase.CostTypeCode == p.CostTypeCode)).ToList();
                    // Clears IsLookup instead of deleting, so these phases leave the lookup lists
                    // but remain visible to GetPhaseForLabor and GetPhasesForJob.
                    lookupPhases.ForEach(p => p.IsLookup = false);
                    context.Phases.UpdateRange((IEnumerable<Phase>)lookupPhases);
                    await context.SaveChangesAsync();
                }
                catch (Exception ex)
                {
                    // The method returns normally after a failure, keeping whatever was already
                    // saved.
                    Logger.Log(ex.Message);
                }
            }
        }
        protected override bool RequireTransitionLock() => false;
    }
}
