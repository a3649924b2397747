/*
 * Service contract for assignments. It covers lists by filter, sort option and direction, lookup
 * of one assignment by id, technician queries per work order, a count, and marking an assignment
 * done or not done.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IAssignmentService
{
    /// <summary>
    /// Unlike the repository query, this one also takes a sort option and a direction; the
    /// open-assignments flag defaults to true.
    /// </summary>
    Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, Enums.SortOption sortBy, bool isDescendingSort, bool isLoadingOpenAssignments = true, CancellationToken token = default);
    Task<Assignment?> GetAssignmentAsync(Guid itemIdentifier, CancellationToken token = default);
    public Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default);
    Task ChangeAssignmentDone(Assignment assignment, bool isAssignmentDone, CancellationToken token = default);
    int GetAssignmentsCount(CancellationToken token = default);
    Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default);
    public bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default);
}
