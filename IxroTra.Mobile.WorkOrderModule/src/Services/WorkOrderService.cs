/*
 * Provides the work order operations of the mobile module by wrapping repository calls. Each
 * method links the caller's cancellation token with the inherited Token, so either one can cancel
 * the call. An OperationCanceledException becomes a log entry plus a neutral result: an empty
 * list, null, zero, false, an empty string or simply nothing. Writes share one pattern: load the
 * stored record, change fields, call MarkForSending, stamp LastModified in UTC, then pass the
 * record to the repository's Update or Create. Clock-in and clock-out open and close Labor
 * entries, and CreateWorkOrder builds a new work order that can seed notes and custom items. Only
 * cancellation is caught, so every other exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;
using Xamarin.Essentials;

namespace IxroTra.Mobile.WorkOrderModule.Services
{
    /// <summary>
    /// Holds no state of its own beyond the injected repositories. It reads the logged-in
    /// technician, demo mode and authorities from AppSettingService on each call, so results follow
    /// those settings at call time.
    /// </summary>
    public class WorkOrderService : BaseService, IWorkOrderService
    {
        #region -------------- Dependencies --------------

        /// <summary>
        /// Each repository is a public settable property marked with Unity's Dependency attribute,
        /// so the container fills it after construction. An instance created with new outside the
        /// container has every repository null, and any method that uses one throws a
        /// NullReferenceException.
        /// </summary>
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        [Dependency]
        public IWorkOrderTypeRepository WorkOrderTypeRepository { get; set; }

        [Dependency]
        public IPhaseRepository PhaseRepository { get; set; }

        [Dependency]
        public INoteRepository NoteRepository { get; set; }

        [Dependency]
        public ILaborRepository LaborRepository { get; set; }

        [Dependency]
        public IDocumentRepository DocumentRepository { get; set; }

        [Dependency]
        public IMaterialRepository MaterialRepository { get; set; }

        [Dependency]
        public IOtherChargesRepository OtherChargesRepository { get; set; }

        [Dependency]
        public IPurchaseOrderRepository PurchaseOrderRepository { get; set; }

        [Dependency]
        public ICustomerRepository CustomerRepository { get; set; }

        [Dependency]
        public ITechnicianRepository TechnicianRepository { get; set; }

        [Dependency]
        public ISiteEquipmentRepository SiteEquipmentRepository { get; set; }

        [Dependency]
        public ITaskRepository TaskRepository { get; set; }

        [Dependency]
        public ICustomItemRepository CustomItemRepository { get; set; }

        [Dependency]
        public ICustomItemTemplateRepository CustomItemTemplateRepository { get; set; }

        [Dependency]
        public ISiteContactsRepository SiteContactsRepository { get; set; }
        #endregion

        /// <summary>
        /// A cancellation yields an empty list rather than an exception, so callers cannot tell a
        /// canceled read from an empty store.
        /// </summary>
        public async Task<List<WorkOrder>> GetAllWorkOrderEntities(CancellationToken token = default)
        {
            // The using declaration disposes the linked source when the method returns, after the
            // awaited read has completed. Every method below relies on the same pattern.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WorkOrderRepository.ReadAll(linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log("Error in fetching WorkOrders \n Message: " + e.Message);
                return new List<WorkOrder>();
            }
        }

        /// <summary>
        /// Cancellation returns a new WorkOrder with default fields instead of null, unlike
        /// GetWorkOrderAsync. Code that tests the result for null will therefore treat a canceled
        /// load as a found record.
        /// </summary>
        public async Task<WorkOrder> GetWorkOrderWithAssignmentsAndLabor(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WorkOrderRepository.GetWorkOrderWithAssignmentsAndLabor(workOrderId, token);
            }
            catch (OperationCanceledException)
            {
                return new WorkOrder();
            }
        }

        public async Task<WorkOrder> GetWorkOrderAsync(Guid itemIdentifier, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // Checks the caller's token first, so an already canceled request logs and returns
                // null without touching the repository.
                token.ThrowIfCancellationRequested();
                return await WorkOrderRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching WorkOrder {itemIdentifier} \n Message: {e.Message}");
                // UpdateWorkOrderWithNewAssignment relies on this null to skip its update when the
                // load is canceled.
                return null;
            }
        }

        /// <summary>
        /// Runs synchronously and passes the caller's token straight to the repository with no
        /// linked source, so the service's own Token does not take part. Cancellation yields an
        /// empty string.
        /// </summary>
        public string GetStatusByWorkOrderId(Guid workOrderId, CancellationToken token = default)
        {
            try
            {
                return WorkOrderRepository.GetStatusOfWorkOrder(workOrderId, token);
            }
            catch (OperationCanceledException c)
            {
                Logger.Log($"Error in fetching WorkOrder Status {workOrderId} \n Message: {c.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// The technician code goes to the repository unchanged. The result is an empty list on
        /// cancellation, the same as when nothing matches.
        /// </summary>
        public async Task<List<WorkOrder>> GetAllWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WorkOrderRepository.GetAllworkOrdersForTechnicianAsync(techinicianCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log("Error in fetching WorkOrders \n Message: " + e.Message);
                return new List<WorkOrder>();
            }
        }

        /// <summary>
        /// Loads the record first because the repository's Delete takes the entity, not the id. An
        /// id with no stored work order is a silent no-op, and cancellation is only logged, so the
        /// caller cannot see whether anything was deleted.
        /// </summary>
        public async Task DeleteWorkOrder(EntityItemIdentifier itemIdentifier, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(itemIdentifier.ItemId, token).ConfigureAwait(false);
                if (workOrder != null)
                {
                    await WorkOrderRepository.Delete(workOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log("Error in deletion for WorkOrder " + itemIdentifier.ItemId + " \n Message: " + e.Message);
            }
        }

        /// <summary>
        /// Saves a work order the caller has already changed. It is flagged for sending and stamped
        /// with the UTC time before Update, so the saved copy carries both. A null argument does
        /// nothing.
        /// </summary>
        public async Task UpdateWorkOrder(WorkOrder workOrder, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                if (workOrder != null)
                {
                    workOrder.MarkForSending();
                    workOrder.LastModified = DateTime.UtcNow;
                    await WorkOrderRepository.Update(workOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                if (workOrder != null)
                    Logger.Log($"Error in Updating the WorkOrder {workOrder.Id} \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// Loads the stored copy instead of taking a caller's instance, then sets Status and
        /// StatusFlag together so the two stay in step. status must be non-null because StatusFlag
        /// is read from it and only cancellation is caught.
        /// </summary>
        public async Task UpdateWorkOrderStatus(Guid workOrderId, Status status, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(workOrderId, token);
                if (workOrder != null)
                {
                    workOrder.MarkForSending();
                    workOrder.LastModified = DateTime.UtcNow;
                    workOrder.Status = status;
                    workOrder.StatusFlag = status.StatusFlag;
                    // Both this method and ReleaseFromHoldStatus set UpdateStatus. This one clears
                    // ReleaseHold and that one sets it, so the pair of flags tells a plain status
                    // change apart from a release from hold.
                    workOrder.UpdateStatus = true;
                    workOrder.ReleaseHold = false;
                    await WorkOrderRepository.Update(workOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in updating the status for workorder {workOrderId} \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// Replaces the customer and clears CustomerBlank, which CreateWorkOrder sets when the site
        /// has no customer code, and raises UpdateCustomer. A null customer is stored as given
        /// while CustomerBlank still becomes false.
        /// </summary>
        public async Task UpdateWorkOrderCustomer(Guid workOrderId, Customer customer, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(workOrderId, token);
                if (workOrder != null)
                {
                    workOrder.MarkForSending();
                    workOrder.LastModified = DateTime.UtcNow;
                    workOrder.Customer = customer;
                    workOrder.CustomerBlank = false;
                    workOrder.UpdateCustomer = true;
                    await WorkOrderRepository.Update(workOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in updating the status for workorder {workOrderId} \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// Leaves Status untouched. It only raises ReleaseHold and UpdateStatus on the stored work
        /// order and saves it.
        /// </summary>
        public async Task ReleaseFromHoldStatus(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(workOrderId, token);
                if (workOrder != null)
                {
                    workOrder.MarkForSending();
                    workOrder.LastModified = DateTime.UtcNow;
                    workOrder.ReleaseHold = true;
                    workOrder.UpdateStatus = true;
                    await WorkOrderRepository.Update(workOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in updating the status for workorder {workOrderId} \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// Entry point by id: it loads the work order and hands it to ClockInWorkOrder. That method
        /// catches nothing, so a cancellation inside it is caught and logged here.
        /// </summary>
        public async Task ClockIn(Guid id, string technicianCode, Location location, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(id, token);
                if (workOrder != null)
                {
                    await ClockInWorkOrder(workOrder, technicianCode, location, linkedCts.Token);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in Clock in for WorkOrder {id} \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// Creates a new open Labor entry for the technician: DateTimeIn is the local DateTime.Now,
        /// TimeOutEmpty is true and no DateTimeOut is set. The work order must be non-null because
        /// its Id is read first. Cancellation is not caught here, so direct callers receive the
        /// exception rather than a log entry.
        /// </summary>
        public async Task ClockInWorkOrder(WorkOrder workOrder, string technicianCode, Location location, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

            // For job work orders JobSite takes the job description, otherwise the site name, and
            // either is null if its navigation is null. A missing location records 0 for latitude,
            // longitude and accuracy. The billing code defaults only for the logged-in technician
            // or in demo mode. Example: clocking in T1 while T1 is logged in gets
            // DefaultLaborBillingCode, while clocking in T2 outside demo mode gets an empty
            // string.
            var laborToAdd = new Labor
            {
                WorkOrderId = workOrder.Id,
                WorkOrderCode = workOrder.WorkOrderCode,
                JobSite = (workOrder != null && workOrder.JobWorkOrder) ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName,
                TechnicianCode = technicianCode,
                DateTimeIn = DateTime.Now,
                TimeInEmpty = false,
                TimeOutEmpty = true,
                WorkDate = DateTime.Now.Date,
                Latitude = location?.Latitude ?? 0,
                Longitude = location?.Longitude ?? 0,
                Accuracy = location?.Accuracy ?? 0,
                PayType = "R",
                BillCustomer = "N",
                LaborBillingCode = technicianCode == AppSettingService.LoggedInTechnicianCode || AppSettingService.AppInDemoMode ? AppSettingService.DefaultLaborBillingCode : "",
                CompanyCode = workOrder.CompanyCode,
                IsSynced = false,
                PriceType = workOrder.PriceType,
                IsJob = workOrder.JobWorkOrder,
                Billed = false,
                HoursBilled = 0,
                JobCode = workOrder.JobCode,
                UpdatedLabor = true,
            };

            // Job labor with a configured default labor cost type takes its cost type from the
            // first phase the repository returns for the job and that cost type. An empty phase
            // list leaves both cost type fields null, and PhaseCode is not set here.
            // CurrentAuthorities must be set, since it is read without a null check.
            if (laborToAdd.IsJob && !string.IsNullOrEmpty(AppSettingService.CurrentAuthorities.DefaultLaborCostType))
            {
                var phaseList = await PhaseRepository.GetPhasesForJobAndCostType(workOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultLaborCostType);
                var phase = phaseList.FirstOrDefault();
                laborToAdd.CostTypeCode = phase?.CostTypeCode;
                laborToAdd.CostTypeDescription = phase?.CostTypeDescription;
            }

            // The new entry is saved through Update, not Create. LastModified is in UTC while
            // DateTimeIn and WorkDate use local time.
            laborToAdd.MarkForSending();
            laborToAdd.LastModified = DateTime.UtcNow;
            await LaborRepository.Update(laborToAdd, linkedCts.Token).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads by id and delegates to ClockOutWorkOrder. A cancellation inside it is caught and
        /// logged here.
        /// </summary>
        public async Task ClockOut(Guid id, string technicianCode, Location location, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var workOrder = await WorkOrderRepository.Read(id, token);
                if (workOrder != null)
                {
                    await ClockOutWorkOrder(workOrder, technicianCode, location, linkedCts.Token);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in Clock out for WorkOrder {id} \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// The search for the open entry runs in memory over workOrder.Labors, not against the
        /// repository, so that collection must be loaded on the instance passed in. If the
        /// technician has no entry reporting IsClockedIn, the call does nothing.
        /// </summary>
        public async Task ClockOutWorkOrder(WorkOrder workOrder, string technicianCode, Location location, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            // FirstOrDefault takes the first match in collection order. If a technician has
            // several open entries, each call closes only one of them.
            var labor = workOrder.Labors.FirstOrDefault(l => l.TechnicianCode == technicianCode && l.IsClockedIn);
            if (labor != null)
            {
                labor.MarkForSending();
                // DateTimeOut is set before the hour calculation because CalculateHours is given
                // DateTimeOut.Value. The clock-out location overwrites the coordinates recorded at
                // clock-in.
                labor.DateTimeOut = DateTime.Now;
                labor.TimeOutEmpty = false;
                labor.Latitude = location?.Latitude ?? 0;
                labor.Longitude = location?.Longitude ?? 0;
                labor.Accuracy = location?.Accuracy ?? 0;
                labor.UpdatedLabor = true;
                // Hours and HoursBilled receive the same value from two identical calls.
                // RollUpHours is taken as 0 when the settings service or its authorities are null.
                labor.Hours = labor.CalculateHours(labor.DateTimeOut.Value, AppSettingService?.CurrentAuthorities?.RollUpHours ?? 0);
                labor.HoursBilled = labor.CalculateHours(labor.DateTimeOut.Value, AppSettingService?.CurrentAuthorities?.RollUpHours ?? 0);
                labor.LastModified = DateTime.UtcNow;
                await LaborRepository.Update(labor, linkedCts.Token).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Each count method follows this shape: one repository count call under the linked token,
        /// returning 0 on cancellation. Callers cannot tell that 0 from a real empty count.
        /// </summary>
        public async Task<int> GetWorkOrderNotesCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await NoteRepository.GetNoteCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log("Error in fetching NoteCount for WorkOrder " + ex.Message);
                return 0;
            }
        }

        public async Task<int> GetWorkOrderDocumentsCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await DocumentRepository.GetWorkOrderDocumentsCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Documents Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Fetches every document with a send error from the repository, then filters in memory to
        /// this work order and a non-zero SyncErrorCode. The work therefore grows with all failing
        /// documents, not only this work order's.
        /// </summary>
        public async Task<bool> HasDocumentWithSyncError(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var documentsWithSendError = await DocumentRepository.GetAllRecordsWithSendError<Document>(linkedCts.Token).ConfigureAwait(false);
                return documentsWithSendError.Any(d => d.WorkOrderId == workOrderId && d.SyncErrorCode != 0);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Document Sync Errors for WorkOrder {workOrderId} \n Message: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Applies the same in-memory filtering as HasDocumentWithSyncError to notes. It returns
        /// false on cancellation.
        /// </summary>
        public async Task<bool> HasNoteWithSyncError(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                var notesWithSendError = await NoteRepository.GetAllRecordsWithSendError<Note>(linkedCts.Token).ConfigureAwait(false);
                return notesWithSendError.Any(n => n.WorkOrderId == workOrderId && n.SyncErrorCode != 0);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Document Sync Errors for WorkOrder {workOrderId} \n Message: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// GetWorkOrderAsync is called outside the try because it already turns cancellation into
        /// null, which skips the update. technicians must be non-null because it is enumerated
        /// directly.
        /// </summary>
        public async Task UpdateWorkOrderWithNewAssignment(Guid workOrderId, List<Technician> technicians, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            var workOrder = await GetWorkOrderAsync(workOrderId, token);
            try
            {
                if (workOrder != null)
                {
                    // Each technician becomes a new Assignment with a fresh Id, appended without
                    // comparing against existing assignments. Passing the same technician twice
                    // therefore adds two entries, and an empty list still flags and saves the work
                    // order.
                    foreach (Technician tech in technicians)
                    {
                        var techToAdd = new Assignment
                        {
                            Technician = tech,
                            IsDone = false,
                            IsDeleted = false,
                            SaveRecord = true,
                            ScheduleTimeEmpty = true,
                            WorkOrderId = workOrder.Id,
                            Id = Guid.NewGuid(),
                            LastModified = DateTime.UtcNow,
                        };
                        // Assignments must already be a non-null list on the loaded work order,
                        // since Add is called on it directly.
                        workOrder.Assignments.Add(techToAdd);
                    }
                    workOrder.MarkForSending();
                    // Unlike UpdateWorkOrder, this path does not restamp the work order's own
                    // LastModified. Only the new assignments carry the UTC time.
                    await WorkOrderRepository.Update(workOrder, linkedCts.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in Updating the WorkOrder {workOrder?.Id} with new assignment \n Message: {e.Message}");
            }
        }

        /// <summary>
        /// Returns the repository's default phase, or null when canceled.
        /// </summary>
        public async Task<Phase> GetDefaultPhaseForWorkOrder(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WorkOrderRepository.GetDefaultPhaseForWorkOrder(workOrderId, token);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Operation canceled in fetching the default phase for workorder {workOrderId} \n Message: {e.Message}");
                return null;
            }
        }

        public async Task<int> GetWorkOrderMaterialsCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await MaterialRepository.GetWorkOrderMaterialsCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Documents Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        public async Task<int> GetWorkOrderPurchaseOrdersCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await PurchaseOrderRepository.GetWorkOrderPurchaseOrdersCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching PO Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        public async Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await CustomItemRepository.GetWorkOrderCustomItemsCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching CustomItems Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Returns an empty list when the type lookup is canceled.
        /// </summary>
        public async Task<List<WorkOrderType>> GetWorkOrderTypes(CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await WorkOrderTypeRepository.GetWorkOrderTypesAsync(linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<WorkOrderType>();
            }
        }

        /// <summary>
        /// Builds, saves and reloads a new work order for a site in a fixed order. First come the
        /// base record, status, customer and an assignment for the logged-in technician. Then the
        /// code is set in demo mode and the record is created. Only after a positive create result
        /// are notes and custom items added. site must be non-null because its fields are read
        /// outside any check.
        /// </summary>
        public async Task<WorkOrder> CreateWorkOrder(Site site, string woType, string summaryNote, Status status, bool canCreateNote, bool canCreateCustomItems, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                // The base record comes from WorkOrder.CreateNewWorkOrder with the company code
                // current at call time.
                var newWorkOrder = WorkOrder.CreateNewWorkOrder(site, woType, AppSettingService.CurrentCompanyCode, summaryNote);
                // The Id is assigned before saving so the assignment, notes and custom items can
                // reference it.
                newWorkOrder.Id = Guid.NewGuid();
                newWorkOrder.Status = status;
                newWorkOrder.StatusFlag = status?.StatusFlag;
                // Proposed is true only when StatusFlag equals proposed in any letter case. A flag
                // of Proposed gives true, and a null status or flag gives false because the
                // null-conditional chain yields null.
                newWorkOrder.Proposed = status?.StatusFlag?.ToLower() == "proposed";
                // A site without a customer code leaves Customer unset and marks CustomerBlank.
                // Otherwise the customer is read by that code.
                if (string.IsNullOrEmpty(site.CustomerCode))
                {
                    newWorkOrder.CustomerBlank = true;
                }
                else
                {
                    var customer = await CustomerRepository.Read(site.CustomerCode);
                    newWorkOrder.Customer = customer;
                }
                // The single initial assignment goes to the technician read for
                // LoggedInTechnicianCode. That lookup is awaited inside the initializer before the
                // list is assigned.
                newWorkOrder.Assignments = new List<Assignment>
                {
                    new Assignment
                    {
                        Id = Guid.NewGuid(),
                        WorkOrderId = newWorkOrder.Id,
                        Technician = await TechnicianRepository.Read(AppSettingService.LoggedInTechnicianCode),
                        IsDone = false,
                        IsDeleted = false,
                        SaveRecord = true,
                        ScheduleTimeEmpty = true,
                        LastModified = DateTime.UtcNow,
                    }
                };

                if (newWorkOrder != null)
                {
                    // Only demo mode takes the work order code from the repository's next code.
                    // Otherwise the code is whatever CreateNewWorkOrder produced.
                    if (AppSettingService.AppInDemoMode)
                        newWorkOrder.WorkOrderCode = await WorkOrderRepository.GetNextWorkOrderCode(token).ConfigureAwait(false);

                    newWorkOrder.MarkForSending();
                    int createResult = await WorkOrderRepository.Create(newWorkOrder, linkedCts.Token).ConfigureAwait(false);

                    // A create result of 0 or less skips the seeding of notes and custom items but
                    // still falls through to the reload.
                    if (createResult > 0)
                    {
                        // One note per distinct category found among all stored notes is created
                        // for the new work order. Stored notes in categories A, A and B give two
                        // new notes, for A and B. With no stored notes, nothing is created.
                        if (canCreateNote)
                        {
                            var notes = await NoteRepository.ReadAll(token);
                            var noteCategories = notes.Select(n => n.NoteCategory).Distinct();
                            var newNotesList = noteCategories.Select(c => Note.CreateNewNote(c, newWorkOrder.Id)).ToList();
                            await NoteRepository.CreateAll(newNotesList, token);
                        }

                        // Creates one custom item per template, each tied to the new work order
                        // and its company code. The template read uses the default token, so it
                        // cannot be canceled.
                        if (canCreateCustomItems)
                        {
                            var customItemTemplates = await CustomItemTemplateRepository.GetCustomItemTemplates(cancellationToken: default);
                            var newCustomItemsList = customItemTemplates.Select(c => CustomItem.CreateNewCustomItem(c, newWorkOrder.Id, newWorkOrder.CompanyCode)).ToList();
                            await CustomItemRepository.CreateAll(newCustomItemsList, token);
                        }
                    }

                    // Returns a fresh read of the saved record rather than the in-memory object
                    // built above.
                    return await WorkOrderRepository.Read(newWorkOrder.Id, cancellationToken: default).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException e)
            {
                // On cancellation the inputs are logged and the method returns null. Anything
                // written before the cancellation, such as the work order itself, stays stored.
                Logger.Log("Error in creating WorkOrder for site " + site.SiteName + ", type " + woType + ", summary " + summaryNote + " and status " + status?.StatusCodeDescription + " \n Message: " + e.Message);
            }

            return default;
        }

        public async Task<int> GetWorkOrderOtherChargesCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await OtherChargesRepository.GetWorkOrderOtherChargesCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Other Charges Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Site equipment and site contact counts are keyed by the site id string, not by a work
        /// order id.
        /// </summary>
        public async Task<int> GetWorkOrderSiteEquipmentCount(String siteId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await SiteEquipmentRepository.GetWorkOrderSiteEquipmentCount(siteId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log("Error in fetching Site Equipment Count for WorkOrder " + siteId + " \n Message: " + e.Message);
                return 0;
            }
        }

        public async Task<int> GetWorkOrderSiteContactsCount(String siteId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await SiteContactsRepository.GetWorkOrderSiteContactsCount(siteId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log("Error in fetching Site Contacts Count for WorkOrder " + siteId + " \n Message: " + e.Message);
                return 0;
            }
        }

        public async Task<int> GetWorkOrderLaborsCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await LaborRepository.GetWorkOrderLaborCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Labor Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Loads history work orders from the repository and sorts them in memory by
        /// AppSettingService.HistorySortOption. The result list starts empty, so both an empty
        /// query and a cancellation during the fetch return an empty list.
        /// </summary>
        public async Task<List<WorkOrder>> GetHistoryWorkOrdersForJobSite(string jobSiteId, Guid currentWorkOrderId, string siteEquipmentCode = null, CancellationToken token = default)
        {
            List<WorkOrder> orderedHistoryWorkOrders = new List<WorkOrder>();

            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

            try
            {
                var historyWorkOrders = await WorkOrderRepository.GetHistoryWorkOrdersForJobSite(jobSiteId, currentWorkOrderId, siteEquipmentCode, linkedCts.Token).ConfigureAwait(false);

                if (historyWorkOrders.IsNullOrEmpty())
                {
                    return orderedHistoryWorkOrders;
                }

                // HistorySortOption must be non-null. Its CurrentSort picks the key and
                // IsDescendingSort the direction.
                var sortInfo = AppSettingService.HistorySortOption;

                switch (sortInfo.CurrentSort)
                {
                    // Sorts by LastWorked, counting a missing value as DateTime.MinValue, so
                    // never-worked orders come first ascending and last descending. Equal times
                    // are broken by WorkOrderCode in the same direction.
                    case SortOption.TimeLogged:
                        if (sortInfo.IsDescendingSort)
                            orderedHistoryWorkOrders = historyWorkOrders.OrderByDescending(w => w.LastWorked.HasValue ? w.LastWorked : DateTime.MinValue).ThenByDescending(w => w.WorkOrderCode).ToList();
                        else
                            orderedHistoryWorkOrders = historyWorkOrders.OrderBy(w => w.LastWorked.HasValue ? w.LastWorked : DateTime.MinValue).ThenBy(w => w.WorkOrderCode).ToList();
                        break;

                    // WorkOrder and any other sort value order by WorkOrderCode through
                    // StringsAsNumbersComparer, with no secondary key.
                    case SortOption.WorkOrder:
                    default:
                        if (sortInfo.IsDescendingSort)
                            orderedHistoryWorkOrders = historyWorkOrders.OrderByDescending(w => w.WorkOrderCode, new StringsAsNumbersComparer()).ToList();
                        else
                            orderedHistoryWorkOrders = historyWorkOrders.OrderBy(w => w.WorkOrderCode, new StringsAsNumbersComparer()).ToList();
                        break;
                }
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log(ex.Message);
            }

            return orderedHistoryWorkOrders;
        }

        /// <summary>
        /// Notes come back as an empty list on cancellation.
        /// </summary>
        public async Task<List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

            try
            {
                return await NoteRepository.GetWorkOrderNotes(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<Note>();
            }
        }

        public async Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
            try
            {
                return await TaskRepository.GetWorkOrderTasksCount(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching Task Count for WorkOrder {workOrderId} \n Message: {e.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Tasks come back as an empty list on cancellation, matching GetNotesAsync.
        /// </summary>
        public async Task<List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await TaskRepository.GetWorkOrderTasks(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return new List<WorkOrderTask>();
            }
        }

        /// <summary>
        /// True if this work order has any unbilled material on a job work order that lacks a phase
        /// code or a cost type code. Materials whose WorkOrder navigation is null are skipped by
        /// the null check. Example: an unbilled material on a job work order with PhaseCode 10 and
        /// an empty CostTypeCode makes the result true.
        /// </summary>
        public async Task<bool> HasMaterialsWithoutPhase(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

            try
            {
                var workOrderMaterials = await MaterialRepository.GetWorkOrderMaterials(workOrderId, linkedCts.Token).ConfigureAwait(false);
                return workOrderMaterials.Any(m => m.WorkOrderId == workOrderId && !m.Billed && m.WorkOrder != null && m.WorkOrder.JobWorkOrder && (string.IsNullOrEmpty(m.PhaseCode) || string.IsNullOrEmpty(m.CostTypeCode)));
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching materials for which phase not selected for the WorkOrder {workOrderId} \n Message: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Applies the same test as HasMaterialsWithoutPhase to other charges, again needing the
        /// WorkOrder navigation to be loaded.
        /// </summary>
        public async Task<bool> HasOtherChargesWithoutPhase(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

            try
            {
                var workOrderOtherCharges = await OtherChargesRepository.GetWorkOrderOtherCharges(workOrderId, linkedCts.Token).ConfigureAwait(false);
                return workOrderOtherCharges.Any(o => o.WorkOrderId == workOrderId && !o.Billed && o.WorkOrder != null && o.WorkOrder.JobWorkOrder && (string.IsNullOrEmpty(o.PhaseCode) || string.IsNullOrEmpty(o.CostTypeCode)));
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching other charges for which phase not selected for the WorkOrder {workOrderId} \n Message: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Labor uses its own IsJob flag, copied from JobWorkOrder at clock-in, instead of the
        /// WorkOrder navigation, so no loaded parent is needed.
        /// </summary>
        public async Task<bool> HasLaborWithoutPhase(Guid workOrderId, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

            try
            {
                var workOrderLabors = await LaborRepository.GetAllLaborsAsync(workOrderId, linkedCts.Token).ConfigureAwait(false);
                return workOrderLabors.Any(l => l.WorkOrderId == workOrderId && !l.Billed && l.IsJob && (string.IsNullOrEmpty(l.PhaseCode) || string.IsNullOrEmpty(l.CostTypeCode)));
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Error in fetching labor for which phase not selected for the WorkOrder {workOrderId} \n Message: {e.Message}");
                return false;
            }
        }

        /// <summary>
        /// Uses the repository's assigned-technician query, which differs from the query behind
        /// GetAllWorkOrdersForTechnician. Both return an empty list on cancellation.
        /// </summary>
        public async Task<List<WorkOrder>> GetWorkOrdersForTechnician(string techinicianCode, CancellationToken token = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

            try
            {
                return await WorkOrderRepository.GetWorkOrdersAssignedToTechnician(techinicianCode, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log("Error in fetching WorkOrders \n Message: " + e.Message);
                return new List<WorkOrder>();
            }
        }
    }
}
