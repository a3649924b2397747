/*
 * Storage contract for work-order materials. It layers per-work-order queries, a count, unbilled
 * filtering, and bulk create and delete on top of the generic and sync repository contracts.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IMaterialRepository : IRepository<Material>, ISyncableModelRepository<Material>
{
    /// <summary>
    /// The token in this overload has no default, unlike in the single-id overload.
    /// </summary>
    Task<List<Material>> GetWorkOrderMaterials(IEnumerable<Guid> workOrderIds, CancellationToken token);
    Task<List<Material>> GetWorkOrderMaterials(Guid workOrderId, CancellationToken token = default);
    Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default);
    Task<List<Material>> GetUnBilledMaterials(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<bool> CreateAllMaterials(List<Material> items, CancellationToken token);
    Task DeleteMaterials(IEnumerable<Material> materials, CancellationToken token = default);
}
