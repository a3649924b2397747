/*
 * Reads and writes Material rows, resolving a fresh database context from a new dependency scope
 * on each call, so no context outlives a method. Reads use no-tracking queries and then attach
 * Warehouse (and in Read, WareHouseItem) objects by matching WarehouseCode in separate queries
 * instead of navigation includes. The sync-state updates and the bulk create share the inherited
 * _stateTransitionLock, which is always taken because RequireTransitionLock returns true, so those
 * operations run one at a time. The bulk create relies on CustomTrackEntities and
 * TrackChangeEntries to decide, entity by entity, between insert and update, and retries on
 * primary-key conflicts. Most failures are logged and turned into null, an empty list or false;
 * the count method rethrows instead.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Entityframework.Repositories
{
    public class MaterialRepository : BaseRepository<Material, Guid>, IMaterialRepository
    {
        /// <summary>
        /// Kept here as well as passed to the base, because every method below creates its own
        /// scope from it.
        /// </summary>
        readonly IDependencyResolver _dependencyResolver;
        public MaterialRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
        {
            _dependencyResolver = dependencyResolver;
        }

        /// <summary>
        /// Returns null when the id does not parse as a Guid, when no row matches, or when any
        /// exception (including one from a cancelled query) is caught and logged.
        /// </summary>
        public override async Task<Material> Read(object id, CancellationToken token = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                // This check sits outside the try, so a token that is already cancelled throws to
                // the caller instead of being logged.
                token.ThrowIfCancellationRequested();

                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();

                    // The id is parsed from its string form, so a Guid or a Guid-formatted string
                    // works, while an int id fails the parse and the method returns null; a null
                    // id throws inside the try and is logged.
                    if (Guid.TryParse(id.ToString(), out Guid guid))
                    {
                        var material = await dbContext.Materials.AsNoTracking().Include(m => m.WorkOrder).FirstOrDefaultAsync(m => m.Id == guid, token);
                        if (material is not null)
                        {
                            // These lookups run synchronously on the same context after the
                            // material is loaded; a code with no matching row leaves the property
                            // null.
                            material.Warehouse = dbContext.Warehouses.AsNoTracking().FirstOrDefault(w => w.WarehouseCode == material.WarehouseCode);
                            // Matching on both ItemCode and WarehouseCode keeps an item row from a
                            // different warehouse from being picked.
                            material.WareHouseItem = dbContext.WarehouseItems.AsNoTracking().FirstOrDefault(wi => wi.ItemCode == material.ItemCode && wi.WarehouseCode == material.WarehouseCode);
                        }
                        return material;
                    }
                }
                catch (Exception e)
                {
                    this.Logger.Log($" Error in fetching workOrder material 'Id:{id}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                }
                return null;
            }
        }
        /// <summary>
        /// Unlike the overload taking many ids, this query has no IsDeleted condition and it sorts:
        /// unbilled rows first (false orders before true), then by description ignoring case.
        /// </summary>
        public async Task<List<Material>> GetWorkOrderMaterials(Guid workOrderId, CancellationToken token = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    // AsSplitQuery runs the WorkOrder include as its own SQL statement rather than
                    // as a join.
                    var materials = await dbContext.Materials
                                                   .AsNoTracking()
                                                   .Include(m => m.WorkOrder)
                                                   .AsSplitQuery()
                                                   .Where(material => material.WorkOrderId == workOrderId)
                                                   .OrderBy(m => m.Billed)
                                                   .ThenBy(m => m.ItemDescription.ToLower()).ToListAsync(token);
                    if (materials != null)
                    {
                        //Get Warehousecodes;
                        var warehouseCodes = materials.Select(m => m.WarehouseCode).Distinct().ToList();
                        // One IN query covers all distinct codes, e.g. 10 materials spread over 2
                        // warehouses cost a single query returning 2 rows.
                        var warehouses = await dbContext.Warehouses.AsNoTracking().Where(w => warehouseCodes.Contains(w.WarehouseCode)).ToListAsync(token);

                        //assign warehouse
                        foreach (var material in materials)
                        {
                            // A material whose code has no warehouse row ends up with a null
                            // Warehouse.
                            material.Warehouse = warehouses.FirstOrDefault(w => w.WarehouseCode == material.WarehouseCode);
                        }
                    }

                    return materials;
                }
                catch (Exception e)
                {
                    this.Logger.Log($" Error in fetching workOrder materials 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    // An empty list on failure looks the same to callers as a work order with no
                    // materials.
                    return new List<Material>();
                }
            }
        }

        /// <summary>
        /// Excludes rows with IsDeleted set and applies no ordering; workOrderIds is enumerated by
        /// the query translation and again by the log message if it fails.
        /// </summary>
        public async Task<List<Material>> GetWorkOrderMaterials(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var materials = await dbContext.Materials
                                                   .AsNoTracking()
                                                   .Include(m => m.WorkOrder)
                                                   .AsSplitQuery()
                                                   .Where(material => workOrderIds.Contains(material.WorkOrderId) 
                                                                    && !material.IsDeleted)
                                                   .ToListAsync(token);
                    if (materials != null)
                    {
                        //Get Warehousecodes;
                        var warehouseCodes = materials.Select(m => m.WarehouseCode).Distinct().ToList();
                        var warehouses = await dbContext.Warehouses.AsNoTracking().Where(w => warehouseCodes.Contains(w.WarehouseCode)).ToListAsync(token);

                        //assign warehouse
                        foreach (var material in materials)
                        {
                            material.Warehouse = warehouses.FirstOrDefault(w => w.WarehouseCode == material.WarehouseCode);
                        }
                    }

                    return materials;
                }
                catch (Exception e)
                {
                    this.Logger.Log($" Error in fetching workOrder materials 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    return new List<Material>();
                }
            }
        }

        /// <summary>
        /// Counts only rows without IsDeleted set, and unlike the list methods it logs and then
        /// rethrows, so callers see the failure.
        /// </summary>
        public async Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return await dbContext.Materials
                                               .AsNoTracking()
                                               .Where(m => m.WorkOrderId == workOrderId && !m.IsDeleted)
                                               .CountAsync(token);
            }
            catch (Exception e)
            {
                this.Logger.Log($" Error in fetching workOrderMaterialsCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                throw;
            }
        }

        /// <summary>
        /// Returns materials with Billed false; there is no IsDeleted condition here.
        /// </summary>
        public async Task<List<Material>> GetUnBilledMaterials(Guid workOrderId, CancellationToken cancellationToken = default)
        {

            using var scope = _dependencyResolver.CreateScope();
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                var materials = await dbContext.Materials
                                               .AsNoTracking()
                                               .Where(m => m.WorkOrderId == workOrderId && !m.Billed)
                                               .ToListAsync(cancellationToken);
                if (materials != null)
                {
                    // This runs one synchronous warehouse query per material, so 20 materials mean
                    // 20 lookups.
                    materials.ForEach(ml => ml.Warehouse = dbContext.Warehouses.AsNoTracking().FirstOrDefault(w => w.WarehouseCode == ml.WarehouseCode));
                }
                return materials;
            }
            catch (Exception e)
            {
                this.Logger.Log($" Error in fetching materials 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                return new List<Material>();
            }
        }

        /// <summary>
        /// Runs after AddRange has marked everything Added, and flips each Warehouse or Material
        /// entry to Modified when a row with its key already exists, queried through a separate
        /// scope and ignoring query filters so filtered-out rows still count as existing.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                if (entry.Entity is Warehouse warehouse)
                {
                    using var scope = _dependencyResolver.CreateScope();
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        // Warehouses are keyed by CompanyCode plus WarehouseCode; SingleOrDefault
                        // throws if two rows match, and the catch then leaves the entry state as
                        // it was.
                        var whouseRecord = dbContext.Warehouses.IgnoreQueryFilters().AsNoTracking().SingleOrDefault(w => w.CompanyCode == warehouse.CompanyCode && w.WarehouseCode == warehouse.WarehouseCode);
                        if (whouseRecord is not null)
                        {
                            // IsLookup is only ever raised to true, so an incoming warehouse
                            // cannot clear a stored lookup flag on update.
                            if (whouseRecord.IsLookup)
                            {
                                warehouse.IsLookup = true;
                            }
                            entry.State = EntityState.Modified;
                        }
                        else
                            entry.State = EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        // On failure the entry keeps its current state, normally Added, and the
                        // loop moves on.
                        this.Logger.Log(e.Message);
                    }
                }
                else if (entry.Entity is Material material)
                {
                    using var scope = _dependencyResolver.CreateScope();
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        bool materialExists = dbContext.Materials != null && dbContext.Materials.IgnoreQueryFilters().AsNoTracking().Any(t => t.Id == material.Id);
                        if (materialExists) entry.State = EntityState.Modified; else entry.State = EntityState.Added;

                    }
                    catch (Exception e)
                    {
                        this.Logger.Log(e.Message);
                    }
                }
            }

            // The base handling runs only after the states above have been adjusted.
            base.TrackChangeEntries(entries);
        }

        /// <summary>
        /// Gives an in-memory delegate matching on Id, while FindQuery gives the equivalent
        /// expression that EF can translate.
        /// </summary>
        public override Func<Material, bool> GetFindQuery(Material item)
        {
            return (material) => material.Id == item.Id;
        }
        protected override Expression<Func<Material, bool>> FindQuery(Material item)
        {
            return FindQueryById(item.Id);
        }

        protected override Expression<Func<Material, bool>> FindQueryById(Guid id)
        {
            return (material) => material.Id == id;
        }
        /// <summary>
        /// Returning true makes the three sync-state updates and CreateAllMaterials wait on the
        /// shared lock.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return true;
        }

        /// <summary>
        /// Loads the row ignoring query filters, so a deleted material can still be marked; a
        /// missing id changes nothing, and any failure inside is logged and swallowed. The lock is
        /// awaited without the token.
        /// </summary>
        public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (var scope = _dependencyResolver.CreateScope())
                {
                    // Thrown inside the outer try, so the finally still releases the lock.
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        var entity = dbContext.Materials.AsNoTracking().IgnoreQueryFilters().FirstOrDefault(FindQueryById(id));
                        if (entity is not null)
                        {
                            entity.MarkAsFailedSend();
                            entity.SyncErrorCode = syncErrorCode;
                            entity.SyncErrorMessage = syncErrorMessage;
                            // The entity was loaded untracked, so Update attaches it with every
                            // property marked modified and the save writes all columns.
                            dbContext.Materials.Update(entity);
                            await dbContext.SaveChangesAsync();
                        }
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
        /// Same flow as UpdateFailedToSend, but it resets the error code to 0 and the message to an
        /// empty string.
        /// </summary>
        public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (var scope = _dependencyResolver.CreateScope())
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        var entity = dbContext.Materials.AsNoTracking().IgnoreQueryFilters().FirstOrDefault(FindQueryById(id));
                        if (entity is not null)
                        {
                            entity.MarkAsSent();
                            entity.SyncErrorCode = 0;
                            entity.SyncErrorMessage = string.Empty;
                            dbContext.Materials.Update(entity);
                            await dbContext.SaveChangesAsync();
                        }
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
        /// Same as UpdateAsSent but also sets IsDeleted to false; other columns are written back as
        /// they are stored.
        /// </summary>
        public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (var scope = _dependencyResolver.CreateScope())
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        var entity = dbContext.Materials.AsNoTracking().IgnoreQueryFilters().FirstOrDefault(FindQueryById(id));
                        if (entity is not null)
                        {
                            entity.MarkAsSent();
                            entity.SyncErrorCode = 0;
                            entity.SyncErrorMessage = string.Empty;
                            entity.IsDeleted = false;
                            dbContext.Materials.Update(entity);
                            await dbContext.SaveChangesAsync();
                        }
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
        /// Returns true for a null list and false for a foreign-key violation, any other
        /// exception, or exhausted retries. Taking the transition lock keeps this bulk
        /// save from interleaving with the sync-state updates below.
        /// </summary>
        public async Task<bool> CreateAllMaterials(List<Material> items, CancellationToken token)
        {
            // A null list counts as success and the lock is never taken.
            if (items is null) return true;

            bool needsRetry = false;
            int retryCount = 0;
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                List<Material> localMaterials;
                DatabaseContext dbContext;
                List<Warehouse> localWarehouses;
                List<Material> materials;
                // Each pass builds a new scope and context, so entities tracked in a failed
                // attempt are discarded before the retry.
                while (true)
                {
                    localMaterials = new List<Material>();
                    {
                        using var scope = _dependencyResolver.CreateScope();
                        try
                        {
                            // The cast is needed because CustomTrackEntities takes the concrete
                            // type; if the resolved context is another type, dbContext is null and
                            // the next line throws into the general catch, returning false.
                            dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                            localMaterials = dbContext.Set<Material>().IgnoreQueryFilters().AsNoTracking().ToList();
                            localWarehouses = dbContext.Set<Warehouse>().IgnoreQueryFilters().AsNoTracking().ToList();

                            // This check is inside the try, so cancellation is logged by the
                            // general catch and the method returns false.
                            token.ThrowIfCancellationRequested();

                            // Items deleted without soft-delete are left out of the save, e.g. 5
                            // items with one marked IsDeleted and not IsSoftDelete leave 4 to
                            // save; soft-deleted items are kept and saved with their flags.
                            var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();

                            //Remove the items from the creation list that are being removed
                            materials = items.Where(c => !itemsToRemove.Any(ci => ci.Id == c.Id)).ToList();

                            // Warehouse references must be merged before AddRange so that
                            // materials sharing a code point at one instance.
                            CustomTrackEntities(dbContext, materials);
                            //Bulk insert the record to the context
                            await dbContext.Set<Material>().AddRangeAsync(materials);
                            // Without this step every entity stays Added, and an existing Id would
                            // fail on the primary key.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                            //And save
                            await dbContext.SaveChangesAsync();
                        }
                        catch (DbUpdateException dbUpdateException)
                        {
                            // A primary-key conflict, e.g. a row inserted after TrackChangeEntries
                            // checked for it, triggers another full pass, while a foreign-key
                            // violation or any other failure ends the method with false.
                            if (dbUpdateException.InnerException is SqliteException sQLiteException
                                && sQLiteException.SqliteErrorCode is SQLitePCL.raw.SQLITE_CONSTRAINT
                                && sQLiteException.SqliteExtendedErrorCode is SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY)
                            {
                                this.Logger.Log("Unique constraint failure adding item to retry Materials");
                                needsRetry = true;
                            }
                            else if (dbUpdateException.InnerException is SqliteException sQLiteForeignKeyViolationException
                              && sQLiteForeignKeyViolationException.SqliteErrorCode is SQLitePCL.raw.SQLITE_CONSTRAINT
                              && sQLiteForeignKeyViolationException.SqliteExtendedErrorCode is SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY)
                            {
                                this.Logger.Log("ForeignKey violation Material");
                                return false;
                            }
                            else
                            {
                                this.Logger.Log("Exception occured at CreateAll method MaterialRepository class. Type = Material -> \n" + (dbUpdateException.InnerException?.Message ?? dbUpdateException.Message));
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.InnerException != null)
                            {
                                this.Logger.Log("Exception occured at CreateAll method MaterialRepository class. Type = Material -> \n" + ex.InnerException.Message);
                            }
                            this.Logger.Log(ex.Message);
                            return false;
                        }
                    }

                    // A pass that reached SaveChangesAsync without a caught primary-key error
                    // leaves the loop here.
                    if (!needsRetry)
                    {
                        break;
                    }

                    this.Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    needsRetry = false;
                    // With retryCount going 0, 1, 2, 3, the first three conflicts each allow
                    // another pass and the fourth returns false, so there are at most four
                    // attempts.
                    if (retryCount < 3)
                    {
                        retryCount++;
                    }
                    else
                    {
                        this.Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                        return false;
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
            // Reached only after a pass saved without a caught error; the lock has already been
            // released by the finally.
            return true;
        }

        /// <summary>
        /// Replaces each material's Warehouse with the stored instance that has the same
        /// WarehouseCode; a warehouse not yet stored is added to the local list, so later materials
        /// with that code reuse the first instance. E.g. materials A and B each carrying a separate
        /// new object for one code: A's object is kept and B is pointed at it, so only one instance
        /// with that key gets tracked. Matching uses WarehouseCode only, not CompanyCode.
        /// </summary>
        public override void CustomTrackEntities(DatabaseContext dbContext, List<Material> materials)
        {
            var localWarehouses = dbContext.Warehouses.IgnoreQueryFilters().AsNoTracking().ToList();

            materials.ForEach(m =>
            {
                if (localWarehouses != null && localWarehouses.Any(lw => lw.WarehouseCode == m?.Warehouse?.WarehouseCode))
                {
                    var warehouse = localWarehouses?.FirstOrDefault(lw => lw.WarehouseCode == m?.Warehouse?.WarehouseCode);
                    if (warehouse is not null) m.Warehouse = warehouse;
                }
                else if (m?.Warehouse is not null)
                    localWarehouses?.Add(m.Warehouse);
            });
        }

        /// <summary>
        /// Removes rows outright rather than setting IsDeleted; RemoveRange attaches the given
        /// objects as Deleted by key, and a failed save is logged and swallowed.
        /// </summary>
        public async Task DeleteMaterials(IEnumerable<Material> materials, CancellationToken token = default)
        {
            using (var scope = _dependencyResolver.CreateScope())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    dbContext.Materials.RemoveRange(materials);
                    await dbContext.SaveChangesAsync();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
        }
    }
}
