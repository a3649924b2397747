/*
 * Service access to the payment initiated for a work order, looked up by company and work order
 * code, plus add-or-update.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;
public interface IPaymentService
{
    Task<Payment> GetPaymentsInitiatedForWorkOrder(string companyCode, string workOrderCode, CancellationToken cancellationToken = default);
    Task AddOrUpdatePaymentAsync(Payment paymentToBeAddedOrUpdated, CancellationToken cancellationToken = default);
}
