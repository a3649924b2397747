/*
 * Reads and writes Labor rows, which hold both ordinary labor and company-equipment entries,
 * through a database context resolved per call. Query and update methods each open a fresh
 * dependency scope, resolve IDatabaseContext, run a no-tracking query and log failures; most
 * return an empty list or a default object rather than throw. Four pay-type codes decide which
 * rows count as equipment. Batch writes first swap in stored technicians and equipment items via
 * CustomTrackEntities, then TrackChangeEntries flips each tracked entry to Added or Modified by
 * checking the store, and primary-key violations trigger retries. Sync-state changes (sent,
 * discarded, failed) are serialized through the inherited _stateTransitionLock.
 */
using System.Linq.Expressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// Logger and _stateTransitionLock used below come from BaseRepository; the constructor hands it
/// the same logger and resolver.
/// </summary>
public class LaborRepository(ILogger logger, IDependencyResolver dependencyResolver) : BaseRepository<Labor, Guid>(logger, dependencyResolver), ILaborRepository
{
    /// <summary>
    /// Kept so every method can create its own scope; no context is held between calls.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;
    /// <summary>
    /// The four equipment pay-type codes. The equipment queries match any of them, while the labor
    /// queries exclude only EquipmentUsage, so rows with the other three codes are returned by both
    /// kinds of query.
    /// </summary>
    public string EquipmentUsage= "EU";
    public string EquipmentRegular = "ER";
    public string EquipmentOverTime = "EO";
    public string EquipmentDoubleTime = "ED";

