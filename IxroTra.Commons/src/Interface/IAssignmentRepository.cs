/*
 * Storage contract for assignments. On top of the generic repository and syncable-model contracts,
 * it adds a filtered list, technician queries per work order, a count and a technician check.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IAssignmentRepository : IRepository<Assignment>, ISyncableModelRepository<Assignment>
{
    Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, bool isLoadingOpenAssignments = true, CancellationToken token = default);
    Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default);
    /// <summary>
    /// The count and the technician check return plain values rather than tasks, unlike the other
    /// queries.
    /// </summary>
    public int GetAssignmentsCount(CancellationToken token = default);
    Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default);
    public bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default);
}
