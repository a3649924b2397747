/*
 * Reads and writes Phase rows, each keyed by job, phase code and cost type, to answer lookups for
 * labor entries, cost-type lists and phase lists, and to reconcile local rows against a remote
 * set. Each method opens its own dependency scope and resolves a database context from it, and the
 * query methods read without tracking. Failures are logged, and the method returns an empty list
 * or an empty Phase instead of throwing. UpsertPhases first saves remote rows that already exist
 * locally, then clears IsLookup on local rows the remote set no longer holds. CreateAllPhases
 * inserts a batch in one save and retries primary-key conflicts up to three times.
 */
using Microsoft.EntityFrameworkCore;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class PhaseRepository(ILogger logger, IDependencyResolver dependencyResolver) : BaseRepository<Phase, string>(logger, dependencyResolver), IPhaseRepository
{
    /// <summary>
    /// Kept here so each method can open its own scope; the scope is disposed when the method
    /// returns.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;

    /// <summary>
    /// Matches on the full three-part key, whereas FindQueryById below matches the phase code alone
    /// and so can match rows of several jobs or cost types.
    /// </summary>
    protected override Expression<Func<Phase, bool>> FindQuery(Phase item)
    {
        return p => p.PhaseCode == item.PhaseCode && p.CostTypeCode == item.CostTypeCode && p.JobCode == item.JobCode;
    }

    protected override Expression<Func<Phase, bool>> FindQueryById(string phaseCode)
    {
        return a => a.PhaseCode == phaseCode;
    }

    /// <summary>
    /// In-memory form of FindQuery with the same three-part match, for filtering collections that
    /// are already loaded.
    /// </summary>
    public override Func<Phase, bool> GetFindQuery(Phase item)
    {
        return p => p.PhaseCode == item.PhaseCode && p.CostTypeCode == item.CostTypeCode && p.JobCode == item.JobCode;
    }

    public async Task<Phase> GetPhaseForLabor(Labor labor, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        // When no non-deleted row matches the labor's job, phase and cost type codes, or the query
        // fails, a new empty Phase is returned instead of null.
        Phase phase = null;
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            phase = await dbContext.Phases.AsNoTracking().FirstOrDefaultAsync(w => w.CostTypeCode == labor.CostTypeCode
                                                                            && w.PhaseCode == labor.PhaseCode
                                                                            && w.JobCode == labor.JobCode
                                                                            && w.IsDeleted == false, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching phase from Phase table \n StackTrace:{e.StackTrace}");
        }

        // Cancellation during the query is caught and logged above, so this second check turns it
        // back into an OperationCanceledException.
        cancellationToken.ThrowIfCancellationRequested();
        return phase ?? new Phase();
    }

    public async Task<List<Phase>> GetCostTypesForJob(string jobCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.Phases
                    .AsNoTracking()
                    .Where(x => x.JobCode == jobCode
                    && !string.IsNullOrEmpty(x.CostTypeCode)
                    && x.IsLookup == true)
                    .ToListAsync(token);

            // Keeps the first row returned for each cost type, then sorts by CostTypeDescription;
            // e.g. lookup rows (C1,P1), (C1,P2), (C2,P3) give one C1 row and the C2/P3 row.
            List<Phase> costTypeList = result
                    .GroupBy(item => item.CostTypeCode, (key, group) =>
                    {
                        var matchingItems = group.ToList();

                        return matchingItems.FirstOrDefault(x => x.CostTypeCode == key);
                    }).OrderBy(p => p?.CostTypeDescription).ToList();

            return costTypeList;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    /// <summary>
    /// Same filter as GetCostTypesForJob but without grouping, so a cost type appears once for each
    /// of its phase rows.
    /// </summary>
    public async Task<List<Phase>> GetAllCostTypesForJob(string jobCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.Phases
                    .AsNoTracking()
                    .Where(x => x.JobCode == jobCode
                    && !string.IsNullOrEmpty(x.CostTypeCode)
                    && x.IsLookup == true)
                    .ToListAsync(token);
            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    public async Task<List<Phase>> GetCostTypesForPhase(Phase phase, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Loads every row of the job that has both codes, and the IsLookup filter below is
            // applied in memory.
            var result = await dbContext.Phases.AsNoTracking().Where(x => x.JobCode == phase.JobCode && !string.IsNullOrEmpty(x.PhaseCode) && !string.IsNullOrEmpty(x.CostTypeCode)).ToListAsync(token);

            List<Phase> costTypeList = result.Where(item => item.IsLookup == true)                       
                        .GroupBy(item => item.CostTypeCode, (key, group) =>
                        {
                            var matchingItems = group.ToList();

                            // For the cost type the given phase already uses, the row with the
                            // same phase code is preferred, and the passed phase is returned when
                            // no such lookup row exists. E.g. phase (J1,P2,C1) with lookup rows
                            // (J1,P1,C1), (J1,P3,C2): the C1 group has no P2, so the passed phase
                            // stands for C1, and C2 yields the P3 row. If no lookup row has the
                            // phase's cost type, no group forms and the phase is left out.
                            if (key == phase.CostTypeCode)
                            {
                                return matchingItems.FirstOrDefault(x => x.CostTypeCode == key && x.PhaseCode == phase.PhaseCode) ?? phase;
                            }

                            return matchingItems.FirstOrDefault(x => x.CostTypeCode == key);
                        })
                        .OrderBy(p => p?.CostTypeDescription)
                        .ToList();

            return costTypeList;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    /// <summary>
    /// Lookup rows of one job and cost type that have a phase code, ordered by Description in the
    /// query.
    /// </summary>
    public async Task<List<Phase>> GetPhasesForJobAndCostType(string jobCode, string costTypeCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.Phases.AsNoTracking()
                    .Where(ph => ph.JobCode == jobCode && ph.CostTypeCode == costTypeCode && ph.IsLookup == true && !string.IsNullOrEmpty(ph.PhaseCode))
                    .OrderBy(ph => ph.Description)
                    .ToListAsync(token);
            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    /// <summary>
    /// Returns every non-deleted row whose job code is in the set, lookup or not; an empty set
    /// gives an empty list.
    /// </summary>
    public async Task<List<Phase>> GetPhasesForJob(IEnumerable<string> jobCodes, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var result = await dbContext.Phases.AsNoTracking()
                    .Where(ph => jobCodes.Contains(ph.JobCode) && !ph.IsDeleted)
                    .ToListAsync(token);
            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    public async Task UpsertPhases(IEnumerable<Phase> remotePhases, IEnumerable<Phase> remotePhaseExistInLocal, IEnumerable<string> jobCodes, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // Rows whose keys already exist locally are written with UpdateRange, which attaches
            // them and marks all their properties modified.
            if (remotePhaseExistInLocal.Count() > 0)
            {
                dbContext.Phases.UpdateRange(remotePhaseExistInLocal);
                await dbContext.SaveChangesAsync();
            }

            // Reloaded after that save, so the comparison below sees the updated values; identity
            // resolution keeps one instance per key.
            var localPhases = await dbContext.Phases.AsNoTrackingWithIdentityResolution().ToListAsync();

            // Rows to retire are local lookup rows of a job present in the remote set whose
            // three-part key is absent from it. E.g. remote holds only (J1,P1,C1), and local
            // lookup rows (J1,P1,C1) and (J1,P2,C1) give [(J1,P2,C1)]; J2 rows are untouched. With
            // an empty remote set, every non-deleted row of the given job codes is retired
            // instead.
            var nonLookupPhases = remotePhases.Count() > 0 ? localPhases
                        .Where(p => p.IsLookup && remotePhases.Any(r => r.JobCode == p.JobCode)
                        && !remotePhases.Any(remotePhase => remotePhase.PhaseCode == p.PhaseCode
                        && remotePhase.JobCode == p.JobCode && remotePhase.CostTypeCode == p.CostTypeCode))
                        .ToList() : await GetPhasesForJob(jobCodes);

            // IsLookup is cleared rather than the row deleted, so these rows drop out of the
            // lookup queries above but stay in the table.
            nonLookupPhases.ForEach(p => p.IsLookup = false);

            dbContext.Phases.UpdateRange(nonLookupPhases);
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
        }
    }

    /// <summary>
    /// With false, CreateAllPhases neither waits on nor releases _stateTransitionLock for this
    /// repository.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }

    /// <summary>
    /// Inserts all items in one SaveChanges. Returns true for null input or success; false on a
    /// foreign key failure, any other exception, or when unique key failures persist.
    /// </summary>
    public async Task<bool> CreateAllPhases(List<Phase> items, CancellationToken token)
    {
        // An empty list still goes through one save that adds nothing and returns true.
        if (items == null)
            return true;
        bool needsRetry = false;
        int retryCount = 0;
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            // Each pass resolves a fresh scope and context, so a retry does not inherit the failed
            // context's change tracker.
            while (true)
            {

                var localPhases = new List<Phase>();
                using (var scope = _dependencyResolver.CreateScope())
                {
                    try
                    {
                        // If the resolved context is not the concrete DatabaseContext, nothing is
                        // saved, the loop ends and true is returned.
                        if (scope.Resolve<IDatabaseContext>() is DatabaseContext dbContext)
                        {
                            localPhases = dbContext.Set<Phase>().IgnoreQueryFilters().AsNoTracking().ToList();

                            token.ThrowIfCancellationRequested();
                            await dbContext.Set<Phase>().AddRangeAsync(items);
                            await dbContext.SaveChangesAsync();
                        }
                    }
                    catch (DbUpdateException dbUpdateException)
                    {
                        // Only SQLite errors are examined; any other DbUpdateException is logged
                        // and returns false.
                        if (dbUpdateException.InnerException is Microsoft.Data.Sqlite.SqliteException sqliteException)
                        {
                            switch (sqliteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                    // Constraint violation
                                    if (sqliteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                                    {
                                        // Unique key update failure, retry inserting remaining into Phase in next transaction
                                        Logger.Log("Unique constraint failure adding item to retry Phase");
                                        needsRetry = true;
                                    }
                                    else if (sqliteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY)
                                    {
                                        // Constraint failed: FOREIGN KEY constraint failed
                                        Logger.Log("ForeignKey violation Phase");
                                        return false;
                                    }
                                    // Other constraint failures and other SQLite errors are not
                                    // retried and the method returns false.
                                    break;
                            }
                        }

                        if (!needsRetry)
                        {
                            Logger.Log(dbUpdateException.Message);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every other exception ends the method with false instead of propagating.
                        // This includes cancellation raised at the token check.
                        if (ex.InnerException != null)
                        {
                            Logger.Log($"Exception occured at CreateAll method PhaseRepository class. Type = Phase -> \n" + ex.InnerException.Message);
                        }
                        Logger.Log(ex.Message);
                        return false;
                    }
                }
                if (needsRetry)
                {
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    needsRetry = false;
                    // retryCount counts retries, so the insert runs at most four times. E.g. if
                    // every pass hits a primary-key conflict, passes one to three raise retryCount
                    // to 3 and the fourth pass returns false.
                    if (retryCount < 3)
                    {
                        retryCount++;
                        continue;
                    }
                    else
                    {
                        if (RequireTransitionLock())
                        {
                            _stateTransitionLock.Release();
                        }
                        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records" +
                        $" of type {items.GetType()},failure due to uniquekey constraint");
                        return false;
                    }

                }

                // Reached after a pass with no retryable failure, which ends the loop.
                break;
            }
        }
        finally
        {
            // Pairs with the wait above and runs on every exit from the try, including the early
            // false returns.
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
        return true;
    }
}
