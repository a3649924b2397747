/*
 * Looks up customers through an injected repository in three ways: all customers for a company
 * code, one customer by code, and customers filtered by company and cost center. Each call links
 * the caller's token with the service's Token. On cancellation, the list queries return a new
 * empty list and the single lookup returns null, so nothing is thrown. Other exceptions pass
 * through unchanged.
 */
using IxroTra.Models;
using IxroTra.Mobile.Common.Repositories;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services.Interfaces
{
    public class CustomerService : BaseService, ICustomerService
    {
        /// <summary>
        /// Unity fills this by property injection, and every method here dereferences it.
        /// </summary>
        [Dependency]
        public ICustomerRepository CustomerRepository { get; set; }

        /// <summary>
        /// itemIdentifier is passed unchanged as the company code to the repository query.
        /// </summary>
        public async Task<List<Customer>> GetAllCustomersForCompanyCode(string itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await CustomerRepository.GetAllCustomersForCompanyCodeAsync(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // A fresh empty list is created on each cancellation, so it looks the same to
                    // callers as a query that found no customers.
                    return new List<Customer>();
                }
            }
        }

        public async Task<Customer> GetCustomerAsync(string customerCode, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    return await CustomerRepository.Read(customerCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // Returning null means a cancelled read looks the same as a customer code that
                    // does not exist.
                    return null;
                }
            }
        }

        public async Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token = default(CancellationToken))
		{		
			// Cancelling either the caller's token or the service's Token stops this query.
			using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
			{
				try
				{
					return await CustomerRepository.GetAllCustomersFilteredByCostCenterCodeAsync(companyCode, costCenterCode, linkedCts.Token).ConfigureAwait(false);
				}
				catch (OperationCanceledException)
				{
					return new List<Customer>();
				}
			}
		}
    }
}
