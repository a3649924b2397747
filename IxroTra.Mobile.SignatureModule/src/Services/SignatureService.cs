/*
 * Builds and saves the data behind the customer signature step of a work order, reading through
 * injected repositories. GetSignatureInformation gathers the work order, its completed-work note,
 * unbilled items, purchase orders and site contacts into one SignatureInformation, splitting labor
 * by pay-type code; GetPurchaseOrders repeats the same purchase-order sort on its own.
 * InserSignatureDetail turns a captured signature into a new record queued for sending, and
 * DeleteOtherCharge soft-deletes a charge through an update. Each method links the caller's token
 * with the base service's Token, and failures are logged rather than thrown, except that
 * IsJobWorkOrder and DeleteOtherCharge catch only cancellation.
 */
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.SignatureModule.Models;
using IxroTra.Mobile.SignatureModule.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.SignatureModule.Services
{
    /// <summary>
    /// IxroTra.Mobile.SignatureModule.Services.SignatureService
    /// </summary>
    public class SignatureService : BaseService, ISignatureService
    {
        /// <summary>
        /// Pay-type codes for company equipment labor. EU is dropped from the ordinary labor list,
        /// and all four codes select entries for the equipment list. These are public writable
        /// fields, so changing one at run time changes both filters.
        /// </summary>
        public string EquipmentUsage = "EU";
        public string EquipmentRegular = "ER";
        public string EquipmentOverTime = "EO";
        public string EquipmentDoubleTime = "ED";

        /// <summary>
        /// Repositories are set by Unity property injection after construction, so none of them can
        /// be used inside a constructor.
        /// </summary>
        [Dependency]
        public ISignatureRepository SignatureRepository { get; set; }

        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        [Dependency]
        public INoteRepository NoteRepository { get; set; }

        [Dependency]
        public IPurchaseOrderRepository PurchaseOrderRepository { get; set; }

        [Dependency]
        public IMaterialRepository MaterialRepository { get; set; }

        [Dependency]
        public ITaskRepository TaskRepository { get; set; }

        [Dependency]
        public ISiteContactsRepository SiteContactsRepository { get; set; }

        [Dependency]
        public IOtherChargesRepository OtherChargesRepository { get; set; }

        /// <summary>
        /// Get signature information required for signature page
        /// </summary>
        /// <param name="workOrderId">work order id</param>
        /// <param name="cancellationToken">cancellation token</param>
        public async Task<SignatureInformation> GetSignatureInformation(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Returns null when the work order is not found or when any step throws, logging the
            // exception message. The repository calls run one after another, each awaited before
            // the next starts.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var workOrder = await WorkOrderRepository.Read(workOrderId, cancellationToken);
                    // Read before the null check; when the work order is missing this is null but
                    // never used.
                    string siteId = workOrder?.JobSiteId;
                    if (workOrder != null)
                    {
                        Note workCompletedNote = await NoteRepository.GetWorkCompletedNote(workOrderId, cancellationToken);
                        List<Material> workOrderMaterials = await MaterialRepository.GetUnBilledMaterials(workOrderId, cancellationToken);
                        List<PurchaseOrder> purchaseOrders = await PurchaseOrderRepository.GetWorkOrderPurchaseOrders(workOrderId, cancellationToken);
                        List<OtherCharge> workOrderOtherCharges = await OtherChargesRepository.GetUnBilledOtherCharges(workOrderId, cancellationToken);
                        List<WorkOrderTask> workOrderTasks = await TaskRepository.GetUnBilledTasks(workOrderId, cancellationToken);

                        // Both contact lookups use the work order's job site id, which can be
                        // null; a null primary contact leaves both primary contact fields null.
                        List<SiteContacts> siteContacts = await SiteContactsRepository.GetSiteContactsForSite(siteId, cancellationToken);
                        SiteContacts primarySiteContacts = await SiteContactsRepository.GetSiteContactForSite(siteId, cancellationToken);

                        // Labor is kept only when it is neither deleted nor billed. UnbilledLabors
                        // then takes every pay type except EU, while UnbilledCompanyEquipments
                        // takes EU, ER, EO and ED. If the work order's Labors is null, both lists
                        // become null instead of the empty defaults. Purchase orders are sorted
                        // with blank codes last, then by code: codes B, blank and A come out as A,
                        // B, blank.
                        SignatureInformation SignatureInfo = new SignatureInformation
                        {
                            WorkOrderId = workOrder.Id,
                            ContactName = workOrder.ContactName,
                            CustomerEmail = workOrder.Customer?.CustomerEmail,
                            PrimarySiteContact = primarySiteContacts?.ContactName,
                            PrimarySiteContactEmail = primarySiteContacts?.Email,
                            WorkCompletedNote = workCompletedNote,
                            UnbilledLabors = workOrder.Labors?.Where(l => !l.IsDeleted && !l.Billed && l.PayType != EquipmentUsage).ToList(),
                            UnbilledMaterials = workOrderMaterials,
                            UnbilledOtherCharges = workOrderOtherCharges,
                            UnbilledTasks = workOrderTasks,
                            SiteContacts = siteContacts,
                            PurchaseOrders = purchaseOrders.OrderBy(po => string.IsNullOrWhiteSpace(po.PurchaseOrderCode)).ThenBy(po => po.PurchaseOrderCode).ToList(),
                            UnbilledCompanyEquipments = workOrder.Labors?.Where(l => !l.IsDeleted && !l.Billed && (l.PayType == EquipmentUsage || l.PayType == EquipmentRegular || l.PayType == EquipmentOverTime || l.PayType == EquipmentDoubleTime)).ToList()
                        };

                        return SignatureInfo;
                    }
                }
                catch (Exception e)
                {
                    // Cancellation is caught here as well, so a canceled load also returns null
                    // instead of throwing.
                    Logger.Log($"Exception in SignatureService - GetSignatureInformation - {e.Message}");
                }

                return null;
            }
        }

        /// <summary>
        /// Insert Signature details into database. 
        /// </summary>
        /// <param name="notes">User Added Notes</param>
        /// <param name="signatureDetail">Buttons for journey</param>
        /// <param name="dateTimeOfConfirmation">Date and Time</param>
        /// <param name="workOrderId">Workorder Id</param>
        /// <param name="contactNameForDisplay">Contact Name for display</param>
        /// <param name="customerEmailForDisplay">Customer Email</param>
        /// <param name="totalTaxes">Taxes</param>
        /// <param name="base64Signature">Byte stream for facilitating retrieval later.</param>
        /// <param name="cancellationToken">cancellationToken</param>
        /// <param name="showPoNotes">showPoNotes</param>
        /// <param name="pricingVisibility">pricingVisibility</param>
        public async Task<int> InserSignatureDetail(List<SignatureNote> notes, List<SignatureDetail> signatureDetail,
            DateTime dateTimeOfConfirmation, Guid workOrderId, string contactNameForDisplay,
            string customerEmailForDisplay, double totalTaxes, string base64Signature, bool pricingVisibility, bool showPoNotes, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Returns the count from SignatureRepository.Create, or 0 if anything throws, so
            // callers see failure only as zero.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                int successCount = 0;

                try
                {
                    // The work order is read only for its summary note; if it is missing,
                    // WorkSummary is null and the signature is still saved.
                    var workOrder = await WorkOrderRepository.Read(workOrderId);
                    // A fresh Guid on every call means calling twice stores two separate
                    // signatures for the same work order.
                    Signature signature = new Signature
                    {
                        Id = Guid.NewGuid(),
                        WorkOrderId = workOrderId,
                        CustomerName = contactNameForDisplay,
                        CustomerEmails = customerEmailForDisplay,
                        Notes = notes,
                        SignatureDetails = signatureDetail,
                        SignatureDateTime = dateTimeOfConfirmation,
                        TaxAmount = totalTaxes,
                        WorkSummary = workOrder?.SummaryNote,
                        Base64Signature = base64Signature,
                        PricingVisibility = pricingVisibility,
                        ShowPONotes = showPoNotes
                    };
                    // Marking for sending and stamping LastModified in UTC happen before Create,
                    // so the stored record already carries both.
                    signature.MarkForSending();
                    signature.LastModified = DateTime.UtcNow;
                    successCount = await SignatureRepository.Create(signature, cancellationToken);
                }
                catch (Exception e)
                {
                    Logger.Log($"Exception in SignatureService - InserSignatureDetail - {e.Message}");
                }

                return successCount;
            }
        }

        /// <summary>
        /// if work order is type of job
        /// </summary>
        /// <param name="workOrderId">work order id</param>
        /// <param name="cancellationToken">cancellation token</param>
        public async Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Stays false when the work order is not found or the read is canceled.
            var isJobWorkOrder = false;
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var workOrder = await WorkOrderRepository.Read(workOrderId, cancellationToken).ConfigureAwait(false);
                    if (workOrder != null)
                    {
                        isJobWorkOrder = workOrder.JobWorkOrder;
                    }
                }
                catch (OperationCanceledException ex)
                {
                    // Only cancellation is caught; any other exception from the read reaches the
                    // caller.
                    Logger.Log($"Error in fetching IsJobWorkOrder : {ex.Message}");
                }
            }
            return isJobWorkOrder;
        }

        /// <summary>
        /// Delete other charge
        /// </summary>
        /// <param name="otherCharge">OtherCharges</param>
        /// <param name="token">cancellationToken</param>
        public async Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default(CancellationToken))
        {
            // Soft delete: the charge is flagged and written back through Update rather than
            // removed, and a null charge does nothing.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (otherCharge != null)
                    {
                        otherCharge.MarkForDeletion();
                        otherCharge.IsDeleted = true;
                        otherCharge.LastModified = DateTime.UtcNow;
                        // The update uses the linked token, so either the caller's token or the
                        // service's Token can cancel it.
                        await OtherChargesRepository.Update(otherCharge, linkedCts.Token).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException ex)
                {
                    // Only cancellation is handled; other failures from Update propagate to the
                    // caller.
                    Logger.Log($"Error in deleting other charge {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Get work order purchase orders
        /// </summary>
        /// <param name="workOrderId">workOrderId</param>
        /// <param name="cancellationToken">cancellationToken</param>
        public async Task<List<PurchaseOrder>> GetPurchaseOrders(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Applies the same ordering as GetSignatureInformation: purchase orders with a code
            // come first in code order, and blank or whitespace codes come last.
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var purchaseOrders = await PurchaseOrderRepository.GetWorkOrderPurchaseOrders(workOrderId, cancellationToken);
                    return purchaseOrders.OrderBy(po => string.IsNullOrWhiteSpace(po.PurchaseOrderCode)).ThenBy(po => po.PurchaseOrderCode).ToList();
                }
                catch (Exception e)
                {
                    Logger.Log($"Exception in SignatureService - GetPurchaseOrders - {e.Message}");
                    // Any failure, including a null result from the repository making the sort
                    // throw, yields an empty list rather than null.
                    return new List<PurchaseOrder>();
                }
            }
        }
    }
}
