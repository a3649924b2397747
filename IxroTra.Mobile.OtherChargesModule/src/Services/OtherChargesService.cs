/*
 * Wraps the work order, other charge and other charge item repositories, which the container
 * injects through properties, with cancellation handling. Most methods give the repository a token
 * linked from the caller's token and the inherited service Token, so cancelling either one stops
 * the call. Only OperationCanceledException is caught. Reads then return null, an empty list or
 * false, and writes are logged and dropped, while any other exception reaches the caller. Deleting
 * is a soft delete: the charge is flagged and saved through the same Update call used for edits.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.OtherChargesModule.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;

namespace IxroTra.Mobile.OtherChargesModule.Services
{
    public class OtherChargesService : BaseService, IOtherChargesService
    {        
        /// <summary>
        /// Set by the Unity container after construction through the Dependency attribute, so an
        /// instance built without the container has null repositories.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        [Dependency]
        public IOtherChargesRepository OtherChargesRepository { get; set; }

        [Dependency]
        public IOtherChargeItemRepository OtherChargeItemRepository { get; set; }

        public async Task<OtherCharge> GetOtherChargeAsync(Guid otherChargeId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Disposing the linked source when the using block ends detaches it from both parent
            // tokens.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await OtherChargesRepository.GetOtherCharge(otherChargeId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    // A cancelled fetch is logged and yields null, so callers must handle a null
                    // charge.
                    Logger.Log($"Error in fetching other charge {otherChargeId} - {ex.Message}");
                    return null;
                }
            }
        }

        public async Task<List<OtherCharge>> GetOtherChargesAsync(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {            
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await OtherChargesRepository.GetWorkOrderOtherCharges(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation yields an empty list without logging, so callers cannot tell a
                    // cancelled read from a work order with no charges.
                    return new List<OtherCharge>();
                }
            }
        }

        public async Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Stays false when the work order is not found or the read is cancelled.
            var isJobWorkOrder = false;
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
                catch (OperationCanceledException ex)
                {
                    // A cancelled read is logged, and the method then reports false.
                    Logger.Log("Error in fetching IsJobWorkOrder : " + ex.Message);
                }
            }
            return isJobWorkOrder;
        }

        public async Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // A null charge is ignored without error.
                    if (otherCharge != null)
                    {
                        // The charge is flagged for deletion and kept in storage with IsDeleted
                        // set rather than removed, and the UTC timestamp records the change.
                        otherCharge.MarkForDeletion();
                        otherCharge.IsDeleted = true;
                        otherCharge.LastModified = DateTime.UtcNow;
                        await OtherChargesRepository.Update(otherCharge, linkedCts.Token).ConfigureAwait(false);                        
                    }
                }
                catch (OperationCanceledException ex)
                {
                    // Cancellation is logged and swallowed, so callers cannot tell whether the
                    // deletion was saved.
                    Logger.Log("Error in deleting other charge " + ex.Message);
                }
            }
        }

        public async Task UpdateOtherCharge(OtherCharge otherCharge, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (otherCharge != null)
                    {
                        // Flags the charge for sending before it is saved, so the edit is picked
                        // up for transmission.
                        otherCharge.MarkForSending();
                        otherCharge.LastModified = DateTime.UtcNow;
                        await OtherChargesRepository.Update(otherCharge, linkedCts.Token).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log("Error in updating other charge " + ex.Message);
                }
            }
        }

        public async Task<List<OtherChargeItem>> GetOtherChargeItemsAsync(string companyCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await OtherChargeItemRepository.GetAllOtherChargeItemsAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log("Error in fetching other charge items - " + ex.Message);
                    return new List<OtherChargeItem>();
                }
            }
        }
        
        public async Task AddNewOtherCharges(List<OtherCharge> otherCharges, CancellationToken token = default(CancellationToken))
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // The whole list goes to CreateAll in one call, and a null list is passed
                    // straight through with no check here.
                    await OtherChargesRepository.CreateAll(otherCharges ,linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log("Error in adding new other charges " + ex.Message);
                }
            }
        }
    }
}
