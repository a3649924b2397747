/*
 * Service operations for purchase orders: listing per work order, lookup by id, upsert, update,
 * and a check whether a work order is a job work order.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IPurchaseOrderService
{
    Task<List<PurchaseOrder>> GetPurchaseOrdersAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task UpsertPurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default);
    Task<PurchaseOrder> GetPurchaseOrderAsync(Guid itemIdentifier, CancellationToken token = default);
    Task UpdatePurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default);
    Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default);
}
