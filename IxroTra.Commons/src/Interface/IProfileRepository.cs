/*
 * Profile storage that also lists a technician's cost centers by technician code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IProfileRepository : IRepository<Profile>, ISyncableModelRepository<Profile>
{
    Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default);
}
