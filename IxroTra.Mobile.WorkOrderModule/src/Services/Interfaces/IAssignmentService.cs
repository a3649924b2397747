/*
 * Contract for the assignment service: sorted assignment lists, a single assignment, a count,
 * technicians linked to a work order, whether a given technician has an assignment, and setting
 * the done state. Every member accepts an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using IxroTra.Models;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public interface IAssignmentService
    {
        /// <summary>
        /// isLoadingOpenAssignments defaults to true, so callers that omit it get the open set.
        /// </summary>
        Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, SortOption sortBy, bool isDescendingSort, bool isLoadingOpenAssignments = true, CancellationToken token = default(CancellationToken));
        Task<Assignment> GetAssignmentAsync(Guid itemIdentifier, CancellationToken token = default(CancellationToken));
        Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Returns no result, so callers cannot learn whether a stored assignment was found and
        /// updated.
        /// </summary>
        Task ChangeAssignmentDone(Assignment assignment, bool isAssignmentDone, CancellationToken token = default(CancellationToken));
        int GetAssignmentsCount(CancellationToken token = default(CancellationToken));
        Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default(CancellationToken));
        bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default(CancellationToken));
    }
}
