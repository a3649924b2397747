/*
 * Declares the asynchronous purchase-order operations: listing a work order's purchase orders,
 * reading one by identifier, inserting or updating one, and checking whether a work order is a job
 * work order. Every method takes an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using IxroTra.Models;

namespace IxroTra.Mobile.PurchaseOrderModule.Services.Interfaces
{
    public interface IPurchaseOrderService
    {
        Task<List<PurchaseOrder>> GetPurchaseOrdersAsync(Guid workOrderId, CancellationToken cancellationToken = new CancellationToken());

        Task UpsertPurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default(CancellationToken));
        
        Task<PurchaseOrder> GetPurchaseOrderAsync(Guid itemIdentifier, CancellationToken token = default(CancellationToken));

        Task UpdatePurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default(CancellationToken));

        Task<bool> IsJobWorkOrder(System.Guid workOrderId, CancellationToken cancellationToken = new CancellationToken());
    }
}
