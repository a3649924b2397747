/*
 * Storage contract for the purchase orders of work orders. It adds queries over many or one work
 * order, a count, and bulk create and delete on top of the generic repository.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPurchaseOrderRepository : IRepository<PurchaseOrder>, ISyncableModelRepository<PurchaseOrder>
{
    Task<List<PurchaseOrder>> GetWorkOrderPurchaseOrders(IEnumerable<Guid> workOrderIds, CancellationToken token);
    Task<List<PurchaseOrder>> GetWorkOrderPurchaseOrders(Guid workOrderId, CancellationToken token = default);
    Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default);
    Task<bool> CreateAllPurchaseOrders(List<PurchaseOrder> items, CancellationToken token);
    Task DeletePurchaseOrders(List<PurchaseOrder> purchaseOrders, CancellationToken token = default);
}
