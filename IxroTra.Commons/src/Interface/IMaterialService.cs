/*
 * Service operations for the materials of a work order: list by work order, fetch one by id,
 * upsert and delete.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IMaterialService
{
    Task<List<Material>> GetMaterialsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task<Material> GetMaterialAsync(Guid materialId, CancellationToken cancellationToken = default);
    Task UpsertMaterial(Material material, CancellationToken token = default);
    Task DeleteMaterial(Material material, CancellationToken token = default);
}
