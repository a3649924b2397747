/*
 * Reads and writes purchase orders and their line items through Entity Framework Core. Each method
 * opens its own dependency scope and resolves a fresh database context from it, so no context or
 * change tracker is shared between calls. Reads are no-tracking and load WorkOrder and Items with
 * each order. Update takes the inherited state-transition lock, re-reads the stored order,
 * attaches the incoming one and sets each tracked entry to Added or Modified by checking the
 * database, removes stored lines missing from the incoming order, then saves.
 * CreateAllPurchaseOrders bulk-inserts and retries when SQLite reports a primary-key conflict.
 */
using System.Linq.Expressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

public class PurchaseOrderRepository : BaseRepository<PurchaseOrder, Guid>, IPurchaseOrderRepository
{
    #region Fields

    /// <summary>
    /// Kept here as well as being passed to the base class, because every method below creates its
    /// own scope from it.
    /// </summary>
    private readonly IDependencyResolver _dependencyResolver;

    #endregion

    #region Constructor

    public PurchaseOrderRepository(ILogger logger, IDependencyResolver dependencyResolver)
      : base(logger, dependencyResolver)
    {
        _dependencyResolver = dependencyResolver;
    }

    #endregion

    #region public methods

    /// <summary>
    /// Delegate form of the identity match, comparing only Id; the expression form is FindQuery
    /// below.
    /// </summary>
    public override Func<PurchaseOrder, bool> GetFindQuery(PurchaseOrder item)
    {
        return (purchaseOrder => purchaseOrder.Id == item.Id);
    }

