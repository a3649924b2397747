/*
 * Fills the work order detail page's bindable state from local services, then optionally starts a
 * background sync of that work order. InitializeWorkOrder reads the work order by its client id,
 * then copies or derives customer, contact, site, status, budget, appointment, billing, count and
 * phase-selection values into view-model properties, querying the work order service for each
 * count. When no work order is found, it sets placeholder text and zero counts instead. Failures
 * and cancellation are logged and swallowed, so callers never see an exception from it.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Modules.Workorder.Models;
using IxroTra.Modules.Workorder.Views;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using Syncfusion.Maui.ListView;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;


namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        /// <summary>
        /// Loads one work order and the assignment identified by currentAssignmentId, populating
        /// every detail property in sequence. doSync controls whether PerformDetailSync is queued
        /// afterwards, and userRequested is passed through to that sync unchanged.
        /// </summary>
        private async Task InitializeWorkOrder(Guid workOrderClientId, Guid currentAssignmentId, CancellationToken token, bool doSync = true, bool userRequested = false)
        {
            try
            {
                // This flag becomes true only when the work order is released from hold, which
                // tells the later sync to force a pull of the work order.
                var forceWorkOrderPull = false;

                WorkOrderData = await WorkOrderService.GetWorkOrderAsync(workOrderClientId, token).ConfigureAwait(false);
                // This check sits right after the first fetch so that a cancelled load stops
                // before any property is overwritten.
                token.ThrowIfCancellationRequested();

                if (WorkOrderData is not null)
                {
                    // The current technician's assignment is the one the page was opened for.

                    CurrentCustomer = WorkOrderData?.Customer;
                    // Find returns null when no assignment matches, so later code treats
                    // CurrentAssignment as optional.
                    CurrentAssignment = WorkOrderData?.Assignments?.Find(assignment => assignment.Id == currentAssignmentId);
                    if (WorkOrderData.ReleaseHold)
                    {
                        StatusFlag = WorkOrderLocalization.Release_FromHold;
                        forceWorkOrderPull = true;
                    }
                    else
                    {
                        // A structured Status is preferred over the plain StatusFlag text. If
                        // neither is present, CurrentStatus and StatusFlag keep whatever values
                        // they already held.
                        if(WorkOrderData?.Status is not null)
                        {
                            CurrentStatus = await StatusService.GetStatusAsync(WorkOrderData.Status.StatusCode, token);
                            StatusFlag = WorkOrderData.Status.StatusCodeDescription;
                        }
                        else if (!string.IsNullOrEmpty(WorkOrderData.StatusFlag))
                        {
                            CurrentStatus = await StatusService.GetStatusByDescriptionAsync(WorkOrderData.StatusFlag, token);
                            StatusFlag = WorkOrderData.StatusFlag;
                        };
                    }

                    IsLoading = true;
                    WorkOrderCode = WorkOrderData.WorkOrderCode;
                    // A work order flagged CustomerBlank shows the localized no-customer text even
                    // if a Customer object is attached.
                    CustomerName = WorkOrderData.CustomerBlank ? WorkOrderLocalization.WorkOrder_NoCustomer : CurrentCustomer?.CustomerName;
                    ContactName = WorkOrderData.ContactName;
                    ContactPhone = WorkOrderData.ContactPhone;
                    IsJobWorkOrder = WorkOrderData.JobWorkOrder;
                    SiteCode = WorkOrderData.JobSiteId;
                    // The placeholder is written into ContactName only when both the name and the
                    // phone are empty, so a phone-only contact shows no name.
                    if (string.IsNullOrEmpty(ContactName) && string.IsNullOrEmpty(ContactPhone)){
                      ContactName = WorkOrderLocalization.NoContactNamePhonePlaceHolder;
                    }
                    // Job work orders take their name and location from the Job, and other work
                    // orders take them from the Site.
                    SiteName = WorkOrderData.JobWorkOrder ? WorkOrderData.Job?.JobDescription : WorkOrderData.Site?.SiteName;
                    SiteAddress = WorkOrderData.JobWorkOrder ? WorkOrderData.Job?.Address : WorkOrderData.Site?.Address;
                    SiteCityAndState = WorkOrderData.JobWorkOrder ? WorkOrderData.Job?.CityAndState : WorkOrderData.Site?.CityAndState;
                    SiteAlertNote = !string.IsNullOrEmpty(WorkOrderData.Site?.AlertNote) ? WorkOrderData.Site?.AlertNote : string.Empty;
                    // The alert is shown only when the site has non-empty note text and the site's
                    // own display flag is set.
                    DisplaySiteAlertNote = !string.IsNullOrEmpty(SiteAlertNote) && WorkOrderData.Site != null ? WorkOrderData.Site.DisplaySiteAlertNote : false;
                    if (string.IsNullOrEmpty(SiteAddress) && string.IsNullOrEmpty(SiteCityAndState)){
                      SiteAddress = WorkOrderLocalization.NoSiteLocationPlaceHolder;
                    }
                    // The budget is the sum of ProjectedHours across assignments. If that sum is
                    // null or not above zero, the work order's own ProjectedHours is used instead.
                    // For example, assignments of 3 and 4.5 hours give "7.50", and no positive
                    // value gives "0.00".
                    var scopedBudgetedHours = WorkOrderData?.Assignments?.Sum(x => x.ProjectedHours);
                    scopedBudgetedHours = scopedBudgetedHours > 0 ? scopedBudgetedHours : WorkOrderData?.ProjectedHours;
                    BudgetedHoursDisplay = scopedBudgetedHours > 0 ? $"{scopedBudgetedHours:#.00}" : "0.00";
                    // DateTimeOffset.MinValue is treated as "not scheduled". When only the date is
                    // known, ScheduleTimeEmpty drops the time part; otherwise the uppercased time
                    // precedes the date.
                    if (CurrentAssignment != null && !CurrentAssignment.ScheduledDateTime.Equals(DateTimeOffset.MinValue)) 
                    { 
                        var date = CurrentAssignment.ScheduledDateTime.DateTime; 
                        AppointmentTimeDisplay = CurrentAssignment.ScheduleTimeEmpty ? $"{string.Format(WorkOrderLocalization.DateFormat, date)}" : $"{string.Format(TimeFormat, date).ToUpper()} { string.Format(WorkOrderLocalization.DateFormat, date)}";
                    }
                    else { 
                        AppointmentTimeDisplay = WorkOrderLocalization.DefaultTimePlaceHolder;  
                    }

                    token.ThrowIfCancellationRequested();
                    // The signature data is cached in a field. UpdateBillingInformation is then
                    // called with the billing header already held by the view model rather than a
                    // freshly loaded one.
                    _signatureInformation = await WorkOrderService.GetSignatureInformation(WorkOrderId, token);
                    UpdateBillingInformation(_billingHeader);
                    SummaryNote = string.IsNullOrEmpty(WorkOrderData?.SummaryNote) ? WorkOrderLocalization.NoSummaryPlaceHolder : WorkOrderData?.SummaryNote;
                    CustomerPONumber = string.IsNullOrEmpty(WorkOrderData?.CustomerPONumber) ? WorkOrderLocalization.NoCustomerPOPlaceHolder : WorkOrderData?.CustomerPONumber;
                    // Availability is tested on the raw PO number, not on CustomerPONumber, which
                    // may now hold the placeholder.
                    IsCustomerPOAvailable = !string.IsNullOrEmpty(WorkOrderData?.CustomerPONumber);

                    // Labor lines with pay type "EU" are excluded from the hours total, and a
                    // missing labor list yields 0.
                    LaborHours = WorkOrderData?.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;
                    LaborNeedsPhaseSelection = await WorkOrderService.HasLaborWithoutPhase(WorkOrderId, token).ConfigureAwait(false);

                    // Each count is awaited one after another. After ConfigureAwait(false), these
                    // property assignments can run on a thread-pool thread rather than the UI
                    // thread.
                    NotesCount = await WorkOrderService.GetWorkOrderNotesCount(WorkOrderId, token).ConfigureAwait(false);
                    ImagesCount = await WorkOrderService.GetWorkOrderDocumentsCount(WorkOrderId, token).ConfigureAwait(false);
                    MaterialsCount = await WorkOrderService.GetWorkOrderMaterialsCount(WorkOrderId, token).ConfigureAwait(false);
                    MaterialNeedsPhaseSelection = await WorkOrderService.HasMaterialsWithoutPhase(WorkOrderId, token).ConfigureAwait(false);
                    PurchaseOrdersCount = await WorkOrderService.GetWorkOrderPurchaseOrdersCount(WorkOrderId, token).ConfigureAwait(false);
                    OtherChargesCount = await WorkOrderService.GetWorkOrderOtherChargesCount(WorkOrderId, token).ConfigureAwait(false);
                    OtherChargesNeedsPhaseSelection = await WorkOrderService.HasOtherChargesWithoutPhase(WorkOrderId, token).ConfigureAwait(false); 
                    // Equipment, contact and form counts are keyed by SiteCode, which holds
                    // JobSiteId, rather than by the work order id.
                    SiteEquipmentsCount = await WorkOrderService.GetWorkOrderSiteEquipmentCount(SiteCode, token).ConfigureAwait(false);
                    SiteContactsCount = await WorkOrderService.GetWorkOrderSiteContactsCount(SiteCode, token).ConfigureAwait(false);
                    FormsCount = await WorkOrderService.GetWorkOrderFormsCount(IsJobWorkOrder, SiteCode, AppSettingService.CurrentCompanyCode, token).ConfigureAwait(false);
                    // Picking a site contact is offered only for non-job work orders that have at
                    // least one site contact.
                    CanNavigateToSiteContactSelection = (!IsJobWorkOrder && SiteContactsCount != 0);
                    // Company equipment usage is recorded on labor lines carrying an equipment
                    // item code. Phase selection is needed when any of those lines is job labor
                    // missing either a phase code or a cost type code.
                    var companyEquipments = WorkOrderData?.Labors?
                        .Where(l => !string.IsNullOrEmpty(l.CompanyEquipmentItemCode))?
                        .ToList();
                    CompanyEquipmentHours = companyEquipments?
                        .Sum(l => l.CompanyEquipmentHours) ?? 0;
                    CompanyEquipmentNeedsPhaseSelection = companyEquipments?
                        .Any(l => l.IsJob && (string.IsNullOrEmpty(l.PhaseCode) || string.IsNullOrEmpty(l.CostTypeCode))) == true;
                    CanViewSiteEquipment = UserPermission != null && WorkOrderData != null && UserPermission.CanViewEquipment && !WorkOrderData.JobWorkOrder;
                    // Editing the customer requires three things: the cost center must be empty or
                    // one of the technician's cost centers, the user must hold the permission, and
                    // the status flag must not be "Proposed".
                    CanEditCustomer = (string.IsNullOrEmpty(WorkOrderData?.CostCenter) || _technicianCostCenters.Exists(costCenter => costCenter.CostCenterCode == WorkOrderData.CostCenter))
                        && (UserPermission != null && WorkOrderData != null && UserPermission.CanEditCustomer && WorkOrderData?.StatusFlag != "Proposed");
                    var historyWorkOrders = await WorkOrderService.GetHistoryWorkOrdersForJobSite(SiteCode, WorkOrderId, null, token).ConfigureAwait(false);
                    CustomItemsCount = await WorkOrderService.GetWorkOrderCustomItemsCount(WorkOrderId, token).ConfigureAwait(false);
                    // Convert.ToInt32 turns a null count into 0.
                    HistoryWorkOrderCount = Convert.ToInt32(historyWorkOrders?.Count);
                    var tasks = await WorkOrderService.GetTasksAsync(WorkOrderId, token).ConfigureAwait(false);
                    // Produces text such as "2 of 5 Done" from completed tasks versus all tasks.
                    TasksCount = $"{tasks?.ToList()?.Where(t => t.IsTaskCompleted == true).Count()} of {(Convert.ToInt32(tasks?.Count))} Done";
                    if (WorkOrderData?.Assignments != null)
                    {
                        // Assignments sharing the same scheduled time count as one slot, so two
                        // technicians booked together still give a single slot.
                        AssignmentSlotCount = WorkOrderData?.Assignments.GroupBy(a => a.ScheduledDateTime).Count() ?? 0;
                        WOWithMultipleAssignments = AssignmentSlotCount > 1;
                    }

                    token.ThrowIfCancellationRequested();
                    HasDocumentSyncError = await WorkOrderService.HasDocumentWithSyncError(WorkOrderId, token).ConfigureAwait(false);
                    HasNoteSyncError = await WorkOrderService.HasNoteWithSyncError(WorkOrderId, token).ConfigureAwait(false);
                    // A labor line counts as a sync error only when it both failed to send and
                    // carries a nonzero error code.
                    HasLaborSyncError = WorkOrderData?.Labors?.Any(l => l.HasSendError && l.SyncErrorCode != 0) ?? false;
                    HasWorkOrderSyncError = WorkOrderData?.HasSendError ?? WorkOrderData?.SyncErrorCode != 0;
                }
                else
                {
                    // With no work order, the displayed fields fall back to fixed "Unknown" texts,
                    // empty strings and zero counts.
                    CurrentAssignment = null;
                    CurrentStatus = null;
                    IsLoading = false;
                    CustomerName = null;
                    ContactName = "Unknown Contact";
                    ContactPhone = string.Empty;
                    SiteName = "Unknown Site";
                    SiteAddress = "Unknown Address";
                    SiteCityAndState = "Unknown City";
                    BudgetedHoursDisplay = "0.00";
                    AppointmentTimeDisplay = WorkOrderLocalization.DefaultTimePlaceHolder;
                    SummaryNote = string.Empty;
                    NotesCount = 0;
                    ImagesCount = 0;
                    MaterialsCount = 0;
                    PurchaseOrdersCount = 0;
                    OtherChargesCount = 0;
                    SiteEquipmentsCount = 0;
                    SiteContactsCount = 0;
                    CompanyEquipmentHours = decimal.Zero;
                    HistoryWorkOrderCount = 0;
                    CustomItemsCount = 0;
                    FormsCount = 0;
                    MaterialNeedsPhaseSelection = false;
                    OtherChargesNeedsPhaseSelection = false;
                    PaymentTotal = 0;
                    TasksCount = "0 of 0 Done";
                }

                token.ThrowIfCancellationRequested();
                // The sync uses WorkOrderId, so it is still queued when no local work order was
                // found.
                if (doSync)
                {
                    var workOrderDetailIdentifer = new EntityItemIdentifier { ItemId = WorkOrderId.ToString(), ItemType = EntityItemType.WorkOrder };
                    // The sync task is started without being awaited, so this method returns
                    // before it finishes. The token only prevents the task from starting if it is
                    // already cancelled.
                    Task.Run(() => PerformDetailSync(workOrderDetailIdentifer, forceWorkOrderPull, userRequested), token);
                }

                var platform = DeviceInfo.Platform;
                // Calling is enabled only on Android and iOS. This method never sets CanCall back
                // to false.
                if (platform == DevicePlatform.Android || platform == DevicePlatform.iOS)
                {
                    CanCall = true;
                }

            }
            catch (OperationCanceledException cancelledEx)
            {
                // Cancellation is logged separately from other failures. Properties assigned
                // before the cancellation keep their new values.
                Logger.Log($"Operation cancelled while loading Workorder {WorkOrderData?.WorkOrderCode}: {cancelledEx.Message}");
            }
            catch (Exception ex)
            {
                // Any other exception is logged and not rethrown, leaving the page with whatever
                // properties were set before the failure.
                Logger.Log($"Exception caught on {nameof(WorkOrderDetailViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }
    }
}
