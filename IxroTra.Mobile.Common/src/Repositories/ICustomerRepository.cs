/*
 * Declares customer storage on IRepository and ISyncableModelRepository, with two list reads keyed
 * by company code, one narrowed further by cost center code; both need an explicit token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface ICustomerRepository : IRepository<Customer>, ISyncableModelRepository<Customer>
	{
        Task<List<Customer>> GetAllCustomersForCompanyCodeAsync(string id, CancellationToken token);
        Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token);
    }
}
