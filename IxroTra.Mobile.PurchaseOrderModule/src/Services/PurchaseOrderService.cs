/*
 * Implements the purchase-order operations over repositories supplied through Unity property
 * injection. Each method links the caller's token with the inherited Token, so cancelling either
 * one stops the repository call. Writes mark the order for sending and set LastModified in UTC
 * before calling the repository's Upsert or Update. Cancellation is caught rather than rethrown:
 * reads return an empty list, null or false, and writes log the message and return.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using IxroTra.Mobile.PurchaseOrderModule.Services.Interfaces;
using IxroTra.Mobile.Common.Repositories;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services;
using Unity.Attributes;
using IxroTra.Models;

namespace IxroTra.Mobile.PurchaseOrderModule.Services
{
    public class PurchaseOrderService : BaseService, IPurchaseOrderService
    {
        /// <summary>
        /// Set by the Unity container through the Dependency attribute and null until then; only
        /// IsJobWorkOrder reads it.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        [Dependency]
        public IPurchaseOrderRepository PurchaseOrderRepository { get; set; }

        public async Task<List<PurchaseOrder>> GetPurchaseOrdersAsync(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The linked source cancels when either the caller's token or the service-wide Token
            // cancels, and it is disposed when the using block ends.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var purchaseOrders = await PurchaseOrderRepository.GetWorkOrderPurchaseOrders(workOrderId, linkedCts.Token).ConfigureAwait(false);

                    return purchaseOrders;

                }
                catch (OperationCanceledException)
                {
                    // A cancelled fetch returns a new empty list instead of propagating the
                    // exception.
                    return new List<PurchaseOrder>();
                }
            }
        }

        public async Task UpsertPurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // A null order is skipped without error, so nothing is written.
                    if (purchaseOrder != null)
                    {
                        // Marking and stamping happen before the write so that the stored copy
                        // carries both the send flag and the new timestamp.
                        purchaseOrder.MarkForSending();
                        purchaseOrder.LastModified = DateTime.UtcNow;

                        await PurchaseOrderRepository.Upsert(purchaseOrder, linkedCts.Token).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException exception)
                {
                    // The cancellation is logged with its message and the task completes normally,
                    // so awaiting callers see no exception.
                    Logger.Log($"Error in creating purchase order {exception.Message}");
                    return;
                }
            }
        }

        public async Task<PurchaseOrder> GetPurchaseOrderAsync(Guid itemIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                     return await PurchaseOrderRepository.Read(itemIdentifier, linkedCts.Token)
                        .ConfigureAwait(false);
                }
                catch (OperationCanceledException exception)
                {
                    Logger.Log($"Error in fetching purchase order {itemIdentifier} - {exception.Message}");
                }

                // Reached only after a cancellation has been logged; a successful read returns
                // from inside the try.
                return null;
            }
        }

        public async Task UpdatePurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (purchaseOrder != null)
                    {
                        purchaseOrder.MarkForSending();
                        purchaseOrder.LastModified = DateTime.UtcNow;

                        // Applies the same marking as the upsert but persists through the
                        // repository's Update rather than Upsert.
                        await PurchaseOrderRepository.Update(purchaseOrder, linkedCts.Token).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException exception)
                {
                    Logger.Log($"Error in updating purchase order {exception.Message}");
                    return;
                }
            }
        }

        public async Task<bool> IsJobWorkOrder(System.Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Stays false when the work order is not found or the read is cancelled.
            bool isJobWorkOrder = false;
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var workOrder = await WorkOrderRepository.Read(workOrderId, cancellationToken);
                    if (workOrder != null)
                    {
                        isJobWorkOrder = workOrder.JobWorkOrder;
                    }
                }
                catch (OperationCanceledException exception)
                {
                    Logger.Log($"Error in fetching IsJobWorkOrder : {exception.Message}");
                   
                }
                return isJobWorkOrder;
            }
        }
    }
}
