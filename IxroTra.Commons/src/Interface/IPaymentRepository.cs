/*
 * Payment storage with queries over many work orders, bulk create, and a lookup by company and
 * work order code that returns a single payment.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPaymentRepository : IRepository<Payment>, ISyncableModelRepository<Payment>
{
    Task<List<Payment>> GetWorkOrderPayments(IEnumerable<Guid> workOrderIds, CancellationToken token);
    Task<bool> CreateAllPayments(List<Payment> payments, CancellationToken token);
    Task<Payment> PaymentsInitiatedForWorkOrder(string companyCode, string workOrderCode, CancellationToken token);
}
