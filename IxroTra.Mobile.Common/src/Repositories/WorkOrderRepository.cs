/*
 * Reads and writes work orders and their related records through an Entity Framework Core context.
 * Each method resolves an IDatabaseContext from the Unity container and disposes it when the
 * method ends. Reads use AsNoTracking and eager-load the navigations each caller needs. Most
 * failures are logged and swallowed, so callers get an empty list, null, 0, false or an empty
 * string instead of an exception. Update holds _stateTransitionLock, attaches the incoming graph,
 * lets TrackChangeEntries reclassify each related entity by checking the database, drops
 * assignments the caller left out, and saves. Delete removes child rows in their own save before
 * calling the base delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Models;
using Viewpoint.Mobile.Common.Extensions;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Work order repository keyed by Guid. It overrides the base read, update, delete,
    /// change-tracking and find-query hooks and adds queries by technician, site or job, and sync
    /// state.
    /// </summary>
    public class WorkOrderRepository : BaseRepository<WorkOrder, Guid>, IWorkOrderRepository
    {
        #region Methods
        /// <summary>
        /// Loads every work order with Phase, Customer, Site, Job and Status, then fills Labors for
        /// each one with a separate query on the same context. If a labor query throws partway
        /// through the loop, the list is still returned; work orders already handled keep their
        /// labors and the rest do not.
        /// </summary>
        public override async Task<List<WorkOrder>> ReadAll(CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // Cancellation is checked once before the query. A cancellation raised inside the
                // try is caught and logged like any other error, so this method returns an empty
                // list rather than throwing.
                token.ThrowIfCancellationRequested();
                var result = new List<WorkOrder>();
                try
                {
                    result = await context.WorkOrderItems
                        .AsNoTracking()
                        .Include(w => w.Phase)
                        .Include(w => w.Customer)
                        .Include(w => w.Site)
                        .Include(w=>w.Job)
                        .Include(w=>w.Status)
                        .ToListAsync(token);

                    // One synchronous labor query runs per work order. The labors are untracked
                    // and carry no navigation properties.
                    result.ForEach(r => { r.Labors = context.Labors.AsNoTracking().Where(l => l.WorkOrderId == r.Id).ToList(); });
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Matches work orders where at least one assignment has the given technician code.
        /// Include(Assignments) still loads every assignment of each matched order, not only that
        /// technician's.
        /// </summary>
        public async Task<List<WorkOrder>> GetWorkOrdersAssignedToTechnician(string technicianCode, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var result = new List<WorkOrder>();
                try
                {
                    result = await context.WorkOrderItems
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
        }

        /// <summary>
        /// Matches JobSiteId against the given codes, which the provider turns into an IN list. An
        /// empty sequence matches nothing and returns an empty list.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<string> siteOrJobCodes, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var result = new List<WorkOrder>();
                try
                {
                    result = await context.WorkOrderItems
                                          .AsNoTracking()
                                          .Include(w => w.Phase)
                                          .Include(w => w.Customer)
                                          .Include(w => w.Site)
                                          .Include(w => w.Job)
                                          .Include(w => w.Status)
                                          .Where(w => siteOrJobCodes.Contains(w.JobSiteId))
                                          .ToListAsync(token);
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                return result;
            }
        }
        /// <summary>
        /// Same includes as the code-based overload, but selects by primary key. Any Ids with no
        /// matching row are simply absent from the result.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrders(IEnumerable<Guid> workOrderIds, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var result = new List<WorkOrder>();
                try
                {
                    result = await context.WorkOrderItems
                                          .AsNoTracking()
                                          .Include(w => w.Phase)
                                          .Include(w => w.Customer)
                                          .Include(w => w.Site)
                                          .Include(w => w.Job)
                                          .Include(w => w.Status)
                                          .Where(w => workOrderIds.Contains(w.Id))
                                          .ToListAsync(token);
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the next numeric work order code as a string, one above the largest stored code
        /// that parses as a long.
        /// </summary>
        public async Task<string> GetNextWorkOrderCode(CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var result = 0L;
                try
                {
                    // Codes are parsed in memory. When none parses, result is 0, which becomes an
                    // empty string below.
                    var codes = await context.WorkOrderItems.AsNoTracking().Select(w => w.WorkOrderCode).ToListAsync(token).ConfigureAwait(false);
                    // Non-numeric and null codes fail TryParse and are skipped. For example,
                    // stored codes "105", "A7", null and "98" give 105 and 98, so the maximum is
                    // 105 and the method returns "106".
                    result = codes.Where(c => long.TryParse(c, out _)).Select(c => long.Parse(c)).DefaultIfEmpty(0L).Max();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                // The result is also 0 after a logged exception, so a failed query and a table
                // with no numeric codes both give an empty string. A stored maximum of "0" or a
                // negative number gives an empty string as well.
                return (result > 0) ? (result + 1).ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Loads one work order with its display and assignment data, then its labors with
        /// technician and equipment. The id is converted through ToString into a Guid, so it must
        /// be a Guid or a string in Guid format.
        /// </summary>
        public override async Task<WorkOrder> Read(object id, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                WorkOrder result = null;
                try
                {
                    result = await context.WorkOrderItems
                 .AsNoTracking()
                 .Include(w => w.Phase)
                 .Include(w => w.Customer)
                 .Include(w => w.Site)
                 .Include(w => w.Job)
                 .Include(w => w.Assignments)
                 .ThenInclude(a => a.Technician)
                 .Include(w => w.ServiceContract)
                 .Include(w => w.Status)
                 .FirstOrDefaultAsync(w => w.Id == new Guid(id.ToString()), token).ConfigureAwait(false);

                    // Labors are attached only when the work order exists, so a missing id returns
                    // null with no second query.
                    if (result != null)
                    {
                        result.Labors = context.Labors.AsNoTracking()
                            .Include(l => l.Technician)
                            .Include(l => l.CompanyEquipmentItem)
                            .Where(l => l.WorkOrderId == result.Id).ToList();
                    }

                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                // The query's own cancellation exception is caught and logged above. This check
                // re-raises cancellation to the caller instead of returning a null that looks like
                // "not found".
                token.ThrowIfCancellationRequested();
                return result;
            }
        }

        /// <summary>
        /// Runs synchronously. It returns the stored StatusFlag, or null when no row has this id
        /// (FirstOrDefault over strings), and an empty string only when the query throws.
        /// </summary>
        public string GetStatusOfWorkOrder(Guid id, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return context.WorkOrderItems
                                  .AsNoTracking()
                                  .Where(w => w.Id == id)
                                  .Select(w => w.StatusFlag)
                                  .FirstOrDefault();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Lighter version of Read that loads only assignments with their technicians, plus labors
        /// without navigations. It returns null when the work order is missing or the query fails,
        /// and rethrows cancellation afterwards.
        /// </summary>
        public async Task<WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                WorkOrder result = null;
                try
                {
                    result = await context.WorkOrderItems
                 .AsNoTracking()
                 .Include(w => w.Assignments)
                 .ThenInclude(a => a.Technician)
                 .FirstOrDefaultAsync(w => w.Id == workOrderId, token).ConfigureAwait(false);

                    if (result != null)
                    {
                        result.Labors = await context.Labors.AsNoTracking()
                            .Where(l => l.WorkOrderId == result.Id).ToListAsync();
                    }

                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                token.ThrowIfCancellationRequested();
                return result;
            }
        }
        /// <summary>
        /// Returns the work order's Phase. It returns null when the work order is missing, when it
        /// has no phase, or after a logged error; result is only the fallback for the catch path.
        /// </summary>
        public async Task<Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                Phase result = null;
                try
                {
                    var workOrder = await context.WorkOrderItems
                          .AsNoTracking()
                          .Include(w => w.Phase)
                          .FirstOrDefaultAsync(w => w.Id == workOrderId, token).ConfigureAwait(false);
                    return workOrder?.Phase;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// A null item returns 0 without taking the lock. The lock is awaited before the try, so
        /// the finally releases it only after it has been acquired. Every other path releases it,
        /// including exceptions from the cancellation check.
        /// </summary>
        public override async Task<int> Update(WorkOrder item, CancellationToken token)
        {
            if (item == null)
            {
                return 0;
            }

            var result = 0;
            await _stateTransitionLock.WaitAsync();
            try
            {
                token.ThrowIfCancellationRequested();
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    try
                    {
                        // Read uses its own context, so this snapshot of the stored assignments
                        // stays separate from dbContext. A missing work order, or one that Read
                        // failed to load, skips the save and returns 0.
                        var existingWorkOrder = Read(item.Id, token).GetAwaiter().GetResult();
                        if (existingWorkOrder != null)
                        {
                            // The filter is lazy and runs when RemoveRange enumerates it. It picks
                            // stored assignments whose Id is not in item.Assignments. If
                            // item.Assignments is null, the resulting exception is thrown inside
                            // the try, and the method logs it and returns 0.
                            var assignmentsToRemove = existingWorkOrder.Assignments.Where(a => !item.Assignments.Any(rem => rem.Id == a.Id));

                            // Update attaches the whole reachable graph of the work order.
                            // TrackChangeEntries then overrides the states of the related entity
                            // types it recognises.
                            dbContext.WorkOrderItems.Update(item);

                            // Must run after Update so the graph is tracked, and before
                            // RemoveRange. Otherwise the Assignment case would find the removed
                            // rows in the database and flip them from Deleted to Modified.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());

                            dbContext.Assignments.RemoveRange(assignmentsToRemove);
                            // The count includes every inserted, updated or deleted row in the
                            // graph, not only the work order.
                            result = await dbContext.SaveChangesAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e.Message);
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
        /// Decides per tracked entity whether it becomes an insert or an update. Each recognised
        /// type is looked up in a separate context by its business code rather than its key, found
        /// means Modified (Status means Unchanged), and not found means Added. Entities of other
        /// types, including the work order itself, keep the state Update gave them. A failed lookup
        /// is logged and leaves that entry's state as it was.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                switch (entry.Entity)
                {
                    // Statuses that already exist are marked Unchanged, so only missing statuses
                    // are inserted and changes to existing ones are never written.
                    case Status status:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // IgnoreQueryFilters makes rows hidden by any global query filter
                                // count as present.
                                var statusAvailable = context.Statuses != null &&
                                                      context.Statuses.IgnoreQueryFilters().AsNoTracking().Any(s => s.StatusCode == status.StatusCode);
                                if (statusAvailable)
                                {
                                    entry.State = EntityState.Unchanged;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }

                        break;
                    case Customer customer:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                Customer containedCustomer = null;
                                if (context.Customers != null)
                                {
                                    // SingleOrDefault throws when two stored customers share a
                                    // code. The catch logs that and leaves the entry in the state
                                    // Update set.
                                    containedCustomer = context.Customers.IgnoreQueryFilters().AsNoTracking().SingleOrDefault(c => c.CustomerCode == customer.CustomerCode);
                                }

                                if (containedCustomer != null)
                                {
                                    // A deleted incoming customer is saved inactive. Otherwise an
                                    // active stored customer forces active, and an inactive stored
                                    // one keeps the incoming IsActive value. entry.Entity is the
                                    // same object as customer.
                                    if(customer.IsDeleted)
                                    {
                                        ((Customer)entry.Entity).IsActive = false;
                                    }
                                    else if (containedCustomer.IsActive)
                                    {
                                        ((Customer)entry.Entity).IsActive = true;
                                    }
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                    case CustomerCostCenter costCenter:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // A cost center is identified by the pair of cost center code and
                                // customer code. The same cost center code under another customer
                                // counts as absent.
                                var costCenterPresent = context.CustomerCostCenters != null &&
                                                         context.CustomerCostCenters.IgnoreQueryFilters().AsNoTracking().Any(cc => cc.CostCenterCode == costCenter.CostCenterCode && cc.CustomerCode == costCenter.CustomerCode);
                                if (costCenterPresent)
                                {
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;

                    case Phase phase:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                Phase foundPhase = null;
                                if (context.Phases != null)
                                {
                                    // A phase is identified by phase code, job code and cost type
                                    // code together. SingleOrDefault throws if more than one
                                    // stored row matches, and the catch logs it.
                                    foundPhase = context.Phases.AsNoTracking().IgnoreQueryFilters().SingleOrDefault(p => p.PhaseCode == phase.PhaseCode && p.JobCode == phase.JobCode && p.CostTypeCode == phase.CostTypeCode);
                                }

                                if (foundPhase != null)
                                {
                                    // IsLookup only ever goes from false to true here. A stored
                                    // lookup phase keeps the flag even when the incoming copy
                                    // clears it.
                                    if (foundPhase.IsLookup)
                                    {
                                        ((Phase)entry.Entity).IsLookup = true;
                                    }
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;

                    case Site site:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // Unlike the other cases, there is no null check on the Sites set.
                                // An exception from it is caught, logged, and leaves the entry's
                                // state as it was.
                                var siteAvailable = context.Sites.AsNoTracking().IgnoreQueryFilters().Any(s => s.SiteCode == site.SiteCode);
                                if (siteAvailable)
                                {
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                    case Job job:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // This lookup applies any global query filters, unlike the other
                                // cases. A job hidden by a filter is treated as absent and marked
                                // Added.
                                var jobPresent = context.Jobs != null &&
                                                 context.Jobs.AsNoTracking().Any(j => j.JobCode == job.JobCode);
                                if (jobPresent)
                                {
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                    case Assignment assignment:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // Assignments are matched by primary key Id, since they have no
                                // separate code.
                                var assignmentPresent = context.Assignments != null &&
                                                        context.Assignments.IgnoreQueryFilters().AsNoTracking().Any(a => a.Id == assignment.Id);
                                if (assignmentPresent)
                                {
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }

                        break;
                    case Technician technician:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                var technicianPresent = context.Technicians != null &&
                                                        context.Technicians.IgnoreQueryFilters().AsNoTracking().Any(t => t.TechnicianCode == technician.TechnicianCode);
                                if (technicianPresent)
                                {
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                    case SiteServiceContract serviceContract:
                        using (var context = UnityContainer.Resolve<IDatabaseContext>())
                        {
                            try
                            {
                                // A service contract is identified by its contract code together
                                // with its site code.
                                var serviceContractPresent = context.SiteServiceContract != null &&
                                                        context.SiteServiceContract.IgnoreQueryFilters().AsNoTracking()
                                                            .Any(t => t.ServiceContractCode == serviceContract.ServiceContractCode && t.ServiceContractSiteCode == serviceContract.ServiceContractSiteCode);
                                if (serviceContractPresent)
                                {
                                    entry.State = EntityState.Modified;
                                }
                                else
                                {
                                    entry.State = EntityState.Added;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Log(exc.Message);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The method's type parameter is named WorkOrder and hides the model type. The query is
        /// typed by WorkOrderItems, and the final as-cast yields null when the caller passes any
        /// type argument other than the model type.
        /// </summary>
        public override async Task<List<WorkOrder>> GetAllRecordsPendingSend<WorkOrder>(CancellationToken token = default)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Selects work orders flagged IsPendingSend with customer, site, assignments
                    // with technicians, and status. A failure returns a new empty list rather than
                    // null.
                    var result = await dbContext.WorkOrderItems?.AsNoTracking().Where(w => w.IsPendingSend)
                      .Include(w => w.Customer)
                      .Include(w => w.Site)
                      .Include(w => w.Assignments)
                      .ThenInclude(a => a.Technician)
                      .Include(w => w.Status)
                      .ToListAsync();
                    return result as List<WorkOrder>;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return new List<WorkOrder>();
                }
            }
        }
        /// <summary>
        /// Same shape as GetAllRecordsPendingSend, but filters on HasSendError, with the same
        /// type-parameter cast and empty-list fallback.
        /// </summary>
        public override async Task<List<WorkOrder>> GetAllRecordsWithSendError<WorkOrder>(CancellationToken token = default)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var result = await dbContext.WorkOrderItems?.AsNoTracking().Where(w => w.HasSendError)
                      .Include(w => w.Customer)
                      .Include(w => w.Site)
                      .Include(w => w.Assignments)
                      .ThenInclude(a => a.Technician)
                      .Include(w => w.Status)
                      .ToListAsync();
                    return result as List<WorkOrder>;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    return new List<WorkOrder>();
                }
            }
        }


        /// <summary>
        /// Returns open work orders (not Excluded, not Complete, StatusFlag not "Proposed") on
        /// which the given technician has at least one assignment. Each kept order carries only
        /// that technician's assignments.
        /// </summary>
        public async Task<List<WorkOrder>> GetAllworkOrdersForTechnicianAsync(string techinicianCode, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                // Stays null if the first query throws, so callers can receive null here rather
                // than an empty list.
                List<WorkOrder> workOrderList = null;
                try
                {
                    workOrderList = await context.WorkOrderItems
                        .AsNoTracking()
                        .Include(w => w.Status)
                        .Include(w => w.Job)
                        .Include(w => w.Site)
                        .Where(w => !w.Excluded && !w.Complete && w.StatusFlag != "Proposed")
                        .ToListAsync();
                    // Replaces each order's Assignments with a per-order query filtered by
                    // technician code. Assignments whose Technician is missing cannot match the
                    // code.
                    workOrderList.ForEach(w =>
                    {
                        w.Assignments = context.Assignments.AsNoTracking().Include(a => a.Technician)
                            .Where(a => a.WorkOrderId == w.Id && a.Technician.TechnicianCode == techinicianCode).ToList();
                    });
                    // For example, three open orders where the technician is assigned only to the
                    // second give a one-element list. That element holds only the technician's own
                    // assignments.
                    workOrderList.RemoveAll(w => w.Assignments.Count < 1);
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                // Cancellation during the queries is logged by the catch; this check turns it back
                // into an exception for the caller.
                token.ThrowIfCancellationRequested();
                return workOrderList;
            }
        }

        /// <summary>
        /// Child rows are deleted and saved in their own context before the base delete runs. A
        /// failure in either step does not undo the other.
        /// </summary>
        public override async Task<int> Delete(WorkOrder item, CancellationToken token)
        {
            DeleteChildItems(item, token);
            return await base.Delete(item, token);
        }

        /// <summary>
        /// Loads and deletes labors, notes, documents, signatures, materials and purchase orders
        /// linked to the work order, including rows hidden by query filters. AsTracking keeps the
        /// loaded rows tracked by this context even if it defaults to no-tracking. All six sets go
        /// out in one synchronous SaveChanges.
        /// </summary>
        public void DeleteChildItems(WorkOrder item, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    context.Labors.RemoveRange(context.Labors.IgnoreQueryFilters().AsTracking().Where(l => l.WorkOrderId == item.Id).ToList());
                    context.Note.RemoveRange(context.Note.IgnoreQueryFilters().AsTracking().Where(n => n.WorkOrderId == item.Id).ToList());
                    context.Documents.RemoveRange(context.Documents.IgnoreQueryFilters().AsTracking().Where(d => d.WorkOrderId == item.Id).ToList());
                    context.Signature.RemoveRange(context.Signature.IgnoreQueryFilters().AsTracking().Where(s => s.WorkOrderId == item.Id).ToList());
                    context.Materials.RemoveRange(context.Materials.IgnoreQueryFilters().AsTracking().Where(m => m.WorkOrderId == item.Id).ToList());
                    context.PurchaseOrders.RemoveRange(context.PurchaseOrders.IgnoreQueryFilters().AsTracking().Where(m => m.WorkOrderId == item.Id).ToList());
                    context.SaveChangesAsync().GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
            }
        }


        /// <summary>
        /// Delegate form of the Id match, for in-memory filtering. The work order is captured, so
        /// its Id is read each time the delegate runs.
        /// </summary>
        public override Func<WorkOrder, bool> GetFindQuery(WorkOrder workOrder)
        {
            return w => w.Id == workOrder.Id;
        }

        /// <summary>
        /// Expression form for database queries; it delegates to FindQueryById so both compare on
        /// Id the same way.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<WorkOrder, bool>> FindQuery(WorkOrder item)
        {
            return FindQueryById(item.Id);
        }

        protected override System.Linq.Expressions.Expression<Func<WorkOrder, bool>> FindQueryById(Guid workorderId)
        {
            return a => a.Id == workorderId;
        }

        /// <summary>
        /// Always reports that this repository requires the transition lock. Update also takes
        /// _stateTransitionLock directly.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return true;
        }

        /// <summary>
        /// Returns the Ids of every work order whose WorkOrderCode is null or empty.
        /// IgnoreQueryFilters includes rows hidden by any global filter.
        /// </summary>
        public async Task<List<Guid>> GetNewWorkOrdersYetToSync(CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                var result = new List<Guid>();
                try
                {
                    result = await context.WorkOrderItems
                                          .IgnoreQueryFilters()
                                          .AsNoTracking()
                                          .Where(w => String.IsNullOrEmpty(w.WorkOrderCode))
                                          .Select(w => w.Id)
                                          .ToListAsync(token);
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns up to 20 other work orders at the same job site, newest LastModified first, each
        /// with LastWorked filled in. When siteEquipmentCode is empty it searches work orders
        /// directly. Otherwise it starts from tasks on that equipment, so only orders with such a
        /// task qualify.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(string jobSiteId, Guid currentWorkOrderId, string siteEquipmentCode, CancellationToken token = default)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var result = new List<WorkOrder>();
                    if (string.IsNullOrEmpty(siteEquipmentCode))
                    {
                        result = await context.WorkOrderItems
                                              .AsNoTracking()
                                              .Include(w => w.Status)
                                              .Include(w=>w.Site)
                                              .Where(w => w.JobSiteId == jobSiteId && w.Id != currentWorkOrderId)
                                              .OrderByDescending(w=>w.LastModified)
                                              .Take(20)
                                              .ToListAsync(token);
                    }
                    else
                    {
                        result = await context.WorkOrderTask
                                              .AsNoTracking()
                                              .Include(t => t.WorkOrder)
                                              .Where(t => t.SiteEquipmentCode == siteEquipmentCode)
                                              .Select(t => t.WorkOrder)
                                              .Distinct()
                                              .Include(w => w.Status)
                                              .Include(w=>w.Site)
                                              .Where(w => w.JobSiteId == jobSiteId && w.Id != currentWorkOrderId)
                                              .OrderByDescending(w=>w.LastModified)
                                              .Take(20)
                                              .ToListAsync(token);
                    }

                    // One labor query runs per returned order to find its most recent labor entry.
                    result.ForEach(w =>
                    {
                        var labor = context.Labors.AsNoTracking()
                                           .Where(l => l.WorkOrderId == w.Id)
                                           .OrderByDescending(l => l.WorkDate)
                                           .ThenByDescending(l => l.DateTimeIn)
                                           .Take(1);

                        // Combines the labor's WorkDate with the time-of-day part of DateTimeIn.
                        // For example, a WorkDate at midnight and a DateTimeIn at 14:30 give that
                        // work date at 14:30. An order with no labor gets the default value.
                        w.LastWorked = labor.Select(l => l.WorkDate + l.DateTimeIn.Value.TimeOfDay).FirstOrDefault();
                    });

                    return result;
                }
                catch (Exception e)
                {
                    // Logs the site id, message and stack trace, then returns an empty list.
                    // Cancellation is also caught here, so it surfaces as an empty result.
                    Logger.Log($" Error in fetching history workorders 'SiteId:{jobSiteId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                    return new List<WorkOrder>();
                }
            }
        }

        /// <summary>
        /// Reads the whole work order row only to return its AssignedToWorkOrder flag. A missing
        /// row or a logged error returns false.
        /// </summary>
        public async Task<bool> IsWorkOrderAssignedToTechnician(Guid workOrderId, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var wo = await context.WorkOrderItems
                                          .AsNoTracking()
                                          .FirstOrDefaultAsync(w => w.Id == workOrderId);

                    return wo?.AssignedToWorkOrder ?? false;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                }
                return false;
            }
        }
        #endregion
    }
}
