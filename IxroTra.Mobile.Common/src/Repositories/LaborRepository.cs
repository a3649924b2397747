/*
 * Reads and writes Labor rows in the local SQLite store through EF Core. Most methods resolve a
 * short-lived IDatabaseContext from the Unity container and dispose it when they finish. A Labor
 * row holds either technician time or a company equipment entry, depending on its PayType code.
 * The list readers log failures and return an empty list or null, while the two count methods
 * rethrow. CreateAll inserts items one context at a time and calls TrackChangeEntries to turn
 * inserts of rows that already exist into updates. The three sync-state methods share
 * _stateTransitionLock so their changes to a row never interleave.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Microsoft.Data.Sqlite;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Several queries below choose their rows partly by comparing PayType with the four code
    /// fields that follow.
    /// </summary>
    public class LaborRepository : BaseRepository<Labor, Guid>, ILaborRepository
    {
        /// <summary>
        /// Pay-type code for equipment usage. GetAllLaborsAsync(Guid), GetLaborsForTechnicianAsync,
        /// GetUnBilledLabors and GetWorkOrderLaborCount exclude rows with this code, and every
        /// equipment reader includes it. These are instance fields, so each query reads their
        /// values when it runs.
        /// </summary>
        public string EquipmentUsage = "EU";
        /// <summary>
        /// Regular, overtime and double-time equipment codes. An equipment reader or count matches
        /// a row whose PayType equals one of these or EquipmentUsage.
        /// </summary>
        public string EquipmentRegular = "ER";
        public string EquipmentOverTime = "EO";
        public string EquipmentDoubleTime = "ED";
        public async Task<List<Labor>> GetAllLaborsAsync(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The context is disposed when the using block ends, so the returned entities are
            // detached. AsNoTracking also skips change-tracking snapshots.
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // The token is checked once, before the try, so a token that is already cancelled
                // throws to the caller. A cancellation during the query is caught below and
                // becomes an empty list, just like any other error.
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var labors = await context.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId &&
                    labor.IsDeleted == false && labor.PayType != EquipmentUsage).ToListAsync(cancellationToken);
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Multi-work-order form: Contains becomes an SQL IN over the given ids, so an empty
        /// sequence matches nothing. Unlike the single-id overload it keeps every pay type,
        /// equipment entries included. The ids are enumerated by the query and again by the error
        /// log.
        /// </summary>
        public async Task<List<Labor>> GetAllLaborsAsync(IEnumerable<Guid> workOrderIds, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var labors = await context.Labors.AsNoTracking().Where(labor => workOrderIds.Contains(labor.WorkOrderId) &&
                    labor.IsDeleted == false).ToListAsync(cancellationToken);
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'WorkOrderIds:" + string.Join(",", workOrderIds) + $"' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Loads one technician's non-deleted, non-usage entries for the work order and then adds
        /// display data to each loaded entity. Each labor costs two more synchronous queries on the
        /// same context after the list query, one for its pay type and one for its phase. A list of
        /// 10 labors therefore runs 21 queries.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTechnicianAsync(Guid workOrderId, string technicianCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var labors = await context.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId && labor.TechnicianCode
                        == technicianCode && labor.IsDeleted == false && labor.PayType != EquipmentUsage).ToListAsync(cancellationToken);

                    // Get the pay type item from database
                    labors.ForEach(l => l.LaborPayType = context.PayTypes.AsNoTracking().FirstOrDefault(p => p.PayTypeCode == l.PayType));

                    // pull the correct phase description
                    labors.ForEach(l => l.PhaseDescription = context.Phases.AsNoTracking().FirstOrDefault(p => p.PhaseCode == l.PhaseCode &&
                     p.CostTypeCode == l.CostTypeCode && p.JobCode == l.JobCode)?.Description ?? l.PhaseDescription);

                    // LaborPayType is null when no pay type has the entry's code. PhaseDescription
                    // is replaced only when a phase matches on phase, cost type and job code and
                    // has a description; otherwise the stored value stays.
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}, technicianCode: {technicianCode}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Returns the work order's non-deleted entries with any of the four equipment codes, with
        /// CompanyEquipmentItem loaded. Sorting on the Billed flag puts unbilled entries (false)
        /// before billed ones.
        /// </summary>
        public async Task<List<Labor>> GetWorkOrderCompanyEquipments(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var labors = await context.Labors.AsNoTracking().Include(se => se.CompanyEquipmentItem).Where(se => se.WorkOrderId == workOrderId &&
                    !se.IsDeleted && (se.PayType == EquipmentUsage || se.PayType == EquipmentRegular ||
                     se.PayType == EquipmentOverTime || se.PayType == EquipmentDoubleTime)).OrderBy(se => se.Billed).ToListAsync(token);
                    labors.ForEach(l =>
                   {
                       // A job entry needs both a phase and a cost type, so the flag is set when
                       // either one is null or empty. It is cleared otherwise, including for every
                       // non-job entry. Example: IsJob true, PhaseCode "100" and CostTypeCode ""
                       // gives true.
                       l.IsPhaseCostTypeSelectionRequired = l.IsJob && (string.IsNullOrEmpty(l.PhaseCode) || string.IsNullOrEmpty(l.CostTypeCode));
                   });
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching workOrder company equipments 'workorderId:{workOrderId}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Counts the non-deleted company-equipment entries of the work order, meaning any of the
        /// four equipment pay types. This count rethrows on error, unlike the list readers, so the caller
        /// sees the failure.
        /// </summary>
        public async Task<int> GetWorkOrderCompanyEquipmentCount(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var labors = await dbContext.Labors.Where(m => m.WorkOrderId == workOrderId && !m.IsDeleted &&
                         (m.PayType == EquipmentUsage || m.PayType == EquipmentRegular ||
                         m.PayType == EquipmentOverTime || m.PayType == EquipmentDoubleTime))
                         .CountAsync(token);
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching workOrderCompanyEquipmentsCount 'WorkOrderId:{workOrderId}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    // throw; keeps the original stack trace, and the using block still disposes
                    // the context as the exception leaves.
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads one non-deleted entry by id with its CompanyEquipmentItem, then adds its pay type
        /// and phase descriptions. The id is expected to be a boxed Guid.
        /// </summary>
        public override async Task<Labor> Read(object id, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                // Starts as null, so a missing row and any failure below both return null unless
                // the load already succeeded.
                Labor result = null;
                try
                {
                    result = await context.Labors.AsNoTracking().Include(l => l.CompanyEquipmentItem).
                        FirstOrDefaultAsync(w => w.Id == (Guid)id && w.IsDeleted == false, token).ConfigureAwait(false);

                    //Get pay type
                    if (result != null)
                        result.LaborPayType = await context.PayTypes.AsNoTracking().FirstOrDefaultAsync(p => p.PayTypeCode == result.PayType);

                    //PPull the correct description for phase
                    if (result != null)
                    {
                        // The phase lookup depends on what the entry knows. With a phase code it
                        // matches phase, cost type and job. With only a cost type it takes the
                        // first phase of that job with that cost type. With neither it skips the
                        // query. Example: PhaseCode null and CostTypeCode "L" picks the first
                        // phase of the job with cost type "L".
                        var phase = result.PhaseCode != null ? await context.Phases.AsNoTracking().FirstOrDefaultAsync(p => p.PhaseCode == result.PhaseCode && p.CostTypeCode == result.CostTypeCode &&
                        p.JobCode == result.JobCode) : result.CostTypeCode != null ? await context.Phases.AsNoTracking().FirstOrDefaultAsync(p => p.CostTypeCode == result.CostTypeCode &&
                        p.JobCode == result.JobCode) : null;
                        if (phase != null)
                        {
                            // Each description is replaced only when the phase row has one, so a
                            // null in the phase table never blanks a stored description.
                            result.CostTypeDescription = phase.CostTypeDescription ?? result.CostTypeDescription;
                            result.PhaseDescription = phase.Description ?? result.PhaseDescription;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Errors are logged and swallowed, so a partly decorated entry can come back.
                    // For example, the labor may be loaded but lack LaborPayType when the pay-type
                    // query fails. A cancellation inside the try also ends up here.
                    Logger.Log(exc.Message);
                }
                // Checking again after the catch turns a cancellation swallowed above into an
                // OperationCanceledException for the caller, rather than a null or partial result.
                token.ThrowIfCancellationRequested();

                return result;
            }
        }

        /// <summary>
        /// Adds the items to the db one by one, retrying those that
        /// fail on a unique constraint
        /// </summary>
        /// <param name="items">List of items needed to be in db in right order</param>
        /// <returns>Task</returns>
        public override async Task CreateAll(List<Labor> items, CancellationToken token)
        {
            // A null list is a no-op. The caller's list is modified: after a retry round it holds
            // only the items still to retry, and after giving up it holds the items that never
            // went in.
            if (items == null)
            {
                return;
            }
            // Items that hit the retryable constraint code are collected here for the next pass.
            // retryCount counts the passes after the first.
            var itemsToRetry = new List<Labor>();
            int retryCount = 0;
            // At most four passes run, the first plus three retries. Trace: failures on passes 1
            // to 3 raise retryCount from 0 to 3, and if pass 4 still fails, the retryCount == 3
            // check logs and stops.
            while (true)
            {
                foreach (var item in items)
                {
                    // A fresh context per item means a failed insert stays in its own disposed
                    // context. It is not saved again along with the next item.
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // This is thrown inside the try block, and the general catch below
                            // lets it through to the caller.
                            token.ThrowIfCancellationRequested();
                            // An entry flagged deleted without the soft-delete flag is skipped and
                            // never inserted, while soft-deleted entries are still added. A null
                            // item is not skipped here; it reaches AddAsync and ends in one of the
                            // catches.
                            if (item != null && !item.IsSoftDelete && item.IsDeleted)
                            {
                                // continue leaves the using block, so this item's context is
                                // disposed before the next item.
                                continue;
                            }

                            // AddAsync marks the item as Added, along with the untracked related
                            // entities reachable from it, such as its Technician or
                            // CompanyEquipmentItem.
                            await dbContext.Labors.AddAsync(item);
                            // Runs between Add and Save so that TrackChangeEntries can switch each
                            // entry whose row already exists to Modified. Otherwise, adding a
                            // stored labor or technician again would be attempted as an insert.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                            await dbContext.SaveChangesAsync();
                        }
                        catch (DbUpdateException exc)
                        {
                            // Every DbUpdateException is logged. Only the SQLite constraint case
                            // below can queue a retry; any other update error drops the item.
                            Logger.Log($"Update error at CreateAll. Type = {item?.GetType()} -> {exc.InnerException?.Message ?? exc.Message}");
                            if (exc.InnerException is SqliteException sqliteException)
                            {
                                switch (sqliteException.SqliteErrorCode)
                                {
                                    // 19 is SQLite's constraint-violation result code, and the
                                    // extended code then identifies the constraint.
                                    case 19:
                                        // Check for the 'extended code'
                                        switch (sqliteException.SqliteExtendedErrorCode)
                                        {
                                            // Extended code 787, logged as a foreign-key
                                            // violation, is only logged; the item is not retried.
                                            case 787:
                                                Logger.Log($"ForeignKey violation {item?.GetType()}");
                                                break;
                                            // Extended code 1555 queues the item for the next
                                            // pass. Any other extended code under 19 falls through
                                            // both switches and drops the item.
                                            case 1555:
                                                Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                                itemsToRetry.Add(item);
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                        catch (Exception exc) when (!(exc is OperationCanceledException))
                        {
                            // Because OperationCanceledException is filtered out, a cancellation
                            // ends CreateAll at once and the remaining items are not attempted.
                            // Any other error is logged, with the inner message when there is one,
                            // and the loop moves on to the next item.
                            if (exc.InnerException != null)
                            {
                                Logger.Log($"Exception occured at CreateAll method in BaseRepository class. Type = {item?.GetType().ToString()}" +
                                    $" -> \n{exc.InnerException.Message}");
                            }
                            Logger.Log(exc.Message);
                        }
                    }
                }
                // The caller's list is refilled with only the queued items and the queue is
                // emptied. Each pass therefore sees just the previous pass's failures.
                if (itemsToRetry.Count > 0)
                {
                    items.Clear();
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    items.AddRange(itemsToRetry);
                    itemsToRetry.Clear();
                    // When the retries are used up, items keeps the failed entries and the method
                    // returns normally without an exception. Callers learn of the loss only from
                    // this log line.
                    if (retryCount == 3)
                    {
                        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type" +
                            $" {items.GetType()},failure due to uniquekey constraint");
                        break;
                    }
                    ++retryCount;
                    continue;
                }
                // A pass with no queued failures ends the loop, even if other items were dropped
                // by errors that are not retried.
                break;
            }
        }

        /// <summary>
        /// Returns a predicate query which is used to fetch item from db based on 
        /// its primary key
        /// </summary>
        /// <param name="item">Object containing properties to form the query</param>
        /// <returns>Expression</returns>
        protected override Expression<Func<Labor, bool>> FindQuery(Labor item)
        {
            return FindQueryById(item.Id);
        }

        /// <summary>
        /// Expression form, so EF Core can translate the id match into SQL. The three sync-state
        /// methods pass it to FirstOrDefault on the Labors set.
        /// </summary>
        protected override Expression<Func<Labor, bool>> FindQueryById(Guid id)
        {
            return (a) => a.Id == id;
        }

        /// <summary>
        /// Returns a callback method which is used to fetch item from db based on 
        /// its primary key
        /// </summary>
        /// <param name="labor">Object containing properties to form the query</param>
        /// <returns>Expression</returns>
        public override Func<Labor, bool> GetFindQuery(Labor labor)
        {
            // Delegate form for in-memory filtering. It captures the labor instance and reads
            // labor.Id on every call, so a later change to that Id changes what it matches.
            return (l) => l.Id == labor.Id;
        }

        /// <summary>
        /// Returns pending-send rows with Technician and CompanyEquipmentItem loaded.
        /// IgnoreQueryFilters lifts any global filter on the set, so rows such a filter would hide
        /// are included too.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var items = await context.Labors.AsNoTracking().IgnoreQueryFilters().Include(l => l.Technician).
                        Include(l => l.CompanyEquipmentItem).Where(e => e.IsPendingSend).ToListAsync();
                    // The as-cast yields the list only when List<T> is List<Labor>; for any other
                    // T it gives null rather than throwing.
                    return items as List<T>;
                }
                catch (Exception exc)
                {
                    Logger.Log(exc.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Same loading and error handling as GetAllRecordsPendingSend, selecting rows by
        /// IsPendingDelete instead.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var items = await context.Labors.AsNoTracking().IgnoreQueryFilters().Include(l => l.Technician)
                       .Include(l => l.CompanyEquipmentItem).Where(e => e.IsPendingDelete).ToListAsync();
                    return items as List<T>;
                }
                catch (Exception exc)
                {
                    Logger.Log(exc.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Same loading and error handling as GetAllRecordsPendingSend, selecting rows by
        /// HasSendError instead.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var items = await context.Labors.AsNoTracking().IgnoreQueryFilters().Include(l => l.Technician).
                        Include(l => l.CompanyEquipmentItem).Where(e => e.HasSendError).ToListAsync();
                    return items as List<T>;
                }
                catch (Exception exc)
                {
                    Logger.Log(exc.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Called with the change tracker's entries before SaveChanges. For each Technician, Labor
        /// or CompanyEquipmentItem entry, it asks a separate untracked context, with filters
        /// ignored, whether a matching row is stored. The entry becomes Modified if one is and
        /// Added if not. Other entity types keep their state here.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                switch (entry.Entity)
                {
                    case Technician technician:
                        // Technicians match on TechnicianCode rather than a key, so a technician
                        // in the saved graph that is already stored by code becomes an update.
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                var itemExists = context.Technicians != null && context.Technicians.AsNoTracking().IgnoreQueryFilters().
                                    Any(t => t.TechnicianCode == technician.TechnicianCode);
                                //Update the state of object to parent if the item exists else create a new one.
                                if (itemExists)
                                    entry.State = EntityState.Modified;
                                else
                                    entry.State = EntityState.Added;
                            }
                            catch (Exception exc)
                            {
                                // A failed check leaves the entry in the state it already had,
                                // which is Added after AddAsync.
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                    case Labor labor:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // Labors match on Id. If the set were null, itemExists would be
                                // false and the entry would become Added.
                                var itemExists = context.Labors != null && context.Labors.AsNoTracking().IgnoreQueryFilters().
                                    Any(t => t.Id == labor.Id);
                                //Update the state of object to parent if the item exists else create a new one.
                                if (itemExists)
                                    entry.State = EntityState.Modified;
                                else
                                    entry.State = EntityState.Added;
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                    case CompanyEquipmentItem companyEquipmentItem:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // SingleOrDefault throws when two stored items share the code. The
                                // catch below then logs and leaves the entry state unchanged.
                                var itemExists = context.CompanyEquipmentItems.AsNoTracking().IgnoreQueryFilters().
                                    SingleOrDefault(t => t.CompanyEquipmentItemCode == companyEquipmentItem.CompanyEquipmentItemCode);
                                //Update the state of object to parent if the item exists else create a new one.
                                if (itemExists != null)
                                {
                                    // A stored item already flagged IsLookup keeps that flag,
                                    // because the incoming entity is set to true before it
                                    // overwrites the row as Modified. A stored false leaves the
                                    // incoming value as it arrived.
                                    if (itemExists.IsLookup)
                                    {
                                        // update the isLookup state to true
                                        ((CompanyEquipmentItem)entry.Entity).IsLookup = true;
                                    }
                                    entry.State = EntityState.Modified;
                                }
                                else
                                    entry.State = EntityState.Added;
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                }
            }
            // The base implementation runs last, over the same entries with the states set above.
            base.TrackChangeEntries(entries);
        }

        /// <summary>
        /// Marks one labor as sent and clears its sync error while holding _stateTransitionLock.
        /// The lock is awaited without the token, which is checked only once the lock is held.
        /// </summary>
        public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = default(CancellationToken))
        {
            await _stateTransitionLock.WaitAsync();
            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    // A cancellation here is thrown outside the inner try, so it reaches the
                    // caller, and the outer finally still releases the lock.
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        // The row is read untracked with filters ignored, so hidden rows can be
                        // marked as well. An unknown id simply returns, and the finally still
                        // releases the lock.
                        var item = dbContext.Labors.AsNoTracking().IgnoreQueryFilters().FirstOrDefault(FindQueryById(id));
                        if (item == null)
                            return;
                        item.MarkAsSent();
                        item.SyncErrorCode = 0;
                        item.SyncErrorMessage = string.Empty;
                        // Update attaches the detached entity as Modified, so SaveChanges writes
                        // all of its columns, not just the three changed here.
                        dbContext.Labors.Update(item);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception exc)
                    {
                        // Save failures are logged and swallowed, and the row keeps its earlier
                        // sync state.
                        Logger.Log(exc.Message);
                    }
                }
            }
            finally
            {
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Drops the row's pending state: it is marked sent with no error, and a locally deleted
        /// entry is brought back. Other stored values are left as they are.
        /// </summary>
        public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default(CancellationToken))
        {
            await _stateTransitionLock.WaitAsync();
            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        var item = dbContext.Labors.AsNoTracking().IgnoreQueryFilters().
                            FirstOrDefault(FindQueryById(id));
                        if (item == null)
                            return;
                        item.MarkAsSent();
                        item.SyncErrorCode = 0;
                        item.SyncErrorMessage = string.Empty;
                        item.IsDeleted = false;
                        dbContext.Labors.Update(item);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception exc)
                    {
                        Logger.Log(exc.Message);
                    }
                }
            }
            finally
            {
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Records a failed send with MarkAsFailedSend plus the given code and message. It uses the
        /// same lock, untracked load and full-row Update as UpdateAsSent.
        /// </summary>
        public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default(CancellationToken))
        {
            await _stateTransitionLock.WaitAsync();
            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        var item = dbContext.Labors.AsNoTracking().IgnoreQueryFilters().
                            FirstOrDefault(FindQueryById(id));
                        if (item == null)
                            return;
                        item.MarkAsFailedSend();
                        item.SyncErrorCode = syncErrorCode;
                        item.SyncErrorMessage = syncErrorMessage;
                        dbContext.Labors.Update(item);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception exc)
                    {
                        Logger.Log(exc.Message);
                    }
                }
            }
            finally
            {
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Returns one technician's non-deleted entries whose WorkDate falls in the pay period,
        /// inclusive at both ends and compared by date only. Example: for a period from day 1 to
        /// day 7, a WorkDate on day 7 at 23:00 is included and day 8 at 00:00 is not. Entries
        /// without a WorkDate never match.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTimekeepingPeriod(PayPeriod payPeriod, string technicianCode, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var labors = new List<Labor>();
                try
                {
                    // A null pay period returns the empty list without running a query.
                    if (payPeriod != null)
                    {
                        labors = await context.Labors.AsNoTracking().Where(labor => labor.TechnicianCode == technicianCode &&
                        !labor.IsDeleted && labor.WorkDate.HasValue && labor.WorkDate.Value.Date.CompareTo(payPeriod.StartPayPeriodDateTime.Date) >= 0 &&
                        labor.WorkDate.Value.Date.CompareTo(payPeriod.EndPayPeriodDateTime.Date) <= 0).ToListAsync(token);
                    }
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'PayPeriod:{payPeriod.StartPayPeriodDateTime.ToString()} - {payPeriod.EndPayPeriodDateTime.ToString()}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                }
                return labors;
            }
        }

        /// <summary>
        /// Uses the same date window as GetLaborsForTimekeepingPeriod but has no IsDeleted
        /// condition and ignores query filters. Deleted entries and rows hidden by global filters
        /// are returned too.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForTimekeepingPeriodIncludingDeleted(PayPeriod payPeriod, string technicianCode, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var labors = new List<Labor>();
                try
                {
                    if (payPeriod != null)
                    {
                        labors = await context.Labors.AsNoTracking().
                        Where(labor => labor.TechnicianCode == technicianCode &&
                        labor.WorkDate.HasValue && labor.WorkDate.Value.Date.CompareTo(payPeriod.StartPayPeriodDateTime
                        .Date) >= 0 && labor.WorkDate.Value.Date.CompareTo(payPeriod.EndPayPeriodDateTime.Date) <= 0).
                        IgnoreQueryFilters().ToListAsync(token);
                    }
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'PayPeriod:{payPeriod.StartPayPeriodDateTime.ToString()} - {payPeriod.EndPayPeriodDateTime.ToString()}' " +
                        $"\n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                }
                return labors;
            }
        }

        /// <summary>
        /// Deleted the labors from database context
        /// </summary>
        /// <param name="labors">list of labors to be deleted</param>
        /// <param name="token">cancellation token</param>
        public async Task DeleteLabors(IEnumerable<Labor> labors, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // RemoveRange attaches the given entities as Deleted, and SaveChanges removes
                    // their rows outright; no IsDeleted flag or pending-delete state is set. A
                    // null sequence, or an entity whose row is gone, ends in the catch and is only
                    // logged.
                    context.Labors.RemoveRange(labors);
                    await context.SaveChangesAsync();
                }
                catch (Exception exc)
                {
                    Logger.Log(exc.Message);
                }
            }
        }

        /// <summary>
        /// Returns one technician's non-deleted entries whose WorkDate, cut to its date, equals
        /// payrollDate exactly. payrollDate must therefore be a midnight value: midnight matches
        /// any time that day, while the same day at 09:00 matches nothing. DateTime.MinValue is
        /// treated as no date and returns an empty list.
        /// </summary>
        public async Task<List<Labor>> GetLaborsForPayrollDate(DateTime payrollDate, string technicianCode, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var labors = new List<Labor>();
                try
                {
                    if (payrollDate != DateTime.MinValue)
                    {
                        labors = await context.Labors.AsNoTracking().Where(labor => labor.TechnicianCode == technicianCode &&
                        !labor.IsDeleted && labor.WorkDate.HasValue && labor.WorkDate.Value.Date == payrollDate).ToListAsync(token);
                    }
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'payroll date:{payrollDate.ToString()}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                }
                return labors;
            }
        }

        /// <summary>
        /// Returns false to the base class's lock check. The three sync-state overrides above take
        /// _stateTransitionLock themselves.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return false;
        }

        /// <summary>
        /// Returns the work order's entries that are not yet billed, excluding the usage code, as
        /// untracked entities. Errors give an empty list.
        /// </summary>
        public async Task<List<Labor>> GetUnBilledLabors(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    return await context.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId && labor.PayType != EquipmentUsage && !labor.Billed).ToListAsync(cancellationToken);
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    return new List<Labor>();
                }
            }
        }

        /// <summary>
        /// Counts the work order's non-deleted entries other than those with the usage code. Errors
        /// are logged and rethrown, as in the equipment count.
        /// </summary>
        public async Task<int> GetWorkOrderLaborCount(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // The two Where calls combine with AND into a single SQL condition.
                    var labors = await dbContext.Labors.Where(l => l.PayType != EquipmentUsage)
                        .Where(m => m.WorkOrderId == workOrderId && !m.IsDeleted)
                        .CountAsync(token);
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching workOrderLaborCount 'WorkOrderId:{workOrderId}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the work order's unbilled entries with any of the four equipment codes. Unlike
        /// GetWorkOrderCompanyEquipments, CompanyEquipmentItem is not loaded and the result is not
        /// sorted.
        /// </summary>
        public async Task<List<Labor>> GetUnBilledCompanyEquipments(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var labors = await context.Labors.AsNoTracking().Where(labor => labor.WorkOrderId == workOrderId && 
                    (labor.PayType == EquipmentUsage || labor.PayType == EquipmentRegular ||
                    labor.PayType == EquipmentOverTime || labor.PayType == EquipmentDoubleTime) && !labor.Billed).ToListAsync(cancellationToken);
                    return labors;
                }
                catch (Exception exc)
                {
                    Logger.Log($" Error in fetching labors 'WorkOrderId:{workOrderId}' \n Message: {exc.Message} \n StackTrace:{exc.StackTrace}");
                    return new List<Labor>();
                }
            }
        }

    }
}
