/*
 * Handles the other charges of a work order together with the catalogue of chargeable items for a
 * company. Reads go through the charge and item repositories, and IsJobWorkOrder reads the work
 * order itself to report its job flag. Adds pass the list straight to the repository, updates mark
 * the charge for sending, and deletes are always soft: the row is kept and flagged. Each method
 * links the caller's token with the service Token; a cancellation is logged, except in the work
 * order listing, and becomes null, an empty list, false or a no-op.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class OtherChargesService : BaseService, IOtherChargesService
    {
        /// <summary>
        /// These repository properties have public setters, so a caller can replace them after
        /// construction.
        /// </summary>
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        public IOtherChargesRepository OtherChargesRepository { get; set; }
        public IOtherChargeItemRepository OtherChargeItemRepository { get; set; }

        public OtherChargesService(IWorkOrderRepository workOrderRepository, IOtherChargesRepository otherChargesRepository, IOtherChargeItemRepository otherChargeItemRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
        {
            WorkOrderRepository = workOrderRepository;
            OtherChargesRepository = otherChargesRepository;
            OtherChargeItemRepository = otherChargeItemRepository;
        }

        /// <summary>
        /// Returns null both when the charge is missing and when the read is cancelled.
        /// </summary>
        public async Task<OtherCharge?> GetOtherChargeAsync(Guid otherChargeId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await OtherChargesRepository.GetOtherCharge(otherChargeId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log($"Error in fetching other charge {otherChargeId} - {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Items are fetched per company code, so charge items of other companies are not returned.
        /// </summary>
        public async Task<List<OtherChargeItem>> GetOtherChargeItemsAsync(string companyCode, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await OtherChargeItemRepository.GetAllOtherChargeItemsAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in fetching other charge items - " + ex.Message);
                return new List<OtherChargeItem>();
            }
        }        

        public async Task<List<OtherCharge>> GetOtherChargesAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                // Cancellation here returns an empty list without logging, unlike the other reads
                // in this class.
                return await OtherChargesRepository.GetWorkOrderOtherCharges(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<OtherCharge>();
            }
        }

        public async Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            // False is the default and stays false when the work order is missing or the read is
            // cancelled, so false does not prove the work order exists.
            var isJobWorkOrder = false;
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(workOrderId, cancellationToken);
                if(workOrder is not null)
                {
                    isJobWorkOrder = workOrder.JobWorkOrder;
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in fetching IsJobWorkOrder : " + ex.Message);
            }
            return isJobWorkOrder;
        }

        /// <summary>
        /// The list is handed to CreateAll as is, without MarkForSending or a timestamp, so any
        /// sync state must already be set on each item.
        /// </summary>
        public async Task AddNewOtherCharges(List<OtherCharge> otherCharges, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                // An empty list is passed through; what CreateAll does with it depends on the
                // repository.
                await OtherChargesRepository.CreateAll(otherCharges, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in adding new other charges " + ex.Message);
            }
        }

        public async Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                // A null charge is ignored.
                if (otherCharge is not null)
                {
                    // Charges are never removed here: even unsynced ones are kept with deletion
                    // flags and a UTC timestamp, unlike materials.
                    otherCharge.MarkForDeletion();
                    otherCharge.IsDeleted = true;
                    otherCharge.LastModified = DateTime.UtcNow;
                    await OtherChargesRepository.Update(otherCharge, cancellationToken).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in deleting other charge " + ex.Message);
            }
        }

        public async Task UpdateOtherCharge(OtherCharge otherCharge, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                if (otherCharge is not null)
                {
                    // The charge is marked for sending and stamped before the write so the stored
                    // row records it as changed.
                    otherCharge.MarkForSending();
                    otherCharge.LastModified = DateTime.UtcNow;
                    await OtherChargesRepository.Update(otherCharge, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException ex)
            {
                _logger.Log("Error in updating other charge " + ex.Message);
            }
        }
    }
}
