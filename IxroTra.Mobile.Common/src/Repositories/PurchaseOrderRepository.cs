/*
 * Reads and writes purchase orders with their items, looked up by Guid Id. Reads are untracked and
 * include the work order and items. List reads skip deleted orders and return an empty list on
 * failure, while the count rethrows. Update holds _stateTransitionLock, reloads the stored order
 * through Read and attaches the incoming graph. TrackChangeEntries then picks Added or Modified
 * for each order and item from the database, and stored items no longer present are deleted, all
 * in one save. Update never inserts an order that is not yet stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore; using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Models;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;

namespace IxroTra.Mobile.Common.Repositories
{
    public class PurchaseOrderRepository : BaseRepository<PurchaseOrder, Guid>, IPurchaseOrderRepository
    {
        public override Func<PurchaseOrder, bool> GetFindQuery(PurchaseOrder item)
        {
            return purchaseOrder => purchaseOrder.Id == item.Id;
        }

        public async Task<List<PurchaseOrder>> GetWorkOrderPurchaseOrders(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    // Newest order date first. Within a date, orders with a code come before those
                    // without, because false sorts before true. Deleted orders are excluded
                    // here, as in the overload below.
                    var lstWorkOrderPO = await context.PurchaseOrders
                                .AsNoTracking()
                                .Include(p => p.WorkOrder)
                                .Include(p => p.Items)
                                .Where(p => p.WorkOrderId == workOrderId && !p.IsDeleted)
                                .OrderByDescending(p => p.OrderDate)
                                .ThenBy(p => string.IsNullOrWhiteSpace(p.PurchaseOrderCode))
                                .ThenBy(p => p.PurchaseOrderCode)
                                .ToListAsync(token);
                    return lstWorkOrderPO;
                }
                catch (Exception ex)
                {

                    // Any failure, including cancellation while the query runs, is logged with the
                    // work order id and gives an empty list instead of an exception.
                    Logger.Log($" Error in fetching workOrder purchaseorders 'workorderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    return new List<PurchaseOrder>();
                }

            }
        }
        /// <summary>
        /// Batch form: workOrderIds.Contains is translated into the query, so an empty set matches
        /// nothing. No ordering is applied, unlike the single-id overload.
        /// </summary>
        public async Task<List<PurchaseOrder>> GetWorkOrderPurchaseOrders(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var lstWorkOrderPO = await context.PurchaseOrders
                                .AsNoTracking()
                                .Include(p => p.WorkOrder)
                                .Include(p => p.Items)
                                .Where(po => workOrderIds.Contains(po.WorkOrderId) && !po.IsDeleted)
                                .ToListAsync(token);
                    return lstWorkOrderPO;
                }
                catch (Exception ex)
                {

                    Logger.Log(" Error in fetching workOrder purchaseorders 'WorkOrderIds:" + string.Join(",", workOrderIds) +
                         "' \n Message: " + ex.Message + " \n StackTrace:" + ex.StackTrace);
                    return new List<PurchaseOrder>();
                }

            }
        }

        /// <summary>
        /// Counts the non-deleted orders of one work order. Unlike the list reads, errors are
        /// logged and then rethrown, cancellation included, so callers see the failure.
        /// </summary>
        public async Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var count = await dbContext.PurchaseOrders
                                .CountAsync(p => p.WorkOrderId == workOrderId && !p.IsDeleted,
                                        token);
                    return count;
                }
                catch (Exception ex)
                {

                    Logger.Log($" Error in fetching WorkOrderPurchaseOrdersCount 'WorkOrderId:{workOrderId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                    throw;
                }

            }
        }

        /// <summary>
        /// Accepts any id whose string form parses as a Guid, so both a Guid and its text work. The
        /// conversion and the query run inside the try, so a bad id, a missing row or a failure all
        /// yield null, failures after logging.
        /// </summary>
        public override async Task<PurchaseOrder> Read(object id, CancellationToken token)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                PurchaseOrder purchaseOrder = null;

                try
                {
                    purchaseOrder = await context.PurchaseOrders
                                    .AsNoTracking()
                                    .Include(p => p.WorkOrder)
                                    .Include(p => p.Items)
                                    .FirstOrDefaultAsync(p => p.Id == new Guid(id.ToString()), token)
                                    .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }

                // The catch above swallows cancellation along with other errors. This check raises
                // it again, so a cancelled read throws rather than returning null.
                token.ThrowIfCancellationRequested();

                return purchaseOrder;
            }
        }


        /// <summary>
        /// Marks each PurchaseOrder entry, matched by Id, and each PurchaseOrderItem entry, matched
        /// by ItemCode, PurchaseOrderId and LineNumber. A matching row, found even when query
        /// filters would hide it, gives Modified and no match gives Added. Each check uses its own
        /// context, and a failed check is logged and leaves the state as it was.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entity in entries)
            {
                if (entity.Entity is PurchaseOrder purchaseOrder)
                {
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var exists = dbContext.PurchaseOrders != null && dbContext.PurchaseOrders.IgnoreQueryFilters().AsNoTracking()
                                                                            .Any(po => po.Id == purchaseOrder.Id);

                            if (exists)
                            {
                                entity.State = EntityState.Modified;
                            }
                            else
                            {
                                entity.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }
                }
                else if (entity.Entity is PurchaseOrderItem poItem)
                {
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var exists = dbContext.PurchaseOrderItems != null && dbContext.PurchaseOrderItems.IgnoreQueryFilters().AsNoTracking()
                                                                            .Any(poi => poi.ItemCode == poItem.ItemCode
                                                                             && poi.PurchaseOrderId == poItem.PurchaseOrderId
                                                                             && poi.LineNumber == poItem.LineNumber);

                            if (exists)
                            {
                                entity.State = EntityState.Modified;
                            }
                            else
                            {
                                entity.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }
                }

            }


            // The same entries go on to the base implementation after the states above are set.
            base.TrackChangeEntries(entries);
        }



        /// <summary>
        /// Returns 0 without taking the lock for a null item. It also returns 0 when the order is
        /// not stored or an exception is caught; otherwise it returns the SaveChangesAsync count.
        /// </summary>
        public override async Task<int> Update(PurchaseOrder item, CancellationToken token)
        {
            if (item == null)
            {
                return 0;
            }

            int result = 0;


            await _stateTransitionLock.WaitAsync();
            try
            {
                token.ThrowIfCancellationRequested();

                using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    try
                    {
                        // Read uses its own context and loads untracked, so the stored copy does
                        // not clash with the incoming instance attached below. It is waited on
                        // synchronously while the lock is held.
                        var currentPO = Read(item.Id, token).GetAwaiter().GetResult();

                        if (currentPO != null)
                        {

                            dbContext.PurchaseOrders.Update(item);
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());

                            // When the incoming order carries no items and the stored one has
                            // some, every stored item is deleted.
                            if ((item.Items.IsNullOrEmpty() || !item.Items.Any())
                                   && !currentPO.Items.IsNullOrEmpty() && currentPO.Items.Any())
                            {
                                dbContext.PurchaseOrderItems.RemoveRange(currentPO.Items.Select(i => i));
                            }
                            else
                            {
                                // Otherwise a stored item is deleted when no incoming item has the
                                // same ItemCode, PurchaseOrderId and LineNumber. Example for one
                                // order: stored lines X/1 and Y/2, incoming Y/2 and Z/3. X/1 is
                                // deleted, and TrackChangeEntries has already marked Y/2 Modified
                                // and Z/3 Added.
                                var itemsToRemove = currentPO.Items.Where(poi => !item.Items.Any(
                                                       rem => rem.ItemCode == poi.ItemCode
                                                              && rem.PurchaseOrderId == poi.PurchaseOrderId &&
                                                              rem.LineNumber == poi.LineNumber));
                                dbContext.PurchaseOrderItems.RemoveRange(itemsToRemove);
                            }

                            result = await dbContext.SaveChangesAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }

                    return result;
                }
            }
            finally
            {
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Both query forms match on Id, and this one just forwards the item's Id.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<PurchaseOrder, bool>> FindQuery(PurchaseOrder item)
        {
            return FindQueryById(item.Id);
        }

        protected override System.Linq.Expressions.Expression<Func<PurchaseOrder, bool>> FindQueryById(Guid id)
        {
            return purchaseOrder => purchaseOrder.Id == id;
        }

        /// <summary>
        /// Answers false to the base class; Update takes _stateTransitionLock itself regardless.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return false;
        }
    }
}
