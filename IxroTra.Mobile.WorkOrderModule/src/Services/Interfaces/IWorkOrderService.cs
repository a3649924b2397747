/*
 * Declares the work-order data contract. It covers fetching and listing work orders, and clocking
 * technicians in and out with a Xamarin.Essentials Location. It also covers changing status,
 * customer and assignments, creating work orders, and counting or checking related notes,
 * documents, materials, labor, tasks, purchase orders and other charges. Every member takes an
 * optional cancellation token, and GetStatusByWorkOrderId is the only one that does not return a
 * Task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Models;
using Xamarin.Essentials;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public interface IWorkOrderService
    {
        Task<List<WorkOrder>> GetAllWorkOrderEntities(CancellationToken token = default);
        Task<WorkOrder> GetWorkOrderAsync(Guid itemIdentifier, CancellationToken token = default);
        /// <summary>
        /// Unlike the Guid-based lookups, deletion takes an EntityItemIdentifier.
        /// </summary>
        Task DeleteWorkOrder(EntityItemIdentifier itemIdentifier, CancellationToken token = default);
        /// <summary>
        /// There are two clock-in/out pairs. These take a work order id, while ClockInWorkOrder and
        /// ClockOutWorkOrder take a WorkOrder object. Both pairs pass the technician code and a
        /// device Location.
        /// </summary>
        Task ClockIn(Guid id, string technicianCode, Location location, CancellationToken token = default);
        Task ClockOut(Guid id, string technicianCode, Location location, CancellationToken token = default);
        Task ClockInWorkOrder(WorkOrder workOrder, string technicianCode, Location location, CancellationToken token = default);
        Task ClockOutWorkOrder(WorkOrder workOrder, string technicianCode, Location location, CancellationToken token = default);
        Task UpdateWorkOrder(WorkOrder workOrder, CancellationToken token = default);
        /// <summary>
        /// Counts are plain ints keyed by work order id. The site equipment and site contacts
        /// counts are the exceptions and take a string site id instead.
        /// </summary>
        Task<int> GetWorkOrderNotesCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderLaborsCount(Guid workOrderId, CancellationToken token = default);
        Task<WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default);
        /// <summary>
        /// Both sync-error checks return a bool for a single work order, one for its documents and
        /// one for its notes.
        /// </summary>
        Task<bool> HasDocumentWithSyncError(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasNoteWithSyncError(Guid workOrderId, CancellationToken token = default);
        Task UpdateWorkOrderWithNewAssignment(Guid workOrderId, List<Technician> technician, CancellationToken token = default);
        /// <summary>
        /// This is the only synchronous member, and it returns the status as a string even though
        /// it accepts a cancellation token.
        /// </summary>
        string GetStatusByWorkOrderId(Guid workOrderId, CancellationToken token = default);
        Task<List<WorkOrder>> GetAllWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default);
        Task UpdateWorkOrderStatus(Guid workOrderId, Status status, CancellationToken token = default);
        Task ReleaseFromHoldStatus(Guid workOrderId, CancellationToken token = default);
        Task UpdateWorkOrderCustomer(Guid workOrderId, Customer customer, CancellationToken token = default);
        Task <Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default);     
        Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default);
        Task<List<WorkOrderType>> GetWorkOrderTypes(CancellationToken token = default);
        /// <summary>
        /// Builds a work order from a Site, a type string, a summary note and an initial Status,
        /// then returns the created WorkOrder. The two booleans are named for note and custom-item
        /// creation.
        /// </summary>
        Task<WorkOrder> CreateWorkOrder(Site site, string woType, string summaryNote, Status status, bool canCreateNote, bool canCreateCustomItems, CancellationToken token = default);
        Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default);
        Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default);
        /// <summary>
        /// The current work order id is passed separately from the job site. siteEquipmentCode is
        /// optional and defaults to null.
        /// </summary>
        Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(string jobSiteId, Guid currentWorkOrderId, string siteEquipmentCode = null, CancellationToken token = default);
        Task <List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId, CancellationToken token = default);
        Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default);
        Task <List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        /// <summary>
        /// This and the next two checks each return a bool for whether other charges, materials or
        /// labor on the work order lack a phase.
        /// </summary>
        Task<bool> HasOtherChargesWithoutPhase(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasMaterialsWithoutPhase(Guid workOrderId, CancellationToken token = default);
        Task<bool> HasLaborWithoutPhase(Guid workOrderId, CancellationToken token = default);
        /// <summary>
        /// Takes the same parameters as GetAllWorkOrdersForTechnician, with Task written by its
        /// fully qualified name.
        /// </summary>
        System.Threading.Tasks.Task <List<WorkOrder>> GetWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default);
    }
}
