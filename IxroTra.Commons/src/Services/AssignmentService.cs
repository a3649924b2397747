/*
 * Wraps the assignment repository for callers. Every method links the caller's token with the
 * service-wide Token from the base class and forwards the call. On OperationCanceledException each
 * method logs the message, and the ones that return a value give back an empty or default result
 * instead of throwing. GetAllAssignmentsAsync also sorts the fetched assignments in memory by the
 * chosen SortOption. ChangeAssignmentDone reads one assignment, edits it and writes it back with
 * its work order marked for sending. The only state held between calls is the two repository
 * properties set by the constructor.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Models;
using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Services;

public class AssignmentService : BaseService, IAssignmentService
{
    public IAssignmentRepository AssignmentRepository { get; set; }
    public IWorkOrderRepository WorkOrderRepository { get; set; }

    public AssignmentService(IAssignmentRepository assignmentRepository, IWorkOrderRepository workOrderRepository,
        ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        AssignmentRepository = assignmentRepository;
        WorkOrderRepository = workOrderRepository;
    }

    public async Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, SortOption sortBy, bool isDescendingSort,
        bool isLoadingOpenAssignments = true, CancellationToken token = default)
    {
        _logger.Log("Entered GetAllAssignmentsAsync");

        // Disposed when the method ends. Cancelling either the caller's token or the service Token
        // cancels the repository call.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        var orderedAssignments = new List<Assignment>();
        try
        {
            // The timer name tells open loads apart from other loads in the log. It spans both the
            // fetch and the sort, because both run inside this using block.
            using (_logger.LogTimer($"[DB_GetAllAssignments_{(isLoadingOpenAssignments ? "OpenAssignments" : "OtherAssignments")}]"))
            {
                var assignments =
                    await AssignmentRepository.GetAllAssignmentsAsync(filter, isLoadingOpenAssignments, linkedCts.Token)
                        .ConfigureAwait(false);

                // A null or empty fetch returns a fresh empty list at once, so callers never get
                // null here and no count is logged.
                if (assignments == null || assignments.Count == 0)
                {
                    return new List<Assignment>();
                }

                _logger.Log($"Total {(isLoadingOpenAssignments ? "OpenAssignments" : "OtherAssignments")}: {assignments.Count}");

                // Every branch sorts the fetched list in memory. In the first three cases, ties on
                // the main key fall back to ScheduledDateTime ascending, whatever the direction
                // flag.
                switch (sortBy)
                {
                    case SortOption.WorkOrderNumber:
                        if (isDescendingSort)
                            orderedAssignments = assignments.OrderByDescending(a => a.WorkOrder.WorkOrderCode, new StringsAsNumbersComparer()).ThenBy(a => a.ScheduledDateTime).ToList();
                        else
                            orderedAssignments = assignments.OrderBy(a => a.WorkOrder.WorkOrderCode, new StringsAsNumbersComparer()).ThenBy(a => a.ScheduledDateTime).ToList();
                        break;

                    case SortOption.Priority:
                        // The split is on PriorityCode, but the sort is on PriorityDescription.
                        // Assignments with no code are appended after the prioritised ones in both
                        // directions, ordered only by schedule time. For example, ascending with
                        // descriptions High and Low plus one blank code gives High, Low, then the
                        // blank one.
                        var priorityAssignments =
                            assignments.Where(a => !string.IsNullOrEmpty(a.WorkOrder.PriorityCode));

                        var nonPriorityAssignments =
                            assignments.Where(a => string.IsNullOrEmpty(a.WorkOrder.PriorityCode));

                        if (isDescendingSort)
                            orderedAssignments = priorityAssignments.OrderByDescending(a => a.WorkOrder.PriorityDescription).ThenBy(a => a.ScheduledDateTime)
                                .ToList();
                        else
                            orderedAssignments = priorityAssignments.OrderBy(a => a.WorkOrder.PriorityDescription).ThenBy(a => a.ScheduledDateTime)
                                .ToList();

                        orderedAssignments.AddRange(nonPriorityAssignments.OrderBy(a => a.ScheduledDateTime));
                        break;

                    case SortOption.SiteName:
                        // Job work orders sort by their job description and all others by site
                        // name. A missing Job or Site gives a null key, which the default string
                        // comparer puts first when ascending and last when descending.
                        if (isDescendingSort)
                            orderedAssignments = assignments
                                .OrderByDescending(a => a.WorkOrder.JobWorkOrder ? a.WorkOrder.Job?.JobDescription : a.WorkOrder.Site?.SiteName)
                                .ThenBy(a => a.ScheduledDateTime).ToList();
                        else
                            orderedAssignments = assignments
                                .OrderBy(a => a.WorkOrder.JobWorkOrder ? a.WorkOrder.Job?.JobDescription : a.WorkOrder.Site?.SiteName)
                                .ThenBy(a => a.ScheduledDateTime).ToList();
                        break;

                    default:
                        // DateTimeOffset.MinValue marks an unscheduled assignment. These are held
                        // back and appended at the end in both directions.
                        var scheduledAssignments = assignments.Where(a => a.ScheduledDateTime != DateTimeOffset.MinValue).ToList();

                        var unscheduledAssignments = assignments.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue).ToList();

                        // Ties among scheduled assignments always break by PriorityDescription
                        // descending, whatever isDescendingSort says.
                        if (isDescendingSort)
                            orderedAssignments = scheduledAssignments.OrderByDescending(a => a.ScheduledDateTime)
                                .ThenByDescending(a => a.WorkOrder.PriorityDescription).ToList();
                        else
                            orderedAssignments = scheduledAssignments.OrderBy(a => a.ScheduledDateTime)
                                .ThenByDescending(a => a.WorkOrder.PriorityDescription).ToList();

                        // Unscheduled assignments ignore the direction flag and are ordered only
                        // by PriorityDescription descending.
                        orderedAssignments.AddRange(unscheduledAssignments
                            .OrderByDescending(x => x.WorkOrder.PriorityDescription));
                        break;
                }
            }
        }
        catch (OperationCanceledException ex)
        {
            // Cancellation can only come from the repository call, which runs before
            // orderedAssignments is replaced, so the method then returns the empty list.
            _logger.Log(ex.Message);
        }

        return orderedAssignments;
    }

    /// <summary>
    /// On cancellation this returns a new default Assignment rather than null, so a null check
    /// alone does not reveal a cancelled read.
    /// </summary>
    public async Task<Assignment> GetAssignmentAsync(Guid itemIdentifier, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await AssignmentRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return new Assignment();
        }
    }

    /// <summary>
    /// The count is synchronous, but the linked token is still passed so the repository can observe
    /// cancellation, which yields 0.
    /// </summary>
    public int GetAssignmentsCount(CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return AssignmentRepository.GetAssignmentsCount(linkedCts.Token);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return 0;
        }
    }

    /// <summary>
    /// Forwards to the repository query of the same name. An empty list stands in on cancellation.
    /// </summary>
    public async Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await AssignmentRepository.GetAllAssignedTechniciansAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return new List<Technician>();
        }
    }

    /// <summary>
    /// Same pattern as GetAllAssignedTechniciansAsync, but it calls the repository's
    /// with-assignment query.
    /// </summary>
    public async Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await AssignmentRepository.GetAllTechniciansWithAssignmentAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return new List<Technician>();
        }
    }

    /// <summary>
    /// Returns false on cancellation, which callers cannot tell apart from the technician having no
    /// assignment.
    /// </summary>
    public bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return AssignmentRepository.IsTechnicianHasAssignment(tecicianCode, workOrderId, linkedCts.Token);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Re-reads the assignment by Id instead of editing the instance passed in. It then sets the
    /// done flag, stamps both the assignment and its work order with the current UTC time, and
    /// marks the work order for sending before the update. If the read returns null, nothing is
    /// written.
    /// </summary>
    public async Task ChangeAssignmentDone(Assignment assignment, bool isAssignmentDone, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var assignmentToUpdate = await AssignmentRepository.Read(assignment.Id, token);
            if (assignmentToUpdate != null)
            {
                assignmentToUpdate.IsDone = isAssignmentDone;
                assignmentToUpdate.SaveRecord = true;
                assignmentToUpdate.LastModified = DateTime.UtcNow;
                assignmentToUpdate.WorkOrder.LastModified = DateTime.UtcNow;
                assignmentToUpdate.WorkOrder.MarkForSending();
                await AssignmentRepository.Update(assignmentToUpdate, token);
            }
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log(ex.Message);
        }
    }
}
