/*
 * Customer service that lists customers by company, or by company and cost center, and returns one
 * customer by code with a non-nullable result.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICustomerService
{
    Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token = default);
    Task<List<Customer>> GetAllCustomersForCompanyCode(string itemIdentifier, CancellationToken token = default);
    Task<Customer> GetCustomerAsync(string customerCode, CancellationToken token = default);
}
