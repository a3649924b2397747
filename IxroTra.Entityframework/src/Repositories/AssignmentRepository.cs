/*
 * Reads assignments, with their work orders and technicians, through Entity Framework Core. Each
 * method resolves its own IDatabaseContext from a new dependency scope, and that scope is disposed
 * when the method returns. The listing query loads an open or a closed set of assignments from the
 * database, narrows it in memory by the caller's filter, and then attaches each work order's labor
 * rows using a second query. Technician lookups merge assigned technicians with technicians who
 * only have labor entries. Failures are logged and returned as empty, zero, false or null results,
 * while a cancelled token throws before the try block is reached.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using IxroTra.Models.Enums;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories;

public class AssignmentRepository(ILogger logger, IAppSettingService appSettingService, IDependencyResolver dependencyResolver) : BaseRepository<Assignment, Guid>(logger, dependencyResolver), IAssignmentRepository
{
    private readonly IDependencyResolver _dependencyResolver = dependencyResolver;
    private readonly IAppSettingService _appSettingService = appSettingService;
    /// <summary>
    /// Pay type excluded when technicians are gathered from labor rows in
    /// GetAllAssignedTechniciansAsync.
    /// </summary>
    public string EquipmentUsage = "EU";

    public async Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, bool isLoadingOpenAssignments = true, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        // This check sits outside the try, so cancellation reaches the caller as an exception
        // instead of being logged and turned into an empty list.
        token.ThrowIfCancellationRequested();

        try
        {
            var context = scope.Resolve<IDatabaseContext>();
            // Disposed at the end of the try block, so the timing covers both queries, the
            // in-memory filtering and the labor attachment.
            using var _ = Logger.LogTimer("[DB_GET_ALL_Assignment]");

            List<Assignment>? assignments = null;

            // Open set: work orders that are not excluded and not complete, whose status is Open,
            // Assigned or Arrived or whose hold has been released, and whose assignment is not
            // marked done.
            if (isLoadingOpenAssignments == true)
            {
                assignments = await context.Assignments
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Customer)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Site)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Job)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Status)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.ServiceContract)
                                           .Include(a => a.Technician)
                                           .AsNoTracking()
                                           .Where(a => !a.WorkOrder!.Excluded
                                                    && !a.WorkOrder.Complete
                                                    && (a.WorkOrder.StatusFlag == "Open" || a.WorkOrder.StatusFlag == "Assigned" || a.WorkOrder.StatusFlag == "Arrived" || a.WorkOrder.ReleaseHold == true)
                                                    // IsDone can be null or true
                                                    && a.IsDone != true)
                                           .ToListAsync()
                                           .ConfigureAwait(false);
            }
            else
            {
                // Closed set: Finished or Proposed work orders; Hold work orders unless released
                // and not done; and Open, Assigned or Arrived work orders that are not released
                // but whose assignment is done. For example, a Hold order with ReleaseHold true
                // and IsDone null is left out here, while the same order with IsDone true is
                // included.
                assignments = await context.Assignments
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Customer)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Site)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Job)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.Status)
                                           .Include(a => a.WorkOrder!).ThenInclude(w => w.ServiceContract)
                                           .Include(a => a.Technician)
                                           .AsNoTracking()
                                           .Where(a => !a.WorkOrder!.Excluded
                                                    && !a.WorkOrder.Complete
                                                    && (a.WorkOrder.StatusFlag == "Finished" || a.WorkOrder.StatusFlag == "Proposed"
                                                        || (a.WorkOrder.StatusFlag == "Hold" && !(a.WorkOrder.ReleaseHold == true && (a.IsDone != true)))
                                                        // OR Open, Assigned / Arrived but ReleaseHold is not TRUE, IsDone is TRUE
                                                        || ((a.WorkOrder.StatusFlag == "Open" || a.WorkOrder.StatusFlag == "Assigned" || a.WorkOrder.StatusFlag == "Arrived") && a.WorkOrder.ReleaseHold != true
                                                           && a.IsDone == true)))
                                           .ToListAsync().ConfigureAwait(false);
            }

            // Filtering runs in memory on the full loaded set. When filter is null, neither status
            // nor date narrowing is applied.
            if (filter != null)
            {
                // Status
                if (filter.Statuses.Any() == true)
                {
                    // Matching is by StatusCode, so assignments whose work order has no Status are
                    // always dropped once any status is selected.
                    var filterStatuses = filter.Statuses.Select(s => s.StatusCode).ToList();
                    assignments = assignments.Where(a => (a.WorkOrder!.Status != null) && (filterStatuses.Contains(a.WorkOrder.Status!.StatusCode))).ToList();
                }
                // ScheduledDate
                if (filter.ScheduledDate is not null && filter.ScheduledDate.FilterType != DateFilterType.None)
                {
                    // Only calendar dates are compared. Unscheduled assignments, which carry
                    // DateTimeOffset.MinValue, are kept by both branches below.
                    var fromDate = filter.ScheduledDate.FromDate.Date;
                    var toDate = filter.ScheduledDate?.ToDate.Date;
                    // Different days give an inclusive range; for example, from the 3rd to the 5th
                    // keeps the 3rd, 4th and 5th. Equal days match that single date.
                    if (fromDate != toDate)
                        assignments = assignments.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue || (a.ScheduledDateTime.Date >= filter.ScheduledDate!.FromDate.Date && a.ScheduledDateTime.Date <= filter.ScheduledDate.ToDate.Date)).ToList();
                    else
                        assignments = assignments.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue || a.ScheduledDateTime.Date == filter.ScheduledDate!.FromDate.Date).ToList();
                }
                else
                {
                    // With no date filter chosen, the list keeps unscheduled assignments and those
                    // dated on or before today's local date.
                    assignments = assignments.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue || a.ScheduledDateTime.Date <= DateTime.Today.Date).ToList();
                }
            }

            // All labor rows are fetched in one query across the distinct work order ids, instead
            // of one query per assignment.
            var workOrderIds = assignments.Select(a => a.WorkOrderId).Distinct().ToList();
            var labors = await context.Labors.AsNoTracking()
                                             .Where(l => workOrderIds.Contains(l.WorkOrderId))
                                             .ToListAsync();
            
            assignments.ForEach(a =>
            {
                // Each assignment's work order receives a fresh list holding only the labor rows
                // with its WorkOrderId.
                a.WorkOrder!.Labors = [.. labors.Where(l => l.WorkOrderId == a.WorkOrderId)];
            });

            return assignments;
        }
        catch (Exception ex)
        {
            // Any failure, including a failure in the labor query, yields an empty list, so the
            // caller cannot tell a failure apart from having no matches.
            Logger.Log(ex.Message);
            return new List<Assignment>();
        }
    }

    /// <summary>
    /// Counts every assignment row, ignoring any filter, and returns 0 if the query fails.
    /// </summary>
    public int GetAssignmentsCount(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var context = scope.Resolve<IDatabaseContext>();
            return context.Assignments.Count();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return 0;
        }
    }

    public async Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            var assignedTechnicians = await dbContext.Assignments.AsNoTracking()
                                                                 .Include(a => a.Technician)
                                                                 .Where(a => a.WorkOrderId == workOrderId)
                                                                 .Select(a => a.Technician)
                                                                 .ToListAsync();

            // Technicians who logged labor on the work order, excluding rows whose pay type equals
            // EquipmentUsage.
            var unassignedTechnicians = await dbContext.Labors.AsNoTracking()
                                                              .Include(l => l.Technician)
                                                              .Where(l => l.WorkOrderId == workOrderId && l.PayType != EquipmentUsage)
                                                              .Select(l => l.Technician)
                                                              .ToListAsync();

            // Drops labor technicians who already appear among the assigned ones, matched by
            // TechnicianCode.
            var unassignedTechniciansWithLabor = unassignedTechnicians.Where(u => !assignedTechnicians.Any(a => a.TechnicianCode == u.TechnicianCode)).ToList();

            // DistinctBy also removes repeats inside each list, such as one technician with
            // several labor rows. The logged-in technician sorts first, and the rest sort by name;
            // for example, with assigned B, labor A, A and C, and C logged in, the result is C, A,
            // B.
            return assignedTechnicians.Concat(unassignedTechniciansWithLabor)
                                      .DistinctBy(u => u.TechnicianCode)
                                      .OrderBy(t => t.TechnicianCode == _appSettingService.LoggedInTechnicianCode ? 0 : 1)
                                      .ThenBy(t => t.TechnicianName)
                                      .ToList();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<Technician>();
        }
    }

    /// <summary>
    /// The id is turned into a Guid through its string form, so either a Guid or its text works. A
    /// parse failure is caught and logged, and null is returned.
    /// </summary>
    public override async Task<Assignment?> Read(object id, CancellationToken token)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        Assignment? result = null;
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            result = await dbContext.Assignments.AsNoTracking()
                                                .Include(a => a.Technician)
                                              .Include(a => a.WorkOrder).ThenInclude(w => w!.Customer)
                                              .Include(a => a.WorkOrder).ThenInclude(w => w!.Site)
                                              .Include(a => a.WorkOrder).ThenInclude(w => w!.Job)
                                              .Include(a => a.WorkOrder).ThenInclude(w => w!.Status)
                                              .Where(a => a.Id == new Guid(id.ToString()!)).FirstOrDefaultAsync()
                                              .ConfigureAwait(false);
            // Labor rows are loaded with a synchronous query after the assignment has been read.
            result.WorkOrder!.Labors = dbContext.Labors.AsNoTracking().Where(l => l.WorkOrderId == result.WorkOrderId).ToList();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
        }

        // A second check means a cancellation raised during the query still throws, even when a
        // result was found.
        token.ThrowIfCancellationRequested();
        return result;
    }

    /// <summary>
    /// Returns only technicians who hold an assignment on the work order, with no deduplication and
    /// no ordering.
    /// </summary>
    public async Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();
            return await dbContext.Assignments.AsNoTracking()
                                .Include(a => a.Technician).Where(a => a.WorkOrderId == workOrderId)
                                .Select(a => a.Technician).ToListAsync();
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<Technician>();
        }
    }

    /// <summary>
    /// Existence check on work order and technician code; returns false if the query fails.
    /// </summary>
    public bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();

        token.ThrowIfCancellationRequested();
        try
        {
            var context = scope.Resolve<IDatabaseContext>();
            return context.Assignments.AsNoTracking().Any(a => a.WorkOrder.Id == workOrderId && a.TechnicianCode == tecicianCode);
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return false;
        }
    }

    /// <summary>
    /// Only Technician entries are handled; other entries keep the state the base repository gave
    /// them.
    /// </summary>
    protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {
        foreach (var entry in entries)
        {
            if (entry.Entity is Technician technician)
            {
                // A separate context is used, so the lookup does not touch the context whose
                // entries are being adjusted.
                using var scope = _dependencyResolver.CreateScope();

                try
                {
                    var context = scope.Resolve<IDatabaseContext>();
                    // Query filters are ignored, so a technician hidden by a filter still counts
                    // as existing and is updated instead of inserted again. If the lookup throws,
                    // the entry's state is left unchanged.
                    if (context.Technicians is not null && context.Technicians.IgnoreQueryFilters().AsNoTracking().Any(t => t.TechnicianCode == technician.TechnicianCode))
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
    /// Entities are located purely by their Guid Id.
    /// </summary>
    protected override Expression<Func<Assignment, bool>> FindQuery(Assignment item) => FindQueryById(item.Id);
    protected override Expression<Func<Assignment, bool>> FindQueryById(Guid id) => a => a.Id == id;
    public override Func<Assignment, bool> GetFindQuery(Assignment assignment) => (a) => a.Id == assignment.Id;
    /// <summary>
    /// Returns true to the base repository's transition-lock check.
    /// </summary>
    protected override bool RequireTransitionLock() => true;
}
