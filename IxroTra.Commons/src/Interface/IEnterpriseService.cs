/*
 * Enterprise service that finds one enterprise by id, lists them all, and sets the default
 * enterprise.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IEnterpriseService
{
    Task<Enterprise?> GetEnterpriseById(int enterpriseId, CancellationToken token = default);
    Task<List<Enterprise>> GetAllEnterprises(CancellationToken token = default);
    
    Task SetDefaultEnterprise(CancellationToken token = default);
}
