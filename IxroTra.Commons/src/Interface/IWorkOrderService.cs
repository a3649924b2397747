/*
 * Declares the asynchronous contract for reading and changing work orders and the counts, notes,
 * tasks, flags and signature data tied to them, with an optional cancellation token on every call.
 * Most members take a work order Guid, while some take site, job site or technician code strings
 * instead, and GetStatusByWorkOrderId is the only member that does not return a Task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface
{
    public interface IWorkOrderService
    {
        Task<List<WorkOrder>> GetAllWorkOrderEntities(CancellationToken token = default);
        Task<WorkOrder> GetWorkOrderAsync(Guid itemIdentifier, CancellationToken token = default);
        /// <summary>
        /// Deletion takes an EntityItemIdentifier, whereas GetWorkOrderAsync looks a work order up
        /// by a bare Guid.
        /// </summary>
        Task DeleteWorkOrder(EntityItemIdentifier itemIdentifier, CancellationToken token = default);
        Task UpdateWorkOrder(WorkOrder workOrder, CancellationToken token = default);
        Task<int> GetWorkOrderNotesCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderLaborsCount(Guid workOrderId, CancellationToken token = default);
        /// <summary>
        /// Forms are counted from a job flag plus site and company codes, not from a work order
        /// Guid.
        /// </summary>
        Task<int> GetWorkOrderFormsCount(bool isJobWorkOrder, string siteCode, string companyCode, CancellationToken token = default);
        Task<WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasDocumentWithSyncError(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasNoteWithSyncError(Guid workOrderId, CancellationToken token = default);
        /// <summary>
        /// Takes a list, so several Technician values can be passed in one call.
        /// </summary>
        Task UpdateWorkOrderWithNewAssignment(Guid workOrderId, List<Technician> technician, CancellationToken token = default);
        /// <summary>
        /// Returns the string directly rather than a Task, even though it still accepts a token.
        /// </summary>
        string GetStatusByWorkOrderId(Guid workOrderId, CancellationToken token = default);
        Task<List<WorkOrder>> GetAllWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default);
        Task UpdateWorkOrderStatus(Guid workOrderId, Status status, CancellationToken token = default);
        /// <summary>
        /// Unlike UpdateWorkOrderStatus, this member takes no Status, so the caller does not choose
        /// the resulting status.
        /// </summary>
        Task ReleaseFromHoldStatus(Guid workOrderId, CancellationToken token = default);
        Task UpdateWorkOrderCustomer(Guid workOrderId, Customer customer, CancellationToken token = default);
        Task<Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default);
        Task<List<WorkOrderType>> GetWorkOrderTypes(CancellationToken token = default);
        /// <summary>
        /// Returns the created WorkOrder, so the caller gets the new instance back from the same
        /// call.
        /// </summary>
        Task<WorkOrder> CreateWorkOrder(Site site, string woType, string summaryNote, Status status, bool canCreateNote, bool canCreateCustomItems, CancellationToken token = default);
        Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default);
        /// <summary>
        /// Site equipment and site contacts are counted by a site id string, not by a work order
        /// Guid.
        /// </summary>
        Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default);
        Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default);
        /// <summary>
        /// Takes the current work order's Guid in addition to the job site id, and
        /// siteEquipmentCode defaults to null when omitted.
        /// </summary>
        Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(string jobSiteId, Guid currentWorkOrderId, string siteEquipmentCode = null, CancellationToken token = default);
        Task<List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default);
        Task<List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task<bool> HasOtherChargesWithoutPhase(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasMaterialsWithoutPhase(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasLaborWithoutPhase(Guid workOrderId, CancellationToken token = default);
        Task<List<WorkOrder>> GetWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default);
        Task<SignatureInformation> GetSignatureInformation(Guid workOrderId, CancellationToken cancellationToken = default);
    }
}
