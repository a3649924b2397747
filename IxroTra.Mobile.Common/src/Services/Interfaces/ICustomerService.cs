/*
 * Declares customer reads: lists by company code, optionally narrowed by cost center code, and a
 * single Customer by customer code, each with an optional token.
 */
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
  public interface ICustomerService
  {
    Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token = default(CancellationToken));
    Task<List<Customer>> GetAllCustomersForCompanyCode(string itemIdentifier, CancellationToken token = default(CancellationToken));
    Task<Customer> GetCustomerAsync(string customerCode, CancellationToken token = default(CancellationToken));
  }
}
