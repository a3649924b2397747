/*
 * Reads customers through the customer repository: all customers for a company code, one customer
 * by its code, or those for a company filtered by cost center. Each method links the caller's
 * token with the service's Token from BaseService. Each turns cancellation into an empty result
 * rather than an exception.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;
using System.Threading;

namespace IxroTra.Commons.Services;

public class CustomerService : BaseService, ICustomerService
{
    /// <summary>
    /// Set by the constructor but publicly settable, so a caller can swap the repository after
    /// construction.
    /// </summary>
    public ICustomerRepository _customerRepository { get; set; }

    public CustomerService(ICustomerRepository CustomerRepository, ISyncManager syncManager,
        IAppSettingService appSettingService, Interface.Logger.ILogger logger) : base(syncManager, appSettingService, logger)
    {
        _customerRepository = CustomerRepository;
    }

    /// <summary>
    /// This method gets all Customers
    /// </summary>
    /// <returns></returns>
    public async Task<List<Customer>> GetAllCustomersForCompanyCode(string itemIdentifier,
        CancellationToken token = default)
    {
        // The parameter named itemIdentifier is passed to the repository as the company code.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            List<Customer> response = await _customerRepository.GetAllCustomersForCompanyCodeAsync(itemIdentifier, linkedCts.Token).ConfigureAwait(false);

            return response;
        }
        catch (OperationCanceledException)
        {
            return new List<Customer>();
        }
    }

    public async Task<Customer> GetCustomerAsync(string customerCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await _customerRepository.Read(customerCode, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Cancellation returns null, so callers must handle a null customer.
            return null;
        }
    }

    public async Task<List<Customer>> GetAllCustomersFilteredByCostCenterCodeAsync(string companyCode, string costCenterCode, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            List<Customer> response = await _customerRepository.GetAllCustomersFilteredByCostCenterCodeAsync(companyCode, costCenterCode, linkedCts.Token).ConfigureAwait(false);

            return response;
        }
        catch (OperationCanceledException)
        {
            // Other exceptions from the repository are not caught here.
            return new List<Customer>();
        }
    }
}
