#region

using IxroTra.Commons.Interface;
using IxroTra.Models;

#endregion

namespace IxroTra.Commons.Services
{
    /// <summary>
    ///     Implements purchase order services.
    /// </summary>
    public class PurchaseOrderService : BaseService, IPurchaseOrderService
    {
        /// <summary>
        ///     Gets or sets the Workorder Repository.
        /// </summary>
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        /// <summary>
        ///     Gets or sets the Purchase Order Repository.
        /// </summary>
        public IPurchaseOrderRepository PurchaseOrderRepository { get; set; }

        /// <summary>
        ///     Creates instance for the <see cref="PurchaseOrderService" /> class.
        /// </summary>
        public PurchaseOrderService(
            ISyncManager syncManager,
            IAppSettingService appSettingService,
            IxroTra.Commons.Interface.Logger.ILogger logger,
            IWorkOrderRepository workOrderRepository,
            IPurchaseOrderRepository purchaseOrderRepository)
            : base(
                syncManager,
                appSettingService,
                logger
            )
        {
            WorkOrderRepository = workOrderRepository;
            PurchaseOrderRepository = purchaseOrderRepository;
        }

        /// <summary>
        ///     Gets all purchase orders of a work order async
        /// </summary>
        /// <param name="workOrderId">Workorder Id for which we need to get the purchase orders</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Purchase orders.</returns>
        public async Task<List<PurchaseOrder>> GetPurchaseOrdersAsync(
            Guid workOrderId,
            CancellationToken cancellationToken = default)
        {
            // The linked source cancels the read when either the caller's token or the
            // service-wide Token fires, so a shutdown of the service stops work started by any
            // caller.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await PurchaseOrderRepository.GetWorkOrderPurchaseOrders(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is reported as an empty list rather than thrown, so callers cannot
                // tell "cancelled" from "no purchase orders"; other exceptions still propagate.
                return new List<PurchaseOrder>();
            }
        }

        /// <summary>
        ///     Creates or updates a purchase order async
        /// </summary>
        /// <param name="purchaseOrder">Purchase order object</param>
        /// <param name="token">Cancellation token</param>
        public async Task UpsertPurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // A null purchase order is silently ignored; nothing is written or logged.
                if (purchaseOrder != null)
                {
                    // Marking for sending queues the record for the next sync; it must happen
                    // before the write so the flag is stored with the row.
                    purchaseOrder.MarkForSending();
                    // LastModified is stamped in UTC so the sync can compare times across devices
                    // regardless of local time zone.
                    purchaseOrder.LastModified = DateTime.UtcNow;
                    await PurchaseOrderRepository.Upsert(purchaseOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException exception)
            {
                // Only cancellation is caught and logged here; repository failures of any other
                // kind reach the caller.
                _logger.Log($"Error in creating purchase order {exception.Message}");
            }
        }

        /// <summary>
        ///     Gets purchase order async based on the parameters
        /// </summary>
        /// <param name="itemIdentifier">itemIdentifier</param>
        /// <param name="token">Cancellation token</param>
        /// <returns>Purchase order.</returns>
        public async Task<PurchaseOrder> GetPurchaseOrderAsync(Guid itemIdentifier, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var purchaseOrder = await PurchaseOrderRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
                return purchaseOrder;
            }
            catch (OperationCanceledException exception)
            {
                _logger.Log($"Error in fetching purchase order {itemIdentifier} - {exception.Message}");
                // Null is returned both when cancelled and, presumably, when the repository finds
                // nothing, so callers must handle null either way.
                return null;
            }
        }

        /// <summary>
        ///     Update purchase order async
        /// </summary>
        /// <param name="purchaseOrder">Purchase order object</param>
        /// <param name="token">Cancellation token</param>
        public async Task UpdatePurchaseOrder(PurchaseOrder purchaseOrder, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (purchaseOrder != null)
                {
                    purchaseOrder.MarkForSending();
                    purchaseOrder.LastModified = DateTime.UtcNow;
                    // Unlike UpsertPurchaseOrder this calls Update, so the record is expected to
                    // already exist in the store.
                    await PurchaseOrderRepository.Update(purchaseOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException exception)
            {
                _logger.Log($"Error in updating purchase order {exception.Message}");
            }
        }

        /// <summary>
        ///     Checks whether the workorder is Job type
        /// </summary>
        /// <param name="workOrderId">workOrderId</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>True if the work order is a job work order.</returns>
        public async Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            bool isJobWorkOrder = false;
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                // The read uses the caller's token rather than the linked one, so cancelling the
                // service-wide Token does not stop this read.
                var workorder = await WorkOrderRepository.Read(workOrderId, cancellationToken);
                if (workorder != null)
                {
                    isJobWorkOrder = workorder.JobWorkOrder;
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in fetching IsJobWorkOrder : " + ex.Message);
            }
            // False is returned for a missing work order or a cancelled read, not only for a
            // non-job work order.
            return isJobWorkOrder;
        }
    }
}
