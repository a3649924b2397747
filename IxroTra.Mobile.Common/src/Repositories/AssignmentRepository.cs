/*
 * Reads assignments, with their technician and work order details, from the local database and
 * filters them for the mobile app's assignment lists. Each query method resolves its own
 * IDatabaseContext from the Unity container and disposes it when done. The list query loads
 * matching assignments without tracking and narrows them in memory by the caller's filter. It then
 * attaches labor rows from one extra query keyed by the distinct work order ids. Query failures
 * are logged and turn into an empty list, zero, false or whatever was read so far, while a
 * cancelled token throws before any query runs.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Models.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Linq.Expressions;
using System.Threading.Tasks;
using IxroTra.Models;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Assignment repository keyed by Guid; the overrides at the end tell the base repository how
    /// to match an assignment by id and how to mark technician entries before saving.
    /// </summary>
    public class AssignmentRepository : BaseRepository<Assignment, System.Guid>, IAssignmentRepository
    {
        [Dependency]
        public IAppSettingService AppSettingService { get; set; }
        /// <summary>
        /// Pay type code whose labor rows are left out when GetAllAssignedTechniciansAsync collects
        /// technicians from labor entries.
        /// </summary>
        public string EquipmentUsage = "EU";

        /// <summary>
        /// Chooses between two disjoint sets of work order states with isLoadingOpenAssignments,
        /// then applies the filter in memory. The filter can only narrow the set; it never widens
        /// it.
        /// </summary>
        public async Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, bool isLoadingOpenAssignments = true, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    using (Logger.LogTimer("[DB_GET_ALL_Assignment]"))
                    {
                        List<Assignment> assignments = null;

                        // The open set holds work orders that are not excluded, not complete and
                        // either Open, Assigned or Arrived, or released from hold, whose
                        // assignment is not done.
                        if (isLoadingOpenAssignments)
                        {
                            assignments = await context.Assignments
                                .AsNoTracking()
                                .Include(a => a.Technician)
                                .Include(a => a.WorkOrder)
                                    .ThenInclude(w => w.Customer)
                                .Include(a => a.WorkOrder)
                                    .ThenInclude(w => w.Site)
                                .Include(a => a.WorkOrder)
                                    .ThenInclude(w => w.Job)
                                .Include(a => a.WorkOrder)
                                    .ThenInclude(w => w.Status)
                                .Include(a => a.WorkOrder)
                                    .ThenInclude(w => w.ServiceContract)
                                .Where(a => !a.WorkOrder.Excluded
                                            && !a.WorkOrder.Complete
                                            && (a.WorkOrder.StatusFlag == "Open"
                                                || a.WorkOrder.StatusFlag == "Assigned"
                                                || a.WorkOrder.StatusFlag == "Arrived"
                                                || a.WorkOrder.ReleaseHold)
                                            && a.IsDone != true)//HOLD release state
                            .ToListAsync()
                            .ConfigureAwait(false);
                        }
                        else
                        {
                            // The other set holds Finished and Proposed work orders, Hold work
                            // orders unless they are released while the assignment is still not
                            // done, and Open/Assigned/Arrived ones that are not released and whose
                            // assignment is done. Example: an Open work order with ReleaseHold
                            // false lands here when IsDone is true and in the open set when IsDone
                            // is false. A Hold work order with ReleaseHold true and IsDone false
                            // is skipped here and picked up by the open set's ReleaseHold clause.
                            assignments = await context.Assignments
                            .AsNoTracking()
                            .Include(a => a.Technician)
                            .Include(a => a.WorkOrder)
                                .ThenInclude(w => w.Customer)
                            .Include(a => a.WorkOrder)
                                .ThenInclude(w => w.Site)
                            .Include(a => a.WorkOrder)
                                .ThenInclude(w => w.Job)
                            .Include(a => a.WorkOrder)
                                .ThenInclude(w => w.Status)
                            .Include(a => a.WorkOrder)
                                .ThenInclude(w => w.ServiceContract)
                            .Where(a => !a.WorkOrder.Excluded
                                        && !a.WorkOrder.Complete
                                        && (a.WorkOrder.StatusFlag == "Finished"
                                            || a.WorkOrder.StatusFlag == "Proposed"
                                            || (a.WorkOrder.StatusFlag == "Hold" && !(a.WorkOrder.ReleaseHold && !a.IsDone))//HOLD release state
                                            || ((a.WorkOrder.StatusFlag == "Open"
                                                || a.WorkOrder.StatusFlag == "Assigned"
                                                || a.WorkOrder.StatusFlag == "Arrived")
                                                && !a.WorkOrder.ReleaseHold
                                                && a.IsDone == true)))
                            .ToListAsync()
                            .ConfigureAwait(false);
                        }

                        // With a null filter, no status or date narrowing is done, not even the
                        // today cutoff in the else branch below.
                        if (filter != null)
                        {
                            // Statuses must not be null here. When any status is selected,
                            // assignments whose work order has no Status are dropped.
                            if (filter.Statuses.Any())
                            {
                                List<char> filterStatuses = filter.Statuses.Select(s => s.StatusCode).ToList();
                                assignments = assignments.Where(a => a.WorkOrder.Status != null && filterStatuses.Contains(a.WorkOrder.Status.StatusCode)).ToList();
                            }
                            // Assignments whose ScheduledDateTime is DateTimeOffset.MinValue are
                            // treated as unscheduled and kept whatever range is chosen.
                            if (filter.ScheduledDate != null && filter.ScheduledDate.FilterType != DateFilterType.None)
                            {
                                var fromDate = filter.ScheduledDate.FromDate.Date;
                                // toDate is a nullable DateTime because of the ?. operator, so the
                                // comparison below is a lifted comparison against fromDate.
                                var toDate = filter.ScheduledDate?.ToDate.Date;
                                // Example: a range from the 3rd to the 5th keeps assignments dated
                                // the 3rd, 4th and 5th. When from and to fall on the same day,
                                // only that day's date is matched.
                                assignments = fromDate != toDate
                                    ? assignments?.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue
                                        || (a.ScheduledDateTime.Date >= filter.ScheduledDate.FromDate.Date
                                        && a.ScheduledDateTime.Date <= filter.ScheduledDate.ToDate.Date))?.ToList()
                                    : assignments?.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue || a.ScheduledDateTime.Date == filter.ScheduledDate.FromDate.Date)?.ToList();
                            }
                            else
                            {
                                // Without an active date filter, unscheduled assignments and those
                                // dated today or earlier by the device's local date are kept, so
                                // future assignments are hidden.
                                assignments = assignments.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue || a.ScheduledDateTime.Date <= DateTime.Today.Date).ToList();
                            }
                        }

                        // Labors are fetched in one query for all remaining work orders instead of
                        // one query per assignment. Doing this after filtering keeps the id list
                        // small.
                        List<Guid> workOrderIds = assignments.Select(a => a.WorkOrderId).Distinct().ToList();
                        List<Labor> labors = await context.Labors
                            .AsNoTracking()
                            .Where(l => workOrderIds.Contains(l.WorkOrderId))
                            .ToListAsync();
                        // Each assignment gets only the labor rows of its own work order. An
                        // assignment whose work order has no labor rows gets an empty list.
                        assignments?.ForEach(a =>
                        {
                            a.WorkOrder.Labors = labors.Where(l => l.WorkOrderId == a.WorkOrderId).ToList();
                        });

                        return assignments;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including in the labor load, yields an empty list, the same
                    // result callers get when no rows match.
                    Logger.Log(ex.Message);
                    return new List<Assignment>();
                }
            }
        }

        /// <summary>
        /// Counts every stored assignment with no status or date condition, synchronously. It
        /// returns 0 when the query throws.
        /// </summary>
        public int GetAssignmentsCount(CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    var count = context.Assignments.Count();

                    return count;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the technicians assigned to the work order, plus those who only appear on its
        /// labor rows with a pay type other than EquipmentUsage.
        /// </summary>
        public async Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var assignedTechnicians = await context.Assignments
                        .AsNoTracking()
                        .Include(a => a.Technician)
                        .Where(a => a.WorkOrderId == workOrderId)
                        .Select(a => a.Technician)
                        .ToListAsync();

                    // Labor technicians whose code already belongs to an assigned technician are
                    // skipped, so each code comes from the assignment side first.
                    var normalTechnicians = await context.Labors
                        .AsNoTracking()
                        .Include(l => l.Technician)
                        .Where(l => l.WorkOrderId == workOrderId
                            && l.PayType != EquipmentUsage
                            && !assignedTechnicians.Any(a => a.TechnicianCode == l.TechnicianCode))
                        .Select(l => l.Technician)
                        .ToListAsync();

                    // The logged-in technician sorts first (key 0), then the rest by name.
                    // Example: logged in as T2, with T1 "Zed", T2 "Bob" and T3 "Amy", the order is
                    // T2, T3, T1.
                    return assignedTechnicians.Concat(normalTechnicians).Distinct().OrderBy(t => t.TechnicianCode == AppSettingService.LoggedInTechnicianCode ? 0 : 1).ThenBy(t => t.TechnicianName).ToList();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<Technician>();
                }
            }
        }

        /// <summary>
        /// The id is converted to a Guid through its string form, so any id whose ToString is a
        /// valid Guid works. Unlike the list query, ServiceContract is not included.
        /// </summary>
        public override async Task<Assignment> Read(object id, CancellationToken token)
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                Assignment result = null;
                try
                {
                    result = await context.Assignments
                    .AsNoTracking()
                    .Include(a => a.Technician)
                    .Include(a => a.WorkOrder)
                        .ThenInclude(w => w.Customer)
                    .Include(a => a.WorkOrder)
                        .ThenInclude(w => w.Site)
                    .Include(a => a.WorkOrder)
                        .ThenInclude(w => w.Job)
                    .Include(a => a.WorkOrder)
                        .ThenInclude(w => w.Status)
                    .FirstOrDefaultAsync(a => a.Id == new System.Guid(id.ToString()))
                    .ConfigureAwait(false);

                    // When no assignment matches, result is null and this line throws. The catch
                    // logs it and the method returns null. If only the labor query fails, the
                    // assignment is returned without labors.
                    result.WorkOrder.Labors = context.Labors
                                                        .AsNoTracking()
                                                        .Where(l => l.WorkOrderId == result.WorkOrderId)
                                                        .ToList();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                }
                // Checked again after the queries, so a cancellation requested meanwhile throws
                // instead of returning the loaded result.
                token.ThrowIfCancellationRequested();
                return result;
            }
        }

        /// <summary>
        /// Only technicians with an assignment on the work order; technicians who appear on labor
        /// rows alone are not included.
        /// </summary>
        public async Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    var techWithAssignment = await context.Assignments
                        .AsNoTracking()
                        .Include(a => a.Technician)
                        .Where(a => a.WorkOrderId == workOrderId)
                        .Select(a => a.Technician)
                        .ToListAsync();

                    return techWithAssignment;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<Technician>();
                }
            }
        }

        /// <summary>
        /// Matches by the work order's Id through the navigation property and by technician code.
        /// It returns false on failure as well as when nothing matches.
        /// </summary>
        public bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default(CancellationToken))
        {
            using (var context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    return context.Assignments
                        .AsNoTracking()
                        .Any(a => a.WorkOrder.Id == workOrderId && a.TechnicianCode == tecicianCode);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// For each Technician entry in the graph, a separate context checks whether that
        /// technician code is already stored. Query filters are ignored, so rows they would hide
        /// still count. Existing technicians are marked Modified and new ones Added. Entries of
        /// other types keep their state. If the check throws, the entry's state is left unchanged.
        /// </summary>
        protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
            foreach (var entry in entries)
            {
                var entity = entry.Entity;

                if (entity is Technician technician)
                {
                    using (var context = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            var isTechnicianExist = context.Technicians != null
                                                    ? context.Technicians.IgnoreQueryFilters().AsNoTracking().Any(t => t.TechnicianCode == technician.TechnicianCode)
                                                    : false;
                            if (isTechnicianExist)
                            {
                                entry.State = EntityState.Modified;
                            }
                            else
                            {
                                entry.State = EntityState.Added;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both the entity and the bare-id lookups match on Id alone, so no other field identifies
        /// an assignment.
        /// </summary>
        protected override Expression<Func<Assignment, bool>> FindQuery(Assignment item)
        {
            return FindQueryById(item.Id);
        }

        protected override Expression<Func<Assignment, bool>> FindQueryById(Guid id)
        {
            return a => a.Id == id;
        }

        /// <summary>
        /// Same Id match, but as a compiled delegate for use on objects already in memory rather
        /// than in a database query.
        /// </summary>
        public override Func<Assignment, bool> GetFindQuery(Assignment assignment)
        {
            return a => a.Id == assignment.Id;
        }

        /// <summary>
        /// Opts this repository into the base repository's transition lock.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return true;
        }
    }
}