    /// <summary>
    /// Sorts newest OrderDate first. Within one date, orders with a non-blank code come first,
    /// because false sorts before true, and those are then ordered by code. Example: same date,
    /// codes "" and "A" gives "A" first. No IsDeleted condition is applied here, unlike the
    /// overload and the count below.
    /// </summary>
    public async Task<List<PurchaseOrder?>> GetWorkOrderPurchaseOrders(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            return await dbContext.PurchaseOrders
                .AsNoTracking()
                .Include(p => p.WorkOrder)
                .Include(p => p.Items)
                .Where(p => p.WorkOrderId == workOrderId)
                .OrderByDescending(p => p.OrderDate)
                .ThenBy(p => string.IsNullOrWhiteSpace(p.PurchaseOrderCode))
                .ThenBy(p => p.PurchaseOrderCode)
                .ToListAsync(token);
        }
        catch (Exception e)
        {
            // Any failure inside the try, including a cancellation raised by the query itself, is
            // logged and turned into an empty list, so callers see the same result as a work order
            // with no orders.
            Logger.Log($" Error in fetching workOrder purchaseorders 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");

            return [];
        }
    }

    /// <summary>
    /// Contains over the id collection becomes an IN condition in the query, and rows flagged
    /// IsDeleted are excluded. No ordering is applied, and an empty id collection yields an empty
    /// list.
    /// </summary>
    public async Task<List<PurchaseOrder?>> GetWorkOrderPurchaseOrders(IEnumerable<Guid> workOrderIds, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var purchaseOrders = await dbContext.PurchaseOrders
                .AsNoTracking()
                .Include(p => p.WorkOrder)
                .Include(p => p.Items)
                .Where(po => workOrderIds.Contains(po.WorkOrderId) && !po.IsDeleted)
                .ToListAsync(token);

            return purchaseOrders;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrder purchaseorders 'WorkOrderIds:{String.Join(",",workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");

            return [];
        }
    }

    /// <summary>
    /// Counts only rows not flagged IsDeleted. Unlike the list queries, it rethrows after logging
    /// instead of returning a default.
    /// </summary>
    public async Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            return await dbContext.PurchaseOrders
                .AsNoTracking()
                .Where(p => p.WorkOrderId == workOrderId && !p.IsDeleted)
                .CountAsync(token);
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching WorkOrderPurchaseOrdersCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            throw;
        }
    }

    /// <summary>
    /// The id is converted to text and parsed as a Guid inside the query. An id whose text is not a
    /// Guid fails during query execution inside the try, so the error is logged and null is
    /// returned.
    /// </summary>
    public override async Task<PurchaseOrder?> Read(object id, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();

        PurchaseOrder? result = null;

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            result = await dbContext.PurchaseOrders
                .AsNoTracking()
                .Include(p => p.WorkOrder)
                .Include(p => p.Items)
                .FirstOrDefaultAsync(p => p.Id == new Guid(id.ToString()), token).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);
        }

        // Checked again after the query so that a cancelled call throws rather than returning the
        // null left by the catch.
        token.ThrowIfCancellationRequested();

        return result;
    }

    #endregion

    #region protected methods

    /// <summary>
    /// For each tracked PurchaseOrder or PurchaseOrderItem, runs one existence query in its own
    /// scope and sets the entry to Modified if the row exists or Added if not. IgnoreQueryFilters
    /// makes rows hidden by global filters count as existing. Items are matched on ItemCode,
    /// PurchaseOrderId and LineNumber, not on Id. Other entity types are left unchanged here.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is PurchaseOrder purchaseOrder)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var exists = dbContext.PurchaseOrders != null &&
                                 dbContext.PurchaseOrders.IgnoreQueryFilters().AsNoTracking().Any(po => po.Id == purchaseOrder.Id);
                    if (exists) entry.State = EntityState.Modified;
                    else entry.State = EntityState.Added;
                }
                catch (Exception e)
                {
                    // If the existence query fails, the entry keeps whatever state it already had.
                    Logger.Log(e.Message);
                }
            }
            else if (entry.Entity is PurchaseOrderItem poItem)
            {
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var exists = dbContext.PurchaseOrderItems != null &&
                                 dbContext.PurchaseOrderItems.IgnoreQueryFilters().AsNoTracking().Any(
                                     poi => poi.ItemCode == poItem.ItemCode &&
                                            poi.PurchaseOrderId == poItem.PurchaseOrderId &&
                                            poi.LineNumber == poItem.LineNumber);
                    if (exists) entry.State = EntityState.Modified;
                    else entry.State = EntityState.Added;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
        }

        // Runs after the states above are set, so the base handling sees the corrected Added or
        // Modified states.
        base.TrackChangeEntries(entries);
    }

    public override async Task<int> Update(PurchaseOrder item, CancellationToken token)
    {
        // Returns before the lock is taken, so a null item never waits.
        if (item == null) return 0;

        // The wait does not take the token, so a caller blocked here cannot cancel. The finally
        // block releases the lock on every path after this point.
        await _stateTransitionLock.WaitAsync();

        try
        {
            token.ThrowIfCancellationRequested();

            using var scope = _dependencyResolver.CreateScope();

            var result = 0;

            try
            {
                // Read uses its own scope, so existingPo and its Items are detached and not
                // tracked by dbContext.
                var existingPo = await Read(item.Id, token);

                if (existingPo != null)
                {
                    // If the resolved context is not a DatabaseContext, the cast yields null and
                    // the next line throws. That error is caught, logged, and 0 is returned.
                    var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                    // Update marks the whole graph as Modified. TrackChangeEntries then switches
                    // entries without a stored row to Added, so new lines are inserted instead of
                    // failing as updates.
                    dbContext.PurchaseOrders.Update(item);
                    TrackChangeEntries(dbContext.ChangeTracker.Entries());
                    if (existingPo.Items != null) existingPo.Items.ForEach(poi => poi.PurchaseOrder = item);

                    // If the incoming order has no items but the stored one does, every stored
                    // line is deleted.
                    if ((item.Items.IsNullOrEmpty() || !item.Items.Any()) &&
                        !existingPo.Items.IsNullOrEmpty() && existingPo.Items.Any())
                    {
                        dbContext.PurchaseOrderItems.RemoveRange(existingPo.Items.Select(i => i));
                    }
                    else
                    {
                        var purchaseOrderItemsToRemove =
                            existingPo?.Items?.Where(poi => !item.Items.Any(rem => rem.ItemCode == poi.ItemCode &&
                                                                                   rem.PurchaseOrderId == poi.PurchaseOrderId &&
                                                                                   rem.LineNumber == poi.LineNumber)).ToList();

                        dbContext.PurchaseOrderItems.RemoveRange(purchaseOrderItemsToRemove);
                    }

                    // The result is the number of rows written. It stays 0 when no stored order
                    // exists or an error is caught.
                    result = await dbContext.SaveChangesAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }

            return result;
        }
        finally
        {
            _stateTransitionLock.Release();
        }
    }

    protected override Expression<Func<PurchaseOrder, bool>> FindQuery(PurchaseOrder item)
    {
        return FindQueryById(item.Id);
    }

    /// <summary>
    /// Returned as an expression so that EF can translate the Id comparison into the query.
    /// </summary>
    protected override Expression<Func<PurchaseOrder, bool>> FindQueryById(Guid id)
    {
        return purchaseOrder => purchaseOrder.Id == id;
    }

    /// <summary>
    /// Returning false makes CreateAllPurchaseOrders skip the lock; Update takes the lock
    /// regardless.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }

    #endregion

    #region Sync events and updates

    public async Task<bool> CreateAllPurchaseOrders(List<PurchaseOrder> items, CancellationToken token)
    {
        // A null list counts as success because there is nothing to insert.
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
                // Each attempt gets a new scope and context, so entities tracked by a failed
                // attempt do not carry into the retry.
                using var scope = _dependencyResolver.CreateScope();
                try
                {
                    if (scope.Resolve<IDatabaseContext>() is DatabaseContext dbContext)
                    {
                        token.ThrowIfCancellationRequested();

                        // Rows flagged IsDeleted but not IsSoftDelete are left out of the insert.
                        // Soft-deleted rows are still inserted.
                        var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();
                        // Exclusion is by Id, so any other entry sharing the Id of an excluded row
                        // is also left out.
                        var purchaseOrders = items.Where(c => !itemsToRemove.Any(ci => ci.Id == c.Id)).ToList();

                        await dbContext.Set<PurchaseOrder>().AddRangeAsync(purchaseOrders);
                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (DbUpdateException dbUpdateException)
                {
                    // Only SQLite errors are acted on. Any other DbUpdateException is logged
                    // and the method returns false.
                    if (dbUpdateException.InnerException is SqliteException sQLiteException)
                    {
                        // A primary-key conflict marks the batch for retry. A foreign-key
                        // violation returns false at once. Any other code falls through to the
                        // log-and-return-false branch below.
                        switch (sQLiteException.SqliteErrorCode)
                        {
                            case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                switch (sQLiteException.SqliteExtendedErrorCode)
                                {
                                    case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                        Logger.Log("Unique constraint failure adding item to retry Purchase Orders");
                                        needsRetry = true;
                                        break;
                                    case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                        Logger.Log("ForeignKey violation Purchase Order");
                                        return false;
                                }

                                break;
                        }
                    }
                    if (!needsRetry)
                    {
                        Logger.Log(dbUpdateException.InnerException?.Message ?? dbUpdateException.Message);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null)
                    {
                        Logger.Log("Exception occured at CreateAll method PurchaseOrderRepository class. Type = PurchaseOrder -> \n" +
                                   ex.InnerException.Message);
                    }

                    Logger.Log(ex.Message);
                    return false;
                }

                if (!needsRetry) break;

                Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");

                needsRetry = false;

                // Allows the first attempt plus three retries. Trace: failures move retryCount
                // from 0 to 1, 2 and 3, and the fourth failure sees 3 and returns false.
                if (retryCount >= 3)
                {
                    if (RequireTransitionLock())
                    {
                        _stateTransitionLock.Release();
                    }

                    Logger.Log(
                        $"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");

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

        // Also reached when the resolved context is not a DatabaseContext, in which case nothing
        // is saved.
        return true;
    }

    /// <summary>
    /// RemoveRange marks the given orders Deleted, attaching them if needed, so they are physically
    /// removed rather than flagged. Errors are only logged, and the caller gets no result.
    /// </summary>
    public async Task DeletePurchaseOrders(List<PurchaseOrder> purchaseOrders, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            dbContext.PurchaseOrders.RemoveRange(purchaseOrders);
            await dbContext.SaveChangesAsync();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
        }
    }

    /// <summary>
    /// Works like TrackChangeEntries but decides Added or Modified from membership by Id in the
    /// supplied list instead of querying the database. Entries for line items and other types keep
    /// their state.
    /// </summary>
    private void CustomTrackChangeEntities(IEnumerable<EntityEntry> entries,
        List<PurchaseOrder> purchaseOrders)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is PurchaseOrder purchaseOrder)
            {
                try
                {
                    var exists = purchaseOrders.Any(cit => cit.Id == purchaseOrder.Id);
                    if (exists) entry.State = EntityState.Modified;
                    else entry.State = EntityState.Added;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
            }
        }
    }

    #endregion
}
