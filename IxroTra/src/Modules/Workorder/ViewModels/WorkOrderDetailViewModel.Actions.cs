/*
 * Keeps the work order detail screen current and handles the user's actions on it. The sync
 * handlers refresh only the counters and values tied to a changed entity. They act only while a
 * cancellation source for the current WorkOrderId is registered in CancellationTokens.
 * Previous/next navigation cancels and removes that source, then reloads the adjacent assignment
 * under a new one. Clock-in and clock-out pass through a guard flag, an optional phase popup for
 * job work orders and a location lookup, then push the change and reload the work order. Module
 * navigation is blocked while the initial sync of the module's data is still running.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Devices.Sensors;
using Prism.Navigation;
using IxroTra;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Modules.Workorder.Models;
using IxroTra.Modules.Workorder.Views;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {

        /// <summary>
        /// Refreshes only the figure tied to the payload's SyncKey. An empty Guid means the change
        /// applies to every work order. A missing token source means the screen is between work
        /// orders, so the change is ignored.
        /// </summary>
        private async Task TryUpdateFromSyncChange(WorkOrderSyncPayload syncPayload)
        {
            // Both conditions must hold. A payload for another work order, or one that arrives
            // after the source was removed, does nothing.
            if ((syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId) && CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
            {
                switch (syncPayload.SyncKey)
                {
                    case WorkOrderSyncKey.Notes:
                        // ConfigureAwait(false) means the property setters below may run off the
                        // main thread.
                        NotesCount = await WorkOrderService.GetWorkOrderNotesCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.Material:
                        // Both values are refreshed together so the count and the "needs phase"
                        // flag stay consistent with the same sync.
                        MaterialsCount = await WorkOrderService.GetWorkOrderMaterialsCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        MaterialNeedsPhaseSelection = await WorkOrderService.HasMaterialsWithoutPhase(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.PurchaseOrders:
                        PurchaseOrdersCount = await WorkOrderService.GetWorkOrderPurchaseOrdersCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.WorkOrder:
                        // A cancelled reload only stops the refresh, so it is logged rather than
                        // allowed to escape the sync handler.
                        try
                        {
                            // A full reload runs on the thread pool. NavigationToken can only stop
                            // the task before it starts. Once running, it stops through the work
                            // order's own token.
                            await Task.Run(async () => await InitializeWorkOrder(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token, false, false), NavigationToken.Token);
                        }
                        catch (OperationCanceledException oce)
                        {
                            Logger.Log($"Task cancelled on {nameof(WorkOrderDetailViewModel)} - {nameof(TryUpdateFromSyncChange)} - {oce.Message}");
                        }
                        break;
                    case WorkOrderSyncKey.Labor:
                        // The whole work order is fetched again because labor hours are derived
                        // from its labor rows, not read as a stored count.
                        WorkOrderData = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        if (WorkOrderData != null)
                        {
                            // Rows with PayType "EU" are left out, and a null Labors list gives 0.
                            // Example: rows of 2.5 h and 1 h plus an "EU" row of 3 h give 3.5.
                            LaborHours = WorkOrderData.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;
                        }
                        break;
                    case WorkOrderSyncKey.Documents:
                        ImagesCount = await WorkOrderService.GetWorkOrderDocumentsCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.OtherCharges:
                        OtherChargesCount = await WorkOrderService.GetWorkOrderOtherChargesCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        OtherChargesNeedsPhaseSelection = await WorkOrderService.HasOtherChargesWithoutPhase(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.CompanyEquipments:
                        // The labor rows are re-read here because company equipment hours come
                        // from the same rows as labor.
                        WorkOrderData = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        if (WorkOrderData != null)
                        {
                            // Only rows whose pay type is none of the four standard rates count.
                            // Their CompanyEquipmentHours are summed, and a null Labors list gives
                            // 0.
                            CompanyEquipmentHours = WorkOrderData.Labors?.Where(l => l.PayType != Regular && l.PayType != OverTime && l.PayType != DoubleTime && l.PayType != SpecialRate)
                                          .Sum(l => l.CompanyEquipmentHours) ?? 0;
                        }
                        break;
                    case WorkOrderSyncKey.CustomTimeEntryItems:
                        CustomItemsCount = await WorkOrderService.GetWorkOrderCustomItemsCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.Task:
                        var tasks = await WorkOrderService.GetTasksAsync(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        // doneCount stays null when tasks is null, and then prints as an empty
                        // string.
                        int? doneCount = tasks?.Where(t => t.IsTaskCompleted).ToList().Count();
                        // Convert.ToInt32 turns a null count into 0. Five tasks with three
                        // completed give "3 of 5 Done". A null list gives " of 0 Done".
                        TasksCount = $"{doneCount} of {Convert.ToInt32(tasks?.Count)} Done";
                        break;
                    default: break;
                }
            }
        }


        /// <summary>
        /// Update site properties locally
        /// </summary>
        /// <param name="syncPayload"></param>
        /// <returns></returns>
        private async Task TryUpdateFromSyncChange(SiteSyncPayload syncPayload)
        {
            // An empty or null Id (the first history pull has no site) means the change applies to every site.
            if (string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == SiteCode)
            {
                // The token is looked up by WorkOrderId, not by site, so site refreshes also stop
                // once the work order is cancelled.
                if (CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
                {
                    switch (syncPayload.SyncKey)
                    {
                        case SiteSyncKey.SiteEquipments:
                            // Site-level counts are queried by SiteCode, so any work order at the
                            // same site sees the same value.
                            SiteEquipmentsCount = await WorkOrderService.GetWorkOrderSiteEquipmentCount(SiteCode, cancellationTokenSource.Token).ConfigureAwait(false);
                            break;
                        case SiteSyncKey.History:
                            // The current WorkOrderId is passed along with the site. Only the
                            // number of entries is kept.
                            var historyList = await WorkOrderService.GetHistoryWorkOrdersForJobSite(SiteCode, WorkOrderId, null, cancellationTokenSource.Token).ConfigureAwait(false);
                            // A null list converts to 0.
                            HistoryWorkOrderCount = Convert.ToInt32(historyList?.Count);
                            break;
                        case SiteSyncKey.SiteContact:
                            SiteContactsCount = await WorkOrderService.GetWorkOrderSiteContactsCount(SiteCode, cancellationTokenSource.Token).ConfigureAwait(false);
                            // The contact picker is offered only for non-job work orders that have
                            // at least one site contact.
                            CanNavigateToSiteContactSelection = !IsJobWorkOrder && SiteContactsCount != 0;
                            break;
                        case SiteSyncKey.Form:
                            // Form counts depend on job versus site work order and on the current
                            // company, as well as the site.
                            FormsCount = await WorkOrderService.GetWorkOrderFormsCount(IsJobWorkOrder, SiteCode, AppSettingService.CurrentCompanyCode, cancellationTokenSource.Token).ConfigureAwait(false);
                            break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the whole work order when a posted entity is this work order or a child of it.
        /// Ids are compared as strings.
        /// </summary>
        private async Task TryUpdateFromPostSync(EntityPostStateChanged postState)
        {
            if (postState.ItemIdentifier.ItemId == WorkOrderId.ToString() || postState.ItemIdentifier.ParentId == WorkOrderId.ToString())
            {
                try
                {
                    if (CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
                    {
                        // The reload runs on the caller's context, unlike the WorkOrder sync case,
                        // which uses Task.Run.
                        await InitializeWorkOrder(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token, true, true);
                    }
                }
                catch (OperationCanceledException oce)
                {
                    Logger.Log($"Task cancelled on {nameof(WorkOrderDetailViewModel)} - {nameof(TryUpdateFromPostSync)} - {oce.Message}");
                }

            }
        }

        /// <summary>
        /// Handles string sync keys. Only SiteAlert is acted on, and this path uses no cancellation
        /// token.
        /// </summary>
        private async Task TryUpdateFromSyncChange(string syncKey)
        {
            if (syncKey == SyncKey.SiteAlert.ToString())
            {
                // WorkOrderData is replaced by a fresh copy even though only the site alert fields
                // are read from it.
                WorkOrderData = await WorkOrderService.GetWorkOrderAsync(WorkOrderId).ConfigureAwait(false);
                if (WorkOrderData != null)
                {
                    // A null site or an empty alert note both give an empty string rather than
                    // null.
                    SiteAlertNote = !string.IsNullOrEmpty(WorkOrderData.Site?.AlertNote) ? WorkOrderData.Site?.AlertNote : string.Empty;
                    // The alert is shown only when a note exists and the site's own
                    // DisplaySiteAlertNote flag is set. Otherwise the value is false.
                    DisplaySiteAlertNote = !string.IsNullOrEmpty(SiteAlertNote) && WorkOrderData.Site != null ? WorkOrderData.Site.DisplaySiteAlertNote : false;
                }
            }
        }

        /// <summary>
        /// Moves to the previous assignment in OrderedAssignmentsList. CanNavigate blocks repeated
        /// taps until the reload finishes.
        /// </summary>
        [RelayCommand]
        private async Task PreviousWOTapped()
        {
            if (CanNavigate)
            {
                // Toast handling is queued on the main thread, so closing it does not wait on this
                // method.
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    LocalNotificationService.CloseToastNotoficationAtTop();
                });

                // CanNavigate is cleared before cancelling so a second tap cannot start a parallel
                // reload.
                CanNavigate = false;

                if (CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
                {
                    // Cancelling stops loads still running for the old work order. Removing the
                    // entry makes the sync handlers ignore changes until a new source is
                    // registered.
                    cancellationTokenSource.Cancel();
                    cancellationTokenSource.Dispose();
                    CancellationTokens.Remove(WorkOrderId);
                }

                // The reload runs on the thread pool. UpdatePreviousNextAndReload catches its own
                // exceptions, so CanNavigate is always restored afterwards.
                await Task.Run(async () => await UpdatePreviousNextAndReload(true));

                CanNavigate = true;
            }
        }

        /// <summary>
        /// Mirror of PreviousWOTapped, moving to the next node in OrderedAssignmentsList.
        /// </summary>
        [RelayCommand]
        private async Task NextWOTapped()
        {
            if (CanNavigate)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    LocalNotificationService.CloseToastNotoficationAtTop();
                });

                CanNavigate = false;

                if (CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
                {
                    cancellationTokenSource.Cancel();
                    cancellationTokenSource.Dispose();
                    CancellationTokens.Remove(WorkOrderId);
                }

                // false selects the Next node in UpdatePreviousNextAndReload.
                await Task.Run(async () => await UpdatePreviousNextAndReload(false));

                CanNavigate = true;
            }
        }

        /// <summary>
        /// Opens the device map app at the work order's location. Job work orders use the job
        /// address, and all others use the site address.
        /// </summary>
        [RelayCommand]
        private async Task OpenMaps()
        {
            // With no work order loaded there is no address to show.
            if (WorkOrderData == null) { return; }

            // A job work order whose Job is null falls through to the site address. If the site is
            // also null, nothing opens.
            if (WorkOrderData.JobWorkOrder && WorkOrderData.Job != null)
            {
                // Placemark fields map state, address lines, city and zip code to the platform's
                // address parts.
                var placemark = new Placemark
                {
                    AdminArea = WorkOrderData.Job.State,
                    Thoroughfare = WorkOrderData.Job.Address1,
                    SubThoroughfare = WorkOrderData.Job.Address2,
                    Locality = WorkOrderData.Job.City,
                    PostalCode = WorkOrderData.Job.ZipCode
                };

                // The label shown on the map is the job description.
                var options = new Microsoft.Maui.ApplicationModel.MapLaunchOptions
                {
                    Name = WorkOrderData.Job.JobDescription,
                };

                await GeoService.OpenMapsAsync(placemark, options);
            }
            else if (WorkOrderData.Site != null)
            {
                var placemark = new Placemark
                {
                    AdminArea = WorkOrderData.Site.State,
                    Thoroughfare = WorkOrderData.Site.Address1,
                    SubThoroughfare = WorkOrderData.Site.Address2,
                    Locality = WorkOrderData.Site.City,
                    PostalCode = WorkOrderData.Site.ZipCode
                };

                // The label shown on the map is the site name.
                var options = new Microsoft.Maui.ApplicationModel.MapLaunchOptions
                {
                    Name = WorkOrderData.Site.SiteName,
                };

                await GeoService.OpenMapsAsync(placemark, options);
            }
        }

        /// <summary>
        /// For job work orders a clock-in first opens the phase/cost-type popup and records ClockIn
        /// as the pending LaborAction. HandleJobWorkorderClockInOut then completes it. Other work
        /// orders clock in at once.
        /// </summary>
        private async Task HandleClockIn(Guid workOrderId)
        {
            if (!IsClockInRequested)
            {
                if (IsJobWorkOrder)
                {
                    ClockInOutPopupOpened();
                    ShowSlideMenu = true;
                    // The phase choice is reset, and the cost type is pre-filled from
                    // DefaultPhaseForLabor, which may be null.
                    PhaseDetail = null;
                    CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                    CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                    LaborAction = WorkOrderLocalization.ClockIn;
                }
                else
                {
                    // The flag drops repeated taps while the location lookup and clock-in are in
                    // progress.
                    IsClockInRequested = true;
                    await DoClockIn(workOrderId);
                    IsClockInRequested = false;
                }
            }
        }

        /// <summary>
        /// Confirms the popup opened by HandleClockIn or HandleClockOut. The LaborAction stored
        /// when the popup opened decides whether a clock-in or a clock-out runs.
        /// </summary>
        private async Task HandleJobWorkorderClockInOut(Guid workOrderId)
        {
            if (ClockInOutEnabled)
            {
                if (LaborAction == WorkOrderLocalization.ClockIn && !IsClockInRequested)
                {
                    IsClockInRequested = true;
                    ShowSlideMenu = false;
                    // The popup is closed before the slow location lookup so the user sees the
                    // action has been accepted.
                    ClockInOutPopupClosed();
                    await DoClockIn(workOrderId);
                    IsClockInRequested = false;
                }
                else if (LaborAction == WorkOrderLocalization.ClockOut && !IsClockOutRequested)
                {
                    IsClockOutRequested = true;
                    ShowSlideMenu = false;
                    ClockInOutPopupClosed();

                    // if phase and cost type is set by user

                    if (PhaseDetail != null && _laborToClockout != null)
                    {
                        _laborToClockout.PhaseCode = PhaseDetail.PhaseCode;
                        _laborToClockout.PhaseDescription = PhaseDetail.Description;
                        _laborToClockout.CostTypeCode = PhaseDetail.CostTypeCode;
                        _laborToClockout.CostTypeDescription = PhaseDetail.CostTypeDescription;
                    }

                    await DoClockOut(workOrderId);
                    IsClockOutRequested = false;
                }

            }
        }
        /// <summary>
        /// Gets the device location and clocks in. Any error is logged and swallowed, so callers
        /// always reach the line that resets IsClockInRequested.
        /// </summary>
        private async Task DoClockIn(Guid workOrderId)
        {
            try
            {
                // request loc                
                const GeolocationAccuracy DefaultClockInOutLocationAccuracy = GeolocationAccuracy.Default;
                // The lookup is limited to 1000 ms at default accuracy, so clock-in is not held up
                // long by a slow GPS fix.
                const int DefaultClockInOutTimeout = 1000;
                var request = new GeolocationRequest(DefaultClockInOutLocationAccuracy, TimeSpan.FromMilliseconds(DefaultClockInOutTimeout));

                // get location                
                var location = await GeoService.GetLocationAsync(request, async (actionName) => await ContinueClockInOutOnLocationException(workOrderId, true, actionName));

                // Runs only if GetLocationAsync returns without throwing. When the lookup fails,
                // the callback passed above takes over and may clock in without a location.
                await DoClockInOrClockOutAndUpdateWorkOrder(workOrderId, true, location);
            }
            catch (Exception ex)
            {
                Logger.Log($" {nameof(WorkOrderDetailViewModel)} - {nameof(DoClockIn)} - {ex.Message}");
            }
        }

        /// <summary>
        /// For job work orders, the current technician's open labor row is found first. If it
        /// already has a phase and cost type, the clock-out happens at once. Otherwise the popup
        /// asks for them.
        /// </summary>
        private async Task HandleClockOut(Guid workOrderId)
        {
            if (!IsClockOutRequested)
            {
                if (WorkOrderData.JobWorkOrder)
                {
                    // The row chosen is the first one for this assignment's technician that is
                    // still clocked in. It is kept in _laborToClockout for DoClockOut.
                    _laborToClockout = WorkOrderData.Labors.FirstOrDefault(l => l.TechnicianCode == CurrentAssignment?.TechnicianCode && l.IsClockedIn == true);
                    // Both PhaseCode and CostTypeCode must be set to skip the popup. If no open
                    // row exists, the popup opens.
                    if (_laborToClockout != null && !string.IsNullOrEmpty(_laborToClockout.PhaseCode) && !string.IsNullOrEmpty(_laborToClockout.CostTypeCode))
                    {
                        IsClockOutRequested = true;
                        await DoClockOut(workOrderId);
                        IsClockOutRequested = false;
                    }
                    else
                    {
                        ClockInOutPopupOpened();
                        ShowSlideMenu = true;
                        PhaseDetail = null;
                        CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                        CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                        LaborAction = WorkOrderLocalization.ClockOut;
                    }
                }
                else
                {
                    IsClockOutRequested = true;
                    await DoClockOut(workOrderId);
                    IsClockOutRequested = false;
                }
            }
        }
        /// <summary>
        /// Same flow as DoClockIn, but for clock-out. After the attempt, _laborToClockout is
        /// cleared whether or not it succeeded.
        /// </summary>
        private async Task DoClockOut(Guid workOrderId)
        {
            try
            {
                // request loc                
                const GeolocationAccuracy DefaultClockInOutLocationAccuracy = GeolocationAccuracy.Default;
                const int DefaultClockInOutTimeout = 1000;
                // Same 1000 ms, default-accuracy request as clock-in.
                var request = new GeolocationRequest(DefaultClockInOutLocationAccuracy, TimeSpan.FromMilliseconds(DefaultClockInOutTimeout));

                // get location                
                var location = await GeoService.GetLocationAsync(request, async (actionName) => await ContinueClockInOutOnLocationException(workOrderId, false, actionName));

                await DoClockInOrClockOutAndUpdateWorkOrder(workOrderId, false, location);
            }
            catch (Exception ex)
            {
                Logger.Log($" {nameof(WorkOrderDetailViewModel)} - {nameof(HandleClockOut)} - {ex.Message}");
            }
            // Clearing here stops a later clock-out from reusing a stale labor row or phase
            // override.
            _laborToClockout = null;
        }

        /// <summary>
        /// Perform clock-ciut or clockout and update work order data after that
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <param name="isClockIn"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        private async Task DoClockInOrClockOutAndUpdateWorkOrder(Guid workOrderId, bool isClockIn, Location location = null)
        {
            // Clock-in sends the phase picked in the popup (null for non-job work orders).
            // Clock-out sends the labor row being closed.
            if (isClockIn)
            {
                await LocationService.ClockIn(workOrderId, AppSettingService.LoggedInTechnicianCode, location, PhaseDetail);
            }
            else
            {
                await LocationService.ClockOut(workOrderId, AppSettingService.LoggedInTechnicianCode, location, _laborToClockout);
            }

            // The local change is pushed to the server in the background right away.
            SyncManager.StartBackgroundPush(true);

            try
            {
                // The reload is skipped if the user has moved to another work order while the
                // location was being fetched.
                if (workOrderId == WorkOrderId)
                {
                    // The token source may already have been removed by navigation, so a new one
                    // is registered before reloading.
                    if (!CancellationTokens.TryGetValue(workOrderId, out var cancellationTokenSource))
                    {
                        cancellationTokenSource = new CancellationTokenSource();
                        CancellationTokens.Add(workOrderId, cancellationTokenSource);
                    }

                    // Reloads using WorkOrderData.Id, which here is expected to match workOrderId.
                    await InitializeWorkOrder(WorkOrderData.Id, CurrentAssignmentId, cancellationTokenSource.Token); // initiate again
                }
            }
            catch (OperationCanceledException oce)
            {
                Logger.Log($"Task cancelled on {nameof(WorkOrderDetailViewModel)} - {nameof(DoClockInOrClockOutAndUpdateWorkOrder)} - {oce.Message}");
            }

            // Only the flag for the action just done is reset. This is also the reset for the
            // location-failure path, which bypasses the callers' own resets.
            if (isClockIn)
            {
                IsClockInRequested = false;
            }
            else
            {
                IsClockOutRequested = false;
            }
        }
        /// <summary>
        /// Callback for a failed location lookup. The user's choice is handled first, and unless it
        /// was Open Settings, the clock action goes ahead without a location.
        /// </summary>
        private async Task ContinueClockInOutOnLocationException(Guid workOrderId, bool isClockIn, string actionName)
        {
            await HandleLocationException(actionName);
            if (actionName != IxroTraLocalization.Open_Settings)
            {
                // location is left at its default of null here.
                await DoClockInOrClockOutAndUpdateWorkOrder(workOrderId, isClockIn);
            }
        }

        /// <summary>
        /// Moves CurrentAssignmentId one node along the linked list of ordered assignments, then
        /// reloads and updates the Previous/Next buttons. A missing node or list end leaves
        /// everything unchanged.
        /// </summary>
        private async Task UpdatePreviousNextAndReload(bool isPrevious)
        {
            try
            {
                // The assignment is matched by AssignmentId, then Find returns its node so the
                // Previous and Next links can be followed.
                var currentNode = OrderedAssignmentsList.Find(OrderedAssignmentsList.FirstOrDefault(a => a.AssignmentId == CurrentAssignmentId));
                if (currentNode != null)
                {
                    var workOrder = isPrevious ? currentNode.Previous : currentNode.Next;
                    if (workOrder != null)
                    {
                        // Adjacent assignments can belong to the same work order. This flag
                        // records whether the work order itself changed, and is passed to
                        // InitializeWorkOrder.
                        var isWorkorderChanged = WorkOrderId != workOrder.Value.WorkOrderId;

                        WorkOrderId = workOrder.Value.WorkOrderId;
                        CurrentAssignmentId = workOrder.Value.AssignmentId;

                        // A new source is registered for the target work order, whose old source
                        // was removed by the tap handler.
                        if (!CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
                        {
                            cancellationTokenSource = new CancellationTokenSource();
                            CancellationTokens.Add(WorkOrderId, cancellationTokenSource);
                        }

                        try
                        {
                            await InitializeWorkOrder(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token, isWorkorderChanged, false);
                        }
                        catch (OperationCanceledException oce)
                        {
                            Logger.Log($"Task cancelled on {nameof(WorkOrderDetailViewModel)} - {nameof(DoClockInOrClockOutAndUpdateWorkOrder)} - {oce.Message}");
                        }

                        // Buttons are enabled from the new node's neighbours. At the first node,
                        // Previous becomes disabled. These run even if the reload was cancelled.
                        IsPreviousEnabled = workOrder.Previous != null;
                        IsNextEnabled = workOrder.Next != null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception caught on {nameof(WorkOrderDetailViewModel)} - {nameof(UpdatePreviousNextAndReload)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Opens the customer selection list with the current customer. CanNavigate is left false
        /// here.
        /// </summary>
        [RelayCommand]
        public async Task ChangeCustomerTapped()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                await NavigateToSelectionList<Customer>(SelectionListType.Customer, CurrentCustomer, true);
            }
        }

        /// <summary>
        /// Opens the status selection list with the current status. CanNavigate is left false here.
        /// </summary>
        [RelayCommand]
        public async Task ChangeStatus()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                await NavigateToSelectionList<Status>(SelectionListType.Status, CurrentStatus, true);
            }
        }

        /// <summary>
        /// Close all active sync toast notifcation and snack-bar
        /// </summary>
        /// <returns></returns>
        private async Task CloseSyncToastAndSnackBar()
        {
            // Both calls are queued from a thread-pool task. The toast close is posted to the main
            // thread, so this may return before it runs.
            await Task.Run(() =>
            {
                CloseSyncstatusSnackBar();
                MainThreadHelper.BeginInvokeOnMainThread(() => LocalNotificationService.CloseToastNotoficationAtTop());
            });
        }

        /// <summary>
        /// Pushes the page for a work order module, passing the work order's identity and flags as
        /// parameters. While online and not in demo mode, it first refuses modules whose data is
        /// still being synced.
        /// </summary>
        public async Task WorkOrderModuleTapped(string viewName)
        {
            if (CanNavigate && WorkOrderData != null)
            {
                CanNavigate = false;

                #region Validation to skip subtasks button tap if initial sync is in progess and that subtask sync is not completed

                // Offline or in demo mode the sync checks are skipped, because no initial sync
                // result is awaited.
                if (!AppSettingService.AppInDemoMode && NetworkConnectivityService.HasNetworkAccess)
                {
                    // Signature is blocked if any of its five related entities is syncing. Other
                    // views are blocked only while the initial sync runs and their own entity is
                    // in progress. Example: "TaskListPage" maps to "Task", so it waits while the
                    // Task entity is in progress.
                    if ((viewName == "SignatureLandingPage" && ValidateSignatureNavigation()) ||
                       (AppSettingService.IsInitialSyncInProgress && AppSettingService.InitialSyncEntities.ToList().Any(s => s.EntityName == GetSyncKeyForView(viewName) && s.Status == SyncResult.InProgress)))
                    {
                        MainThreadHelper.BeginInvokeOnMainThread(() => { LocalNotificationService.ShowToastNotoficationAtTop("Please wait for data update to complete"); });
                        // CanNavigate is restored here because no page is pushed on this path.
                        CanNavigate = true;
                        return;
                    }
                }
                #endregion

                await CloseSyncToastAndSnackBar();

                var eventIdentifier = new EntityItemIdentifier(WorkOrderData);

                // Job work orders and work orders with PriceType "F" share this flag.
                IsJobOrSitePriceTypeFWorkOrder = WorkOrderData.JobWorkOrder || WorkOrderData.PriceType == "F";

                // "HistoryNavigation" is false and the equipment code is empty because this page
                // is opened from the work order, not from history or an equipment item.
                var navigationParameters = new NavigationParameters
                {
                    { "WorkOrderCode", WorkOrderData.WorkOrderCode },
                    { "WorkorderStatusFlag", WorkOrderData.StatusFlag },
                    { "IsJobWorkOrder", WorkOrderData.JobWorkOrder },
                    { "SiteCode", WorkOrderData.JobSiteId },
                    { "WorkOrderId", WorkOrderData.Id },
                    { "HistoryNavigation", false },
                    { "SiteEquipmentCode", string.Empty }
                };

                await TeamNavigationService.PushWorkOrderModuleDetailPage(viewName, eventIdentifier, navigationParameters);
            }
        }

        /// <summary>
        /// Validate to disable signature landing page navigation for following syncs and while they are in-progress 
        /// </summary>
        /// <returns></returns>
        private bool ValidateSignatureNavigation()
        {
            // ToList takes a snapshot of the sync entity list before filtering. These five
            // entities are the ones the signature page depends on.
            var filteredEntities = AppSettingService.InitialSyncEntities.ToList().Where(s =>
                                                                s.EntityName == WorkOrderSyncKey.Labor.ToString() ||
                                                                s.EntityName == WorkOrderSyncKey.Material.ToString() ||
                                                                s.EntityName == WorkOrderSyncKey.OtherCharges.ToString() ||
                                                                s.EntityName == WorkOrderSyncKey.PurchaseOrders.ToString() ||
                                                                s.EntityName == WorkOrderSyncKey.Task.ToString()
                                                           );

            // Returns true, meaning navigation is blocked, if at least one of them is still in
            // progress.
            return filteredEntities.Any(e => e.Status == SyncResult.InProgress);
        }


        /// <summary>
        /// Maps a module page name to the sync entity name that feeds it. Site-level pages map to
        /// SiteSyncKey names.
        /// </summary>
        private string GetSyncKeyForView(string viewName)
        {
            // Unknown views and the signature page yield an empty key, so the single-entity check
            // in WorkOrderModuleTapped does not block them.
            string key = string.Empty;
            switch (viewName)
            {
                case "LaborLandingPage":
                    key = WorkOrderSyncKey.Labor.ToString();
                    break;
                case "PurchaseOrderLandingPage":
                    key = WorkOrderSyncKey.PurchaseOrders.ToString();
                    break;
                case "MaterialListPage":
                    key = WorkOrderSyncKey.Material.ToString();
                    break;
                case "TaskListPage":
                    key = WorkOrderSyncKey.Task.ToString();
                    break;
                case "OtherChargesLandingPage":
                    key = WorkOrderSyncKey.OtherCharges.ToString();
                    break;
                case "CustomItemLandingPage":
                    key = WorkOrderSyncKey.CustomTimeEntryItems.ToString();
                    break;
                case "SiteEquipmentListPage":
                    key = SiteSyncKey.SiteEquipments.ToString();
                    break;
                // Company equipment hours are derived from labor rows, so this page waits on the
                // Labor sync.
                case "CompanyEquipmentLandingPage":
                    key = WorkOrderSyncKey.Labor.ToString();
                    break;
                case "HistoryLandingPage":
                    key = SiteSyncKey.History.ToString();
                    break;
                case "NotesListPage":
                    key = WorkOrderSyncKey.Notes.ToString();
                    break;
                case "DocsImagesListPage":
                    key = WorkOrderSyncKey.Documents.ToString();
                    break;
                case "FormsLandingPage":
                    key = SiteSyncKey.Form.ToString();
                    break;
                // The signature page is checked by ValidateSignatureNavigation instead, since it
                // depends on several entities.
                case "SignatureLandingPage":
                    key = string.Empty;
                    break;
                default: break;
            }

            return key;
        }
    }
}
