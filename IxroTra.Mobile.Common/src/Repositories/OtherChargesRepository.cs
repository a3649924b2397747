/*
 * Reads and writes other-charge rows and their charge items in the local database. Each data
 * method resolves its own context from the Unity container and disposes it before returning.
 * Queries load rows without change tracking and, on failure, log and return an empty result; the
 * count method logs and rethrows instead. The sync methods pick rows by their pending-send,
 * pending-delete or send-error flag. The state-update methods reload one row by id, change its
 * sync fields and save it back, while TrackChangeEntries decides for each saved entry whether it
 * is an insert or an update by checking for an existing row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using Unity;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Keyed by Guid. RequireTransitionLock returns false here, so every _stateTransitionLock
    /// branch in the update methods is skipped.
    /// </summary>
    public class OtherChargesRepository : BaseRepository<OtherCharge, Guid>, IOtherChargesRepository
    {
        /// <summary>
        /// Matches on Id alone. It returns a compiled delegate rather than an expression tree, so
        /// it can filter objects in memory, but EF cannot translate it to SQL.
        /// </summary>
        public override Func<OtherCharge, bool> GetFindQuery(OtherCharge item)
        {
            return otherCharge => otherCharge.Id == item.Id;
        }

        /// <summary>
        /// Returns the non-deleted charge with its work order and charge item loaded, or null when
        /// no row matches. A failed query instead yields a new blank OtherCharge, so the caller
        /// sees null for "not found" but an empty object for an error.
        /// </summary>
        public async Task<OtherCharge> GetOtherCharge(Guid otherChargeId, CancellationToken token)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancellation is checked before the try, so a token cancelled up front propagates
                // to the caller. A cancellation raised during the query itself is caught below and
                // turns into the fallback result.
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context
                        .OtherCharges
                        .AsNoTracking()
                        .Include(oc => oc.WorkOrder)
                        .Include(oc => oc.OtherChargeItem)
                        .FirstOrDefaultAsync(oc => oc.Id == otherChargeId
                                                   && !oc.IsDeleted, token)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching workOrder other charges OtherChargeID:" +
                                       $"{string.Join(",", otherChargeId)}" +
                                       $"' \n Message: {ex.Message} " +
                                       $"\n StackTrace:{ex.StackTrace}");
                    return new OtherCharge();
                }
            }
        }

        /// <summary>
        /// Loads the non-deleted charges belonging to any of the given work orders. EF turns
        /// Contains on the id collection into an IN list, so an empty collection gives an empty
        /// list.
        /// </summary>
        public async Task<List<OtherCharge>> GetWorkOrderOtherCharges(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context
                        .OtherCharges
                        .AsNoTracking()
                        .Include(oc => oc.WorkOrder)
                        .Include(oc => oc.OtherChargeItem)
                        .Where(oc => workOrderIds.Contains(oc.WorkOrderId)
                                     && !oc.IsDeleted)
                        .ToListAsync(token);
                }
                catch (Exception ex)
                {
                    // The id collection is enumerated a second time here to build the log text.
                    Logger.Log($" Error in fetching workOrder other charges 'WorkOrderIds:" +
                                       $"{string.Join(",", workOrderIds)}" +
                                       $"' \n Message: {ex.Message} " +
                                       $"\n StackTrace:{ex.StackTrace}");
                    // An empty list is returned on error as well, so to a caller it looks the same
                    // as a work order with no charges.
                    return new List<OtherCharge>();
                }
            }
        }

        /// <summary>
        /// Same query as the collection overload, restricted to one work order. Unlike that
        /// overload, the token is optional here.
        /// </summary>
        public async Task<List<OtherCharge>> GetWorkOrderOtherCharges(Guid workOrderId, CancellationToken token = default)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return await context
                        .OtherCharges
                        .AsNoTracking()
                        .Include(oc => oc.WorkOrder)
                        .Include(oc => oc.OtherChargeItem)
                        .Where(oc => oc.WorkOrderId == workOrderId
                                     && !oc.IsDeleted)
                        .ToListAsync(token);
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching workOrder other charges 'workorderId:{workOrderId}' " +
                                       $"\n Message: {ex.Message} " +
                                       $"\n StackTrace:{ex.StackTrace}");
                    return new List<OtherCharge>();
                }
            }
        }

        /// <summary>
        /// Filters only on WorkOrderId and Billed and adds no IsDeleted condition of its own. It
        /// includes the charge item but not WorkOrder, so that navigation stays unloaded on the
        /// results.
        /// </summary>
        public async Task<List<OtherCharge>> GetUnBilledOtherCharges(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    return await context
                      .OtherCharges
                      .AsNoTracking()
                      .Include(m => m.OtherChargeItem)
                      .Where(m => m.WorkOrderId == workOrderId &&
                       !m.Billed)
                       .ToListAsync(cancellationToken);
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching other charges 'WorkOrderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    return new List<OtherCharge>();
                }
            }
        }

        /// <summary>
        /// Counts non-deleted rows in the database without materialising any entities. Unlike the
        /// list queries, a failure is logged and then rethrown, so callers must handle errors
        /// themselves.
        /// </summary>
        public async Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default)
        {
            using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var count = await dbContext.OtherCharges
                        .CountAsync(m => m.WorkOrderId == workOrderId &&
                                        !m.IsDeleted, token);
                    return count;
                }
                catch (Exception ex)
                {
                    Logger.Log($" Error in fetching workOrderOtherChargesCount 'WorkOrderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    throw;
                }
            }
        }

        /// <summary>
        /// Delegates to FindQueryById, so matching by item and matching by id share one expression.
        /// </summary>
        protected override Expression<Func<OtherCharge, bool>> FindQuery(OtherCharge item)
        {
            return FindQueryById(item.Id);
        }

        /// <summary>
        /// Built as an expression tree so EF can run it as SQL. The sync update methods pass it to
        /// FirstOrDefault.
        /// </summary>
        protected override Expression<Func<OtherCharge, bool>> FindQueryById(Guid id)
        {
            return otherCharge => otherCharge.Id == id;
        }

        /// <summary>
        /// With false, concurrent calls to UpdateFailedToSend, UpdateAsSent and DiscardLocalChanges
        /// run without waiting on each other.
        /// </summary>
        protected override bool RequireTransitionLock() => false;

        /// <summary>
        /// Runs synchronously, so the state of each entry is set before this method returns to
        /// the caller.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            // Entries whose entity is neither an OtherChargeItem nor an OtherCharge keep whatever
            // state they already had.
            foreach (var entry in entries)
            {
                // A charge item counts as existing when a stored row has the same
                // OtherCostItemCode and CompanyCode. For example, a stored item with code X for
                // company A makes an incoming X for A Modified, while an incoming X for company B
                // becomes Added.
                if (entry.Entity is OtherChargeItem otherChargeItem)
                {
                    // The lookup runs on a fresh untracked context per entry, so it does not
                    // disturb the context that owns the entries being saved.
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // IgnoreQueryFilters lets rows hidden by global filters still count as
                            // existing. If more than one row matches, SingleOrDefault throws, the
                            // catch logs it, and the entry's state is left unchanged.
                            var otherChargeItemInDb = dbContext.OtherChargeItems
                                .IgnoreQueryFilters()
                                .AsNoTracking()
                                .SingleOrDefault(oci => oci.OtherCostItemCode == otherChargeItem.OtherCostItemCode &&
                                  oci.CompanyCode == otherChargeItem.CompanyCode);

                            if (otherChargeItemInDb != null)
                            {
                                // IsLookup is copied from the stored row only when it is true. An
                                // incoming true is never cleared.
                                if (otherChargeItemInDb.IsLookup)
                                {
                                    ((OtherChargeItem)entry.Entity).IsLookup = true;
                                }
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            // After an error the entry keeps the state it arrived with.
                            Logger.Log(ex.Message);
                        }
                    }
                }
                else if (entry.Entity is OtherCharge otherCharge)
                {
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // The DbSet is null-checked before querying. Any becomes an existence
                            // test in SQL, again ignoring query filters.
                            var idExists = dbContext.OtherCharges != null &&
                                           dbContext.OtherCharges
                                           .IgnoreQueryFilters()
                                           .AsNoTracking()
                                           .Any(t => t.Id == otherCharge.Id);
                            // An existing Id means the save issues an update; otherwise the row is
                            // inserted.
                            if (idExists)
                            {
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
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
        }
        /// <summary>
        /// Always reads OtherCharges, whatever T is, and converts the list with "as". For any T
        /// other than OtherCharge the result is therefore null rather than a list. Filtered rows
        /// are included.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var tableList = await context.OtherCharges
                                            .IgnoreQueryFilters()
                                            .AsNoTracking()
                                            .Include(o => o.OtherChargeItem)
                                            .Where(e => e.IsPendingSend)
                                            .ToListAsync();
                    return tableList as List<T>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }
        /// <summary>
        /// Same shape as GetAllRecordsPendingSend but selects rows flagged IsPendingDelete. Rows
        /// hidden by query filters are included, so soft-deleted rows can appear.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var tableList = await context.OtherCharges
                                            .IgnoreQueryFilters()
                                            .AsNoTracking()
                                            .Include(o => o.OtherChargeItem)
                                            .Where(e => e.IsPendingDelete)
                                            .ToListAsync();
                    return tableList as List<T>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }
        /// <summary>
        /// Same shape again, selecting rows whose HasSendError flag is set.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var tableList = await context.OtherCharges
                                            .IgnoreQueryFilters()
                                            .AsNoTracking()
                                            .Include(o => o.OtherChargeItem)
                                            .Where(e => e.HasSendError)
                                            .ToListAsync();
                    return tableList as List<T>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }
        /// <summary>
        /// Reloads the row by id, including filtered rows, marks it as failed to send and stores
        /// the error code and message. Update then attaches the detached object with every property
        /// marked modified, and the change is saved. A missing id returns without effect, and any
        /// error is logged and not rethrown.
        /// </summary>
        public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    // The token is checked only before the read; SaveChangesAsync below is called
                    // without it.
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        var tableObject = dbContext.OtherCharges
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .FirstOrDefault(FindQueryById(id));

                        if (tableObject is null)
                        {
                            // This return still passes through the finally block, which releases
                            // the lock only when one was taken.
                            return;
                        }

                        tableObject.MarkAsFailedSend();
                        tableObject.SyncErrorCode = syncErrorCode;
                        tableObject.SyncErrorMessage = syncErrorMessage;
                        dbContext.OtherCharges.Update(tableObject);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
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

        /// <summary>
        /// Same reload-and-save steps as UpdateFailedToSend, but marks the row sent and resets the
        /// error code to 0 and the message to empty.
        /// </summary>
        public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        var tableObject = dbContext.OtherCharges
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .FirstOrDefault(FindQueryById(id));

                        if (tableObject is null)
                        {
                            return;
                        }

                        tableObject.MarkAsSent();
                        tableObject.SyncErrorCode = 0;
                        tableObject.SyncErrorMessage = string.Empty;
                        dbContext.OtherCharges.Update(tableObject);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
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

        /// <summary>
        /// Resets the row the way UpdateAsSent does and also clears IsDeleted, so a row deleted
        /// locally is kept and shown again. Other column values are written back as they were read.
        /// </summary>
        public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        var tableObject = dbContext.OtherCharges
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .FirstOrDefault(FindQueryById(id));

                        if (tableObject is null)
                        {
                            return;
                        }

                        tableObject.MarkAsSent();
                        tableObject.SyncErrorCode = 0;
                        tableObject.SyncErrorMessage = string.Empty;
                        tableObject.IsDeleted = false;
                        dbContext.OtherCharges.Update(tableObject);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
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
    }
}
