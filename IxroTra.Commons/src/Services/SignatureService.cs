/*
 * Builds the data for a customer sign-off screen of a work order and stores the resulting
 * signature. GetSignatureInformation reads the work order, then its work-completed note, unbilled
 * materials, other charges, tasks, purchase orders and site contacts from separate repositories,
 * and splits the work order's labor into labor and company-equipment lists by pay type.
 * InserSignatureDetail wraps the caller's notes and details into a new Signature that is marked
 * for sending and then stored. Every method links the caller's token with the service-wide Token.
 * Handled failures are logged and turned into null, zero, false or an empty list; three methods
 * catch any exception, while IsJobWorkOrder and DeleteOtherCharge catch only cancellation.
 */
#region

using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;

#endregion

namespace IxroTra.Commons.Services
{
    /// <summary>
    ///     Implements Signature services.
    /// </summary>
    public class SignatureService : BaseService, ISignatureService
    {
        /// <summary>
        /// The repositories are public settable properties, so they can be replaced after
        /// construction; each method reads them at call time.
        /// </summary>
        public ISignatureRepository SignatureRepository { get; set; }

        public IWorkOrderRepository WorkOrderRepository { get; set; }

        public INoteRepository NoteRepository { get; set; }
        public IPurchaseOrderRepository PurchaseOrderRepository { get; set; }
        public IMaterialRepository MaterialRepository { get; set; }
        public ITaskRepository TaskRepository { get; set; }
        public ISiteContactsRepository SiteContactsRepository { get; set; }
        public IOtherChargesRepository OtherChargesRepository { get; set; }

        /// <summary>
        /// Pay-type codes that decide how labor is split in GetSignatureInformation. They are
        /// public writable fields, so changing one on an instance changes those filters on its next
        /// call.
        /// </summary>
        public string EquipmentUsage = "EU";
        public string EquipmentRegular = "ER";
        public string EquipmentOverTime = "EO";
        public string EquipmentDoubleTime = "ED";


        /// <summary>
        ///     Creates instance for the <see cref="SignatureService" /> class.
        /// </summary>
        public SignatureService(
            ISyncManager syncManager,
            IAppSettingService appSettingService,
            ILogger logger,
            ISignatureRepository signatureRepository,
            IWorkOrderRepository workOrderRepository,
            INoteRepository noteRepository,
        IPurchaseOrderRepository purchaseOrderRepository,
        IMaterialRepository materialRepository,
        ITaskRepository taskRepository,
        ISiteContactsRepository siteContactsRepository,
        IOtherChargesRepository otherChargesRepository)
            : base(
                syncManager,
                appSettingService,
                logger
            )
        {
            SignatureRepository = signatureRepository;
            WorkOrderRepository = workOrderRepository;
            NoteRepository = noteRepository;
            PurchaseOrderRepository = purchaseOrderRepository;
            MaterialRepository = materialRepository;
            TaskRepository = taskRepository;
            SiteContactsRepository = siteContactsRepository;
            OtherChargesRepository = otherChargesRepository;
        }

        /// <summary>
        ///     Gets signature information async
        /// </summary>
        /// <param name="workOrderId">Work Order Id parameter</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Signature information.</returns>
        public async Task<SignatureInformation> GetSignatureInformation(
            Guid workOrderId,
            CancellationToken cancellationToken = default)
        {
            // The linked source is cancelled when either the caller's token or the service-wide
            // Token is cancelled.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(workOrderId, cancellationToken);
                // siteId stays empty for a job work order or a missing one; only a non-job work
                // order supplies its JobSiteId to the two site contact lookups below.
                string siteId = "";
                if (workOrder != null && workOrder.JobWorkOrder == false)
                    siteId = workOrder.JobSiteId;

                // A missing work order skips every further read and falls through to the final
                // return null.
                if (workOrder != null)
                {
                    // The reads run one after another, each awaited before the next starts, so the
                    // total time is the sum of all of them.
                    var workCompletedNote = await NoteRepository.GetWorkCompletedNote(
                        workOrderId,
                        cancellationToken);
                    var workOrderMaterials = await MaterialRepository.GetUnBilledMaterials(workOrderId, cancellationToken);
                    var purchaseOrders = await PurchaseOrderRepository.GetWorkOrderPurchaseOrders(
                       workOrderId,
                       cancellationToken);
                    var workOrderOtherCharges = await OtherChargesRepository.GetUnBilledOtherCharges(workOrderId, cancellationToken);
                    var workOrderTasks = await TaskRepository.GetUnBilledTasks(workOrderId, cancellationToken);

                    var siteContacts = await SiteContactsRepository.GetSiteContactsForSite(siteId, cancellationToken);
                    var siteContact = await SiteContactsRepository.GetSiteContactForSite(siteId, cancellationToken);

                    // UnbilledLabors keeps labor that is neither deleted nor billed and whose
                    // PayType is not EU; UnbilledCompanyEquipments keeps undeleted, unbilled labor
                    // whose PayType is EU, ER, EO or ED. EU entries land only in the equipment
                    // list, while ER, EO and ED entries pass both filters. If Labors is null, both
                    // lists are null. Purchase orders sort false before true, so those with a code
                    // come first: codes B, blank, A come out as A, B, blank. A null purchase order
                    // list throws here and is handled by the catch below.
                    var signatureInformation=new SignatureInformation
                    {
                        WorkOrderId = workOrder.Id,
                        ContactName = workOrder.ContactName,
                        CustomerEmail = workOrder.Customer?.CustomerEmail,
                        WorkCompletedNote = workCompletedNote,
                        UnbilledLabors = workOrder.Labors?.Where(l => !l.IsDeleted && !l.Billed && l.PayType != EquipmentUsage).ToList(),
                        UnbilledMaterials = workOrderMaterials,
                        UnbilledOtherCharges = workOrderOtherCharges,
                        UnbilledTasks = workOrderTasks,
                        PrimarySiteContact = siteContact?.ContactName,
                        PrimarySiteContactEmail = siteContact?.Email,
                        SiteContacts = siteContacts,
                        PurchaseOrders = purchaseOrders.OrderBy(po => string.IsNullOrWhiteSpace(po.PurchaseOrderCode)).ThenBy(po=>po.PurchaseOrderCode).ToList(),
                        UnbilledCompanyEquipments= workOrder.Labors?.Where(l => !l.IsDeleted && !l.Billed &&(l.PayType == EquipmentUsage || l.PayType == EquipmentRegular || l.PayType == EquipmentOverTime || l.PayType == EquipmentDoubleTime)).ToList()
                    };

                    return signatureInformation;
                }
            }
            catch (Exception getSignatureInformationException)
            {
                // Any exception, cancellation included, is logged with the class and method name,
                // and the method then returns null, the same result as for a missing work order.
                _logger.Log(
                    $"Exception in {nameof(SignatureService)} - {nameof(GetSignatureInformation)} - {getSignatureInformationException.Message}");
            }

