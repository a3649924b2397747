/*
 * Stores and reads CustomItem rows for work orders through short-lived IDatabaseContext instances
 * resolved from the Unity container, one per operation. The read methods return untracked entities
 * with their WorkOrder and CustomItemTemplate loaded, and most of them log errors and return an
 * empty list. CreateAllCustomItems writes a batch in four steps: it snapshots the existing
 * templates, options and items, adds the batch to a fresh context, lets CustomTrackChangeEntities
 * switch entries found in the snapshot from Added to Modified, and saves, retrying on
 * unique-constraint failures. UpdateFailedToSend and DiscardLocalChanges locate a stored row with
 * FindQuery and rewrite its sync state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Data.Sqlite;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System.Threading.Tasks;
using System.Threading;
using IxroTra.Mobile.Common.Extensions;
using Unity;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Items are keyed by the string UserDefinedNumber for the base repository, while GetFindQuery,
    /// FindQuery and both tracking methods also pair it with WorkOrderId.
    /// </summary>
    public class CustomItemRepository : BaseRepository<CustomItem, string>, ICustomItemRepository
    {
        /// <summary>
        /// This delegate form also accepts a match on WorkOrderCode through the loaded WorkOrder
        /// navigation. Either side's WorkOrder may be null, and a null code never matches by code. The
        /// expression form in FindQuery matches on WorkOrderId only.
        /// </summary>
        public override Func<CustomItem, bool> GetFindQuery(CustomItem item)
        {
            // Use both WorkOrderId and WorkOrderCode to find query because WorkOrderId is empty (Guid.Empty) when working offline
            return (customItem) =>
                customItem.UserDefinedNumber == item.UserDefinedNumber
                && (customItem.WorkOrderId == item.WorkOrderId || (item.WorkOrder?.WorkOrderCode != null && customItem.WorkOrder?.WorkOrderCode == item.WorkOrder?.WorkOrderCode));
        }

        /// <summary>
        /// Reads the items of several work orders in one query, leaving out deleted ones.
        /// workOrderIds.Contains becomes a SQL IN over the given ids, so an empty sequence yields
        /// an empty list. Unlike the single-id overload, the template's status is not checked and
        /// no order is applied.
        /// </summary>
        public async Task<List<CustomItem>> GetWorkOrderCustomItems(IEnumerable<Guid> workOrderIds,
            CancellationToken token)
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            // Cancellation before the query throws to the caller. Cancellation during ToListAsync
            // is raised inside the try, is caught below and turns into an empty list.
            token.ThrowIfCancellationRequested();
            try
            {
                var customItems = await context.CustomItems
                    .AsNoTracking()
                    .Include(ci => ci.WorkOrder)
                    .Include(ci => ci.CustomItemTemplate)
                    .Where(ci => workOrderIds.Contains(ci.WorkOrderId) && !ci.IsDeleted)
                    .ToListAsync(token);

                return customItems;
            }
            catch (Exception e)
            {
                // Any failure is logged with the ids and becomes an empty list, so callers cannot
                // tell a failed read from work orders with no items.
                Logger.Log($" Error in fetching workOrder custom items '{"WorkOrderIds:" + string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");;
                return new List<CustomItem>();
            }
        }

        /// <summary>
        /// Returns the items shown for one work order: not deleted, whose template StatusFlag is A
        /// in any letter case, ordered by the template's SequenceNumber. The Include acts as a left
        /// join, so an item without a template fails the StatusFlag test and is left out.
        /// </summary>
        public async Task<List<CustomItem>> GetWorkOrderCustomItems(Guid workOrderId, CancellationToken token = default)
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var customItems = await context.CustomItems
                    .AsNoTracking()
                    .Include(ci => ci.WorkOrder)
                    .Include(ci => ci.CustomItemTemplate)
                    .Where(ci => ci.WorkOrderId == workOrderId && ci.CustomItemTemplate!.StatusFlag.ToUpper() == "A" && !ci.IsDeleted)
                    .OrderBy(ci => ci.CustomItemTemplate!.SequenceNumber)
                    .ToListAsync(token);

                return customItems;
            }
            catch (Exception e)
            {
                Logger.Log(
                    $" Error in fetching workOrder custom items '{$"workorderId:{workOrderId}"}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                return new List<CustomItem>();
            }
        }

        /// <summary>
        /// Counts the items of a work order that hold a value, under the same status and deletion
        /// filters as GetWorkOrderCustomItems. Unlike the list readers, it rethrows after logging,
        /// so a failure is never reported as zero.
        /// </summary>
        public async Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId, CancellationToken token = default)
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                // An item counts in four cases: its template has no Validation and AlphaValue is
                // set; its template has Validation and AlphaDescription is set; DateValue is set
                // and is not DateTime.MinValue; or AmountValue is not zero. The date and amount
                // tests apply whatever Validation is. A validated item with an empty
                // AlphaDescription and an AmountValue of 5 counts, and an unvalidated item with an
                // empty AlphaValue and no date or amount does not.
                var customItems = await context.CustomItems
                    .Include(ci => ci.CustomItemTemplate)
                    .Where(ci => ci.WorkOrderId == workOrderId
                                 && ci.CustomItemTemplate.StatusFlag.ToUpper() == "A"
                                 && !ci.IsDeleted
                                 && ((!ci.CustomItemTemplate.Validation && !string.IsNullOrEmpty(ci.AlphaValue))
                                     || ((ci.CustomItemTemplate.Validation && !string.IsNullOrEmpty(ci.AlphaDescription))
                                         || (ci.DateValue != null && ci.DateValue != DateTime.MinValue)
                                         || !FloatAndDoubleExtensions.IsDecimalEquals(ci.AmountValue, 0m))))
                    .ToListAsync(token);
                // The matching rows are loaded in full and counted in memory.
                return customItems.Count;
            }
            catch (Exception e)
            {
                Logger.Log($" Error in fetching workOrderCustomItemsCount '{$"WorkOrderId:{workOrderId}"}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                throw;
            }
        }

        protected override Expression<Func<CustomItem, bool>> FindQuery(CustomItem item)
        {
            // As an expression, this is translated into the SQL of the FirstOrDefault calls in
            // UpdateFailedToSend and DiscardLocalChanges. An item whose WorkOrderId is Guid.Empty
            // matches only a stored row that also has Guid.Empty.
            return (customItem) =>
                customItem.UserDefinedNumber == item.UserDefinedNumber && customItem.WorkOrderId == item.WorkOrderId;
        }

        protected override Expression<Func<CustomItem, bool>> FindQueryById(string userDefinedNumber)
        {
            // Matches on UserDefinedNumber alone, so when the same number exists under several
            // work orders the condition holds for all of them.
            return customItem => customItem.UserDefinedNumber == userDefinedNumber;
        }

        protected override bool RequireTransitionLock()
        {
            // Returning false skips every _stateTransitionLock wait and release in the methods of
            // this class, so UpdateFailedToSend, CreateAllCustomItems and DiscardLocalChanges run
            // without holding that lock.
            return false;
        }

        /// <summary>
        /// Decides for each tracked entry whether SaveChanges should insert or update, by querying
        /// the database through a fresh context for a row with the same key, including rows hidden
        /// by any global query filter. Options are keyed by UserDefinedNumber and FieldValue,
        /// templates by UserDefinedNumber, and items by UserDefinedNumber and WorkOrderId. This
        /// costs one query per matching entry; CustomTrackChangeEntities makes the same decision
        /// from lists loaded in advance.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                var input = entry.Entity;
                // The three type checks are independent, and each re-reads entry.Entity. Entries
                // of any other type keep the state they already had.
                if (input is CustomItemOption customItemOption)
                {
                    using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
                    try
                    {
                        // SingleOrDefault throws when more than one stored option shares the key;
                        // the error is logged and the entry's state is left unchanged.
                        var existingItem = context.CustomItemOptions
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .SingleOrDefault(w => w.UserDefinedNumber == customItemOption.UserDefinedNumber
                                                  && w.FieldValue == customItemOption.FieldValue);

                        if (existingItem != null)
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
                        Logger.Log(e.Message);
                    }
                }

                input = entry.Entity;
                if (input is CustomItemTemplate customItemTemplate)
                {
                    using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
                    try
                    {
                        var existingItem = context.CustomItemTemplates
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .SingleOrDefault(w => w.UserDefinedNumber == customItemTemplate.UserDefinedNumber);

                        if (existingItem != null)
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
                        Logger.Log(e.Message);
                    }
                }

                input = entry.Entity;
                if (input is CustomItem customItem)
                {
                    using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
                    try
                    {
                        // The null check makes a missing CustomItems set count as no existing row,
                        // so the entry becomes Added.
                        var existingItem = context.CustomItems != null &&
                                           context.CustomItems.IgnoreQueryFilters()
                                               .AsNoTracking()
                                               .Any(cit => cit.UserDefinedNumber == customItem.UserDefinedNumber &&
                                                           cit.WorkOrderId == customItem.WorkOrderId);

                        if (existingItem)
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
                        Logger.Log(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the same insert-or-update decision as TrackChangeEntries, but against snapshots
        /// loaded before the save, so no query runs per entry. Entities absent from the snapshots
        /// are marked Added, which covers all of them when the snapshot read failed and the lists
        /// stayed empty. For example, an item with number X under work order W becomes Modified
        /// only if the customItems list already holds X for W.
        /// </summary>
        private void CustomTrackChangeEntities(IEnumerable<EntityEntry> entries,
            List<CustomItemTemplate> templates,
            List<CustomItemOption> options,
            List<CustomItem> customItems)
        {
            foreach (var entry in entries)
            {
                var input = entry.Entity;
                if (input is CustomItemOption customItemOption)
                {
                    try
                    {
                        // More than one snapshot option with the same number and FieldValue makes
                        // SingleOrDefault throw. The catch logs it, and the entry keeps its
                        // current state, which after AddRangeAsync is Added.
                        var existingItem = options.SingleOrDefault(w => w.UserDefinedNumber == customItemOption.UserDefinedNumber
                                              && w.FieldValue == customItemOption.FieldValue);

                        if (existingItem != null)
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
                        Logger.Log(e.Message);
                    }
                }

                input = entry.Entity;
                if (input is CustomItemTemplate customItemTemplate)
                {
                    try
                    {
                        var existingItem = templates.SingleOrDefault(w => w.UserDefinedNumber == customItemTemplate.UserDefinedNumber);

                        if (existingItem != null)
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
                        Logger.Log(e.Message);
                    }
                }

                input = entry.Entity;
                if (input is CustomItem customItem)
                {
                    try
                    {
                        // Any is used here, so duplicate items in the snapshot do not throw the
                        // way the option and template lookups can.
                        var existingItem = customItems.Any(cit => cit.UserDefinedNumber == customItem.UserDefinedNumber &&
                                                       cit.WorkOrderId == customItem.WorkOrderId);

                        if (existingItem)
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
                        Logger.Log(e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Returns every item flagged IsPendingSend, with its template loaded, including rows
        /// hidden by any global query filter. The list is returned through an as cast, so T must be
        /// CustomItem; for any other T the result is null.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingSend<T>( CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var result = await context.CustomItems.IgnoreQueryFilters().AsNoTracking()
                        .Include(t => t.CustomItemTemplate).Where(e => e.IsPendingSend)
                        .ToListAsync();
                    return result as List<T>;
                }
                catch (Exception ex)
                {
                    // Errors are logged and an empty list is returned, so a failed read looks the
                    // same as nothing pending.
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Same shape and the same rule on T as GetAllRecordsPendingSend, selecting rows flagged
        /// IsPendingDelete.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsPendingDelete<T>( CancellationToken token = default)
        {
            using(var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var result = await context.CustomItems.IgnoreQueryFilters().AsNoTracking()
                        .Include(t => t.CustomItemTemplate).Where(e => e.IsPendingDelete)
                        .ToListAsync();
                    return result as List<T>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Same shape and the same rule on T, selecting rows with HasSendError set.
        /// </summary>
        public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var result = await context.CustomItems.IgnoreQueryFilters().AsNoTracking()
                        .Include(t => t.CustomItemTemplate).Where(t => t.HasSendError)
                        .ToListAsync();
                    return result as List<T>;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Records a failed send on the stored copy of customItem. The row is found with FindQuery,
        /// passed through MarkAsFailedSend, given the error code and message, and saved. A missing
        /// row returns silently, and any error inside is logged and swallowed; only cancellation
        /// before the lookup reaches the caller.
        /// </summary>
        public async Task UpdateFailedToSend(CustomItem customItem,int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        // The row is read untracked, so Update below attaches it and marks every
                        // column as modified, writing the whole row back.
                        var entity = dbContext.CustomItems
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .FirstOrDefault(FindQuery(customItem));
                        if (entity == null)
                        {
                            return;
                        }

                        entity.MarkAsFailedSend();
                        entity.SyncErrorCode = syncErrorCode;
                        entity.SyncErrorMessage = syncErrorMessage;
                        dbContext.CustomItems.Update(entity);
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
        /// Inserts or updates a batch of items. It returns true on success and false on a
        /// foreign-key failure, on any other failure, or after repeated unique-constraint failures.
        /// A null list returns true at once. Each attempt reloads the snapshots and uses a new
        /// context, so a retry sees rows written since the previous attempt.
        /// </summary>
        public async Task<bool> CreateAllCustomItems(List<CustomItem> items, CancellationToken token)
        {
            if (items == null)
            {
                return true;
            }

            var needsRetry = false;
            var retryCount = 0;

            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                List<CustomItemTemplate> customItemTemplates;
                List<CustomItemOption> customItemOptions;
                List<CustomItem> customItems;

                // The post-increment check compares 0, 1 and 2 with 3 after the first three failed
                // attempts, and 3 after the fourth, so at most four attempts run.
                do
                {
                    customItemTemplates = new List<CustomItemTemplate>();
                    customItemOptions = new List<CustomItemOption>();
                    customItems = new List<CustomItem>();

                    // Reading the snapshot on its own context keeps those entities out of the
                    // change tracker used for the save. If the read fails, the lists stay empty
                    // and every tracked entry is treated as new.
                    using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        token.ThrowIfCancellationRequested();
                        try
                        {
                            customItemTemplates = context.CustomItemTemplates.IgnoreQueryFilters().AsNoTracking().ToList();
                            customItemOptions = context.CustomItemOptions.IgnoreQueryFilters().AsNoTracking().ToList();
                            customItems = context.CustomItems.IgnoreQueryFilters().AsNoTracking().ToList();
                        }
                        catch (Exception e)
                        {
                            Logger.Log(e.Message);
                        }
                    }

                    // The resolved context is used as a DbContext for Set and ChangeTracker, so
                    // the registered IDatabaseContext must derive from DbContext.
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                    {
                        try
                        {
                            token.ThrowIfCancellationRequested();

                            // Items flagged IsDeleted but not IsSoftDelete are only kept out of
                            // the insert; nothing here deletes them. Any item sharing a number and
                            // work order with one of them is kept out too, even when it is not
                            // itself deleted.
                            var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();
                            var itemsToAdd = items.Where(c => !itemsToRemove.Any(ci => ci.UserDefinedNumber == c.UserDefinedNumber && ci.WorkOrderId == c.WorkOrderId)).ToList();

                            // AddRangeAsync marks every item, and any untracked entity reachable
                            // through its navigations, as Added. The next call then switches those
                            // already in the snapshots to Modified before SaveChangesAsync runs.
                            await dbContext.Set<CustomItem>().AddRangeAsync(itemsToAdd);

                            CustomTrackChangeEntities(dbContext.ChangeTracker.Entries(), 
                                                customItemTemplates, 
                                                customItemOptions, 
                                                customItems);

                            await dbContext.SaveChangesAsync();
                        }
                        catch (DbUpdateException ex)
                        {
                            // https://www.sqlite.org/rescode.html#constraint
                            if (ex.InnerException is SqliteException sqliteException &&
                                sqliteException.SqliteErrorCode == 19)
                            {
                                // The extended result code for a unique constraint: An attempt to insert a duplicate row for a table with a UNIQUE constraint.
                                if (sqliteException.SqliteExtendedErrorCode == 1555)
                                {
                                    // here we will try to resolve unique key constraints by adding them everytime to nullify contraints
                                    Logger.Log("Unique constraint failure adding item to retry " + nameof(CustomItem));
                                    // Only a unique constraint failure leads to a retry. A foreign
                                    // key failure returns false at once. Any other
                                    // DbUpdateException is logged and returns false.
                                    needsRetry = true;
                                }
                                // The extended result code for a foreign key constraint violation
                                else if (sqliteException.SqliteExtendedErrorCode == 787)
                                {
                                    // here we will log it
                                    Logger.Log("ForeignKey violation " + nameof(CustomItem));
                                    return false;
                                }
                            }

                            // Reached for a constraint error other than the two codes above, or
                            // for any other update error; each of these ends the batch with false.
                            if (!needsRetry)
                            {
                                Logger.Log(ex.Message);
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other exception, including the cancellation checked at the start
                            // of this try, is logged and returns false rather than propagating.
                            if (ex.InnerException != null)
                            {
                                Logger.Log($"Exception occured at CreateAll method in BaseRepository class. Type = {nameof(CustomItem)} -> \n" +
                                                  $"{ex.InnerException.Message}");
                            }

                            Logger.Log(ex.Message);
                            return false;
                        }
                    }

                    if (!needsRetry)
                    {
                        return true;
                    }

                    Logger.Log($@"Item type to retry {items.GetType()} count {items.Count}");
                    
                    // The flag is cleared so the next attempt starts clean, and a later success
                    // then returns true.
                    needsRetry = false;
                } while (retryCount++ < 3);

                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }

                // Reached only when all four attempts ended in the unique-constraint branch.
                Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()}," +
                           $"failure due to uniquekey constraint");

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
        /// Resets the sync state of the stored copy of customItem. MarkAsSent is applied, the error
        /// code and message are cleared, IsDeleted is set back to false, and the whole row is
        /// saved. The item's other columns keep their stored values. A missing row returns
        /// silently, and errors are logged and swallowed.
        /// </summary>
        public async Task DiscardLocalChanges(CustomItem customItem, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        var entity = dbContext.CustomItems
                            .IgnoreQueryFilters()
                            .AsNoTracking()
                            .FirstOrDefault(FindQuery(customItem));
                        if (entity == null)
                        {
                            return;
                        }

                        entity.MarkAsSent();
                        entity.SyncErrorCode = 0;
                        entity.SyncErrorMessage = string.Empty;
                        entity.IsDeleted = false;
                        dbContext.CustomItems.Update(entity);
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
    }
}
