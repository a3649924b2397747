/*
 * Wraps the local repositories for work orders and their child records (notes, labor, documents,
 * materials, other charges, purchase orders, tasks, custom items, site equipment, contacts and
 * forms) behind one awaitable service for the app's screens. Most methods link the caller's token
 * with the service-wide Token, hand the work to a single repository, and turn an
 * OperationCanceledException into a log entry plus a neutral result: an empty list, zero, false,
 * null or an empty string. Methods that change a work order first read it, then set fields, call
 * MarkForSending and stamp LastModified in UTC before Update, so the sync layer sends the change.
 * CreateWorkOrder chains several repositories: it builds the order with one assignment for the
 * logged-in technician, stores it, optionally seeds notes and custom items, and then reads the
 * stored row back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Models;
using System.Threading.Tasks;
using Viewpoint.Mobile.MAUI.Storage;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using CommunityToolkit.Mvvm.Messaging;
using Prism.Events;
using IxroTra.Commons.Extensions;

namespace IxroTra.Commons.Services;

/// <summary>
/// The primary constructor receives seventeen repositories plus the sync manager, app settings and
/// logger. The last three are passed to BaseService, which supplies the Token, _logger and
/// _appSettingService members that the methods below use.
/// </summary>
public class WorkOrderService(
    IWorkOrderRepository workOrderRepository,
    IWorkOrderTypeRepository workOrderTypeRepository,
    IPhaseRepository phaseRepository,
    INoteRepository noteRepository,
    ILaborRepository laborRepository,
    IDocumentRepository documentRepository,
    IMaterialRepository materialRepository,
    IOtherChargesRepository otherChargesRepository,
    IPurchaseOrderRepository purchaseOrderRepository,
    ICustomerRepository customerRepository,
    ITechnicianRepository technicianRepository,
    ISiteEquipmentRepository siteEquipmentRepository,
    ITaskRepository taskRepository,
    ICustomItemRepository customItemRepository,
    ICustomItemTemplateRepository customItemTemplateRepository,
    ISiteContactsRepository siteContactsRepository,
    IFormsRepository formsRepository,
    ISyncManager syncManager,
    IAppSettingService appSettingService,
    Interface.Logger.ILogger logger)
    : BaseService(syncManager, appSettingService, logger), IWorkOrderService
{
    /// <summary>
    /// Each repository parameter is copied into a readonly field, so the methods use the underscore
    /// names and the references cannot be swapped after construction.
    /// </summary>
    private readonly IWorkOrderRepository _workOrderRepository = workOrderRepository;
    private readonly IWorkOrderTypeRepository _workOrderTypeRepository = workOrderTypeRepository;
    private readonly IPhaseRepository _phaseRepository = phaseRepository;
    private readonly INoteRepository _noteRepository = noteRepository;
    private readonly ILaborRepository _laborRepository = laborRepository;
    private readonly IDocumentRepository _documentRepository = documentRepository;
    private readonly IMaterialRepository _materialRepository = materialRepository;
    private readonly IOtherChargesRepository _otherChargesRepository = otherChargesRepository;
    private readonly IPurchaseOrderRepository _purchaseOrderRepository = purchaseOrderRepository;
    private readonly ICustomerRepository _customerRepository = customerRepository;
    private readonly ITechnicianRepository _technicianRepository = technicianRepository;
    private readonly ISiteEquipmentRepository _siteEquipmentRepository = siteEquipmentRepository;
    private readonly ITaskRepository _taskRepository = taskRepository;
    private readonly ICustomItemRepository _customItemRepository = customItemRepository;
    private readonly ICustomItemTemplateRepository _customItemTemplateRepository = customItemTemplateRepository;
    private readonly ISiteContactsRepository _siteContactsRepository = siteContactsRepository;
    private readonly IFormsRepository _formsRepository = formsRepository;

    /// <summary>
    /// Pay-type codes compared against Labor.PayType in GetSignatureInformation. A labor row whose
    /// PayType is EquipmentUsage is left out of UnbilledLabors, and a row with any of the four
    /// codes goes into UnbilledCompanyEquipments. These are public, non-readonly fields, so
    /// changing one changes both filters.
    /// </summary>
    public string EquipmentUsage = "EU";
    public string EquipmentRegular = "ER";
    public string EquipmentOverTime = "EO";
    public string EquipmentDoubleTime = "ED";

    /// <summary>
    /// Get all the entities of the <see cref="WorkOrder" /> class from the Workorder repository
    /// </summary>
    /// <param name="token">Cancellation token for the service's operation.</param>
    /// <returns>Processed workorders to show in UI</returns>
    public async Task<List<WorkOrder>> GetAllWorkOrderEntities(
        CancellationToken token = default)
    {
        // The linked source cancels when either the caller's token or the service's Token is
        // cancelled. The using declaration disposes it when the method returns, after the awaited
        // read has finished.
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await _workOrderRepository.ReadAll(linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            // Only cancellation is caught here; any other repository exception reaches the caller.
            // On cancellation the caller gets an empty list rather than null, so list bindings
            // need no null check.
            _logger.Log($"Error in fetching WorkOrders " + $"\n Message: {e.Message}");
            return new List<WorkOrder>();
        }
    }



    /// <summary>
    /// Gets the work order with assignments and labor
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await _workOrderRepository.GetWorkOrderWithAssignmentsAndLabor(workOrderId, token);
        }
        catch (OperationCanceledException)
        {
            // A cancelled read gives back a freshly constructed WorkOrder instead of null. The
            // caller sees an order with nothing loaded and cannot use null to tell that the read
            // was cancelled.
            return new WorkOrder();
        }
    }

    /// <summary>
    /// Gets the work order with the provided identifier
    /// </summary>
    /// <param name="itemIdentifier">The work order's identifier</param>
    /// <param name="token">Cancellation token for the service's operation.</param>
    /// <returns>Processed workorders to show in UI</returns>
    public async Task<WorkOrder?> GetWorkOrderAsync(Guid itemIdentifier,
        CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // This throws at once if the caller's own token is already cancelled, before the
            // repository is touched. The catch below turns that into a logged null.
            token.ThrowIfCancellationRequested();

            return await _workOrderRepository.Read(itemIdentifier, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching WorkOrder {itemIdentifier} " + $"\n Message: {e.Message}");
            // Null here tells the caller that the read was cancelled. Callers also have to allow
            // for null coming back from Read itself, since the return type is nullable.
            return null;
        }
    }

    /// <summary>
    /// Checks the status if its effected/deleted to hide button
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public string GetStatusByWorkOrderId(
        Guid workOrderId, CancellationToken token = default)
    {
        try
        {
            // This method is synchronous and creates no linked source, so only the caller's token
            // reaches the repository. On cancellation it returns string.Empty, which callers have
            // to treat as an unknown status.
            return _workOrderRepository.GetStatusOfWorkOrder(workOrderId, token);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching WorkOrder Status {workOrderId} " + $"\n Message: {e.Message}");
            return string.Empty;
        }
    }

    /// <summary>
    /// Gets all type of workorders assigned to technician
    /// </summary>
    /// <param name="techinicianCode">The technician code</param>
    /// <param name="token">Cancellation token for the service's operation.</param>
    /// <returns></returns>
    public async Task<List<WorkOrder>> GetAllWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // This returns the repository's list for the given technician code as it is, with no
            // filtering or sorting added here.
            return await _workOrderRepository.GetAllworkOrdersForTechnicianAsync(techinicianCode, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching WorkOrders " + $"\n Message: {e.Message}");
            return new List<WorkOrder>();
        }
    }

    /// <summary>
    /// Delete the user associated work order with all of it's child rows
    /// </summary>
    /// <param name="itemIdentifier">The entity item identifier to delete</param>
    /// <param name="token">Cancellation token for the service's operation.</param>
    /// <returns>Deleted status of the work order</returns>
    public async Task DeleteWorkOrder(EntityItemIdentifier itemIdentifier,
        CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The order is read first so that an unknown id ends quietly without calling Delete. A
            // cancellation during either call is logged with the item id and swallowed.
            var workorder = await _workOrderRepository.Read(itemIdentifier.ItemId, token).ConfigureAwait(false);

            if (workorder != null)
            {
                await _workOrderRepository.Delete(workorder, linkedCt.Token).ConfigureAwait(false);
            }
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in deletion for WorkOrder " + $"{itemIdentifier.ItemId}" + $" \n Message: {e.Message}");
        }
    }

    /// <summary>
    /// Update work order
    /// </summary>
    /// <param name="workOrder">The work order to update</param>
    /// <param name="token">Cancellation token for the service's operation.</param>
    public async Task UpdateWorkOrder(WorkOrder? workOrder, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // A null work order is ignored without any log entry.
            if (workOrder != null)
            {
                // Tell the repository that it needs to be updated on the next sync iteration
                workOrder.MarkForSending();
                // The UTC timestamp and the send flag have to be set before Update so that the
                // stored row carries both.
                workOrder.LastModified = DateTime.UtcNow;
                await _workOrderRepository.Update(workOrder, linkedCt.Token).ConfigureAwait(false);
            }

        }
        catch (OperationCanceledException e)
        {
            if (workOrder != null)
                _logger.Log($"Error in Updating the WorkOrder {workOrder.Id} " + $"\n Message: {e.Message}");
        }
    }

    /// <summary>
    /// Updates the status for workorder in database
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="status">The status.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task UpdateWorkOrderStatus(Guid workOrderId, Status status, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The same read, modify and update sequence as UpdateWorkOrder, but it starts from an
            // id. An unknown id does nothing.
            var workorder = await _workOrderRepository.Read(workOrderId, token);

            if (workorder != null)
            {
                workorder.MarkForSending();
                workorder.LastModified = DateTime.UtcNow;
                workorder.Status = status;
                // StatusFlag is copied from the new Status so the two fields agree. UpdateStatus
                // marks the status change for sync. ReleaseHold is cleared, so a release requested
                // earlier through ReleaseFromHoldStatus is overwritten by a later status change.
                workorder.StatusFlag = status.StatusFlag;
                workorder.UpdateStatus = true;
                workorder.ReleaseHold = false;
                await _workOrderRepository.Update(workorder, linkedCt.Token).ConfigureAwait(false);
            }

        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in updating the status for workorder {workOrderId}" + $" \n Message: {e.Message}");
        }
    }

    /// <summary>
    /// Updates the customer for the work order.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="customer">The customer.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task UpdateWorkOrderCustomer(Guid workOrderId, Customer customer, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var workorder = await _workOrderRepository.Read(workOrderId, token);

            if (workorder != null)
            {
                workorder.MarkForSending();
                workorder.LastModified = DateTime.UtcNow;
                workorder.Customer = customer;
                // CustomerBlank is cleared because the order now has a customer; CreateWorkOrder
                // sets it to true when the site has no customer code. UpdateCustomer flags the
                // customer change for sync.
                workorder.CustomerBlank = false;
                workorder.UpdateCustomer = true;
                await _workOrderRepository.Update(workorder, linkedCt.Token).ConfigureAwait(false);
            }
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in updating the status for workorder {workOrderId}" + $" \n Message: {e.Message}");
        }
    }

    /// <summary>
    /// Requests a release from hold by setting ReleaseHold and UpdateStatus, without touching
    /// Status or StatusFlag. A later UpdateWorkOrderStatus call sets ReleaseHold back to false.
    /// </summary>
    public async Task ReleaseFromHoldStatus(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var workorder = await _workOrderRepository.Read(workOrderId, token);

            if (workorder != null)
            {
                workorder.MarkForSending();
                workorder.LastModified = DateTime.UtcNow;
                workorder.ReleaseHold = true;
                workorder.UpdateStatus = true;
                await _workOrderRepository.Update(workorder, linkedCt.Token).ConfigureAwait(false);
            }

        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in updating the status for workorder {workOrderId}" + $" \n Message: {e.Message}");
        }
    }

    /// <summary>
    /// Gets the work order notes count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderNotesCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The count comes straight from the note repository. A cancellation gives 0, which
            // looks the same to the caller as an order with no notes.
            return await _noteRepository.GetNoteCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log($"Error in fetching NoteCount for WorkOrder " + ex.Message);
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order documents count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The document count comes from the repository, and a cancellation gives 0.
            return await _documentRepository.GetWorkOrderDocumentsCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Documents Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Reports whether any document of this work order failed to sync and carries an error code.
    /// </summary>
    public async Task<bool> HasDocumentWithSyncError(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // Every document with a send error is loaded and then filtered in memory by work order
            // and a non-zero SyncErrorCode. The cost therefore grows with the number of failing
            // documents across all orders, not just this one.
            var documentsWithSendError = await _documentRepository.GetAllRecordsWithSendError<Document>(linkedCt.Token).ConfigureAwait(false);
            return documentsWithSendError.Any(d => d.WorkOrderId == workOrderId && d.SyncErrorCode != 0);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Document Sync Errors for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return false;
        }
    }

    /// <summary>
    /// The same check for notes: all notes with send errors are loaded, then filtered to this order
    /// and a non-zero SyncErrorCode. A cancellation gives false.
    /// </summary>
    public async Task<bool> HasNoteWithSyncError(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var notesWithSendError = await _noteRepository.GetAllRecordsWithSendError<Note>(linkedCt.Token).ConfigureAwait(false);
            return notesWithSendError.Any(n => n.WorkOrderId == workOrderId && n.SyncErrorCode != 0);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Document Sync Errors for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return false;
        }
    }

    /// <summary>
    /// Updates the work order with new assignment
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="technicians">The technicians.</param>
    /// <param name="token">Cancellation token for the service's operation.</param>
    public async Task UpdateWorkOrderWithNewAssignment(Guid workOrderId, List<Technician> technicians, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        // The order is fetched before the try block. GetWorkOrderAsync handles its own
        // cancellation and returns null, and in that case nothing is added or saved.
        var workOrder = await GetWorkOrderAsync(workOrderId, token);
        try
        {
            if (workOrder != null)
            {
                // One new Assignment is added per technician, each with a fresh Guid and
                // ScheduleTimeEmpty set because no schedule is supplied. Existing assignments are
                // not checked, so passing an already assigned technician adds a second row for
                // them. An empty list adds nothing but still marks the order for sending and
                // updates it.
                foreach (var tech in technicians)
                {
                    var techToAdd = new Assignment()
                    {
                        Technician = tech,
                        TechnicianCode = tech.TechnicianCode,
                        IsDone = false,
                        IsDeleted = false,
                        SaveRecord = true,
                        ScheduleTimeEmpty = true,
                        WorkOrderId = workOrder.Id,
                        Id = Guid.NewGuid(),
                        LastModified = DateTime.UtcNow,
                    };

                    workOrder.Assignments.Add(techToAdd);
                }

                //Tell the repository that it needs to be updated on the next sync iteration
                workOrder.MarkForSending();

                await _workOrderRepository.Update(workOrder, linkedCt.Token).ConfigureAwait(false);
            }
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in Updating the WorkOrder {workOrder?.Id} with new assignment" + $" \n Message: {e.Message}");
        }
    }

    /// <summary>
    /// Gets the default phase for work order.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The default phase is chosen by the repository. A cancellation is logged and gives
            // null, so callers have to handle a missing phase.
            return await _workOrderRepository.GetDefaultPhaseForWorkOrder(workOrderId, token);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Operation canceled in fetching the default phase for workorder {workOrderId} " + $"\n Message: {e.Message}");
            return null;
        }
    }




    /// <summary>
    /// Gets the work order materials count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The material count comes from the repository for this order, and a cancellation
            // gives 0.
            return await _materialRepository.GetWorkOrderMaterialsCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Documents Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order purchase orders count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The purchase-order count comes from the repository, and a cancellation gives 0.
            return await _purchaseOrderRepository.GetWorkOrderPurchaseOrdersCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching PO Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order custom items count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The custom-item count comes from the repository, and a cancellation gives 0.
            return await _customItemRepository.GetWorkOrderCustomItemsCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching CustomItems Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order types.
    /// </summary>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<List<WorkOrderType>> GetWorkOrderTypes(CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // Work order types are not filtered by work order. A cancellation gives an empty list
            // and is not logged.
            return await _workOrderTypeRepository.GetWorkOrderTypesAsync(linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<WorkOrderType>();
        }
    }

    /// <summary>
    /// Builds, stores and returns a new work order for the site. It returns null if any step is
    /// cancelled.
    /// </summary>
    public async Task<WorkOrder?> CreateWorkOrder(Site site, string woType, string summaryNote, Status status, bool canCreateNote, bool canCreateCustomItems, CancellationToken token = default)
    {

        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The company code comes from app settings. The Id is assigned right after creation so
            // the assignment, notes and custom items below can refer to it.
            var newWorkOrder = WorkOrder.CreateNewWorkOrder(site!, woType, _appSettingService.CurrentCompanyCode, summaryNote);

            newWorkOrder.Id = Guid.NewGuid();
            newWorkOrder.Status = status;
            newWorkOrder.StatusFlag = status?.StatusFlag;
            // Proposed is set by a case-insensitive match on the status flag: "Proposed" or
            // "PROPOSED" gives true. A null status or null flag makes the left side null, which is
            // not equal to "proposed", so the result is false.
            newWorkOrder.Proposed = status?.StatusFlag?.ToLower() == "proposed";

            // With no customer code the order is marked CustomerBlank and no lookup is made.
            // Otherwise the customer is read by code and attached as it is.
            if (string.IsNullOrEmpty(site.CustomerCode))
            {
                newWorkOrder.CustomerBlank = true;
            }
            else
            {
                var customer = await _customerRepository.Read(site.CustomerCode);
                newWorkOrder.Customer = customer;
            }

            // A new order starts with exactly one assignment, for the technician whose code is in
            // LoggedInTechnicianCode. That technician is read while the initializer runs, and has
            // no schedule set.
            newWorkOrder.Assignments = new List<Assignment>
            {
                new Assignment
                {
                    Id = Guid.NewGuid(),
                    WorkOrderId = newWorkOrder.Id,
                    Technician = await _technicianRepository.Read(_appSettingService.LoggedInTechnicianCode),
                    IsDone = false,
                    IsDeleted = false,
                    SaveRecord = true,
                    ScheduleTimeEmpty = true,
                    LastModified = DateTime.UtcNow
                }
            };
            if (newWorkOrder != null)
            {
                // In demo mode the order code is taken from the repository's GetNextWorkOrderCode.
                // Otherwise WorkOrderCode keeps whatever CreateNewWorkOrder gave it.
                if (_appSettingService.AppInDemoMode)
                {

                    newWorkOrder.WorkOrderCode = await _workOrderRepository.GetNextWorkOrderCode(token).ConfigureAwait(false);
                }
                //Tell the repository that it needs to be created on the next sync iteration
                newWorkOrder.MarkForSending();

                var createResult = await _workOrderRepository.Create(newWorkOrder, linkedCt.Token).ConfigureAwait(false);
                // Notes and custom items are seeded only when Create reports more than zero rows
                // stored.
                if (createResult > 0)
                {
                    if (canCreateNote)
                    {
                        var notes = await _noteRepository.ReadAll(token);
                        // One note is created through Note.CreateNewNote for each distinct
                        // category among all stored notes. For example, stored notes in categories
                        // A, B and A give two new notes, one for A and one for B. With no stored
                        // notes, an empty list is passed to CreateAll.
                        var noteCategories = notes.Select(n => n.NoteCategory).Distinct();

                        var newNotesList = noteCategories.Select(c => Note.CreateNewNote(c, newWorkOrder.Id)).ToList();

                        await _noteRepository.CreateAll(newNotesList, token);
                    }

                    if (canCreateCustomItems)
                    {
                        var customItemTemplates = await _customItemTemplateRepository.GetCustomItemTemplates();

                        // One custom item is created per template, carrying the new order's Id and
                        // company code.
                        var newCustomItemsList = customItemTemplates.Select(c => CustomItem.CreateNewCustomItem(c, newWorkOrder.Id, newWorkOrder.CompanyCode)).ToList();


                        await _customItemRepository.CreateAll(newCustomItemsList, token);
                    }

                }

                // The order is read back from the repository whether or not Create reported rows,
                // so the caller gets what Read finds for the new Id rather than the in-memory
                // object.
                var workorder = await _workOrderRepository
                    .Read(newWorkOrder.Id)
                    .ConfigureAwait(false);

                return workorder;
            }
        }
        catch (OperationCanceledException e)
        {
            // The log lists the site, type, summary and status description so the failed creation
            // can be identified.
            _logger.Log($"Error in creating WorkOrder for site {site.SiteName}, type {woType}, summary {summaryNote} and status {status?.StatusCodeDescription}" +
                            $" \n Message: {e.Message}");
        }
        // This is reached only after a cancellation was caught, because the branch above always
        // returns.
        return null;
    }

    /// <summary>
    /// Gets the work order other charges count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The other-charges count comes from the repository, and a cancellation gives 0.
            return await _otherChargesRepository.GetWorkOrderOtherChargesCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Other Charges Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order site equipment count.
    /// </summary>
    /// <param name="siteId">The site identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderSiteEquipmentCount(string siteId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The equipment count is keyed by site id, not work order id, so every order on the
            // same site gets the same number.
            return await _siteEquipmentRepository.GetWorkOrderSiteEquipmentCount(siteId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Site Equipment Count for WorkOrder " + $"{siteId}" + $" \n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order Site Contacts count.
    /// </summary>
    /// <param name="siteId">The site identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderSiteContactsCount(string siteId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The contacts count is also keyed by site id, so it is shared by all orders on that
            // site.
            return await _siteContactsRepository.GetWorkOrderSiteContactsCount(siteId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Site Contacts Count for WorkOrder " + $"{siteId}" + $" \n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order labors count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderLaborsCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await _laborRepository.GetWorkOrderLaborCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Labor Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// The forms count depends on whether the order is a job work order, plus its site and company
    /// codes. A cancellation gives 0.
    /// </summary>
    public async Task<int> GetWorkOrderFormsCount(bool isJobWorkOrder, string siteCode, string companyCode, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await _formsRepository.GetWorkOrderFormsCount(isJobWorkOrder, siteCode, companyCode, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Forms Count for WorkOrder " + $"{siteCode}" + $" \n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the history work orders for job site.
    /// </summary>
    /// <param name="jobSiteId">The job site identifier.</param>
    /// <param name="currentWorkOrderId">The current work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(
        string jobSiteId,
        Guid currentWorkOrderId,
        string? siteEquipmentCode = null,
        CancellationToken token = default)
    {
        // The list starts empty, so the early exit and the cancellation path both return an empty
        // list rather than null.
        List<WorkOrder> orderedHistoryWorkOrders = new List<WorkOrder>();

        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // siteEquipmentCode is passed through unchanged. When it is null, whatever the
            // repository does with a null code applies.
            var historyWorkOrders = await _workOrderRepository.GetHistoryWorkOrdersForJobSite(jobSiteId, currentWorkOrderId, siteEquipmentCode, linkedCt.Token).ConfigureAwait(false);

            if (historyWorkOrders.IsNullOrEmpty())
            {
                return orderedHistoryWorkOrders;
            }
            // The sort field and direction come from app settings, so the same call can give a
            // different order after the user changes the history sort.
            var sortInfo = _appSettingService.HistorySortOption;

            switch (sortInfo.CurrentSort)
            {
                case SortOption.LastWorked:

                    // Orders without LastWorked are sorted as DateTime.MinValue, so they come last
                    // when descending and first when ascending. Ties are broken by WorkOrderCode
                    // with the default string comparer, so "10" sorts before "9".
                    var sortedItems = sortInfo.IsDescendingSort
                    ? historyWorkOrders.OrderByDescending(w => w.LastWorked.HasValue ? w.LastWorked : DateTime.MinValue).ThenByDescending(w => w.WorkOrderCode)
                    : historyWorkOrders.OrderBy(w => w.LastWorked.HasValue ? w.LastWorked : DateTime.MinValue).ThenBy(w => w.WorkOrderCode);

                    orderedHistoryWorkOrders = sortedItems.ToList();

                    break;
                // Any sort option other than LastWorked orders by WorkOrderCode through
                // StringsAsNumbersComparer, ascending or descending according to IsDescendingSort.
                default:
                    orderedHistoryWorkOrders = sortInfo.IsDescendingSort
                        ? historyWorkOrders.OrderByDescending(w => w.WorkOrderCode, new StringsAsNumbersComparer()).ToList()
                        : historyWorkOrders.OrderBy(w => w.WorkOrderCode, new StringsAsNumbersComparer()).ToList();
                    break;
            }


            return orderedHistoryWorkOrders;
        }
        catch (OperationCanceledException ex)
        {
            // After logging, control falls through to the final return, which gives the list that
            // was last assigned.
            _logger.Log(ex.Message);
        }

        return orderedHistoryWorkOrders;
    }

    /// <summary>
    /// Gets the notes asynchronous.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public async Task<List<Note>> GetNotesAsync(
        Guid workOrderId,
        CancellationToken cancellationToken = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            // Notes for the order come from the repository, and a cancellation gives an empty list
            // without logging.
            return await _noteRepository.GetWorkOrderNotes(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<Note>();
        }
    }


    /// <summary>
    /// Gets the work order tasks count.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // The task count comes from the repository, and a cancellation gives 0.
            return await _taskRepository.GetWorkOrderTasksCount(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching Task Count for WorkOrder {workOrderId} " + $"\n Message: {e.Message}");
            return 0;
        }
    }

    /// <summary>
    /// Gets the work order tasks asynchronous.
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public async Task<List<WorkOrderTask>> GetTasksAsync(
        Guid workOrderId,
        CancellationToken cancellationToken = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            // Tasks for the order come from the repository, and a cancellation gives an empty list
            // without logging.
            return await _taskRepository.GetWorkOrderTasks(workOrderId, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<WorkOrderTask>();
        }
    }


    /// <summary>
    /// Determines whether [has materials without phase] [the specified work order identifier].
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns>
    ///   <c>true</c> if [has materials without phase] [the specified work order identifier]; otherwise, <c>false</c>.
    /// </returns>
    public async Task<bool> HasMaterialsWithoutPhase(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var workOrderMaterials = await _materialRepository.GetWorkOrderMaterials(workOrderId, linkedCt.Token).ConfigureAwait(false);
            // A material counts when it belongs to this order, is unbilled, has a loaded WorkOrder
            // marked JobWorkOrder, and lacks either PhaseCode or CostTypeCode. For example, an
            // unbilled job material with PhaseCode "01" and an empty CostTypeCode gives true. A
            // material whose WorkOrder navigation is null is never counted.
            return workOrderMaterials.Any(m => m.WorkOrderId == workOrderId && !m.Billed && m.WorkOrder != null && m.WorkOrder.JobWorkOrder && (string.IsNullOrEmpty(m.PhaseCode) || string.IsNullOrEmpty(m.CostTypeCode)));
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching materials for which phase not selected for the WorkOrder {workOrderId}" + $" \n Message: {e.Message}");
            return false;
        }
    }

    /// <summary>
    /// Determines whether [has other charges without phase] [the specified work order identifier].
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns>
    ///   <c>true</c> if [has other charges without phase] [the specified work order identifier]; otherwise, <c>false</c>.
    /// </returns>
    public async Task<bool> HasOtherChargesWithoutPhase(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var workOrderOtherCharges = await _otherChargesRepository.GetWorkOrderOtherCharges(workOrderId, linkedCt.Token).ConfigureAwait(false);
            // The same rule as for materials: an unbilled charge on a job work order counts if
            // either its phase or its cost type is empty. A charge whose WorkOrder navigation is
            // null is ignored.
            return workOrderOtherCharges.Any(o => o.WorkOrderId == workOrderId && !o.Billed && o.WorkOrder != null && o.WorkOrder.JobWorkOrder && (string.IsNullOrEmpty(o.PhaseCode) || string.IsNullOrEmpty(o.CostTypeCode)));
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching other charges for which phase not selected for the WorkOrder {workOrderId}" + $" \n Message: {e.Message}");
            return false;
        }
    }


    /// <summary>
    /// Determines whether [has labor without phase] [the specified work order identifier].
    /// </summary>
    /// <param name="workOrderId">The work order identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    public async Task<bool> HasLaborWithoutPhase(Guid workOrderId, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            var workOrderLabors = await _laborRepository.GetAllLaborsAsync(workOrderId, linkedCt.Token).ConfigureAwait(false);

            // Labor uses its own IsJob flag instead of a WorkOrder navigation, so rows are judged
            // without loading the parent order. Missing either code with Billed false gives true.
            return workOrderLabors.Any(l => l.WorkOrderId == workOrderId && !l.Billed && l.IsJob && (string.IsNullOrEmpty(l.PhaseCode) || string.IsNullOrEmpty(l.CostTypeCode)));
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching labor for which phase not selected for the WorkOrder {workOrderId}" + $" \n Message: {e.Message}");
            return false;
        }
    }

    /// <summary>
    /// Gets the work orders assigned to a technician
    /// </summary>
    /// <param name="techinicianCode">The technician code</param>
    /// <param name="token">Cancellation token for the service's operation.</param>
    /// <returns>Processed workorders to show in UI and assigned to technician</returns>
    public async Task<List<WorkOrder>> GetWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default)
    {
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // This asks the repository for orders assigned to the technician, which is a different
            // repository method from GetAllworkOrdersForTechnicianAsync used above.
            return await _workOrderRepository.GetWorkOrdersAssignedToTechnician(techinicianCode, linkedCt.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException e)
        {
            _logger.Log($"Error in fetching WorkOrders " + $"\n Message: {e.Message}");
            return new List<WorkOrder>();
        }
    }

    /// <summary>
    /// Gets the Signature information.
    /// </summary>
    /// <param name="workOrderId">Work Order id</param>
    /// <param name="cancellationToken">CancellationToken</param>
    /// <returns>Signature Information used to append to the Note</returns>
    public async Task<SignatureInformation> GetSignatureInformation(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        // Unlike the other methods, this one catches every exception type. It logs the message and
        // returns null.
        using var linkedCt = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {

            var workOrder = await _workOrderRepository.Read(workOrderId, cancellationToken);

            if (workOrder != null)
            {
                // The four child reads run one after another, not in parallel, each using the
                // caller's token.
                var workOrderMaterials = await _materialRepository.GetUnBilledMaterials(workOrderId, cancellationToken);
                var purchaseOrders = await _purchaseOrderRepository.GetWorkOrderPurchaseOrders(workOrderId, cancellationToken);
                var workOrderOtherCharges = await _otherChargesRepository.GetUnBilledOtherCharges(workOrderId, cancellationToken);
                var workOrderTasks = await _taskRepository.GetUnBilledTasks(workOrderId, cancellationToken);

                // UnbilledLabors leaves out only deleted, billed and EquipmentUsage rows, so a row
                // with EquipmentRegular, EquipmentOverTime or EquipmentDoubleTime appears both
                // there and in UnbilledCompanyEquipments. If Labors is null, both lists are null.
                // Purchase orders with a code come first, sorted by code, because OrderBy puts
                // false before true, and blank codes come last.
                return new SignatureInformation
                {
                    WorkOrderId = workOrder.Id,
                    ContactName = workOrder.ContactName,
                    CustomerEmail = workOrder.Customer?.CustomerEmail,
                    UnbilledLabors = workOrder.Labors?.Where(l => !l.IsDeleted && !l.Billed && l.PayType != EquipmentUsage).ToList(),
                    UnbilledMaterials = workOrderMaterials,
                    UnbilledOtherCharges = workOrderOtherCharges,
                    UnbilledTasks = workOrderTasks,
                    PurchaseOrders = purchaseOrders.OrderBy(po => string.IsNullOrWhiteSpace(po.PurchaseOrderCode)).ThenBy(po => po.PurchaseOrderCode).ToList(),
                    UnbilledCompanyEquipments = workOrder.Labors?.Where(l => !l.IsDeleted && !l.Billed && (l.PayType == EquipmentUsage || l.PayType == EquipmentRegular || l.PayType == EquipmentOverTime || l.PayType == EquipmentDoubleTime)).ToList(),
                };
            }
        }
        catch (Exception getSignatureInformationException)
        {
            _logger.Log($"Exception in {nameof(WorkOrderService)} - {nameof(GetSignatureInformation)} - {getSignatureInformationException.Message}");
        }

        // Null means the work order was not found or some exception was logged above.
        return null;
    }

}
