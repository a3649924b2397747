using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Technician store with generic and sync operations, where the company code is passed as object.
/// </summary>
public interface ITechnicianRepository : IRepository<Technician>, ISyncableModelRepository<Technician>
{
    Task<List<Technician>> GetAllTechniciansAsync(object companyCode, CancellationToken token = default);
}
