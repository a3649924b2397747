/*
 * Reads all technicians for a company code, or one technician by a string identifier.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ITechnicianService
{
    Task<List<Technician>> GetAllTechnicians(string companyCode, CancellationToken token = default);
    Task<Technician> GetTechnicianAsync(string itemIdentifier, CancellationToken token = default);
}