            return null;
        }

        /// <summary>
        ///     Insert Signature Details into the db given the model
        /// </summary>
        /// <returns>Success Count</returns>
        public async Task<int> InserSignatureDetail(
            List<SignatureNote> notes,
            List<SignatureDetail> signatureDetail,
            DateTime dateTimeOfConfirmation,
            Guid workOrderId,
            string contactNameForDisplay,
            string customerEmailForDisplay,
            double totalTaxes,
            string base64Signature,
            bool pricingVisibility,
            bool showPoNotes,
            CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            // successCount stays 0 when anything throws, so callers get 0 for a failed insert and
            // otherwise whatever Create returns.
            var successCount = 0;
            try
            {
                // The work order is read only for its SummaryNote; if it is missing, WorkSummary
                // is null and the signature is still created.
                var workOrder = await WorkOrderRepository.Read(workOrderId);
                // Each call builds a signature with a fresh Guid, so repeated calls store separate
                // signatures rather than replacing one.
                var signature = new Signature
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
                    ShowPONotes=showPoNotes
                };

                // The signature is marked for sending and stamped with UTC time before Create, so
                // the stored record already carries both.
                signature.MarkForSending();
                signature.LastModified = DateTime.UtcNow;
                successCount = await SignatureRepository.Create(signature, cancellationToken);
            }
            catch (Exception inserSignatureDetailException)
            {
                // Any exception is logged with the class and method name; nothing is rethrown.
                _logger.Log(
                    $"Exception in {nameof(SignatureService)} - {nameof(InserSignatureDetail)} - {inserSignatureDetailException.Message}");
            }

            return successCount;
        }

        /// <summary>
        ///     Checks whether the work order is a job work order.
        /// </summary>
        /// <param name="workOrderId">Work order id</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>True if the work order is a job work order.</returns>
        public async Task<bool> IsJobWorkOrder(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            // Defaults to false, which is returned both for a missing work order and after a
            // cancellation; any other exception from Read reaches the caller.
            bool isJobWorkOrder = false;
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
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
            return isJobWorkOrder;
        }

        /// <summary>
        /// Soft delete: the charge is kept, flagged IsDeleted, marked for deletion and time-stamped
        /// in UTC, then saved with Update rather than removed. A null charge is ignored, and only
        /// cancellation is caught and logged.
        /// </summary>
        public async Task DeleteOtherCharge(OtherCharge otherCharge, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (otherCharge != null)
                {
                    otherCharge.MarkForDeletion();
                    otherCharge.IsDeleted = true;
                    otherCharge.LastModified = DateTime.UtcNow;
                    await OtherChargesRepository.Update(otherCharge, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException exception)
            {
                _logger.Log($"Error in deleting other charge {exception.Message}");
            }
        }

        public async Task<List<PurchaseOrder>> GetPurchaseOrders(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                var purchaseOrders = await PurchaseOrderRepository.GetWorkOrderPurchaseOrders(workOrderId, cancellationToken);
                // Same ordering as in GetSignatureInformation: purchase orders with a non-blank
                // code first, sorted by code, then those whose code is null, empty or whitespace.
                return purchaseOrders.OrderBy(po => string.IsNullOrWhiteSpace(po.PurchaseOrderCode)).ThenBy(po => po.PurchaseOrderCode).ToList();
            }
            catch (Exception exception)
            {
                // Any exception is logged and yields an empty list rather than null, so callers
                // can enumerate the result directly.
                _logger.Log($"Exception in {nameof(SignatureService)} - {nameof(GetPurchaseOrders)} - {exception.Message}");
                return new List<PurchaseOrder>();
            }
        }
    }
}
