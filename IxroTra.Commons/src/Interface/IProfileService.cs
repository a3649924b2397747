/*
 * Service lookup of a technician's cost centers by technician code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IProfileService
{
    Task<List<TechnicianCostCenter>> GetTechnicianCostCentersAsync(string technicianCode, CancellationToken token = default);
}
