/*
 * Declares the material operations for a work order: listing its materials, reading one by id, and
 * saving or deleting a material, each with an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Mobile.MaterialModule.Services.Interfaces
{
    public interface IMaterialService
    {
        Task<List<Material>> GetMaterialsAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task<Material> GetMaterialAsync(Guid materialId, CancellationToken cancellationToken = default);
        Task UpsertMaterial(Material material, CancellationToken token = default);
        Task DeleteMaterial(Material material, CancellationToken token = default);
    }
}