    /// <summary>
    /// Non-deleted rows of one work order, leaving out EquipmentUsage rows. The token is checked
    /// before the try, so cancellation before the query throws instead of returning an empty list.
    /// </summary>
    public async Task<List<Labor>> GetAllLaborsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId && labor.IsDeleted == false && labor.PayType!= EquipmentUsage).ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            // Any failure, including cancellation during the query, is logged and turned into an
            // empty list, so callers cannot tell "no rows" from "query failed".
            Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }

    /// <summary>
    /// Unlike the single-id overload, no pay type is filtered out here, so equipment rows are
    /// included.
    /// </summary>
    public async Task<List<Labor>> GetAllLaborsAsync(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Contains on the id sequence is translated to an IN list; the sequence is enumerated
            // again by the log line if the query fails.
            return await dbContext.Labors.AsNoTracking().Where(labor => workOrderIds.Contains(labor.WorkOrderId) && !labor.IsDeleted).ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }
    /// <summary>
    /// Same filter as GetAllLaborsAsync(Guid) plus the technician code, and each result is then
    /// enriched with its pay type and phase description.
    /// </summary>
    public async Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var labors = await dbContext.Labors.AsNoTracking()
                .Where(labor => labor.WorkOrderId == workOrderId &&
                labor.TechnicianCode == technicianCode
                && labor.IsDeleted == false && labor.PayType != EquipmentUsage)
                .ToListAsync(cancellationToken);
           // Runs one synchronous PayTypes query per labor; with no matching code LaborPayType is
           // set to null, unlike Read, which substitutes an empty PayType.
           labors.ForEach(l => l.LaborPayType = dbContext.PayTypes.AsNoTracking()
              .FirstOrDefault(p => p.PayTypeCode == l.PayType));
            // A second query per labor, so N labors cost 2N extra round trips. The phase must
            // match phase, cost type and job code; without a match the stored PhaseDescription is
            // kept.
            labors.ForEach(l => l.PhaseDescription = dbContext.Phases.AsNoTracking()
              .FirstOrDefault(p => p.PhaseCode == l.PhaseCode && p.CostTypeCode == l.CostTypeCode && p.JobCode == l.JobCode)?.Description ?? l.PhaseDescription);
            return labors;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}, technicianCode: {technicianCode}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }
    /// <summary>
    /// Non-deleted rows of the work order carrying any of the four equipment codes, with their
    /// CompanyEquipmentItem loaded.
    /// </summary>
    public async Task<List<Labor>> GetWorkOrderCompanyEquipments(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Ordering by the Billed flag puts unbilled rows (false) before billed ones (true).
            var compEquipments = await dbContext.Labors.AsNoTracking().Include(se => se.CompanyEquipmentItem).Where(se => se.WorkOrderId == workOrderId && !se.IsDeleted && (se.PayType == EquipmentUsage || se.PayType == EquipmentRegular || se.PayType == EquipmentOverTime || se.PayType == EquipmentDoubleTime)).OrderBy(se => se.Billed).ToListAsync(token);
            // Computed in memory: true only for job rows missing a phase or cost type. For example
            // IsJob true, PhaseCode "10", CostTypeCode "" gives true; IsJob false always gives
            // false.
            compEquipments.ForEach(l => l.IsPhaseCostTypeSelectionRequired = l.IsJob && (string.IsNullOrEmpty(l.PhaseCode) || string.IsNullOrEmpty(l.CostTypeCode)));
            return compEquipments;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrder company equipments 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }

    public async Task<int> GetWorkOrderCompanyEquipmentCount(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // This counts non-deleted rows for the work order that carry one of the equipment
            // pay-type codes. Unlike the list queries, it logs and then rethrows.
            return await dbContext.Labors.AsNoTracking().CountAsync(m => m.WorkOrderId == workOrderId && !m.IsDeleted && (m.PayType == EquipmentUsage || m.PayType == EquipmentRegular || m.PayType == EquipmentOverTime || m.PayType == EquipmentDoubleTime),token);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderCompanyEquipmentsCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            throw;
        }
    }
    

    /// <summary>
    /// Never returns null: a missing or deleted row, or any failure other than cancellation, yields
    /// a new empty Labor. The pay type and phase lookups do not receive the token.
    /// </summary>
    public override async Task<Labor> Read(object id, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        Labor? result = null;
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            result = await dbContext.Labors.AsNoTracking().Include(l => l.CompanyEquipmentItem).FirstOrDefaultAsync(w => w.Id == (Guid)id && w.IsDeleted == false, token).ConfigureAwait(false);
            if (result != null)
            {
                var payType = await dbContext.PayTypes.AsNoTracking().FirstOrDefaultAsync(p => p.PayTypeCode == result.PayType);
                // A pay-type code with no match still gives a non-null LaborPayType.
                result.LaborPayType = payType ?? new PayType();
            }
            if (result != null)
            {
                // The phase lookup narrows as codes are present: with a PhaseCode it matches
                // phase, cost type and job; with only a CostTypeCode it matches cost type and job
                // and takes the first hit; with neither it is null. Example: PhaseCode null and
                // CostTypeCode set copies that first phase's CostTypeDescription and Description;
                // no match keeps the stored descriptions.
                var phase = (result.PhaseCode is not null) ? await dbContext.Phases.AsNoTracking().FirstOrDefaultAsync(p => p.PhaseCode == result.PhaseCode && p.CostTypeCode == result.CostTypeCode && p.JobCode == result.JobCode) : (result.CostTypeCode is not null) ? await dbContext.Phases.AsNoTracking().FirstOrDefaultAsync(p => p.CostTypeCode == result.CostTypeCode && p.JobCode == result.JobCode) : null;
                result.CostTypeDescription = phase?.CostTypeDescription ?? result.CostTypeDescription;
                result.PhaseDescription = phase?.Description ?? result.PhaseDescription;
            }
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);
        }

        // Cancellation inside the try is swallowed by the catch, so this second check makes a
        // cancelled call throw instead of returning an empty Labor.
        token.ThrowIfCancellationRequested();

        return result ?? new Labor();
    }
    /// <summary>
    /// Saves items one at a time, each with its own SaveChanges, so one failing item does not stop
    /// the others. Items hitting a primary-key violation are collected and the whole pass repeats
    /// with only them in a new scope.
    /// </summary>
    public override async Task CreateAll(List<Labor> items, CancellationToken token)
    {
        // A null list is a no-op.
        if (items == null) return;

        var itemsToRetry = new List<Labor>();
        var retryCount = 0;

        while (true)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                // If the resolved context is not a DatabaseContext, dbContext is null and every
                // item is skipped by the null check below.
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                // Replaces each item's Technician and CompanyEquipmentItem with stored instances
                // where codes match, before anything is added.
                CustomTrackEntities(dbContext, items);
                foreach (var item in items)
                {
                    try
                    {
                        token.ThrowIfCancellationRequested();

                        // Items flagged deleted but not soft-deleted are not inserted at all.
                        if (item is { IsSoftDelete: false, IsDeleted: true })
                        {
                            continue;
                        }
                        if (item != null && dbContext != null)
                        {
                            await dbContext.Labors.AddAsync(item);
                            // AddAsync marks the labor and any reachable related entities Added;
                            // this pass flips the ones already stored to Modified so the save
                            // updates them instead of inserting duplicates.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                            await dbContext.SaveChangesAsync();
                        }
                    }
                    catch (DbUpdateException dbUpdateException)
                    {
                        // Detaches everything so the failed entity is not tracked, and therefore
                        // not saved again, by the next item's SaveChanges.
                        dbContext?.ChangeTracker.Clear();
                        if (dbUpdateException.InnerException is SqliteException sQLiteException)
                        {

                            switch (sQLiteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                    //Unique Key constraint failes retry again later
                                    switch (sQLiteException.SqliteExtendedErrorCode)
                                    {
                                        // Only primary-key violations are queued for retry; the
                                        // null check guards the pattern-matched item variable.
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                            Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                            if (item is null)
                                            {
                                                break;
                                            }
                                            itemsToRetry.Add(item);
                                            break;
                                        // Foreign-key violations are logged and the item is
                                        // dropped without retry; other constraint or SQLite error
                                        // codes are dropped silently.
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                            Logger.Log($"ForeignKey violation {item?.GetType()}");
                                            break;
                                    }
                                    break;
                            }

                        }
                    }
                    catch (Exception ex) when (ex is not OperationCanceledException)
                    {

                        // Any other non-cancellation error is logged and the loop moves on to the
                        // next item; cancellation escapes the loop and the method.
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured at CreateAll method in BaseRepository class. Type = " + item?.GetType() + " -> \n" + ex.InnerException.Message);
                        }
                        Logger.Log(ex.Message);
                    }
                }
            }
            // retryCount starts at 0 and is checked before incrementing, so failing items get at
            // most four passes: passes 1 to 3 raise it to 1, 2 and 3, and a fourth failing pass
            // breaks out. A pass with nothing to retry returns.
            if (itemsToRetry.Count > 0)
            {
                // The caller's list is changed in place: after a retry pass it holds only the
                // items still to retry.
                items.Clear();
                Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                items.AddRange(itemsToRetry);
                itemsToRetry.Clear();
                if (retryCount >= 3)
                {
                    break;
                }
                retryCount++;

            }
            else
            {
                return;
            }
        }
        // Reached only after the retry limit, with items holding the records that never saved.
        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
    }

    /// <summary>
    /// Both expression forms match on Id alone, so EF can translate them to SQL.
    /// </summary>
    protected override Expression<Func<Labor, bool>> FindQuery(Labor item) => FindQueryById(item.Id);
    protected override Expression<Func<Labor, bool>> FindQueryById(Guid id) => (a) => a.Id == id;

    /// <summary>
    /// Compiled delegate form of the same Id match, for filtering objects already in memory.
    /// </summary>
    public override Func<Labor, bool> GetFindQuery(Labor labor)
    {
        return (l) => l.Id == labor.Id;
    }

    /// <summary>
    /// Bypasses global query filters, so rows a filter would hide are still returned. The token is
    /// checked only before the query. The as-cast yields null unless T is exactly Labor, and then
    /// an empty list is returned.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var result = await dbContext.Labors.IgnoreQueryFilters().AsNoTracking()
                .Include(l => l.Technician)
               .Include(l => l.CompanyEquipmentItem)
               .Where(e => e.IsPendingSend)
               .ToListAsync() as List<T>;

            return result ?? [];
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);

            return [];
        }
    }

    /// <summary>
    /// Same shape as GetAllRecordsPendingSend, selecting rows flagged IsPendingDelete.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var result = await dbContext.Labors.IgnoreQueryFilters().AsNoTracking()
                .Include(l => l.Technician)
                .Include(l => l.CompanyEquipmentItem)
                 .Where(e => e.IsPendingDelete)
                 .ToListAsync() as List<T>;

            return result ?? [];
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);

            return [];
        }
    }

    /// <summary>
    /// Same shape again, selecting rows flagged HasSendError.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var result = await dbContext.Labors.IgnoreQueryFilters().AsNoTracking()
                .Include(l => l.Technician)
                .Include(l => l.CompanyEquipmentItem)
                .Where(e => e.HasSendError)
                .ToListAsync() as List<T>;

            return result ?? [];
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);

            return [];
        }
    }

    /// <summary>
    /// Decides Added or Modified for each tracked Technician, Labor and CompanyEquipmentItem by
    /// checking whether a row with the same key already exists; other entity types are left for the
    /// base implementation.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is Technician technician)
            {
                // Each check opens its own scope and context, so the lookup reads the store rather
                // than the context being saved, whose entries are marked Added. A failed check is
                // logged and leaves the entry's state unchanged.
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();

                    // Technicians are matched by TechnicianCode, ignoring query filters, so a
                    // filtered-out stored row still counts as existing.
                    var tecExist = dbContext.Technicians is not null && dbContext.Technicians.IgnoreQueryFilters().AsNoTracking().Any(t => t.TechnicianCode == technician.TechnicianCode);
                    if (tecExist)
                        entry.State = EntityState.Modified;
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
            else if (entry.Entity is Labor labor)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();

                    // Labors are matched by Id.
                    var laborExist = dbContext.Labors is not null && dbContext.Labors.IgnoreQueryFilters().AsNoTracking().Any(t => t.Id == labor.Id);
                    if (laborExist)
                        entry.State = EntityState.Modified;
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
            else if (entry.Entity is CompanyEquipmentItem companyEquipmentItem)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // Equipment items are matched by code; SingleOrDefault throws if two stored
                    // rows share the code, which lands in the catch and leaves the entry Added.
                    var dbCompanyEquipmentItem = dbContext.CompanyEquipmentItems.IgnoreQueryFilters().AsNoTracking().SingleOrDefault(t => t.CompanyEquipmentItemCode == companyEquipmentItem.CompanyEquipmentItemCode);
                    if (dbCompanyEquipmentItem is not null)
                    {
                        // Modified marks every property for update, so copying a stored true
                        // IsLookup onto the incoming object keeps the save from writing it back as
                        // false. A stored false never overrides an incoming true.
                        if (dbCompanyEquipmentItem.IsLookup)
                        {
                            companyEquipmentItem.IsLookup = true;
                        }
                        entry.State = EntityState.Modified;
                    }
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }

        }

        // Runs after the per-type state choices, on the same entries.
        base.TrackChangeEntries(entries);
    }

    /// <summary>
    /// Holds the state-transition lock so this and the other sync-state updates never interleave;
    /// the finally releases it on every path, including the early return.
    /// </summary>
    public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = default)
    {
        await _stateTransitionLock.WaitAsync();

        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                // Loaded without tracking, then attached with Update, which marks every column
                // modified, so the whole row is rewritten with the loaded values plus the changes
                // below.
                var entity = dbContext.Labors.IgnoreQueryFilters().AsNoTracking().FirstOrDefault(FindQueryById(id));

                // An unknown id is a silent no-op.
                if (entity == null) return;

                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;

                dbContext.Labors.Update(entity);

                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }

    /// <summary>
    /// Same steps as UpdateAsSent, and also clears IsDeleted, so a locally deleted row becomes
    /// visible again.
    /// </summary>
    public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default)
    {
        await _stateTransitionLock.WaitAsync();

        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                var entity = dbContext.Labors.IgnoreQueryFilters().AsNoTracking().FirstOrDefault(FindQueryById(id));

                if (entity == null) return;

                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;
                entity.IsDeleted = false;

                dbContext.Labors.Update(entity);

                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }

    /// <summary>
    /// Records the failure state together with the given error code and message; the lock and
    /// no-op-on-missing rules match UpdateAsSent.
    /// </summary>
    public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
    {
        await _stateTransitionLock.WaitAsync();

        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                var entity = dbContext.Labors.IgnoreQueryFilters().AsNoTracking().FirstOrDefault(FindQueryById(id));

                if (entity == null) return;

                entity.MarkAsFailedSend();
                entity.SyncErrorCode = syncErrorCode;
                entity.SyncErrorMessage = syncErrorMessage;

                dbContext.Labors.Update(entity);

                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }
    /// <summary>
    /// Non-deleted rows of one technician whose WorkDate falls in the pay period, compared by date
    /// only and inclusive at both ends.
    /// </summary>
    public async Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
       List<Labor> labors = [];
        try
        {
            // A null period returns an empty list without touching the database.
            if (payPeriod != null)
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // Example: a period from the 1st at 17:00 to the 7th at 08:00 covers work dates
                // from the 1st at 00:00 through the 7th at 23:59, because both sides are cut to
                // their date part.
                labors = await dbContext.Labors.AsNoTracking()
              .Where(labor => labor.TechnicianCode == technicianCode && !labor.IsDeleted && labor.WorkDate.HasValue && labor.WorkDate.Value.Date >= payPeriod.StartPayPeriodDateTime.Date && labor.WorkDate.Value.Date <= payPeriod.EndPayPeriodDateTime.Date).ToListAsync(token);
             }
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'PayPeriod:{payPeriod.StartPayPeriodDateTime.ToString()} - {payPeriod.EndPayPeriodDateTime.ToString()}' " +
                $"\n Message: {e.Message} \n StackTrace:{e.StackTrace}");
        }
        return labors;
    }
    /// <summary>
    /// Same period filter, but ignoring query filters and the IsDeleted flag, so deleted rows are
    /// included.
    /// </summary>
    public async Task<List<Labor>> GetLaborsForTimekeepingPeriodIncludingDeleted(PayPeriod payPeriod, string technicianCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        List<Labor> labors = [];
        try
        {
            if (payPeriod != null)
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                labors = await dbContext.Labors.IgnoreQueryFilters().AsNoTracking()
              .Where(labor => labor.TechnicianCode == technicianCode && labor.WorkDate.HasValue &&
              labor.WorkDate.Value.Date >= payPeriod.StartPayPeriodDateTime.Date && labor.WorkDate.Value.Date <= payPeriod.EndPayPeriodDateTime.Date).ToListAsync(token);
            }
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'PayPeriod:{payPeriod.StartPayPeriodDateTime.ToString()} - {payPeriod.EndPayPeriodDateTime.ToString()}' " +
                $"\n Message: {e.Message} \n StackTrace:{e.StackTrace}");
        }
        return labors;
    }
    /// <summary>
    /// Removes the given rows by key with physical deletes, not the IsDeleted flag. Errors are
    /// logged and not rethrown, so the caller gets no sign of failure.
    /// </summary>
    public async Task DeleteLabors(IEnumerable<Labor> labors, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // RemoveRange attaches the passed entities and marks them Deleted; only their keys
            // matter for the generated deletes.
            dbContext.Labors.RemoveRange(labors);
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
        }
    }
    /// <summary>
    /// Non-deleted rows of one technician whose WorkDate falls on the given day.
    /// </summary>
    public async Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        List<Labor> labors = [];
        try
        {
            // DateTime.MinValue is treated as "no date" and returns an empty list.
            if (payrollDate != DateTime.MinValue)
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // The left side is cut to midnight but payrollDate is used as given, so callers
                // must pass a date with zero time; 10:30 on the right day matches nothing.
                labors = await dbContext.Labors.AsNoTracking().Where(labor => labor.TechnicianCode == technicianCode && !labor.IsDeleted && labor.WorkDate.HasValue &&
                  labor.WorkDate.Value.Date == payrollDate).ToListAsync(token);
            }
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'payroll date:{payrollDate.ToString()}' " +
                $"\n Message: {e.Message} \n StackTrace:{e.StackTrace}");
        }
        return labors;
    }

    /// <summary>
    /// CreateAllLabors checks this before taking and before releasing the state-transition lock, so
    /// with false it never touches the lock.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }

    /// <summary>
    /// Filters only by work order, excluding EquipmentUsage rows, and by Billed being false.
    /// </summary>
    public async Task<List<Labor>> GetUnBilledLabors(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId  && labor.PayType != EquipmentUsage && labor.Billed == false).ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }
    /// <summary>
    /// Counts with the same filter as GetAllLaborsAsync(Guid), but logs and rethrows on failure
    /// instead of returning a default.
    /// </summary>
    public async Task<int> GetWorkOrderLaborCount(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Labors.AsNoTracking().CountAsync(l => l.WorkOrderId == workOrderId && !l.IsDeleted && l.PayType != EquipmentUsage, token);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderLaborCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            throw;
        }
    }

    /// <summary>
    /// All four equipment codes with Billed false for the work order.
    /// </summary>
    public async Task<List<Labor>> GetUnBilledCompanyEquipments(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId && (labor.PayType == EquipmentUsage || labor.PayType == EquipmentRegular || labor.PayType == EquipmentOverTime || labor.PayType == EquipmentDoubleTime) && labor.Billed == false).ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }

    /// <summary>
    /// Saves the whole batch in one SaveChanges and reports the outcome: true for a null list or a
    /// successful save, false for any failure or after the retry limit. Unlike CreateAll, a failure
    /// fails the entire batch and the caller's list is not modified.
    /// </summary>
    public async Task<bool> CreateAllLabors(List<Labor> items, CancellationToken token)
    {
        if (items == null) return true;
        var needsRetry = false;
        var retryCount = 0;

        // Taken only when RequireTransitionLock is true, which this class never returns.
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            List<Labor> localLabors;
            DatabaseContext? dbContext;
            List<CompanyEquipmentItem> localCompanyEquipmentItems;
            List<Technician> localTechnicians;
            List<Labor> labors;
            while (true)
            {
                localLabors = [];
                using (var scope = _dependencyResolver.CreateScope())
                {
                    dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                    try
                    {
                        localLabors = dbContext.Set<Labor>().IgnoreQueryFilters().AsNoTracking().ToList();
                        localCompanyEquipmentItems = dbContext.Set<CompanyEquipmentItem>().IgnoreQueryFilters().AsNoTracking().ToList();
                        localTechnicians = dbContext.Set<Technician>().IgnoreQueryFilters().AsNoTracking().ToList();
                        // Cancellation raised here is caught by the general catch below and turns
                        // into a false result instead of propagating.
                        token.ThrowIfCancellationRequested();
                        // Entries flagged deleted but not soft-deleted are left out by Id, so
                        // every entry sharing that Id is dropped too. Example: two items with Id
                        // A, one of them deleted and not soft-deleted, leave neither in the batch.
                        var itemsToRemove = items.Where(c => c is { IsSoftDelete: false, IsDeleted: true }).ToList();
                        labors = items.Where(c => !itemsToRemove.Any(ci => ci.Id == c.Id)).ToList();

                        CustomTrackEntities(dbContext, labors);

                        // AddRangeAsync marks the batch Added; TrackChangeEntries then flips rows
                        // already in the store to Modified before the single save.
                        await dbContext.Set<Labor>().AddRangeAsync(labors);

                        TrackChangeEntries(dbContext.ChangeTracker.Entries());

                        await dbContext.SaveChangesAsync();
                    }
                    catch (DbUpdateException dbUpdateException)
                    {
                        // On a primary-key violation the whole loop runs again with a new scope
                        // and context over the same items.
                        if (dbUpdateException.InnerException is SqliteException sQLiteException)
                        {

                            switch (sQLiteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                    //Unique Key constraint failes retry again later
                                    if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                                    {
                                        Logger.Log($"Unique constraint failure adding item to retry Labors");
                                        needsRetry = true;
                                    }
                                    else if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY)
                                    {
                                        // A foreign-key violation fails the batch at once with no
                                        // retry.
                                        Logger.Log($"ForeignKey violation Labors");
                                        return false;
                                    }
                                    break;
                            }
                        }
                        // Any other database error, including other constraint codes, is logged
                        // and fails the batch.
                        if (!needsRetry)
                        {
                            Logger.Log(dbUpdateException.Message);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Non-database errors, cancellation included, are logged and fail the
                        // batch.
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured at CreateAll method LaborRepository class. Type = Labor -> \n" + ex.InnerException.Message);
                        }
                        Logger.Log(ex.Message);
                        return false;
                    }
                }

                // Same limit as CreateAll: retryCount is checked before incrementing, so the save
                // is attempted at most four times before the loop breaks.
                if (needsRetry)
                {
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    needsRetry = false;
                    if (retryCount >= 3)
                    {
                        break;
                    }
                    retryCount++;
                }
                else
                {
                    return true;
                }
            }
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
            Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");

            return false;
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }

    /// <summary>
    /// Loads every stored equipment item and technician once, then points each labor's navigation
    /// at the stored instance with the same code. A labor whose code has no stored match keeps its
    /// own object and adds it to the local list, so later labors in the batch with that code reuse
    /// one instance.
    /// </summary>
    public override void CustomTrackEntities(DatabaseContext dbContext, List<Labor> labors)
    {
        var localcompanyEquipmentItems = dbContext.CompanyEquipmentItems.AsNoTracking().ToList();
        var localTechnicians = dbContext.Technicians.AsNoTracking().ToList();
        labors.ForEach(l =>
        {
            // A match by TechnicianCode replaces any Technician already on the labor with the
            // stored copy, which TrackChangeEntries later marks Modified.
            if (localTechnicians != null && localTechnicians.Any(lt => lt.TechnicianCode == l?.TechnicianCode))
            {
                var tech = localTechnicians?.FirstOrDefault(lt => lt.TechnicianCode == l?.TechnicianCode);
                if (tech != null)
                    l.Technician = tech;
            }
            else if (l?.Technician != null)
            {
                // Example: two new labors with the same unstored technician code; the first adds
                // its Technician here and the second then takes that same instance, so the batch
                // carries only one object for that code.
                localTechnicians?.Add(l.Technician);
            }
            // Equipment items follow the same rule, matched by CompanyEquipmentItemCode.
            if (localcompanyEquipmentItems != null && localcompanyEquipmentItems.Any(lc => lc.CompanyEquipmentItemCode == l?.CompanyEquipmentItemCode))
            {
                var ce = localcompanyEquipmentItems?.FirstOrDefault(lc => lc.CompanyEquipmentItemCode == l?.CompanyEquipmentItemCode);
                if (ce != null)
                    l.CompanyEquipmentItem = ce;
            }
            else if (l?.CompanyEquipmentItem != null)
            {
                localcompanyEquipmentItems?.Add(l.CompanyEquipmentItem);
            }
        });
    }

}
