/*
 * Reads and writes CustomItem rows, with their work orders, templates and template options,
 * through Entity Framework Core on SQLite. Every operation opens its own dependency scope and
 * resolves a new database context, so no context or tracked state is shared between calls. Reads
 * are untracked and mostly log failures and return an empty list. CreateAllCustomItems runs a
 * fixed write sequence: it drops hard-deleted items, swaps in stored templates and options with
 * CustomTrackEntities, adds the graph, then sets each entry to Added or Modified with
 * TrackChangeEntries before saving, and retries on primary-key conflicts. RequireTransitionLock
 * returns false, so no lock is taken here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// The key type is string, matching FindQueryById, which looks an item up by UserDefinedNumber
/// alone.
/// </summary>
public class CustomItemRepository : BaseRepository<CustomItem, string>, ICustomItemRepository
{
    private readonly ILogger _logger;
    /// <summary>
    /// Used to create a fresh scope, and so a fresh database context, for each operation and for
    /// each existence check.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    public CustomItemRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
    {
        _logger = logger;
        _dependencyResolver = dependencyResolver;
    }

    /// <summary>
    /// In-memory predicate that matches on UserDefinedNumber plus either the same WorkOrderId or
    /// the same WorkOrderCode. If both WorkOrder navigations are null, both codes are null and
    /// compare equal. Two items with number "7", different WorkOrderIds and no loaded work orders
    /// would therefore match.
    /// </summary>
    public override Func<CustomItem, bool> GetFindQuery(CustomItem item)
    {
        return (customItem) => customItem.UserDefinedNumber == item.UserDefinedNumber
                               && (customItem.WorkOrderId == item.WorkOrderId
                                   || customItem.WorkOrder?.WorkOrderCode == item.WorkOrder?.WorkOrderCode);
    }

    /// <summary>
    /// Batch read with no template-status filter and no ordering. The Contains call becomes an SQL
    /// IN test. On failure it logs and returns an empty list, so a caller cannot tell a failed read
    /// from a work order set with no items.
    /// </summary>
    public async Task<List<CustomItem>> GetWorkOrderCustomItems(IEnumerable<Guid> workOrderIds,
        CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();

        // This check sits outside the try, so cancellation before the query propagates.
        // Cancellation during ToListAsync is caught below and turns into an empty list.
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var customItems =
                await dbContext.CustomItems.AsNoTracking().Include(ci => ci.WorkOrder)
                    .Include(ci => ci.CustomItemTemplate)
                    .Where(ci => workOrderIds.Contains(ci.WorkOrderId) && !ci.IsDeleted)
                    .ToListAsync(token);

            return customItems;
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrder custom items 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<CustomItem>();
        }
    }

    /// <summary>
    /// Keeps only items whose template StatusFlag is "A" in any letter case and orders them by the
    /// template's SequenceNumber. An item with no template cannot satisfy the status test and is
    /// left out.
    /// </summary>
    public async Task<List<CustomItem>> GetWorkOrderCustomItems(Guid workOrderId ,
        CancellationToken token = default(CancellationToken))
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var customItems =
                await dbContext.CustomItems.AsNoTracking().Include(ci => ci.WorkOrder)
                    .Include(ci => ci.CustomItemTemplate)
                    .Where(ci => ci.WorkOrderId == workOrderId && ci.CustomItemTemplate.StatusFlag.ToUpper() == "A" &&
                                 !ci.IsDeleted)
                    .OrderBy(ci => ci.CustomItemTemplate.SequenceNumber)
                    .ToListAsync(token);

            return customItems;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrder custom items 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<CustomItem>();
        }
    }

    /// <summary>
    /// Counts active, non-deleted items that hold a value. That means a non-empty AlphaValue for a
    /// non-validated template, a non-empty AlphaDescription for a validated one, a date other than
    /// DateTime.MinValue, or a non-zero amount. For example, a validated item with only AlphaValue
    /// "x", no date and amount 0 is not counted. The rows are loaded and counted in memory.
    /// </summary>
    public async Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId,
        CancellationToken token = default(CancellationToken))
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var customItems =
                await dbContext.CustomItems.AsNoTracking()
                    .Include(ci => ci.CustomItemTemplate)
                    .Where(ci => ci.WorkOrderId == workOrderId
                                 && ci.CustomItemTemplate.StatusFlag.ToUpper() == "A"
                                 && !ci.IsDeleted
                                 && ((!ci.CustomItemTemplate.Validation && !string.IsNullOrEmpty(ci.AlphaValue))
                                     || (ci.CustomItemTemplate.Validation && !string.IsNullOrEmpty(ci.AlphaDescription))
                                     || (ci.DateValue != null && ci.DateValue != DateTime.MinValue)
                                     || !(ci.AmountValue == 0)))
                    .ToListAsync(token);

            return customItems.Count;
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrderCustomItemsCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            // Unlike the list reads, a failed count is logged and rethrown, not hidden behind
            // zero.
            throw;
        }
    }

    /// <summary>
    /// Store-side identity of an item: UserDefinedNumber together with WorkOrderId.
    /// UpdateFailedToSend and DiscardLocalChanges use it to find the stored row, and the same pair
    /// is the existence test for CustomItem entries in TrackChangeEntries.
    /// </summary>
    protected override System.Linq.Expressions.Expression<Func<CustomItem, bool>> FindQuery(CustomItem item)
    {
        return (customItem) => customItem.UserDefinedNumber == item.UserDefinedNumber
                               && customItem.WorkOrderId == item.WorkOrderId;
    }

    /// <summary>
    /// Matches on number alone, so it can hit rows that belong to several work orders.
    /// </summary>
    protected override System.Linq.Expressions.Expression<Func<CustomItem, bool>>
        FindQueryById(string userDefinedNumber)
    {
        return customItem => customItem.UserDefinedNumber == userDefinedNumber;
    }

    /// <summary>
    /// Decides insert or update for each tracked option, template and item by querying the store in
    /// a separate scope. IgnoreQueryFilters makes rows hidden by global filters count as existing.
    /// Options are keyed by number plus FieldValue, templates by number, and items by number plus
    /// WorkOrderId. Entries of other types keep their state.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is CustomItemOption customItemOption)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // SingleOrDefault throws when two stored rows share the key. The catch then
                    // only logs, and the entry keeps the Added state given by AddRangeAsync.
                    var existingCustomItemOption = dbContext.CustomItemOptions.IgnoreQueryFilters().AsNoTracking()
                        .SingleOrDefault(w => w.UserDefinedNumber == customItemOption.UserDefinedNumber && w.FieldValue == customItemOption.FieldValue);

                    if (existingCustomItemOption != null)
                    {
                        // An existing row becomes Modified so SaveChanges issues an UPDATE, not an
                        // INSERT that would break the key.
                        entry.State = EntityState.Modified;
                    }
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
            
            if (entry.Entity is CustomItemTemplate customItemTemplate)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var existingCustomItemTemplate = dbContext.CustomItemTemplates.IgnoreQueryFilters().AsNoTracking()
                        .SingleOrDefault(w => w.UserDefinedNumber == customItemTemplate.UserDefinedNumber);

                    if (existingCustomItemTemplate != null)
                    {
                        entry.State = EntityState.Modified;
                    }
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }

            if (entry.Entity is CustomItem customItem)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var exists = dbContext.CustomItems != null && dbContext.CustomItems.IgnoreQueryFilters().AsNoTracking()
                        .Any(cit => cit.UserDefinedNumber == customItem.UserDefinedNumber
                        && cit.WorkOrderId == customItem.WorkOrderId);
                    if (exists)
                        entry.State = EntityState.Modified;
                    else
                        entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
        }
    }

    /// <summary>
    /// Because this returns false, each lock acquire and release guarded by it in this class is
    /// skipped.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }

    /// <summary>
    /// Loads all stored templates and options untracked, then rewires each incoming item's graph
    /// against them. An item whose template number is already known gets that stored instance, and
    /// its own template object and options are dropped. A new template is appended to the local
    /// list, so later items in the same batch with that number reuse the same object.
    /// </summary>
    public override void CustomTrackEntities(DatabaseContext dbContext, List<CustomItem> lstCustomItems)
    {
        var localCustomItemTemplates = dbContext.CustomItemTemplates.AsNoTracking().ToList();
        var localCustomItemOptions = dbContext.CustomItemOptions.AsNoTracking().ToList();

        lstCustomItems.ForEach(ci =>
        {
            if (localCustomItemTemplates != null && localCustomItemTemplates.Any(lcit =>
                    lcit.UserDefinedNumber == ci?.CustomItemTemplate?.UserDefinedNumber))
            {
                var localCustomItemTemplate = localCustomItemTemplates?.FirstOrDefault(lcit =>
                    lcit.UserDefinedNumber == ci?.CustomItemTemplate?.UserDefinedNumber);
                if (localCustomItemTemplate != null)
                    ci.CustomItemTemplate = localCustomItemTemplate;
            }
            else if (ci.CustomItemTemplate != null)
                localCustomItemTemplates?.Add((ci.CustomItemTemplate));

            // Options are reconciled only when at least one option is already stored. With none
            // stored, the incoming options are kept unchanged.
            if (ci.CustomItemTemplate != null && ci.CustomItemTemplate.CustomItemOptions != null)
            {
                if (localCustomItemOptions != null && localCustomItemOptions.Count > 0)
                {
                    // Example: the incoming options are (N1,"Red") and (N1,"Blue"), and (N1,"Red")
                    // is stored. The result holds the stored Red instance followed by the incoming
                    // Blue.
                    var lstNewCustomItemOptions = localCustomItemOptions?
                        .Where(lcio => ci.CustomItemTemplate.CustomItemOptions.Any(cio =>
                            lcio.UserDefinedNumber == cio.UserDefinedNumber && lcio.FieldValue == cio.FieldValue))
                        .ToList();
                    lstNewCustomItemOptions?.AddRange(ci.CustomItemTemplate.CustomItemOptions.Where(cio =>
                        !localCustomItemOptions.Any(lcio =>
                            lcio.UserDefinedNumber == cio.UserDefinedNumber && lcio.FieldValue == cio.FieldValue)));

                    // ToList never yields null, so this branch always replaces the options with
                    // the matching stored ones plus those not yet stored. The AddRange branch does
                    // not run.
                    if (lstNewCustomItemOptions != null)
                        ci.CustomItemTemplate.CustomItemOptions = lstNewCustomItemOptions;
                    else
                        localCustomItemOptions?.AddRange(ci.CustomItemTemplate.CustomItemOptions);
                }
            }
        });
    }

    /// <summary>
    /// Returns items flagged IsPendingSend with their templates, including rows that global query
    /// filters would hide. On failure it logs and returns an empty list.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default(CancellationToken))
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            return await dbContext.CustomItems.IgnoreQueryFilters().AsNoTracking()
                .Include(t => t.CustomItemTemplate).Where(e => e.IsPendingSend).ToListAsync() as List<T>;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<T>();
        }
    }

    /// <summary>
    /// Same shape as the pending-send read, selecting items flagged IsPendingDelete.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            return await dbContext.CustomItems.IgnoreQueryFilters().AsNoTracking()
                .Include(t => t.CustomItemTemplate).Where(e => e.IsPendingDelete).ToListAsync() as List<T>;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<T>();
        }
    }

    /// <summary>
    /// Same shape again, selecting items flagged HasSendError.
    /// </summary>
    public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            return await dbContext.CustomItems.IgnoreQueryFilters().AsNoTracking()
                .Include(t => t.CustomItemTemplate).Where(t => t.HasSendError).ToListAsync() as List<T>;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<T>();
        }
    }

    /// <summary>
    /// Records a failed send on the stored row found by number and WorkOrderId. Only the failure
    /// mark, error code and message change, not the other fields of the passed item. A missing row
    /// returns silently, and other errors are logged without being thrown.
    /// </summary>
    public async Task UpdateFailedToSend(CustomItem customItem ,int syncErrorCode,string syncErrorMessage,CancellationToken token = default(CancellationToken))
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

                // The row is read untracked, so Update below attaches it as Modified and all of
                // its columns are written.
                var existingRecord = dbContext.CustomItems.IgnoreQueryFilters().AsNoTracking().FirstOrDefault(FindQuery(customItem));

                if (existingRecord == null)
                    return;

                existingRecord.MarkAsFailedSend();
                existingRecord.SyncErrorCode = syncErrorCode;
                existingRecord.SyncErrorMessage = syncErrorMessage;
                dbContext.CustomItems.Update(existingRecord);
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
    
    /// <summary>
    /// Custom method added to handle all version issue on custom item templates that are unique by usernumber
    /// </summary>
    public async Task<bool> CreateAllCustomItems(List<CustomItem> items, CancellationToken token)
    {
        // A null list counts as success with nothing to do. An empty list also returns true,
        // without touching the database.
        if (items == null) return true;
        var needsRetry = false;
        var retryCount = 0;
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
                    token.ThrowIfCancellationRequested();

                    // Hard-deleted items are those with IsDeleted set but not IsSoftDelete. Any
                    // item sharing their number and WorkOrderId is excluded too. For example, a
                    // deleted and a live copy of number 5 on work order X are both skipped, and
                    // nothing is removed from the store here.
                    var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();

                    var customItems = items.Where(c => !itemsToRemove.Any(ci => ci.UserDefinedNumber == c.UserDefinedNumber && ci.WorkOrderId == c.WorkOrderId)).ToList();

                    if (customItems.Count > 0)
                    {
                        // The concrete DatabaseContext is needed for CustomTrackEntities and for
                        // its ChangeTracker.
                        var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                        // Order matters. Shared template instances must be in place before
                        // AddRangeAsync marks the whole graph Added, and TrackChangeEntries must
                        // then turn stored rows into updates before SaveChanges runs.
                        CustomTrackEntities(dbContext, customItems);
                        await dbContext.Set<CustomItem>().AddRangeAsync(customItems, default(CancellationToken));
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (DbUpdateException dbUpdateException)
                {
                    if (dbUpdateException.InnerException is SqliteException sQLiteException)
                    {
                        switch (sQLiteException.SqliteErrorCode)
                        {
                            // SQLite primary result code 19 is SQLITE_CONSTRAINT; only its
                            // extended codes 1555 (SQLITE_CONSTRAINT_PRIMARYKEY) and 787
                            // (SQLITE_CONSTRAINT_FOREIGNKEY) are told apart here. Any other
                            // constraint failure, or any other SqliteException, falls through with
                            // needsRetry still false and the method returns false.
                            case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                                {
                                    Logger.Log("Unique constraint failure adding item to retry CustomItem");
                                    // A primary-key clash ends this attempt and sends the loop
                                    // round again with a new scope and context. By then
                                    // TrackChangeEntries may see the conflicting row as existing
                                    // and update it.
                                    needsRetry = true;
                                }
                                else if (sQLiteException.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY)
                                {
                                    Logger.Log("ForeignKey violation CustomItem");
                                    return false;
                                }

                                break;
                        }
                    }

                    // Every DbUpdateException not marked for retry, including a constraint failure
                    // with another extended code, is logged and reported as false.
                    if (!needsRetry)
                    {
                        Logger.Log(dbUpdateException.Message);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Other exceptions, including OperationCanceledException from the token check,
                    // are logged and reported as false, not thrown.
                    if (ex.InnerException != null)
                    {
                        Logger.Log(
                            $"Exception occured at CreateAll method in BaseRepository class. Type = CustomItem -> \n{ex.InnerException.Message}");
                    }

                    Logger.Log(ex.Message);
                    return false;
                }

                if (!needsRetry)
                    return true;
                else
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");

                needsRetry = false;
                // The first retry happens with retryCount at 0, and the loop stops after the
                // failure seen at 3. That makes four attempts in all before giving up.
                if (retryCount >= 3)
                    break;
                retryCount++;
            }

            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }

            //DBOPERATIONFAILED
            Logger.Log(
                $"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
            // Reached only after every retry hit a primary-key conflict.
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
    /// Resets the stored row found by number and WorkOrderId: it calls MarkAsSent, clears the error
    /// code and message, clears IsDeleted and saves. A missing row returns silently, and errors are
    /// only logged.
    /// </summary>
    public async Task DiscardLocalChanges(CustomItem customItem, CancellationToken token = default)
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

                var existingRecord = dbContext.CustomItems.IgnoreQueryFilters().AsNoTracking().FirstOrDefault(FindQuery(customItem));

                if (existingRecord == null)
                    return;

                existingRecord.MarkAsSent();
                existingRecord.SyncErrorCode = 0;
                existingRecord.SyncErrorMessage = string.Empty;
                existingRecord.IsDeleted = false;
                dbContext.CustomItems.Update(existingRecord);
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
}
