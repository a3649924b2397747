using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.SignatureModule.Models;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.SignatureModule.Services.Interfaces
{
    /// <summary>
    /// IxroTra.Mobile.SignatureModule.Services.Interfaces.ISignatureService
    /// </summary>
    public interface ISignatureService 
    {
        /// <summary>
        /// Get signature information required for signature page
        /// </summary>
        /// <param name="workOrderId">work order id</param>
        /// <param name="cancellationToken">cancellation token</param>
        Task<SignatureInformation> GetSignatureInformation(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the number of records created; 0 means the save failed and the error was logged.
        /// </summary>
        Task<int> InserSignatureDetail(List<SignatureNote> notes, List<SignatureDetail> signatureDetail,
            DateTime dateTimeOfConfirmation, Guid workOrderId, string contactNameForDisplay,
            string customerEmailForDisplay, double totalTaxes, string base64Signature, bool pricingVisibility, bool showPoNotes, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Ordered with coded purchase orders first; returns an empty list on failure instead of
        /// throwing.
        /// </summary>
        Task<List<PurchaseOrder>> GetPurchaseOrders(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// if work order is type of job
        /// </summary>
        /// <param name="workOrderId">work order id</param>
        /// <param name="cancellationToken">cancellation token</param>
        Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Soft deletes the charge by flagging it and saving it; a null charge does nothing.
        /// </summary>
        Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default(CancellationToken));
    }
}
