/*
 * Stores and reads OtherCharge records through EF Core over a SQLite database. Each method creates
 * its own dependency scope and resolves a fresh IDatabaseContext, so no context or change tracker
 * is shared between calls. The list and single-row readers use no-tracking queries, log any
 * failure and return null or an empty list; the count method logs and rethrows. The sync-state
 * methods reload a row ignoring query filters, change its flags and save it. CreateAllOtherCharges
 * filters the input, lets CustomTrackEntities reuse stored OtherChargeItems, adds the charges, and
 * then lets TrackChangeEntries set each tracked entry to Added or Modified according to what the
 * database already holds, retrying a bounded number of times after a primary-key clash.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// Rows are keyed by Guid. Logger, _stateTransitionLock and the overridable hooks below come from
/// BaseRepository.
/// </summary>
public class OtherChargesRepository : BaseRepository<OtherCharge, Guid>, IOtherChargesRepository
{
    /// <summary>
    /// A separate reference to the resolver the base also receives, used here to open one scope per
    /// operation.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public OtherChargesRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// An in-memory delegate that matches on Id only. FindQuery below gives the same test as an
    /// expression that EF can translate to SQL.
    /// </summary>
    public override Func<OtherCharge, bool> GetFindQuery(OtherCharge item)
    {
        return otherCharge => otherCharge.Id == item.Id;
    }

    /// <summary>
    /// Gets an other charge by Id, including its work order and other charge item.
    /// </summary>
    public async Task<OtherCharge> GetOtherCharge(Guid otherChargeId, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        // This check sits outside the try, so an already-cancelled token throws to the caller.
        // Cancellation raised later, inside the query, is caught below like any other error.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Soft-deleted rows are excluded, so a deleted charge yields null exactly as a missing
            // one does. A caller cannot tell either case from a logged failure.
            return await dbContext.OtherCharges.AsNoTracking()
                        .Include(oc => oc.WorkOrder)
                        .Include(oc => oc.OtherChargeItem)
                        .FirstOrDefaultAsync(oc => oc.Id == otherChargeId && !oc.IsDeleted, token)
                        .ConfigureAwait(false);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrder other charges OtherChargeID:{string.Join(",", otherChargeId)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return null;
        }
    }

    /// <summary>
    /// Gets the other charge associated with the work orders.
    /// </summary>
    public async Task<List<OtherCharge>> GetWorkOrderOtherCharges(IEnumerable<Guid> workOrderIds, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // AsSplitQuery loads the two includes with separate SQL statements instead of one
            // joined query. The Contains becomes an IN list, so an empty id sequence returns an
            // empty list.
            return await dbContext.OtherCharges.AsNoTracking()
                        .Include(oc => oc.WorkOrder)
                        .Include(oc => oc.OtherChargeItem)
                        .AsSplitQuery()
                        .Where(oc => workOrderIds.Contains(oc.WorkOrderId) && !oc.IsDeleted)
                        .ToListAsync(token);
        }
        catch (Exception e)
        {
            // The id sequence is enumerated a second time here to build the log text.
            Logger.Log($" Error in fetching workOrder other charges 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }

    /// <summary>
    /// Gets OtherCharge associated with the workOrder.
    /// </summary>
    public async Task<List<OtherCharge>> GetWorkOrderOtherCharges(Guid workOrderId, CancellationToken token = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Same filter as the multi-id overload, but the includes are loaded through a single
            // joined query.
            return await dbContext.OtherCharges.AsNoTracking()
                        .Include(oc => oc.WorkOrder)
                        .Include(oc => oc.OtherChargeItem)
                        .Where(oc => oc.WorkOrderId == workOrderId && !oc.IsDeleted)
                        .ToListAsync(token);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrder other charges 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }

    /// <summary>
    /// Gets the unbilled OtherCharge associated with the workOrder.
    /// </summary>
    public async Task<List<OtherCharge>> GetUnBilledOtherCharges(Guid workOrderId, CancellationToken cancellationToken = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // The only conditions are the work order and the Billed flag, with no IsDeleted test.
            // WorkOrder is not loaded here, only OtherChargeItem.
            return await dbContext.OtherCharges.AsNoTracking()
                        .Include(m => m.OtherChargeItem)
                        .Where(m => m.WorkOrderId == workOrderId && !m.Billed)
                        .ToListAsync(cancellationToken);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching other charges 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return [];
        }
    }

    public async Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Counts non-deleted rows in SQL without loading any entities.
            return await dbContext.OtherCharges.AsNoTracking()
                        .Where(m => m.WorkOrderId == workOrderId && !m.IsDeleted)
                        .CountAsync(token);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderOtherChargesCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            // Unlike the list readers, a failure here reaches the caller after it is logged.
            throw;
        }
    }

    protected override Expression<Func<OtherCharge, bool>> FindQuery(OtherCharge item)
    {
        // Matches on Id alone, so any two OtherCharge objects with equal Id count as the same
        // record.
        return FindQueryById(item.Id);
    }

    protected override Expression<Func<OtherCharge, bool>> FindQueryById(Guid id)
    {
        return otherCharge => otherCharge.Id == id;
    }

    /// <summary>
    /// Because this returns false, every WaitAsync/Release pair in this class is skipped, and the
    /// methods below take no lock.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }

    /// <summary>
    /// This runs synchronously, so entry states are set before CreateAllOtherCharges calls
    /// SaveChangesAsync. Exceptions are only logged.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            // An OtherChargeItem counts as already stored when a row, filtered or not, has the
            // same OtherCostItemCode and CompanyCode. SingleOrDefault throws if two rows share
            // that pair; the catch below logs it and leaves the entry's state as it was.
            if (entry.Entity is OtherChargeItem otherChargeItem)
            {
                // The lookup runs on its own scope and context, so the context whose entries are
                // being re-stated is not queried or changed by it.
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var dbOtherChargeItem = dbContext.OtherChargeItems.IgnoreQueryFilters().AsNoTracking()
                    .SingleOrDefault(oci => oci.OtherCostItemCode == otherChargeItem.OtherCostItemCode
                                            && oci.CompanyCode == otherChargeItem.CompanyCode);

                    if (dbOtherChargeItem != null)
                    {
                        if (dbOtherChargeItem.IsLookup)
                        {
                            // The flag is only raised from the stored row, never cleared, so
                            // saving a stored lookup item as Modified cannot turn it back into a
                            // non-lookup item.
                            otherChargeItem.IsLookup = true;

                        }

                        // Modified makes SaveChanges issue an UPDATE for this key instead of an
                        // INSERT that would clash with the stored row.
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
            else if (entry.Entity is OtherCharge otherCharge)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();

                    // Soft-deleted rows are included, so a deleted charge coming back is
                    // updated rather than re-inserted.
                    bool isRecordExist = dbContext.OtherCharges is not null && dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking().Any(t => t.Id == otherCharge.Id);

                    if (isRecordExist)
                        entry.State = EntityState.Modified;
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception ex)
                {
                    // After a failure the entry keeps the state AddRangeAsync gave it, which is
                    // Added for a new graph.
                    Logger.Log(ex.Message);

                }

            }
        }
    }


    public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Query filters are ignored, so pending rows that are soft-deleted are returned too.
            // The result is cast with as List<T>: with T = OtherCharge the list comes back
            // unchanged, while any other T gives null and then an empty list. The token is not
            // passed to ToListAsync, so it is only checked before the query starts.
            return await dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking()
                .Include(o => o.OtherChargeItem)
                .Where(e => e.IsPendingSend)
                .ToListAsync() as List<T> ?? [];
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Same shape as the pending-send query, selecting rows flagged IsPendingDelete,
            // deleted or not.
            return await dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking()
                .Include(o => o.OtherChargeItem)
                        .Where(e => e.IsPendingDelete)
                        .ToListAsync() as List<T> ?? [];
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            // Same shape again, selecting rows flagged HasSendError.
            return await dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking()
                .Include(o => o.OtherChargeItem)
                        .Where(e => e.HasSendError)
                        .ToListAsync() as List<T> ?? [];
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return [];
        }
    }

    public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = new CancellationToken())
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {

                var dbContext = scope.Resolve<IDatabaseContext>();
                // The row is loaded untracked and then attached by Update, which marks every
                // column modified. An unknown id returns quietly, and the finally block still
                // runs.
                var entity = dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking()
                                       .FirstOrDefault(FindQueryById(id));
                if (entity is null)
                {
                    return;
                }
                // The sync flags are set first through the model, and the error code and message
                // are then stored with the row.
                entity.MarkAsFailedSend();
                entity.SyncErrorCode = syncErrorCode;
                entity.SyncErrorMessage = syncErrorMessage;
                dbContext.OtherCharges.Update(entity);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }
    public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = new CancellationToken())
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // Same reload-and-update pattern as UpdateFailedToSend. A successful send resets
                // the error code to 0 and the message to empty.
                var entity = dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking()
                                                              .FirstOrDefault(FindQueryById(id));
                if (entity is null)
                {
                    return;
                }
                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;
                dbContext.OtherCharges.Update(entity);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }
    public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = new CancellationToken())
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // Handled like UpdateAsSent, but IsDeleted is also cleared, so a charge deleted
                // locally is shown again by the readers that skip deleted rows.
                var entity = dbContext.OtherCharges.IgnoreQueryFilters().AsNoTracking()
                                       .FirstOrDefault(FindQueryById(id));
                if (entity is null)
                {
                    return;
                }
                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;
                entity.IsDeleted = false;
                dbContext.OtherCharges.Update(entity);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }

    public async Task<bool> CreateAllOtherCharges(List<OtherCharge> items, CancellationToken token)
    {
        // A null list counts as success with nothing to save. The method returns true once a save
        // succeeds and false after any failure that is not retried.
        if (items is null)
            return true;

        bool needsRetry = false;
        int retryCount = 0;

        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            while (true)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    // If the resolved context is not the concrete DatabaseContext, nothing is
                    // saved, and the loop then exits with a true result.
                    if (scope.Resolve<IDatabaseContext>() is DatabaseContext dbContext)
                    {
                        token.ThrowIfCancellationRequested();

                        // Charges marked deleted but not as soft deletes are left out entirely:
                        // they are neither inserted nor removed here. Example: A (IsDeleted, not
                        // IsSoftDelete), B (IsDeleted, IsSoftDelete) and C (not deleted) give
                        // otherCharges = B and C.
                        var itemsToRemove = items
                            .Where(c => !c.IsSoftDelete && c.IsDeleted)
                            .ToList();

                        var otherCharges = items
                            .Where(c => !itemsToRemove.Any(ci => ci.Id == c.Id))
                            .ToList();

                        // This must run before AddRangeAsync, so the charges already point at a
                        // single shared OtherChargeItem instance per code when the graph is
                        // tracked.
                        CustomTrackEntities(dbContext, otherCharges);

                        // AddRangeAsync marks each charge and every reachable navigation entity,
                        // such as its OtherChargeItem, as Added.
                        await dbContext.OtherCharges
                            .AddRangeAsync(otherCharges);


                        // The entries are copied to a list and then re-stated after AddRangeAsync
                        // and before the save, so each one is inserted or updated according to
                        // what is already stored.
                        TrackChangeEntries(dbContext.ChangeTracker.Entries().ToList());

                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (DbUpdateException ex)
                {
                    // Only a SQLite constraint failure (primary code 19) is acted on here. Any
                    // other DbUpdateException is logged and the method returns false.
                    if (ex.InnerException is SqliteException sqlEx)
                    {
                        switch (sqlEx.SqliteErrorCode)
                        {
                            case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                switch (sqlEx.SqliteExtendedErrorCode)
                                {
                                    // After a primary-key clash the loop starts again with a new
                                    // scope and context, and each entry's existence is checked
                                    // again from scratch.
                                    case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                        Logger.Log("Unique constraint failure adding item to retry Other Charges");
                                        needsRetry = true;
                                        break;
                                    case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                        Logger.Log("ForeignKey violation Other Charge");
                                        return false;
                                }
                                // Constraint failures with any other extended code fall through to
                                // the needsRetry test below and return false.
                                break;
                        }
                    }
                    if (!needsRetry)
                    {
                        Logger.Log(ex.Message);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                    {
                        // The inner exception's message is logged before the outer one, because EF
                        // usually wraps the provider error.
                        Logger.Log("Exception occured at CreateAll method OtherChargeRepository class. Type = OtherCharge -> \n" + ex.InnerException.Message);
                    }
                    Logger.Log(ex.Message);
                    return false;
                }

                // retryCount starts at 0 and is tested before it is raised. Passes 1 to 3 fail and
                // raise it to 3, and a fourth failure returns false, so there are at most four
                // attempts.
                if (!needsRetry)
                    break;

                Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                needsRetry = false;
                if (retryCount >= 3)
                {
                    if (RequireTransitionLock())
                    {
                        _stateTransitionLock.Release();
                    }
                    Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                    return false;
                }
                retryCount++;
            }
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }

        return true;

    }

    public override void CustomTrackEntities(DatabaseContext dbContext, List<OtherCharge> otherCharges)
    {
        // All stored items are loaded untracked, with query filters applied. The match here uses
        // OtherCostItemCode only, while TrackChangeEntries also compares CompanyCode.
        var localOtherChargeItems = dbContext.OtherChargeItems.AsNoTracking()
            .ToList();
        otherCharges.ForEach((OtherCharge oc) =>
        {
            if (localOtherChargeItems != null &&
                localOtherChargeItems.Any(loc => loc.OtherCostItemCode == oc?.OtherCostItemCode))
            {
                // The charge's own item object is replaced by the loaded instance, so only that
                // instance is added to the graph for this code.
                if (localOtherChargeItems?.FirstOrDefault(loc => loc.OtherCostItemCode == oc?.OtherCostItemCode) is OtherChargeItem oci)
                {
                    oc.OtherChargeItem = oci;
                }
            }
            else if (oc?.OtherChargeItem != null)
            {
                // An unmatched item is added to the local list, so a later charge with the same
                // new code gets this instance. Example: two charges carry separate objects for one
                // new code; the first adds its object, the second is pointed at it, and one item
                // entity is tracked.
                localOtherChargeItems?.Add(oc.OtherChargeItem);
            }
        });
    }

    public async Task DeleteOtherCharges(List<OtherCharge> otherCharges, CancellationToken token = new CancellationToken())
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // RemoveRange marks the given charges Deleted, so SaveChanges issues real DELETE
            // statements rather than a soft delete. Failures are only logged, and the caller is
            // not told.
            dbContext.OtherCharges.RemoveRange(otherCharges);

            await dbContext.SaveChangesAsync();
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);
        }
    }

    /// <summary>
    /// Sets entry states by comparing against the supplied in-memory lists instead of querying the
    /// database. Charges match on Id and items on OtherCostItemCode alone.
    /// </summary>
    private void CustomTrackChangeEntities(IEnumerable<EntityEntry> entries, List<OtherCharge> otherCharges, List<OtherChargeItem> otherChargeItems)
    {
        foreach (var entry in entries)
        {
            try
            {
                if (entry.Entity is OtherCharge otherCharge)
                {
                    bool isKnown = otherCharges.Any(cit => cit.Id == otherCharge.Id);

                    if (isKnown)
                        entry.State = EntityState.Modified;
                    else
                        entry.State = EntityState.Added;
                }
                else if (entry.Entity is OtherChargeItem otherChargeItem)
                {
                    // SingleOrDefault throws if the list holds two items with this code. The
                    // per-entry catch logs it and moves on to the next entry.
                    var existingItem = otherChargeItems.SingleOrDefault(ot => ot.OtherCostItemCode == otherChargeItem.OtherCostItemCode);

                    if (existingItem != null)
                    {
                        if (existingItem.IsLookup)
                        {
                            otherChargeItem.IsLookup = true;
                        }

                        entry.State = EntityState.Modified;
                    }
                    else
                        entry.State = EntityState.Added;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }
        }
    }
}
