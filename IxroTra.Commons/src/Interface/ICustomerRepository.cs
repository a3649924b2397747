/*
 * Customer storage with lists for a whole company and lists filtered by cost center; both queries
 * require a token.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICustomerRepository : IRepository<Customer>, ISyncableModelRepository<Customer>
{
    Task<List<Customer>> GetAllCustomersForCompanyCodeAsync(string id, CancellationToken token);
    Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token);
}
