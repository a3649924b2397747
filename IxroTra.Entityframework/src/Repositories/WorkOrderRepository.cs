/*
 * Stores and loads work orders in an Entity Framework Core database that runs on SQLite. Most
 * methods open their own dependency scope, resolve a fresh IDatabaseContext, read with
 * AsNoTracking, and turn an exception into a log line plus an empty, null, zero or false result.
 * The write paths (Create, CreateAll, Update, Upsert) hold _stateTransitionLock and follow a fixed
 * order. CustomTrackEntities first makes each technician code map to a single object. Add or
 * Update then attaches the graph, TrackChangeEntries decides Added, Modified or Unchanged for each
 * related lookup row by checking the database in a separate context, and SaveChangesAsync runs
 * last. Delete removes a work order's child rows before the row itself.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Data.Sqlite;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;
using Prism.Ioc;

namespace IxroTra.Entityframework.Repositories
{
    /// <summary>
    /// Repository for WorkOrder rows keyed by Guid. It overrides the generic base reads so that
    /// they load the related phase, customer, site, job, status, assignments and labor the screens
    /// need, and it overrides the writes so that shared lookup rows are inserted or updated rather
    /// than duplicated.
    /// </summary>
    public class WorkOrderRepository : BaseRepository<WorkOrder, Guid>, IWorkOrderRepository
    {
        /// <summary>
        /// Kept so that every call can create its own short-lived scope and database context,
        /// instead of sharing one context across calls.
        /// </summary>
        private readonly IDependencyResolver _dependencyResolver;

        /// <summary>
        /// The same resolver is passed to the base class, which uses it for the operations this
        /// class does not override.
        /// </summary>
        public WorkOrderRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver)
        {
            _dependencyResolver = dependencyResolver;
        }

        /// <summary>
        /// Loads every work order with its phase, customer, site, job and status, and then attaches
        /// its labor lines. Cancellation is checked once before the try. An
        /// OperationCanceledException raised by the awaited queries falls into the catch like any
        /// other error, so the method returns the list as it stood at that point.
        /// </summary>
        public override async Task<List<WorkOrder>> ReadAll(CancellationToken token)
        {
            // The scope is disposed when the method returns, so the returned entities are detached
            // and outlive their context.
            using var scope = _dependencyResolver.CreateScope(); 

            token.ThrowIfCancellationRequested();
            List<WorkOrder> workOrderItems = new();
            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                // AsSplitQuery sends one SQL statement per Include, so the five joins do not
                // multiply the rows of a single result set.
                workOrderItems = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Phase)
                    .Include(w => w.Customer)
                    .Include(w => w.Site)
                    .Include(w => w.Job)
                    .Include(w => w.Status)
                    .AsSplitQuery()
                    .ToListAsync(token);

                // Labor is fetched in one extra query for all loaded ids and grouped in memory.
                // This avoids one query per work order. The Contains on a local list becomes an IN
                // clause in the SQL.
                var workOrderIds = workOrderItems.Select(w => w.Id).ToList();

                var labors = await dbContext.Labors
                    .AsNoTracking()
                    .Where(l => workOrderIds.Contains(l.WorkOrderId))
                    .ToListAsync(token);

                // Every work order gets a list, possibly empty. If the labor query fails, the work
                // orders already loaded are still returned, but without this assignment.
                foreach (var workOrderItem in workOrderItems)
                {
                    workOrderItem.Labors = labors
                        .Where(l => l.WorkOrderId == workOrderItem.Id)
                        .ToList();
                }

            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }              
            return workOrderItems;
        }

        /// <summary>
        /// Returns work orders that have at least one assignment whose TechnicianCode equals the
        /// given code exactly. All assignments of each matching work order are included, not only
        /// the matching one. Any failure is logged and an empty list is returned.
        /// </summary>
        public async Task<List<WorkOrder>> GetWorkOrdersAssignedToTechnician(string technicianCode, CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();
            var result = new List<WorkOrder>();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                // Include and the Any filter use the same navigation. The filter picks the work
                // orders, and the Include then loads all of their assignments.
                result = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Assignments)
                    .Where(w => w.Assignments.Any(a => a.TechnicianCode == technicianCode))
                    .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        
            return result;
         
        }

        /// <summary>
        /// History lookup by site or job code. Work orders whose JobSiteId appears in the given
        /// codes are returned with the same related rows as ReadAll, but without labor. An empty
        /// collection matches nothing.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<string> siteOrJobCodes, CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();
            var result = new List<WorkOrder>();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                result = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Phase)
                    .Include(w => w.Customer)
                    .Include(w => w.Site)
                    .Include(w => w.Job)
                    .Include(w => w.Status)
                    .AsSplitQuery()
                    .Where(w => siteOrJobCodes.Contains(w.JobSiteId))
                    .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

            return result;

        }

        /// <summary>
        /// Same shape as the code-based overload, but it selects by work order id. Ids with no row
        /// are left out, so the result can be shorter than the input.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();
            var result = new List<WorkOrder>();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                result = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Phase)
                    .Include(w => w.Customer)
                    .Include(w => w.Site)
                    .Include(w => w.Job)
                    .Include(w => w.Status)
                    .AsSplitQuery()
                    .Where(w => workOrderIds.Contains(w.Id))
                    .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

            return result;

        }

        /// <summary>
        /// Proposes the next numeric work order code as the largest stored numeric code plus one.
        /// For example, stored codes "1041", "A-7" and "1039" give "1042". An empty string comes
        /// back when no stored code parses as a number, when the largest is zero or negative, or
        /// when the query fails.
        /// </summary>
        public async Task<string> GetNextWorkOrderCode(CancellationToken token) {

            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();

            long maxCode = 0;

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                if (dbContext.WorkOrderItems != null)
                {
                    // Every code is pulled into memory because the numeric filtering below uses
                    // long.TryParse, which runs client-side.
                    var workOrderCodes = await dbContext.WorkOrderItems
                        .AsNoTracking()
                        .Select(w => w.WorkOrderCode)
                        .ToListAsync(token)
                        .ConfigureAwait(false);

                    // Lazy sequence: Any and Max each enumerate it, so the codes are parsed again
                    // for each call. Codes such as "A-7" or "" are dropped by the TryParse filter.
                    var parsedCodes = workOrderCodes
        .Where(code => long.TryParse(code, out _))
        .Select(code => long.Parse(code));


                    if (parsedCodes.Any())
                    {
                        maxCode = parsedCodes.Max();
                    }
                }
                else
                {
                    Logger.Log("Database context or WorkOrderItems is null.");
                }
            }
            catch (Exception e)
            {
                Logger.Log($"Exception occurred: {e}");
            }

            // A stored maximum of 0 also yields an empty string, the same as having no numeric
            // codes at all.
            return maxCode > 0 ? (maxCode + 1).ToString() : string.Empty;
        }

        /// <summary>
        /// Loads one work order with its assignments and their technicians, job, site, customer,
        /// phase, service contract and status, and then its labor lines with technician and
        /// equipment. The id is taken through its string form, so an id whose text is not a Guid
        /// makes the Guid constructor throw. That error is logged and null is returned.
        /// </summary>
        public override async Task<WorkOrder?> Read(object id, CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope(); 

            token.ThrowIfCancellationRequested();
            WorkOrder? result = null;

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                // FirstOrDefaultAsync yields null when no row has this id, and the labor step is
                // then skipped.
                result = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Assignments)!
                    .ThenInclude(a => a.Technician)
                    .Include(w => w.Job!)
                    .Include(w => w.Site)
                    .Include(w => w.Customer)
                    .Include(w => w.Phase)
                    .Include(w => w.ServiceContract)
                    .Include(w => w.Status)
                    .AsSplitQuery()
                    .FirstOrDefaultAsync(w => w.Id == new Guid(id.ToString()), token).ConfigureAwait(false);

                // This runs as a synchronous query within the async method, so it does not observe
                // the token. Unlike the main query, it also includes each labor line's technician
                // and equipment item.
                if (result != null)
                    result.Labors = dbContext.Labors
                    .Include(l => l.Technician)
                    .Include(l=> l.CompanyEquipmentItem)
                    .AsNoTracking()
                    .Where(l => l.WorkOrderId == result.Id)
                    .ToList();
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }

            // Checked again after the work, so a cancellation requested during the read still
            // reaches the caller as an exception, even though errors inside the try were
            // swallowed.
            token.ThrowIfCancellationRequested();
            return result;
        }

        /// <summary>
        /// Synchronous read of a single column. It returns the StatusFlag for the id, or an empty
        /// string when the row is missing, the flag is null, or the query fails.
        /// </summary>
        public string GetStatusOfWorkOrder(Guid id, CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope();  

            token.ThrowIfCancellationRequested();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                // Projecting to StatusFlag fetches only that column rather than the whole entity.
                return dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Where(w => w.Id == id)
                    .Select(w => w.StatusFlag)
                    .FirstOrDefault() ?? string.Empty;
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// A lighter variant of Read. It loads only the assignments with their technicians, plus
        /// the raw labor lines without their own navigations.
        /// </summary>
        public async Task<WorkOrder?> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope();  

            token.ThrowIfCancellationRequested();

            WorkOrder? result = null;

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                result = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Assignments)!
                    .ThenInclude(a => a.Technician)
                    .FirstOrDefaultAsync(w => w.Id == workOrderId, token).ConfigureAwait(false);

                // This labor query is given no cancellation token, so only the checks before and
                // after the try honour cancellation here.
                if (result != null)
                    result.Labors = await dbContext.Labors
                    .AsNoTracking()
                    .Where(l => l.WorkOrderId == result.Id)
                    .ToListAsync();

            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }
            token.ThrowIfCancellationRequested();
            return result;
        }
        /// <summary>
        /// Returns the phase attached to the work order, or null when the work order does not
        /// exist, has no phase, or the query fails.
        /// </summary>
        public async Task<Phase?> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default) {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();
            Phase? result = null;

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                var workOrder = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Phase)
                    .FirstOrDefaultAsync(w => w.Id == workOrderId, token).ConfigureAwait(false);
                // The null-conditional covers the missing work order; a work order without a phase
                // gives null through the navigation itself.
                result = workOrder?.Phase;
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Updates an existing work order and drops assignments that are no longer on it. Nothing
        /// is inserted when the id is unknown: the result is then 0, as it also is on any logged
        /// error. Otherwise the result is the number of rows SaveChangesAsync reports.
        /// </summary>
        public override async Task<int> Update(WorkOrder item, CancellationToken token)
        {
            // A null item returns before the lock is taken, so no release is needed on this path.
            if (item == null)
                return 0;

            // Ensure the update state transition is controlled with a lock.
            await _stateTransitionLock.WaitAsync();
            try
            {
                // Checked after the lock is acquired, so a caller that waited on the lock still
                // sees a cancellation that happened meanwhile.
                token.ThrowIfCancellationRequested();

                var result = 0;

                // Create a new scope for the update operation.
                using var scope = _dependencyResolver.CreateScope();

                try
                {
                    // Resolve the database context from the current scope.
                    var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                    // Read the existing work order entity based on the provided ID.
                    var existing = await Read(item.Id, token);

                    // existing comes from Read, which uses its own scope, so it and its
                    // assignments are detached copies and not tracked by dbContext.
                    if (existing != null)
                    {
                        // Custom tracking logic for entities, specific to the update operation.
                        CustomTrackEntities(dbContext!, item,true);

                        // Update marks item and every object reachable from it as Modified.
                        // TrackChangeEntries runs right after to correct that for lookup rows that
                        // have to be inserted instead, or left unchanged.
                        dbContext.WorkOrderItems.Update(item);
                        // This must follow Update, because only then are the related entities
                        // present in ChangeTracker.Entries().
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());

                        // Ensure assignments are tracked and synchronized.
                        existing.Assignments?.ForEach(poi => poi.WorkOrder = item);

                        // An old assignment counts as removed when no assignment on item has the
                        // same Id. If item.Assignments is null, the ?? false makes every old
                        // assignment count as removed.
                        var removedAssignments = existing.Assignments?
                            .Where(a => !(item.Assignments?.Any(rem => rem.Id == a.Id) ?? false))
                            .ToList();

                        // The navigation to the incoming item set just above, and the cleared
                        // Technician, are there so that the detached old assignments do not bring
                        // their own work order and technician objects along. Those objects would
                        // share keys with instances dbContext already tracks.
                        if (removedAssignments != null && removedAssignments.Count > 0)
                        {
                            removedAssignments.ForEach(rem => rem.Technician = null);
                            dbContext.Assignments.RemoveRange(removedAssignments);
                        }

                        // Save the changes to the database and return the result.
                        result = await dbContext!.SaveChangesAsync();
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
                // Release the lock after the update operation is complete.
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Inserts the work order when no row has its id, and otherwise updates it as Update does,
        /// including removing dropped assignments. Returns the saved row count, or 0 when a
        /// hard-deleted new item is skipped or an error is logged.
        /// </summary>
        public override async Task<int> Upsert(WorkOrder item, CancellationToken token)
        {
            // Unlike Update, there is no null check on item before the lock. A null item fails at
            // item.Id inside the try and is logged.
            await _stateTransitionLock.WaitAsync();
            try
            {
                token.ThrowIfCancellationRequested();

                var result = 0;

                // Create a new scope for the upsert (update/insert) operation.
                using var scope = _dependencyResolver.CreateScope();

                try
                {
                    // Attempt to read the existing work order entity.
                    var existing = Read(item.Id, token).GetAwaiter().GetResult();

                    // Resolve the database context from the current scope.
                    var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                    if (existing != null)
                    {
                        // Custom tracking of the entities, tailored for upsert operations.
                        CustomTrackEntities(dbContext!, item, true);

                        // The update branch here is step for step the same as in Update: Modified
                        // graph, lookup state correction, then assignment removal.
                        dbContext.WorkOrderItems.Update(item);
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());

                        //Ensure assignments are tracked
                        existing.Assignments?.ForEach(poi => poi.WorkOrder = item);

                        // Same rule as in Update: an old assignment with no Id match among the new
                        // assignments, or with no new assignments at all, is deleted.
                        var removedAssignments = existing.Assignments?
                            .Where(a => !(item.Assignments?.Any(rem => rem.Id == a.Id) ?? false))
                            .ToList();

                        if (removedAssignments != null && removedAssignments.Count > 0)
                        {
                            removedAssignments.ForEach(rem => rem.Technician = null);
                            dbContext.Assignments.RemoveRange(removedAssignments);
                        }
                    }
                    else
                    {
                        // Skip adding if the entity is marked as deleted and not soft-deleted.
                        if (item is not null && item.IsSoftDelete == false && item.IsDeleted)
                        {
                            // A new item that is marked IsDeleted without IsSoftDelete is never
                            // written. The return still passes through the finally, so the lock is
                            // released.
                            return 0;
                        }

                        // Custom tracking of entities before adding a new work order.
                        CustomTrackEntities(dbContext!, item);

                        // AddAsync marks the whole graph Added. The correction step that follows
                        // turns lookup rows that already exist into Modified or Unchanged, so
                        // saving does not hit their keys a second time.
                        await dbContext.Set<WorkOrder>().AddAsync(item);
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                    }

                    // Save the changes to the database.
                    result = await dbContext!.SaveChangesAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }

                return result;
            }
            finally
            {
                // Release the lock after the transaction is complete.
                _stateTransitionLock.Release();
            }
        }

        /// <summary>
        /// Walks every tracked entry after an Add or Update and, for each known lookup type, sets
        /// its state by checking for a matching row in a separate, fresh context that ignores query
        /// filters. Entries of other types, including the work order itself, keep the state they
        /// already had. A failed check is logged and leaves that one entry's state unchanged.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                // Handling Status entity tracking
                if (entry.Entity is Status status)
                {
                    // Each matched entry opens its own scope and context, so a graph with N lookup
                    // rows costs N extra queries. The existence check does not touch the context
                    // that is doing the save.
                    using var scope = _dependencyResolver.CreateScope();
                    IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                    try
                    {
                        // Statuses are matched on StatusCode alone. An existing status becomes
                        // Unchanged, so its stored values are never overwritten from a work order;
                        // a new status becomes Added.
                        bool alreadyPresent = dbContext.Statuses?.IgnoreQueryFilters().AsNoTracking()
                                               .Any(s => s.StatusCode == status.StatusCode) == true;

                        entry.State = alreadyPresent ? EntityState.Unchanged : EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
                    }
                }
                // Handling Customer entity tracking and Soft-delete adjustments
                else if (entry.Entity is Customer customer)
                {
                    // Customers are matched on CustomerCode. Because SingleOrDefault is used, two
                    // stored rows with the same code throw, and the entry then keeps its state.
                    using var scope = _dependencyResolver.CreateScope();
                    IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                    try
                    {
                        Customer? dbCustomer = null;

                        if (dbContext.Customers != null)
                            dbCustomer = dbContext.Customers?.IgnoreQueryFilters().AsNoTracking().SingleOrDefault(c => c.CustomerCode == customer.CustomerCode);

                        if (dbCustomer is Customer)
                        {
                            // A customer arriving as deleted is saved as inactive, whatever the
                            // stored row says.
                            if (customer.IsDeleted)
                                customer.IsActive = false;
                            else //update new values from the context if they are found... like: IsLookup = true for Site or Customer
                            {
                                // For a customer that is not deleted, an active stored row forces
                                // IsActive to true. An inactive stored row leaves the incoming
                                // value as it is. These flag changes are made before the state is
                                // set to Modified, so they are written with the rest of the row.
                                if (dbCustomer.IsActive)
                                    customer.IsActive = true;
                            }

                            //Now mark the records as modified
                            entry.State = EntityState.Modified;
                        }
                        else
                            entry.State = EntityState.Added;
                    }
                    catch (Exception ce)
                    {
                        Logger.Log(ce.Message);
                    }
                }
                // Handling CustomerCostCenter entity tracking
                else if (entry.Entity is CustomerCostCenter costCenter)
                {
                    // Cost centers are matched on both CostCenterCode and CustomerCode, so the
                    // same cost center code under another customer is treated as a new row.
                    using var scope = _dependencyResolver.CreateScope();

                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        bool alreadyPresent = dbContext.CustomerCostCenters?.IgnoreQueryFilters().AsNoTracking()
                            .Any(cc => cc.CostCenterCode == costCenter.CostCenterCode && cc.CustomerCode == costCenter.CustomerCode) == true;

                        // Any match makes the entry Modified, so the incoming cost center values
                        // replace the stored ones.
                        entry.State = alreadyPresent ? EntityState.Modified : EntityState.Added;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
                }
                // Handling Phase entity tracking and Soft-delete adjustments
                else if (entry.Entity is Phase phase)
                {
                    // Phases use a three-part match: PhaseCode, JobCode and CostTypeCode all have
                    // to be equal.
                    using var scope = _dependencyResolver.CreateScope();
                    IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                    try
                    {
                        Phase? dbPhase = null;

                        if (dbContext.Phases != null)
                            dbPhase = dbContext.Phases?.IgnoreQueryFilters().AsNoTracking()
                                                      .SingleOrDefault(p => p.PhaseCode == phase.PhaseCode && p.JobCode == phase.JobCode && p.CostTypeCode == phase.CostTypeCode);
                        // IsLookup is only ever carried from false to true here. A stored true
                        // survives an incoming false, while a stored false does not clear an
                        // incoming true.
                        if (dbPhase is Phase)
                        {
                            if (dbPhase.IsLookup)
                                phase.IsLookup = true;

                            //Now mark the records as modified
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
                // Handling Site entity tracking and Soft-delete adjustments
                else if (entry.Entity is Site site)
                {
                    // Sites are matched on SiteCode. Sites, and the service contracts below, query
                    // their set without a null check, unlike customers and phases.
                    using var scope = _dependencyResolver.CreateScope();

                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                        Site? dbSite = null;


                        dbSite = dbContext.Sites.IgnoreQueryFilters().AsNoTracking()
                                              .SingleOrDefault(s => s.SiteCode == site.SiteCode);

                        // As with phases, a stored IsLookup of true is kept on the incoming site
                        // before the row is marked Modified.
                        if (dbSite is Site)
                        {
                            if (dbSite.IsLookup)
                                site.IsLookup = true;

                            //Now mark the records as modified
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
                // Handling Job entity tracking and Soft-delete adjustments
                else if (entry.Entity is Job job)
                {
                    using var scope = _dependencyResolver.CreateScope();

                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        // Like the other lookups, this one ignores query filters, so a
                        // filtered-out job still counts as present and is not inserted again.
                        bool alreadyPresent = dbContext.Jobs?.IgnoreQueryFilters().AsNoTracking()
                                               .Any(j => j.JobCode == job.JobCode) == true;

                        entry.State = alreadyPresent ? EntityState.Modified : EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
                    }
                }
                // Handling Assignment entity tracking and Soft-delete adjustments
                else if (entry.Entity is Assignment assignment)
                {
                    // Assignments are matched by their Id, so an assignment with a new Guid is
                    // inserted even when one with the same technician already exists on the work
                    // order.
                    using var scope = _dependencyResolver.CreateScope();

                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        bool alreadyPresent = dbContext.Assignments?.IgnoreQueryFilters().AsNoTracking()
                                                 .Any(a => a.Id == assignment.Id) == true;

                        entry.State = alreadyPresent ? EntityState.Modified : EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
                    }
                }
                // Handling Technician entity tracking and Soft-delete adjustments
                else if (entry.Entity is Technician technician)
                {
                    // Technicians are matched on TechnicianCode. CustomTrackEntities has already
                    // collapsed the graph to one object per code, so each code reaches this check
                    // at most once per save.
                    using var scope = _dependencyResolver.CreateScope();

                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        bool alreadyPresent = dbContext.Technicians?.IgnoreQueryFilters().AsNoTracking()
                                                 .Any(t => t.TechnicianCode == technician.TechnicianCode) == true;

                        entry.State = alreadyPresent ? EntityState.Modified : EntityState.Added;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
                    }
                }
                // Handling SiteServiceContract entity tracking
                else if (entry.Entity is SiteServiceContract serviceContract)
                {
                    // Service contracts are matched on ServiceContractCode together with
                    // ServiceContractSiteCode, and they keep a stored IsLookup of true the same
                    // way sites and phases do.
                    using var scope = _dependencyResolver.CreateScope();

                    try
                    {
                        IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();
                        SiteServiceContract? dbContract = null;

                        dbContract = dbContext.SiteServiceContract.IgnoreQueryFilters().AsNoTracking()
                                         .SingleOrDefault(t => t.ServiceContractCode == serviceContract.ServiceContractCode
                                         && t.ServiceContractSiteCode == serviceContract.ServiceContractSiteCode);
                        if (dbContract is SiteServiceContract)
                        {
                            if (dbContract.IsLookup)
                                serviceContract.IsLookup = true;

                            //Now mark the records as modified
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
            }
        }

        /// <summary>
        /// Returns work orders flagged IsPendingSend, with customer, site, assignments with
        /// technicians, and status. Inside this method WorkOrder names the method's type parameter,
        /// not the model, so the loaded list is converted with as. The rows come back only when the
        /// caller's type argument is the model type; any other argument gives an empty list.
        /// </summary>
        public override async Task<List<WorkOrder>> GetAllRecordsPendingSend<WorkOrder>(CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope(); 

            token.ThrowIfCancellationRequested();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                // ToListAsync is called without the token, so only the check above applies to
                // cancellation.
                return (await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Where(w => w.IsPendingSend)
                    .Include(w => w!.Customer)
                    .Include(w => w!.Site)
                    .Include(w => w!.Assignments!)
                    .ThenInclude(a => a.Technician)
                    .Include(w => w.Status)
                    .AsSplitQuery()
                    .ToListAsync()) as List<WorkOrder> ?? new List<WorkOrder>();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
                return new List<WorkOrder>();
            }
        }

        /// <summary>
        /// Same as GetAllRecordsPendingSend, but it selects rows with HasSendError. The same
        /// type-parameter conversion applies to the result.
        /// </summary>
        public override async Task<List<WorkOrder>> GetAllRecordsWithSendError<WorkOrder>(CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                return (await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Where(w => w.HasSendError)
                    .Include(w => w.Customer)
                    .Include(w => w.Site)
                    .Include(w => w!.Assignments!)
                    .ThenInclude(a => a.Technician)
                    .Include(w => w.Status)
                    .AsSplitQuery()
                    .ToListAsync()) as List<WorkOrder> ?? new List<WorkOrder>();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
                return new List<WorkOrder>();
            }

        }

        /// <summary>
        /// Lists open work orders that have at least one assignment for the given technician code.
        /// Open here means not excluded, not complete, and a StatusFlag other than "Proposed". The
        /// result is null when the first query fails, because the list starts as null and is never
        /// assigned.
        /// </summary>
        public async Task<List<WorkOrder>> GetAllworkOrdersForTechnicianAsync(string techinicianCode, CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope();  

            token.ThrowIfCancellationRequested();
            List<WorkOrder>? workOrderList = null;

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                // The work orders are loaded first without assignments. The assignments are then
                // fetched in a separate query that is already narrowed to this technician.
                workOrderList = await dbContext.WorkOrderItems
                    .AsNoTracking()
                    .Include(w => w.Status)
                    .Include(w => w.Job)
                    .Include(w => w.Site)
                    .AsSplitQuery()
                    .Where(w => w.Excluded == false && w.Complete == false && w.StatusFlag != "Proposed")
                    .ToListAsync();

                // The Select over the loaded list turns into a local list of ids used for an IN
                // filter. Only assignments of the requested technician come back.
                var assignments = await dbContext.Assignments
                    .AsNoTracking()
                    .Include(a => a.Technician)
                    .Where(a => workOrderList.Select(w => w.Id).Contains(a.WorkOrderId) && a.Technician!.TechnicianCode == techinicianCode)
                    .ToListAsync();

                // After this loop, each work order's Assignments holds only this technician's
                // assignments, not all of its assignments.
                foreach (var workOrder in workOrderList)
                {
                    workOrder.Assignments = assignments
                        .Where(a => a.WorkOrderId == workOrder.Id)
                        .ToList();
                }

                // Drops work orders with no assignment for the technician. Every Assignments list
                // was set in the loop above, so none is null here.
                workOrderList = workOrderList
                    .Where(w => w.Assignments.Any()) 
                    .ToList();              
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
            }

            token.ThrowIfCancellationRequested();

            return workOrderList;
        }

        /// <summary>
        /// Removes the child rows first and then the work order through the base delete. A failure
        /// while removing children is only logged, and the base delete still runs.
        /// </summary>
        public override async Task<int> Delete(WorkOrder item, CancellationToken token)
        {
            DeleteChildItems(item, token);
            return await base.Delete(item, token);
        }

        /// <summary>
        /// Deletes the work order's labor, notes, documents, signatures, materials and purchase
        /// orders in one save on its own context. IgnoreQueryFilters includes child rows that are
        /// normally filtered out, so those are deleted too.
        /// </summary>
        public void DeleteChildItems(WorkOrder item, CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                // AsTracking is required because RemoveRange needs tracked entities; the rows are
                // loaded only so that they can be marked Deleted.
                dbContext.Labors.RemoveRange(dbContext.Labors.IgnoreQueryFilters().AsTracking().Where(l => l.WorkOrderId == item.Id).ToList());
                dbContext.Note.RemoveRange(dbContext.Note.IgnoreQueryFilters().AsTracking().Where(n => n.WorkOrderId == item.Id).ToList());
                dbContext.Documents.RemoveRange(dbContext.Documents.IgnoreQueryFilters().AsTracking().Where(d => d.WorkOrderId == item.Id).ToList());
                dbContext.Signature.RemoveRange(dbContext.Signature.IgnoreQueryFilters().AsTracking().Where(s => s.WorkOrderId == item.Id).ToList());
                dbContext.Materials.RemoveRange(dbContext.Materials.IgnoreQueryFilters().AsTracking().Where(m => m.WorkOrderId == item.Id).ToList());
                dbContext.PurchaseOrders.RemoveRange(dbContext.PurchaseOrders.IgnoreQueryFilters().AsTracking().Where(m => m.WorkOrderId == item.Id).ToList());

                // Blocks on the async save. This method is synchronous, and Delete relies on the
                // children being gone before the base delete starts.
                dbContext.SaveChangesAsync().GetAwaiter().GetResult();

            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        }

        /// <summary>
        /// Compiled predicate for use against objects already in memory; identity is the Id alone.
        /// </summary>
        public override Func<WorkOrder, bool> GetFindQuery(WorkOrder workOrder)
        {
            Func<WorkOrder, bool> queryToFindWorkOrder = w => w.Id == workOrder.Id;
            return queryToFindWorkOrder;
        }

        /// <summary>
        /// Expression form of the same Id match, which EF can translate to SQL.
        /// </summary>
        protected override Expression<Func<WorkOrder, bool>> FindQuery(WorkOrder item)
        {
            return FindQueryById(item.Id);
        }

        /// <summary>
        /// The Guid is captured in the expression, so EF sends it as a query parameter.
        /// </summary>
        protected override Expression<Func<WorkOrder, bool>> FindQueryById(Guid workorderId)
        {
            return (a) => a.Id == workorderId;
        }

        /// <summary>
        /// Returning true makes Create and CreateAll in this class acquire _stateTransitionLock;
        /// Update and Upsert take it without asking.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            // WorkOrder create, update and delete operations requires
            // exclusive control mechanism.
            return true;
        }

        /// <summary>
        /// Returns the ids of work orders that have no WorkOrderCode yet, treating null and empty
        /// the same. Query filters are ignored, so rows the context normally hides are included.
        /// </summary>
        public async Task<List<Guid>> GetNewWorkOrdersYetToSync(CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();

            var result = new List<Guid>();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                // Only the Id column is selected, which keeps the result small when many rows
                // qualify.
                result = await dbContext.WorkOrderItems
                    .AsNoTracking().IgnoreQueryFilters()
                    .Where(w => string.IsNullOrEmpty(w.WorkOrderCode))
                    .Select(w => w.Id)
                    .ToListAsync(token);
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

            return result;
        }

        /// <summary>
        /// Returns up to 20 other work orders for the same site and job as the current one, newest
        /// LastModified first, each with the time it was last worked. When siteEquipmentCode is
        /// given, only work orders that have a task for that equipment are included. A current work
        /// order id with no row makes FirstAsync throw, and an empty list is returned.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(
        string jobSiteId,
        Guid currentWorkOrderId,
        string? siteEquipmentCode,
        CancellationToken token = default)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();
            var result = new List<WorkOrder>();

            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();
                // The job code of the current work order narrows the history, so work orders at
                // the same site under another job are left out. This query is not given the token.
                var jobCode = await dbContext.WorkOrderItems.AsNoTracking()
                    .Where(w => w.Id == currentWorkOrderId)
                    .Select(w => w.JobCode)
                    .FirstAsync();


                // Null and empty equipment codes both mean a site-only history.
                if (string.IsNullOrEmpty(siteEquipmentCode))
                {
                    //---------Loading only Workorders by Site---------------// 

                    //Step1:Load all the workorders by jobsiteId
                    result = await dbContext.WorkOrderItems
                        .AsNoTracking()
                        .Include(w => w.Status)
                        .Include(w => w.Site)
                        .AsSplitQuery()
                        .Where(w => w.JobSiteId == jobSiteId && w.Id != currentWorkOrderId && w.JobCode == jobCode)
                        .OrderByDescending(w => w.LastModified)
                        .Take(20)
                        .ToListAsync(token);
                }
                else
                {
                    //---------Loading only Workorders by Site and SiteEquipment---------------//

                    //Step1: Load WorkOrderTasks based on the SiteEquipmentCode
                    var workOrderTasks = dbContext.WorkOrderTask.AsNoTracking().Include(t => t.WorkOrder);

                    //Step2:Get the list of WorkOrders and fetch them ordered by last modified descending, only 20 records
                    result = await workOrderTasks.Where(t => t.SiteEquipmentCode == siteEquipmentCode)
                        .Select(t => t.WorkOrder)
                        .Distinct()
                        .Include(w => w.Status)
                        .Include(w => w.Site)
                        .AsSplitQuery()
                        .Where(w => w.JobSiteId == jobSiteId && w.Id != currentWorkOrderId && w.JobCode == jobCode)
                        .OrderByDescending(w => w.LastModified)
                        .Take(20)
                        .ToListAsync(token);
                }

                // Each work order runs its own labor query, so this step costs up to 20 extra
                // round trips.
                result.ForEach(w =>
                {
                    // LastWorked is the latest labor's WorkDate plus the time of day from its
                    // DateTimeIn. For example, a WorkDate at midnight with a DateTimeIn at 14:30
                    // gives that day at 14:30. A work order without labor gets the default value
                    // from FirstOrDefault.
                    w.LastWorked = dbContext.Labors.AsNoTracking()
                                            .Where(l => l.WorkOrderId == w.Id)
                                            .OrderByDescending(l => l.WorkDate)
                                            .ThenByDescending(l => l.DateTimeIn)
                                            .Take(1)
                                            .Select(l => l.WorkDate + (l.DateTimeIn!.Value.TimeOfDay))
                                            .FirstOrDefault();
                });
            }
            catch (Exception ex)
            {
                Logger.Log($" Error in fetching history workorders 'SiteId:{jobSiteId}' \n Message: {ex.Message} \n StackTrace:{ex.StackTrace}");
                return new List<WorkOrder>();
            }

            return result;
        }


        /// <summary>
        /// Reads the AssignedToWorkOrder flag stored on the work order row. It does not look at the
        /// assignments or at any particular technician. A missing row or a failed query gives
        /// false.
        /// </summary>
        public async Task<bool> IsWorkOrderAssignedToTechnician(Guid workOrderId, CancellationToken token)
        {
            using var scope = _dependencyResolver.CreateScope();

            token.ThrowIfCancellationRequested();

            try
            {
                IDatabaseContext dbContext = scope.Resolve<IDatabaseContext>();

                WorkOrder? workOrder = await dbContext.WorkOrderItems
                                                      .AsNoTracking().
                                                      FirstOrDefaultAsync(w => w.Id == workOrderId);
                             
                // The whole entity is loaded although only the flag is used.
                return workOrder?.AssignedToWorkOrder ?? false;
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }
        
            return false;
        }
        /// <summary>
        /// Inserts the work orders one at a time, each with its own context and save, so one
        /// failing item does not stop the others. Items that fail on a primary key are retried in
        /// later passes. The caller's list is modified: when the method ends after retries, it
        /// holds the items that still failed on the last pass.
        /// </summary>
        public override async Task CreateAll(List<WorkOrder> items, CancellationToken token)
        {
            // A null list returns before the lock is taken, so the finally is never entered.
            if (items == null)
                return;

            // Collects primary key failures from the current pass; retryCount counts the extra
            // passes already made.
            List<WorkOrder> itemsToRetry = new List<WorkOrder>();
            int retryCount = 0;

            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                while (true)
                {
                    // A new scope per item means one failed save cannot leave pending changes that
                    // would be resent with the next item.
                    foreach (var item in items)
                    {
                        using var scope = _dependencyResolver.CreateScope();

                        try
                        {
                            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                            token.ThrowIfCancellationRequested();
                            // Hard-deleted items that are not soft deletes are skipped, as in
                            // Create, and are never retried.
                            if (item is not null && item.IsSoftDelete == false && item.IsDeleted)
                            {
                                continue;
                            }

                            // Same per-item order as Create: collapse technicians, add the graph,
                            // fix lookup states, then save.
                            CustomTrackEntities(dbContext!, item);
                            await dbContext!.Set<WorkOrder>().AddAsync(item);
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                            await dbContext!.SaveChangesAsync();
                        }
                        catch (DbUpdateException dbUpdateException) when (dbUpdateException.InnerException is SqliteException
                            { SqliteErrorCode: SQLitePCL.raw.SQLITE_CONSTRAINT, SqliteExtendedErrorCode: SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY or SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY })
                        {
                            // Only primary and foreign key failures are classified here. Other
                            // database update failures go to the handler below, which logs them,
                            // with no retry.
                            if (dbUpdateException.InnerException is SqliteException sQLiteException)
                                {
                                    switch (sQLiteException.SqliteErrorCode)
                                    {
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                            {
                                                switch (sQLiteException.SqliteExtendedErrorCode)
                                                {
                                                    case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                                        Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                                        // Primary key clashes are the only failures queued
                                                        // for another pass.
                                                        itemsToRetry.Add(item!);
                                                        break;
                                                    case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                                        // Foreign key failures are logged and the item is
                                                        // dropped without a retry.
                                                        Logger.Log($"ForeignKey violation {item?.GetType()}");
                                                        break;
                                                }
                                            }
                                            break;
                                    }
                                }
                        }
                        catch (Exception ex) when (ex is not OperationCanceledException)
                        {
                            // Handles every other error except cancellation.
                            // OperationCanceledException passes both handlers and leaves the
                            // method, and the finally still releases the lock.
                            if (ex.InnerException != null)
                            {
                                Logger.Log("Exception occured at CreateAll method in BaseRepository class. Type = " + item?.GetType() +" -> \n" + ex.InnerException.Message);
                            }
                            Logger.Log(ex.Message);
                        }
                    }

                    // The next pass works only on the retried items: the input list is emptied and
                    // refilled with them, so the foreach above walks them alone.
                    if (itemsToRetry.Count > 0)
                    {
                        items.Clear();
                        Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                        items.AddRange(itemsToRetry);
                        itemsToRetry.Clear();

                        // retryCount goes 0→1→2→3, so there are at most three extra passes, four
                        // in total. An item that still fails on the fourth pass is counted in the
                        // failure log and then left in the list.
                        if (retryCount < 3)
                        {
                            ++retryCount;
                            continue;
                        }

                        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                    }
                    break;
                }
            }
            finally {
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
        }

        /// <summary>
        /// Inserts one work order under the transition lock and returns the number of rows saved.
        /// The result is 0 when a hard-deleted item is skipped or when the save fails and the error
        /// is logged.
        /// </summary>
        public override async Task<int> Create(WorkOrder item, CancellationToken token)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using var scope = _dependencyResolver.CreateScope();

                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                int rowsSaved = 0;

                token.ThrowIfCancellationRequested();
                try
                {
                    // An IsDeleted item without IsSoftDelete is never inserted; the early return
                    // still runs the finally that releases the lock.
                    if (item is not null && item.IsSoftDelete == false && item.IsDeleted)
                    {
                        return 0;
                    }
                    // The technician collapsing has to happen before AddAsync, because AddAsync
                    // starts tracking every object in the graph and two technician objects with
                    // the same code would then clash.
                    CustomTrackEntities(dbContext!, item);
                    await dbContext!.Set<WorkOrder>().AddAsync(item);
                    TrackChangeEntries(dbContext.ChangeTracker.Entries());
                    rowsSaved = await dbContext!.SaveChangesAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    if (ex.InnerException != null)
                    {
                        Logger.Log("Exception occured - Create method in BaseRepository class -> \n" + ex.InnerException.Message);
                    }
                }
                // A failed save is only logged, and rowsSaved stays 0.
                return rowsSaved;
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
        /// Makes each technician code in item's assignments resolve to a single Technician object
        /// before the graph is attached. Known codes are replaced by the instance loaded from the
        /// database; an unknown technician is remembered so later assignments with the same code
        /// reuse it. For example, two assignments with the new code T1 end up sharing the first
        /// assignment's technician object.
        /// </summary>
        private void CustomTrackEntities(DatabaseContext dbContext, WorkOrder item, bool isUpdate = false)
        {
            //Track all technicians locally in the dbcontext
            var localTechnicians = dbContext.Technicians
                             .AsNoTracking()
                             .ToList();
            //check if any technicians are associated with Assignment and check if technician is present locally; if it is not present then it is an error

            if (item?.Assignments?.Count > 0)
            {
                // Runs only when there is at least one assignment. The list holds every stored
                // technician, loaded with no tracking, so the objects it gives out are not yet
                // tracked by dbContext.
                item?.Assignments?.ForEach(a =>
                {
                    if (localTechnicians != null)
                    {
                        // The match is on TechnicianCode alone.
                        if (localTechnicians.Any(lt => lt.TechnicianCode == a?.Technician?.TechnicianCode))
                        {
                            Technician? local = null;
                            // On update, the incoming technician's values are first copied onto
                            // the local instance, so the edits survive when the assignment is
                            // pointed at that instance. On insert, the local instance is used as
                            // it was loaded.
                            if (isUpdate)
                            {
                                local = localTechnicians?.FirstOrDefault(lt => lt.TechnicianCode == a?.Technician?.TechnicianCode);
                                dbContext.Entry(local).CurrentValues.SetValues(a?.Technician);
                                a.Technician = local; //use local root
                            }
                            else
                            {
                                local = localTechnicians?.FirstOrDefault(lt => lt.TechnicianCode == a?.Technician?.TechnicianCode);
                                a.Technician = local; //use local root
                            }
                        }
                        else
                        {
                            // An unknown technician is added to the local list, so the check above
                            // matches it for later assignments in the same work order; an
                            // assignment with no technician adds nothing.
                            if(a?.Technician != null)
                            localTechnicians.Add(a?.Technician);
                        }
                    }

                });
            }

        }

    }
}
