/*
 * Reads and writes Material rows for the mobile client, resolving a fresh IDatabaseContext from
 * UnityContainer in every method and disposing it when the method ends. Read queries are untracked
 * and eager-load related warehouse and work order data. Most of them log failures and return null
 * or an empty list, while the count logs and rethrows. TrackChangeEntries decides whether each
 * incoming Warehouse or Material entry is an insert or an update before the base class handles the
 * entries. The three sync-state methods are serialized through _stateTransitionLock.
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
using IxroTra.Mobile.Common.Services.Interfaces.Database;

namespace IxroTra.Mobile.Common.Repositories
{
    public class MaterialRepository : BaseRepository<Material, Guid>, IMaterialRepository
    {
        /// <summary>
        /// Accepts any object whose ToString text parses as a Guid; anything else yields null
        /// without querying. A found material also gets its WareHouseItem from a second query that
        /// matches both ItemCode and WarehouseCode, so an item with the same code in another
        /// warehouse is not picked.
        /// </summary>
        public override async Task<Material> Read(object id, CancellationToken token = default(CancellationToken))
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            // Cancellation seen here escapes to the caller, while cancellation or errors during
            // the queries below are caught, logged and turned into null.
            token.ThrowIfCancellationRequested();
            try
            {
                if (Guid.TryParse(id.ToString(), out Guid guid))
                {
                    Material item = await context.Materials.AsNoTracking()
                        .Include(m => m.WorkOrder)
                        .Include(m => m.Warehouse)
                        .FirstOrDefaultAsync(m => m.Id == guid, token);

                    if (item != null)
                        item.WareHouseItem = context.WarehouseItems.AsNoTracking().FirstOrDefault(wi =>
                            wi.ItemCode == item.ItemCode && wi.WarehouseCode == item.WarehouseCode);

                    return item;
                }
            }
            catch (Exception e)
            {
                Logger.Log(
                    $" Error in fetching workOrder material 'Id:{id}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            }

            return null;
        }

        /// <summary>
        /// Returns the work order's materials with no IsDeleted condition here. Unbilled rows come
        /// first because false sorts before true, then rows are ordered by description ignoring
        /// case: for example unbilled 'bolt', unbilled 'Nut', then billed 'Axle'.
        /// </summary>
        public async Task<List<Material>> GetWorkOrderMaterials(Guid workOrderId,
            CancellationToken token = new CancellationToken())
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var materials = await context.Materials.AsNoTracking()
                    .Include(m => m.WorkOrder)
                    .Include(m => m.Warehouse)
                    .Where(material => material.WorkOrderId == workOrderId)
                    .OrderBy(m => m.Billed)
                    .ThenBy(m => m.ItemDescription.ToLower())
                    .ToListAsync(token);
                
                return materials;
            }
            catch (Exception e)
            {
                Logger.Log(
                    $" Error in fetching workOrder materials 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            }

            // Reached only after a logged failure, so callers cannot tell an error from a work
            // order with no materials.
            return new List<Material>();
        }

        /// <summary>
        /// Batch variant for several work orders: unlike the single-id overload, it skips
        /// soft-deleted rows and applies no ordering. The id sequence is enumerated by the query
        /// and, on failure, again by the log message.
        /// </summary>
        public async Task<List<Material>> GetWorkOrderMaterials(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var materials = await context.Materials.AsNoTracking()
                    .Include(m => m.WorkOrder)
                    .Include(m => m.Warehouse)
                    .Where(material => workOrderIds.Contains(material.WorkOrderId) && !material.IsDeleted)
                    .ToListAsync(token);

                return materials;
            }
            catch (Exception e)
            {
                Logger.Log(
                    $" Error in fetching workOrder materials 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            }

            return new List<Material>();
        }

        /// <summary>
        /// Counts non-deleted materials in the store without loading rows; unlike the list queries,
        /// a failure is logged and then rethrown.
        /// </summary>
        public async Task<int> GetWorkOrderMaterialsCount(Guid workOrderId,
            CancellationToken token = default(CancellationToken))
        {
            using IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>();
            token.ThrowIfCancellationRequested();
            try
            {
                var materialCount = await dbContext.Materials
                    .CountAsync(m => m.WorkOrderId == workOrderId && !m.IsDeleted, token);
                
                return materialCount;
            }
            catch (Exception e)
            {
                Logger.Log(
                    $" Error in fetching workOrderMaterialsCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                throw;
            }
        }

        /// <summary>
        /// Filters only on work order and Billed, with no IsDeleted condition here, and eager-loads
        /// only Warehouse, so WorkOrder is not populated by this query.
        /// </summary>
        public async Task<List<Material>> GetUnBilledMaterials(Guid workOrderId,
            CancellationToken cancellationToken = new CancellationToken())
        {
            using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
            cancellationToken.ThrowIfCancellationRequested();
            try
            {
                var materials = await context.Materials.AsNoTracking()
                    .Include(m => m.Warehouse)
                    .Where(m => m.WorkOrderId == workOrderId && m.Billed == false)
                    .ToListAsync(cancellationToken);
                return materials;
            }
            catch (Exception e)
            {
                Logger.Log(
                    $" Error in fetching materials 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            }

            return new List<Material>();
        }

        /// <summary>
        /// Probes the store through a separate context to set each Warehouse or Material entry to
        /// Added or Modified, then hands the whole sequence to the base implementation; entries of
        /// other types pass through unchanged. IgnoreQueryFilters makes rows hidden by global
        /// filters count as existing, so those rows are updated rather than added again.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (EntityEntry entry in entries)
            {
                #region Warehouse

                if (entry.Entity is Warehouse warehouse)
                {
                    using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
                    try
                    {
                        // Warehouses are matched on CompanyCode plus WarehouseCode rather than by
                        // key. If more than one row matches, SingleOrDefault throws, the error is
                        // logged and the entry keeps the state it already had.
                        Warehouse entity = context.Warehouses
                            .IgnoreQueryFilters().AsNoTracking()
                            .SingleOrDefault(w => w.CompanyCode == warehouse.CompanyCode
                                                  && w.WarehouseCode == warehouse.WarehouseCode);

                        if (entity != null)
                        {
                            if (entity.IsLookup)
                            {
                                // to retain a local 'isLookup' entry, if it's being updated by server
                                ((Warehouse) entry.Entity).IsLookup = true;
                            }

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

                    continue;
                }

                #endregion Warehouse

                #region Material

                if (entry.Entity is Material material)
                {
                    using IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>();
                    try
                    {
                        // The null check on the set guards the Any call; when the set is null,
                        // exists is false and the entry is treated as new.
                        bool exists = context.Materials != null && context.Materials
                            .IgnoreQueryFilters().AsNoTracking()
                            .Any(t => t.Id == material.Id);

                        if (exists)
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

                    continue;
                }

                #endregion Material
            }

            // The base implementation receives the entries with the states already decided above.
            base.TrackChangeEntries(entries);
        }

        /// <summary>
        /// Returns a compiled delegate for matching in memory, whereas FindQuery and FindQueryById
        /// return expression trees that EF Core can translate to SQL.
        /// </summary>
        public override Func<Material, bool> GetFindQuery(Material item)
        {
            return material => material.Id == item.Id;
        }

        protected override Expression<Func<Material, bool>> FindQuery(Material item)
        {
            return FindQueryById(item.Id);
        }

        protected override Expression<Func<Material, bool>> FindQueryById(Guid id)
        {
            return material => material.Id == id;
        }

        /// <summary>
        /// Always true, so each of the three state-transition overrides below waits on
        /// _stateTransitionLock and releases it in finally.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return true;
        }

        /// <summary>
        /// Loads the material with query filters ignored, so a soft-deleted row can still be
        /// flagged, then marks it failed, stores the error code and message, and saves. Update on
        /// the untracked instance marks every column as modified. A missing id returns quietly and
        /// database errors are only logged. A cancelled token throws after finally has released the
        /// lock.
        /// </summary>
        public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage,
            CancellationToken token = new CancellationToken())
        {
            if (RequireTransitionLock())
            {
                // The lock is acquired outside the try, so finally never releases a lock that this
                // call did not take.
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>();
                token.ThrowIfCancellationRequested();
                try
                {
                    var material = dbContext.Materials.IgnoreQueryFilters().AsNoTracking()
                        .FirstOrDefault(FindQueryById(id));
                    // Returning here still runs the outer finally, so the lock is released.
                    if (material == null)
                    {
                        return;
                    }

                    material.MarkAsFailedSend();
                    material.SyncErrorCode = syncErrorCode;
                    material.SyncErrorMessage = syncErrorMessage;
                    dbContext.Materials.Update(material);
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
        /// Follows the same flow as UpdateFailedToSend, but marks the material as sent and clears
        /// the error to code 0 and an empty message, so no failure stays recorded.
        /// </summary>
        public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = new CancellationToken())
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>();
                token.ThrowIfCancellationRequested();
                try
                {
                    var material = dbContext.Materials.IgnoreQueryFilters().AsNoTracking()
                        .FirstOrDefault(FindQueryById(id));
                    if (material == null)
                    {
                        return;
                    }

                    material.MarkAsSent();
                    material.SyncErrorCode = 0;
                    material.SyncErrorMessage = string.Empty;
                    dbContext.Materials.Update(material);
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
        /// Differs from UpdateAsSent only by also resetting IsDeleted to false, which restores a
        /// locally soft-deleted material; other field values are saved as they were loaded.
        /// </summary>
        public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = new CancellationToken())
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>();
                token.ThrowIfCancellationRequested();
                try
                {
                    var material = dbContext.Materials.IgnoreQueryFilters().AsNoTracking()
                        .FirstOrDefault(FindQueryById(id));
                    if (material == null)
                    {
                        return;
                    }

                    material.MarkAsSent();
                    material.SyncErrorCode = 0;
                    material.SyncErrorMessage = string.Empty;
                    material.IsDeleted = false;
                    dbContext.Materials.Update(material);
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
}
