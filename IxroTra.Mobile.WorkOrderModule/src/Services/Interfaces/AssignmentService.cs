/*
 * Sits between callers and the assignment repository, adding sorting, cancellation handling and
 * logging. Each method links the caller's token with the inherited Token, so either one can cancel
 * the call. An OperationCanceledException is logged and swallowed, and the method returns a
 * fallback value: an empty list, a new Assignment, 0 or false. ChangeAssignmentDone reads the
 * stored assignment again, sets its done flag and timestamps, marks its work order with
 * MarkForSending, and writes it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Logging;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Models;
using Unity.Attributes;
using Viewpoint.Mobile.Common.Services.Concrete.Interfaces;
using Viewpoint.Mobile.Common.Telemetry.Commons.Abstractions;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public class AssignmentService : BaseService, IAssignmentService
    {
        #region Properties

        [Dependency]
        public IAssignmentRepository AssignmentRepository { get; set; }
        [Dependency]
        public IWorkOrderService WorkOrderService { get; set; }

        #endregion

        /// <summary>
        /// Get all assignments
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, SortOption sortBy, bool isDescendingSort, bool isLoadingOpenAssignments = true, CancellationToken token = default(CancellationToken))
        {
            // The linked source is disposed when the using block ends, on every return path.
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                // Created before the try block, so a cancellation during the repository read
                // returns this empty list.
                var orderedAssignments = new List<Assignment>();
                try
                {
                    // The timer label and the count log name either the open or the other set,
                    // depending on isLoadingOpenAssignments.
                    using (Logger.LogTimer($"[DB_GetAllAssignments_{(isLoadingOpenAssignments ? "OpenAssignments" : "OtherAssignments")}]"))
                    {
                        var assignments = await AssignmentRepository.GetAllAssignmentsAsync(filter, isLoadingOpenAssignments, linkedCts.Token).ConfigureAwait(false);
                        // Returning from inside the using blocks still disposes the timer and the
                        // linked source.
                        if (assignments == null || assignments.Count == 0)
                            return new List<Assignment>();
                        Logger.Log($"Total {(isLoadingOpenAssignments ? "OpenAssignments" : "OtherAssignments")}: {assignments.Count}");
                        switch (sortBy)
                        {
                            // Work order codes are compared with StringsAsNumbersComparer. Equal
                            // codes are ordered by ScheduledDateTime ascending, whichever
                            // direction is chosen.
                            case SortOption.WONum:
                                if (isDescendingSort)
                                    orderedAssignments = assignments.OrderByDescending(a => a.WorkOrder.WorkOrderCode, new StringsAsNumbersComparer()).ThenBy(a => a.ScheduledDateTime).ToList();
                                else
                                    orderedAssignments = assignments.OrderBy(a => a.WorkOrder.WorkOrderCode, new StringsAsNumbersComparer()).ThenBy(a => a.ScheduledDateTime).ToList();
                                break;
                            // Work orders with a priority code are ordered by PriorityDescription,
                            // not by the code itself. Those without a code always come last, in
                            // ascending schedule order, even for a descending sort.
                            case SortOption.Priority:
                                var priorityAssignments = assignments.Where(a => !string.IsNullOrEmpty(a.WorkOrder.PriorityCode));
                                var nonPriorityAssignments = assignments.Where(a => string.IsNullOrEmpty(a.WorkOrder.PriorityCode));
                                if (isDescendingSort)
                                    orderedAssignments = priorityAssignments.OrderByDescending(a => a.WorkOrder.PriorityDescription).ThenBy(a => a.ScheduledDateTime).ToList();
                                else
                                    orderedAssignments = priorityAssignments.OrderBy(a => a.WorkOrder.PriorityDescription).ThenBy(a => a.ScheduledDateTime).ToList();
                                orderedAssignments.AddRange(nonPriorityAssignments.OrderBy(a => a.ScheduledDateTime));
                                break;
                            // A job work order is keyed by its job description and any other by
                            // its site name. A missing Job or Site gives a null key, which the
                            // default string comparison puts first when ascending and last when
                            // descending.
                            case SortOption.Location:
                                if (isDescendingSort)
                                    orderedAssignments = assignments.OrderByDescending(a => a.WorkOrder.JobWorkOrder ? a.WorkOrder.Job?.JobDescription : a.WorkOrder.Site?.SiteName).ThenBy(a => a.ScheduledDateTime).ToList();
                                else
                                    orderedAssignments = assignments.OrderBy(a => a.WorkOrder.JobWorkOrder ? a.WorkOrder.Job?.JobDescription : a.WorkOrder.Site?.SiteName).ThenBy(a => a.ScheduledDateTime).ToList();
                                break;
                            // DateTimeOffset.MinValue means unscheduled. With dates on the 3rd,
                            // the 1st and MinValue, ascending gives 1st, 3rd, MinValue and
                            // descending gives 3rd, 1st, MinValue. Unscheduled items always go at
                            // the end, ordered by PriorityDescription descending, and ties between
                            // scheduled items break the same way.
                            default: //  sorted by date
                                var scheduledAssignments = assignments.Where(a => a.ScheduledDateTime != DateTimeOffset.MinValue).ToList();
                                var unscheduledAssignments = assignments.Where(a => a.ScheduledDateTime == DateTimeOffset.MinValue).ToList();
                                if (isDescendingSort)
                                    orderedAssignments = scheduledAssignments.OrderByDescending(a => a.ScheduledDateTime).ThenByDescending(a => a.WorkOrder.PriorityDescription).ToList();
                                else
                                    orderedAssignments = scheduledAssignments.OrderBy(a => a.ScheduledDateTime).ThenByDescending(a => a.WorkOrder.PriorityDescription).ToList();
                                orderedAssignments.AddRange(unscheduledAssignments.OrderByDescending(x => x.WorkOrder.PriorityDescription));
                                break;
                        }
                    }
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }
                return orderedAssignments;
            }
        }
        /// <summary>
        /// Get Assignment
        /// </summary>
        /// <param name="itemIdentifier"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<Assignment> GetAssignmentAsync(Guid itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await AssignmentRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }
                // On cancellation the result is a blank Assignment, not null, so a null check
                // alone cannot detect that the call was cancelled.
                return new Assignment();
            }
        }
        /// <summary>
        /// Get assignments count
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public int GetAssignmentsCount(CancellationToken token = default(CancellationToken))
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // Synchronous. A cancelled call returns 0, the same as having no assignments.
                    return AssignmentRepository.GetAssignmentsCount(linkedCts.Token);
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }

                return 0;
            }
        }
        /// <summary>
        /// Get all assigned technicians
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await AssignmentRepository.GetAllAssignedTechniciansAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }

                return new List<Technician>();
            }
        }

        /// <summary>
        /// Get all technicians with assignment
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await AssignmentRepository.GetAllTechniciansWithAssignmentAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }
                return new List<Technician>();
            }
        }

        /// <summary>
        /// Returns false on cancellation, which cannot be told apart from the technician having no
        /// assignment.
        /// </summary>
        public bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return AssignmentRepository.IsTechnicianHasAssignment(tecicianCode, workOrderId, linkedCts.Token);
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }
                return false;
            }
        }

        public async Task ChangeAssignmentDone(Assignment assignment, bool isAssignmentDone, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // Only the Id of the passed assignment is used. The changes are made to this
                    // freshly read copy, and the passed instance is not modified.
                    var assignmentToUpdate = await AssignmentRepository.Read(assignment.Id, token);
                    // If no stored assignment matches, the method finishes without changing
                    // anything and without reporting it.
                    if (assignmentToUpdate != null)
                    {
                        assignmentToUpdate.IsDone = isAssignmentDone;
                        // SaveRecord is set alongside IsDone before the record is passed to
                        // Update.
                        assignmentToUpdate.SaveRecord = true;
                        // Both the assignment and its work order are stamped with the current UTC
                        // time, taken by two separate calls.
                        assignmentToUpdate.LastModified = DateTime.UtcNow;
                        assignmentToUpdate.WorkOrder.LastModified = DateTime.UtcNow;
                        // Relies on WorkOrder being loaded with the assignment; it is dereferenced
                        // here without a null check.
                        assignmentToUpdate.WorkOrder.MarkForSending();
                        await AssignmentRepository.Update(assignmentToUpdate, token);
                    }
                }
                catch (OperationCanceledException cancelledEx)
                {
                    Logger.Log(cancelledEx.Message);
                }
            }
        }
    }
}
