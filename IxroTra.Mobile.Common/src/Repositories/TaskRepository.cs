/*
 * Reads and updates work order task rows, opening a fresh database context from the container for
 * each call and disposing it before the call returns. Read methods use no-tracking queries and
 * load the related work order and task item with Include. Two of them then look up site equipment
 * by code for each loaded task. The sync-state methods load one row with query filters ignored,
 * change its sync flags and error fields, and save the whole row back. TrackChangeEntries marks
 * each task item or work order task entry as Added or Modified, depending on whether a matching
 * row is already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Apart from the count, each method logs any failure and returns an empty list, null or
    /// nothing rather than throwing. The cancellation check sits before each try block, so only a
    /// token that is already cancelled reaches the caller as an exception.
    /// </summary>
    public class TaskRepository : BaseRepository<WorkOrderTask, Guid>, ITaskRepository
    {
        /// <summary>
        /// Loads all tasks of one work order and attaches the site equipment to each. Unlike the
        /// overload that takes several ids, the query adds no IsDeleted condition of its own.
        /// </summary>
        public async Task<List<WorkOrderTask>> GetWorkOrderTasks(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // A token cancelled during the query raises inside the try, which is caught below,
                // so the caller gets an empty list instead of an exception.
                token.ThrowIfCancellationRequested();
                try
                {
                    var tasks = await context.WorkOrderTask.AsNoTracking()
                        .Include(t => t.WorkOrder)
                        .Include(t => t.TaskItem)
                        .Where(t => t.WorkOrderId == workOrderId)
                        .ToListAsync(token);

                    // SiteEquipment is filled by one extra synchronous query per task, matched on
                    // SiteEquipmentCode, so 5 tasks cost 5 more round trips. A code with no match
                    // leaves SiteEquipment null. This must run inside the using block, before the
                    // context is disposed.
                    tasks.ForEach(t => t.SiteEquipment = context.SiteEquipments.AsNoTracking().FirstOrDefault(s => s.SiteEquipmentCode == t.SiteEquipmentCode));
                    return tasks;
                }
                catch (Exception e)
                {
                    Logger.Log(
                        $" Error in fetching workOrder tasks 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    // An empty list is returned both when the work order has no tasks and when the
                    // query failed, so callers cannot tell these cases apart.
                    return new List<WorkOrderTask>();
                }
            }
        }

        /// <summary>
        /// Contains over workOrderIds becomes a set membership test in the query. An empty sequence
        /// yields no rows. Deleted tasks are left out, and no site equipment is attached. The token
        /// has no default here.
        /// </summary>
        public async Task<List<WorkOrderTask>> GetWorkOrderTasks(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var tasks = await context.WorkOrderTask.AsNoTracking()
                        .Include(t => t.WorkOrder)
                        .Include(t => t.TaskItem)
                        .Where(t => workOrderIds.Contains(t.WorkOrderId) && !t.IsDeleted)
                        .ToListAsync(token);

                    return tasks;
                }
                catch (Exception e)
                {
                    // The ids are enumerated again to build the message, so a lazily built
                    // sequence runs a second time.
                    Logger.Log(
                        $" Error in fetching workOrder tasks 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n" +
                        $" Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    return new List<WorkOrderTask>();
                }
            }
        }

        /// <summary>
        /// Returns the tasks of the work order whose IsBilled flag is false. Only TaskItem is
        /// included, so WorkOrder is not loaded on the results, unlike GetWorkOrderTasks.
        /// </summary>
        public async Task<List<WorkOrderTask>> GetUnBilledTasks(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    var tasks = await context.WorkOrderTask.AsNoTracking()
                        .Include(t => t.TaskItem)
                        .Where(t => t.WorkOrderId == workOrderId && !t.IsBilled)
                        .ToListAsync(cancellationToken);

                    tasks.ForEach(t => t.SiteEquipment = context.SiteEquipments.AsNoTracking().FirstOrDefault(s => s.SiteEquipmentCode == t.SiteEquipmentCode));
                    return tasks;
                }
                catch (Exception e)
                {
                    Logger.Log(
                        $" Error in fetching tasks 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    return new List<WorkOrderTask>();
                }
            }
        }

        /// <summary>
        /// The id is matched through its string form, so a Guid or a Guid-formatted string both
        /// work. Text that does not parse skips the query and falls through to null. A null id
        /// throws inside the try, is logged, and also yields null.
        /// </summary>
        public override async Task<WorkOrderTask> Read(object id, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    if (Guid.TryParse(id.ToString(), out var identifier))
                    {
                        var task = await context.WorkOrderTask.AsNoTracking()
                            .Include(t => t.WorkOrder)
                            .Include(t => t.TaskItem)
                            .FirstOrDefaultAsync(m => m.Id == identifier, token);
                        return task;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(
                        $" Error in fetching workOrder task 'Id:{id}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                }

                return null;
            }
        }

        /// <summary>
        /// Counts the work order's tasks that are not deleted. This is the only read here that
        /// rethrows after logging, so errors and cancellation reach the caller.
        /// </summary>
        public async Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var count = await dbContext.WorkOrderTask
                        .CountAsync(m => m.WorkOrderId == workOrderId && !m.IsDeleted, token);
                    return count;
                }
                catch (Exception e)
                {
                    Logger.Log(
                        $" Error in fetching workOrderTasksCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    throw;
                }
            }
        }

        /// <summary>
        /// Clears a row's pending and error state after a successful send. RequireTransitionLock
        /// returns false in this class, so the wait and the release are both skipped. Because both
        /// checks call the same method, acquire and release stay paired.
        /// </summary>
        public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = default(CancellationToken))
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
                        // IgnoreQueryFilters lets the row be found even when a global filter, such
                        // as one on deletion, would hide it.
                        var model = dbContext.WorkOrderTask.AsNoTracking()
                            .IgnoreQueryFilters()
                            .FirstOrDefault(FindQueryById(id));
                        // An unknown id ends the call quietly; the finally block still runs.
                        if (model == null)
                        {
                            return;
                        }

                        model.MarkAsSent();
                        model.SyncErrorCode = 0;
                        model.SyncErrorMessage = string.Empty;
                        // The row was loaded without tracking, so Update attaches it and marks
                        // every property modified. SaveChangesAsync then writes the whole row, not
                        // just the sync fields.
                        dbContext.WorkOrderTask.Update(model);
                        // The token is not passed to the save, so once the row is loaded a
                        // cancellation no longer stops the write.
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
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
        /// Does the same work as UpdateAsSent, and also sets IsDeleted back to false. A row that
        /// was marked deleted locally is therefore stored as present and already sent.
        /// </summary>
        public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default(CancellationToken))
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
                        var model = dbContext.WorkOrderTask.AsNoTracking()
                            .IgnoreQueryFilters()
                            .FirstOrDefault(FindQueryById(id));
                        if (model == null)
                        {
                            return;
                        }

                        model.MarkAsSent();
                        model.SyncErrorCode = 0;
                        model.SyncErrorMessage = string.Empty;
                        // This is the only difference from UpdateAsSent. Without it, a
                        // soft-deleted row would stay deleted after being marked sent.
                        model.IsDeleted = false;
                        dbContext.WorkOrderTask.Update(model);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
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
        /// Query filters are ignored, so deleted rows that still wait to be sent are included. The
        /// token is checked once but not passed to ToListAsync.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var records = await context.WorkOrderTask.AsNoTracking()
                        .IgnoreQueryFilters()
                        .Include(t => t.TaskItem)
                        .Where(e => e.IsPendingSend)
                        .ToListAsync();
                    // The cast succeeds only when T is exactly WorkOrderTask, because List is
                    // invariant. For T = object, for example, the result is null, not an empty
                    // list.
                    return records as List<T>;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as GetAllRecordsPendingSend, but selects rows flagged
        /// IsPendingDelete. The same null result applies when T is not WorkOrderTask.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var records = await context.WorkOrderTask.AsNoTracking()
                        .IgnoreQueryFilters()
                        .Include(t => t.TaskItem)
                        .Where(e => e.IsPendingDelete)
                        .ToListAsync();
                    return records as List<T>;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Selects rows whose HasSendError is set, so the sync layer can find failed sends,
        /// including filtered rows.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var records = await context.WorkOrderTask.AsNoTracking()
                        .IgnoreQueryFilters()
                        .Include(t => t.TaskItem)
                        .Where(t => t.HasSendError)
                        .ToListAsync();
                    return records as List<T>;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Records a failed send: MarkAsFailedSend changes the row's state, and the given error
        /// code and message are stored in place of the cleared values that UpdateAsSent writes.
        /// </summary>
        public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default(CancellationToken))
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
                        var model = dbContext.WorkOrderTask.AsNoTracking()
                            .IgnoreQueryFilters()
                            .FirstOrDefault(FindQueryById(id));
                        if (model == null)
                        {
                            return;
                        }

                        model.MarkAsFailedSend();
                        model.SyncErrorCode = syncErrorCode;
                        model.SyncErrorMessage = syncErrorMessage;
                        dbContext.WorkOrderTask.Update(model);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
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
        /// Returns a compiled delegate for matching items in memory. FindQuery returns an
        /// expression tree, which EF Core can translate into SQL.
        /// </summary>
        public override Func<WorkOrderTask, bool> GetFindQuery(WorkOrderTask item)
        {
            return (task => task.Id == item.Id);
        }

        protected override Expression<Func<WorkOrderTask, bool>> FindQuery(WorkOrderTask item)
        {
            return FindQueryById(item.Id);
        }

        /// <summary>
        /// The id is captured in the expression, so the query compares against that value when it
        /// runs.
        /// </summary>
        protected override Expression<Func<WorkOrderTask, bool>> FindQueryById(Guid id)
        {
            return (task => task.Id == id);
        }

        /// <summary>
        /// Every lock check in this class reads false, so calls that change task state are not
        /// serialized against each other by the base transition lock.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return false;
        }

        /// <summary>
        /// Decides the state of each entry by checking the database in a separate context, so the
        /// check sees stored rows, not the caller's unsaved changes. Entries of other entity types
        /// are passed over and keep their state.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                // TaskItem rows are matched on the pair TaskCode and CompanyCode, not on their
                // key. If more than one row matches, SingleOrDefault throws, the error is
                // logged, and the entry's state is left unchanged.
                if (entry.Entity is TaskItem taskItem)
                {
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var task = dbContext.TaskItem.AsNoTracking()
                                .IgnoreQueryFilters()
                                .SingleOrDefault(ti => ti.TaskCode == taskItem.TaskCode && ti.CompanyCode == taskItem.CompanyCode);
                            if (task != null)
                            {
                                // IsLookup is only ever raised from false to true from the stored
                                // row. A stored false never clears a true on the incoming item.
                                if (task.IsLookup)
                                {
                                    taskItem.IsLookup = true;
                                }
                                // Because a row already exists for this code pair, the entry
                                // becomes an update rather than an insert.
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log(e.Message);
                        }
                    }

                    continue;
                }

                // Existence is tested on the key with filters ignored, so a soft-deleted row still
                // counts as existing. An entry with that id is then updated, not inserted a second
                // time.
                if (entry.Entity is WorkOrderTask task1)
                {
                    using (var context = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            if (context.WorkOrderTask != null && context.WorkOrderTask.AsNoTracking().IgnoreQueryFilters().Any(t => t.Id == task1.Id))
                            {
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception e)
                        {
                            // When the lookup fails, the entry keeps whatever state it had before
                            // this loop.
                            Logger.Log(e.Message);
                        }
                    }

                    continue;
                }
            }
        }
    }
}
