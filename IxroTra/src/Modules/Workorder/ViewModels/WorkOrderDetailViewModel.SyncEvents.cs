/*
 * Backs the sync-related side of the work order detail screen. It builds the logged-in
 * technician's searchable list of assignment and work order id pairs, and refreshes the screen
 * when entity sync success, post response or failure events arrive. It tracks initial sync
 * progress in a snackbar, using the shared flags _isInitialSyncUpdateSnackbarDisplayed,
 * _isClockInOutPopupOpened and CanNavigate to decide when to show, update or close it. It shows
 * the offline resync banner, recomputes permissions after a user profile sync, detaches handlers
 * when the page is left, and totals unbilled material amounts for billing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using IxroTra.Commons;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Entityframework;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Modules.Workorder.Models;
using IxroTra.Models;
using Prism.Navigation;
using IxroTra.MVVM.ViewModels.Base;
using Syncfusion.Maui.ListView;
using IxroTra.Commons.PubSubEvents;
using Assignment = IxroTra.Models.Assignment;
using Syncfusion.Maui.PullToRefresh;
using IxroTra;
using Mopups.Services;
using IxroTra.Strings;
using Microsoft.Maui.Networking;
using System.Linq;
using ViewModel = IxroTra.MVVM.ViewModels.Base.BaseNavigationAwareViewModel<
    IxroTra.Interfaces.ITeamNavigationService>;
using Microsoft.Maui.Devices;
using Mopups.Interfaces;
using Prism.Events;
using Microsoft.Extensions.Configuration;
using System.Collections;
using IxroTra.Extensions;

namespace IxroTra.Modules.Workorder.ViewModels;

public partial class WorkOrderDetailViewModel : ViewModel
{
    /// <summary>
    /// Loads assignments in the service's sort order, cancellable through NavigationToken. It keeps
    /// only those of the logged-in technician, narrows them by WOSearchPredicate when one is set,
    /// drops deleted work orders and projects each remaining item to its work order and assignment
    /// ids.
    /// </summary>
    private async Task<IEnumerable<AssignmentWorkOrderNode>> FetchOrderedAssignmentList(bool isLoadingOpenAssignments)
    {
        // The saved list filter is applied only when loading open assignments; otherwise null is
        // passed as the filter.
        var assignments = await AssignmentService.GetAllAssignmentsAsync(isLoadingOpenAssignments? AppSettingService.AssignmentListFilter : null,
            AppSettingService.AssignmentListSortOption.CurrentSort, AppSettingService.AssignmentListSortOption.IsDescendingSort, isLoadingOpenAssignments, NavigationToken.Token);

        // Technician codes are compared with string equality, so the match is exact and
        // case-sensitive.
        var assignmentsWithWorkOrder = assignments.Where(x => x.Technician.TechnicianCode == AppSettingService.LoggedInTechnicianCode).ToList();

        // The search is a case-insensitive substring match on the work order code, contact name,
        // customer name and summary note. It also checks the job description for job work orders
        // and the site name for other work orders; for example, "ab" matches a code of "XAB-1"
        // because both sides are lowered.
        if (!string.IsNullOrEmpty(WOSearchPredicate)) // Search WO data
            assignmentsWithWorkOrder = assignmentsWithWorkOrder.Where(assignmentItem => // Search WO data
                (!string.IsNullOrEmpty(assignmentItem.WorkOrder?.WorkOrderCode) && assignmentItem.WorkOrder != null && assignmentItem.WorkOrder.WorkOrderCode.ToLower().Contains(WOSearchPredicate.ToLower()))
                || ((assignmentItem.WorkOrder != null && assignmentItem.WorkOrder.JobWorkOrder) && (assignmentItem.WorkOrder.Job != null && !string.IsNullOrEmpty(assignmentItem.WorkOrder.Job.JobDescription) && assignmentItem.WorkOrder.Job.JobDescription.ToLower().Contains(WOSearchPredicate.ToLower()))
                    || (!(assignmentItem.WorkOrder != null && assignmentItem.WorkOrder.JobWorkOrder) && (assignmentItem.WorkOrder.Site != null && !string.IsNullOrEmpty(assignmentItem.WorkOrder.Site.SiteName) && assignmentItem.WorkOrder.Site.SiteName.ToLower().Contains(WOSearchPredicate.ToLower()))))
                || (assignmentItem.WorkOrder != null && !string.IsNullOrEmpty(assignmentItem.WorkOrder.ContactName) && (assignmentItem.WorkOrder.ContactName.ToLower().Contains(WOSearchPredicate.ToLower())))
                || (assignmentItem.WorkOrder != null && assignmentItem.WorkOrder.Customer != null && !string.IsNullOrEmpty(assignmentItem.WorkOrder.Customer.CustomerName) && (assignmentItem.WorkOrder.Customer.CustomerName.ToLower().Contains(WOSearchPredicate.ToLower())))
                || (assignmentItem.WorkOrder != null && !string.IsNullOrEmpty(assignmentItem.WorkOrder.SummaryNote) && (assignmentItem.WorkOrder.SummaryNote.ToLower().Contains(WOSearchPredicate.ToLower())))
            ).ToList();

        // The result is materialized as a list so callers can enumerate it more than once without
        // re-running the filters.
        return assignmentsWithWorkOrder
            .Where(x => !x.WorkOrder.IsDeleted)
            .Select(x => new AssignmentWorkOrderNode
            {
                WorkOrderId = x.WorkOrder.Id,
                AssignmentId = x.Id
            }).ToList();
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        // NavigateToSyncStatusPage sets CanNavigate to false before pushing the page; resetting it
        // here lets the snackbar action navigate again once this page is shown again.
        CanNavigate = true;
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        // When going back to the landing page, the sync toast and snackbar are left open.
        if (!_isNavigatingbackToLanding)
        {
            CloseSyncToastAndSnackBar();
        }
        // The handler is removed on the main thread; while it stays attached, the service's
        // ConnectivityChanged event keeps calling this view model.
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged;
        });

    }

    /// <summary>
    /// Recomputes banner and payment visibility on every connectivity change.
    /// </summary>
    async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        // The banner appears only offline and before sync completes: offline at 60 percent gives
        // true, while being online or at 100 percent gives false.
        CanShowOfflineResyncBanner = !NetworkConnectivityService.HasNetworkAccess && AppSettingService.SyncProgressPercentage != 100;
        CanShowPaymentTotal = ConnectionService.IsOnline() && UserPermission.CanViewPricing;
    }

    protected override void OnSyncChanged(SyncStateChanged syncStateChange)
    {
        base.OnSyncChanged(syncStateChange);
        // Mirrors the base sync busy state into IsFetchingData so the loading indicator follows
        // background sync.
        IsFetchingData = syncStateChange.IsBusy;
    }

    /// <summary>
    /// Returns silently when offline. Otherwise it hides the banner and reloads the work order with
    /// a user-requested sync, using the cancellation token stored for the current WorkOrderId.
    /// Cancellation is logged and swallowed.
    /// </summary>
    private async Task ReSyncOnSyncFailure()
    {
        try
        {
            if (!NetworkConnectivityService.HasNetworkAccess)
                return;

            CanShowOfflineResyncBanner = false;
            // With no token stored for WorkOrderId, nothing is reloaded, but the banner stays
            // hidden.
            if (CancellationTokens.TryGetValue(WorkOrderId, out var cts))
            {
                IsFetchingData = true;
                await InitializeWorkOrder(WorkOrderId, CurrentAssignmentId, cts.Token, doSync: true, userRequested: true);
            }
        }
        catch (OperationCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(WorkOrderDetailViewModel)} " +
                $"- {nameof(TryUpdateFromPostSync)} - {e.Message}");
        }
    }

    /// <summary>
    /// Each sync success event is routed to TryUpdateFromSyncChange with its work order or site
    /// payload. Post responses go to TryUpdateFromPostSync, progress changes refresh the snackbar,
    /// and signature billing updates the billing information.
    /// </summary>
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<NoteSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>
               (async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<DocumentSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<MaterialSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<PurchaseOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<OtherChargesSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async poststate => await TryUpdateFromPostSync(poststate));
        subscriber.Subscribe<SiteEquipmentSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<FormsSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<CustomItemSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<TaskSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        subscriber.Subscribe<SiteContactsSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => await TryUpdateFromSyncChange(syncPayload));
        // Site sync passes the SyncKey as its enum name string.
        subscriber.Subscribe<SiteSyncSuccessfulEvent, SyncKey>(async syncKey => await TryUpdateFromSyncChange(syncKey.ToString()));
        subscriber.Subscribe<InitialSyncPercentageChanged>(async () => await UpdateInitialSyncPercentage());
        subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(async (billingHeader) => await UpdateBillingInformation(billingHeader));
    }

    /// <summary>
    /// Updates the visible snackbar's percentage text, or shows a new snackbar only while
    /// CanNavigate is true. At 100 percent it clears IsInitialSyncInProgress, waits five seconds
    /// and closes the snackbar.
    /// </summary>
    async Task UpdateInitialSyncPercentage()
    {
        if (_isInitialSyncUpdateSnackbarDisplayed)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
                        LocalNotificationService.UpdateSnackNotification(string.Format(IxroTraLocalization.FetchingLatestUpdates_Message, AppSettingService.SyncProgressPercentage),
                        IxroTraLocalization.SyncStatus_Details_AllCaps, NavigateToSyncStatusPage)
            );
        }
        else if (CanNavigate)
        {
            // If snackbar is not shown, show status snackbar notification
            ShowSyncStatusSnackBar();
        }

        if (AppSettingService.SyncProgressPercentage == 100)
        {
            // With progress at 100, this expression evaluates to false and hides the banner.
            CanShowOfflineResyncBanner = !NetworkConnectivityService.HasNetworkAccess && AppSettingService.SyncProgressPercentage != 100;
            AppSettingService.IsInitialSyncInProgress = false;
            // The completed snackbar stays up for five seconds before CloseSyncstatusSnackBar
            // runs.
            await Task.Delay(5000);
            CloseSyncstatusSnackBar();
        }
    }

    protected override async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
    {
        await base.OnSyncFailed(syncIdentifier);
        // Only the listed entity types recompute the offline banner; other types get just the base
        // failure handling.
        switch (syncIdentifier.Result.ItemType)
        {
            case EntityItemType.Signature:
            case EntityItemType.Note:
            case EntityItemType.Document:
            case EntityItemType.Labor:
            case EntityItemType.Material:
            case EntityItemType.PurchaseOrder:
            case EntityItemType.Task:
            case EntityItemType.Site:
            case EntityItemType.SiteEquipment:
            case EntityItemType.SiteForm:
            case EntityItemType.SiteHistory:
            case EntityItemType.OtherCharges:
            case EntityItemType.CustomItem:
            case EntityItemType.SiteContacts:
                CanShowOfflineResyncBanner = !NetworkConnectivityService.HasNetworkAccess && AppSettingService.SyncProgressPercentage != 100;
                break;
        }
    }

    public void ClockInOutPopupOpened()
    {
        // Setting the flag stops ShowSyncStatusSnackBar from reopening the snackbar while the
        // popup covers the screen.
        _isClockInOutPopupOpened = true;
        CloseSyncstatusSnackBar();
    }

    public void ClockInOutPopupClosed()
    {
        _isClockInOutPopupOpened = false;
        // The returned task is not awaited, so the five-second close at 100 percent runs after
        // this method returns.
        UpdateInitialSyncPercentage();
    }

    private void CloseSyncstatusSnackBar()
    {
        MainThreadHelper.BeginInvokeOnMainThread(() => LocalNotificationService.CloseSnackNotification());
        // The flag is cleared at once, even though the close itself is queued for the main thread.
        _isInitialSyncUpdateSnackbarDisplayed = false;
    }

    private void ShowSyncStatusSnackBar()
    {
        // The snackbar is shown only when no clock in/out popup is open and sync is below 100
        // percent.
        if (!_isClockInOutPopupOpened && AppSettingService.SyncProgressPercentage != 100)
        {
            // Android gets a duration of -2; other platforms get 10000.
            var duration = DeviceInfo.Platform == DevicePlatform.Android ? -2 : 10000;
            MainThreadHelper.BeginInvokeOnMainThread(() =>
                LocalNotificationService.ShowSnackNotification(string.Format(IxroTraLocalization.FetchingLatestUpdates_Message, AppSettingService.SyncProgressPercentage),
                IxroTraLocalization.SyncStatus_Details_AllCaps, NavigateToSyncStatusPage, duration, ColorsHelper.BritetecOrange500));
            _isInitialSyncUpdateSnackbarDisplayed = true;
        }
    }

    protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
    {
        // Only a completed User profile sync is handled; other keys skip the base call as well.
        if (syncKey != SyncKey.User)
            return;

        await base.OnProfileSyncCompleted(syncKey);

        _technicianCostCenters = await ProfileService.GetTechnicianCostCentersAsync(AppSettingService.LoggedInTechnicianCode);
        CanViewForms = UserPermission != null && UserPermission.CanViewForms && UserPermission.CanViewImages && UserPermission.CanAddImages;
        CanShowPaymentTotal = ConnectionService.IsOnline() && UserPermission != null && UserPermission.CanViewPricing;
        // Equipment viewing is offered only for work orders that are not job work orders.
        CanViewSiteEquipment = UserPermission != null && WorkOrderData != null &&
                                UserPermission.CanViewEquipment && !WorkOrderData.JobWorkOrder;

        // Editing is allowed when the work order has no cost center or one the technician belongs
        // to, the permission is granted and the status is not "Proposed". For example, cost center
        // "A", technician centers containing "A" and status "Open" give true.
        CanEditCustomer = (string.IsNullOrEmpty(WorkOrderData?.CostCenter)
            || _technicianCostCenters.Exists(tcc => tcc.CostCenterCode == WorkOrderData.CostCenter))
            && UserPermission != null && WorkOrderData != null && UserPermission.CanEditCustomer && WorkOrderData?.StatusFlag != "Proposed";

    }

    public void NavigateToSyncStatusPage()
    {
        // The guard stops repeated taps from pushing the sync status page twice.
        if (CanNavigate)
        {
            CanNavigate = false;
            // Closing the toast and snackbar runs in a background task that is not awaited, so the
            // push does not wait for it.
            _ = Task.Run(async () => await CloseSyncToastAndSnackBar());
            TeamNavigationService.PushSyncStatusDetailPage();
        }
    }

    /// <summary>
    /// Sums the "material" billing details whose ServerId matches an unbilled material. It returns
    /// 0 when the billing header or signature information is missing.
    /// </summary>
    double CalculateMaterialInvoiceTotal()
    {
        var totalMaterialInvoiceAmount = 0d;

        if (_billingHeader != null && _signatureInformation != null)
        {
            var materialBillingDetails = _billingHeader.BillingDetails
                    .Where(b => b.Type == "material" && _signatureInformation.UnbilledMaterials.Any(l => l.Id == b.ServerId));

            foreach (var materialBillingDetail in materialBillingDetails)
            {
                // SingleOrDefault throws if two unbilled materials share the same Id.
                var unbilledMaterial = _signatureInformation.UnbilledMaterials.SingleOrDefault(m => m.Id == materialBillingDetail.ServerId);
                if (unbilledMaterial != null)
                {
                    // A nonzero PricePerFactor divides the amount, and each term is rounded to two
                    // places away from zero before it is added. For example, an amount of 10 with
                    // a factor of 3 adds 3.33, while a factor of 0 adds the amount as it is.
                    totalMaterialInvoiceAmount += Math.Round(unbilledMaterial.PricePerFactor.IsDecimalEquals(0) ?
                                    Convert.ToDouble(materialBillingDetail.Amount) : Convert.ToDouble(materialBillingDetail.Amount / unbilledMaterial.PricePerFactor),
                                    2, MidpointRounding.AwayFromZero);
                }
            }
        }
        return totalMaterialInvoiceAmount;
    }
}
