/*
 * Keeps an open work order detail screen in step with background sync and handles a few user
 * actions on it. AddEventSubscriptions sends each sync-success event to the
 * TryUpdateFromSyncChange overload that matches its payload type, and that overload refreshes only
 * the counts or fields for the area that changed. Post responses and profile sync completion
 * instead rerun Initialize for the whole work order. Most refreshes first look up the
 * CancellationTokenSource stored in CancellationTokens under WorkOrderId and do nothing when there
 * is none. Initial sync progress appears in a snackbar whose state is held in
 * _isInitialSyncUpdateSnackbarDisplayed, and the previous and next actions cycle through
 * CachedWorkOrders.
 */
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Utilities;
using IxroTra.Mobile.Common.Utilities.Events;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.ListView.XForms;
using IxroTra.Mobile.WorkOrderModule.Models;
using System.Threading.Tasks;
using System.Threading;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using Xamarin.Forms;
using Prism.Navigation;
using Prism.Events;
using IxroTra.Models.Configuration;
using IxroTra.Strings;
using IxroTra.Mobile.Common.Common.Interfaces;
using IxroTra.Models.Configurations;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Sync;
using System.Data;
using IxroTra.Mobile.Common.Models;
using Xamarin.Essentials;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Style;
using static IxroTra.Mobile.Common.Constants;
using static IxroTra.Mobile.Common.Services.ConnectionService;
using IxroTra.Mobile.Common.Commands;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            // The base call goes first so the inherited subscriptions are still registered; the
            // handlers below only add to them.
            base.AddEventSubscriptions(subscriber);

            // The payload's generic type picks the overload: WorkOrderSyncPayload handlers filter
            // by work order id, SiteSyncPayload handlers filter by site code, and the
            // SiteSyncSuccessfulEvent handler passes its key as a string.
            subscriber.Subscribe<NoteSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<DocumentSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<MaterialSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<PurchaseOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<OtherChargesSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async poststate =>
                await TryUpdateFromPostSync(poststate));
            subscriber.Subscribe<SiteEquipmentSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<CustomItemSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<TaskSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            subscriber.Subscribe<SiteContactsSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
                await TryUpdateFromSyncChange(syncPayload));
            // The SyncKey is turned into a string so the string overload runs, and that overload
            // acts only when the key is SyncKey.WorkOrder.
            subscriber.Subscribe<SiteSyncSuccessfulEvent, SyncKey>(async syncKey =>
                await TryUpdateFromSyncChange(syncKey.ToString()));
            // This event carries no payload, so the current percentage is read from
            // AppSettingService.SyncProgressPercentage when the handler runs.
            subscriber.Subscribe<InitialSyncPercentageChanged>(async () => await UpdateInitialSyncPercentage());
        }

        /// <summary>
        /// If the snackbar is already up, only its text changes; otherwise a new one is shown, but
        /// only while CanNavigate is true. When progress reaches 100, the method marks the initial
        /// sync as finished and closes the snackbar five seconds later.
        /// </summary>
        private async Task UpdateInitialSyncPercentage()
        {
            if (_isInitialSyncUpdateSnackbarDisplayed)
            {
                Device.BeginInvokeOnMainThread(() => LocalNotificationService.UpdateSnackNotification(
                    string.Format(IxroTraLocalization.FetchingLatestUpdates_Message,
                        AppSettingService.SyncProgressPercentage), IxroTraLocalization.SyncStatus_Details_AllCaps,
                    NavigateToSyncStatusPage));
            }
            else if (CanNavigate)
            {
                ShowSyncStatusSnackBar();
            }

            if (AppSettingService.SyncProgressPercentage == 100)
            {
                CanShownOfflineResyncBanner = !ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100;

                // The flag is cleared before the delay, so other code sees the sync as finished
                // while the 100 percent message is still on screen.
                AppSettingService.IsInitialSyncInProgress = false;
                // add wait to see percent as 100 then close snackbar
                await Task.Delay(5000);
                CloseSyncstatusSnackBar();
            }
        }

        /// <summary>
        /// The refetch runs in a main-thread lambda that is not awaited, so the returned task
        /// completes before RefetchWorkOrder has finished.
        /// </summary>
        protected override async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
        {
            Device.BeginInvokeOnMainThread(async () => await RefetchWorkOrder());
        }

        /// <summary>
        /// The flag is reset at once while the close is only queued on the main thread, so the next
        /// progress event shows a new snackbar instead of updating the closing one.
        /// </summary>
        private void CloseSyncstatusSnackBar()
        {
            Device.BeginInvokeOnMainThread(() => LocalNotificationService.CloseSnackNotification());
            _isInitialSyncUpdateSnackbarDisplayed = false;
        }

        private void ShowSyncStatusSnackBar()
        {
            // At 100 percent no snackbar is shown and the flag stays false, so a late first
            // progress event does not open a snackbar that would never be closed.
            if (AppSettingService.SyncProgressPercentage != 100)
            {
                // The duration argument is -2 on Android and 10000 on other platforms.
                var duration = DeviceInfo.Platform == DevicePlatform.Android ? -2 : 10000;
                Device.BeginInvokeOnMainThread(() => LocalNotificationService.ShowSnackNotification(
                    string.Format(IxroTraLocalization.FetchingLatestUpdates_Message,
                        AppSettingService.SyncProgressPercentage), IxroTraLocalization.SyncStatus_Details_AllCaps,
                    NavigateToSyncStatusPage, duration, Colors.BritetecOrange500));

                // Setting this makes later progress events call UpdateSnackNotification on this
                // snackbar rather than opening another.
                _isInitialSyncUpdateSnackbarDisplayed = true;
            }
        }

        /// <summary>
        /// Acts only for the eight listed work-order-level keys. It detaches JobWorkOrder_Changed,
        /// polls every three seconds while WorkOrderService.IsSaving, then reruns Initialize on the
        /// main thread and attaches the handler again afterward. The indexer lookup
        /// CancellationTokens[WorkOrderId] needs an entry for the current work order to exist.
        /// </summary>
        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            await CoreMethods.InvokeActionAsync(async () =>
            {
                if (syncKey == SyncKey.Notes || syncKey == SyncKey.WorkOrderDocuments || syncKey == SyncKey.Labor
                    || syncKey == SyncKey.Materials || syncKey == SyncKey.PurchaseOrders || syncKey == SyncKey.OtherCharges
                    || syncKey == SyncKey.WorkOrderCustomItems || syncKey == SyncKey.WorkOrderTasks)
                {
                    var isInitializing = false;
                    // While the handler is detached, Changed events on ThreadSafeSyncDictionary
                    // raised during the wait and the reload do not reach JobWorkOrder_Changed; it
                    // is added back only after Initialize returns.
                    AppSettingService.ThreadSafeSyncDictionary.Changed -= JobWorkOrder_Changed;
                    while (WorkOrderService.IsSaving || isInitializing)
                    {
                        await Task.Delay(3000);
                    }

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        isInitializing = true;
                        await Initialize(WorkOrderId, CurrentAssignmentId, CancellationTokens[WorkOrderId].Token, false, false);
                        isInitializing = false;
                        // resume
                        AppSettingService.ThreadSafeSyncDictionary.Changed += JobWorkOrder_Changed;
                    });
                }
            });
        }

        /// <summary>
        /// Setting CanNavigate to false blocks repeated taps, and nothing here sets it back.
        /// Closing the toast and snackbar runs on a background task that is not awaited, so the
        /// status page is pushed without waiting for it.
        /// </summary>
        public void NavigateToSyncStatusPage()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                Task.Run(async () =>
                {
                    await CloseSyncToastAndSnackBar();
                });

                TeamNavigationService.PushSyncStatusDetailPage(null);
            }
        }

        private async Task TryUpdateFromSyncChange(WorkOrderSyncPayload syncPayload)
        {
            // A Guid.Empty id counts as a change for any work order. Nothing happens if no token
            // source is stored for WorkOrderId.
            if ((syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                && CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
            {
                // Each case reloads only its own property. Because of ConfigureAwait(false),
                // assignments after an await may run off the UI thread.
                switch (syncPayload.SyncKey)
                {
                    case WorkOrderSyncKey.Notes:
                        NotesCount = Convert.ToInt32(await WorkOrderService
                            .GetWorkOrderNotesCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false));
                        break;
                    case WorkOrderSyncKey.Materials:
                        MaterialsCount = Convert.ToInt32(await WorkOrderService
                            .GetWorkOrderMaterialsCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false));
                        MaterialNeedsPhaseSelection =
                            await WorkOrderService.HasMaterialsWithoutPhase(WorkOrderId, cancellationTokenSource.Token)
                                .ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.PurchaseOrders:
                        PurchaseOrdersCount = Convert.ToInt32(await WorkOrderService
                            .GetWorkOrderPurchaseOrdersCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false));
                        break;
                    // A type change can affect the whole page, so Initialize is rerun under
                    // NavigationToken. Cancellation is logged and not rethrown.
                    case WorkOrderSyncKey.Type:
                        try
                        {
                            await Task.Run(async () =>
                            {
                                await Initialize(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token, false, false);
                            }, NavigationToken.Token);
                        }
                        catch (OperationCanceledException ex)
                        {
                            Logger.Log($"Task cancelled on WorkOrderDetailViewModel - TryUpdateFromSyncChange - {ex.Message}");
                        }

                        break;
                    case WorkOrderSyncKey.WorkOrderPut:
                        // Work order updates replace WorkOrder and recompute LaborHours. If the
                        // fetch returns null, LaborHours keeps its old value.
                        WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        if (WorkOrder != null)
                        {
                            // Sums HoursWorked over labors whose PayType is not "EU"; for example,
                            // 2 hours "EU" plus 3 hours of another pay type gives 3. When Labors
                            // is null the result is 0.
                            LaborHours = WorkOrder.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;
                        }
                        break;
                    case WorkOrderSyncKey.Documents:
                        ImagesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderDocumentsCount(WorkOrderId,
                            cancellationTokenSource.Token).ConfigureAwait(false));
                        break;
                    case WorkOrderSyncKey.OtherCharges:
                        OtherChargesCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderOtherChargesCount(WorkOrderId,
                            cancellationTokenSource.Token).ConfigureAwait(false));
                        OtherChargesNeedsPhaseSelection =
                            await WorkOrderService.HasOtherChargesWithoutPhase(WorkOrderId, cancellationTokenSource.Token)
                                .ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.Labor:
                        WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        if (WorkOrder != null)
                        {
                            // Only labors whose pay type is none of Regular, OverTime, DoubleTime
                            // or SpecialRate count. For example, 4 hours Regular and 1.5 hours of
                            // another type gives 1.5 company equipment hours.
                            CompanyEquipmentHours = WorkOrder.Labors?.Where(l => l.PayType != Regular && l.PayType != OverTime && l.PayType != DoubleTime && l.PayType != SpecialRate).Sum(l => l.CompanyEquipmentHours) ?? 0;
                        }
                        break;

                    case WorkOrderSyncKey.CustomItems:
                        CustomItemsCount = Convert.ToInt32(await WorkOrderService
                            .GetWorkOrderCustomItemsCount(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false));
                        break;
                    case WorkOrderSyncKey.Tasks:
                        List<WorkOrderTask> totalTasks = await WorkOrderService.GetTasksAsync(WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        // With 5 tasks of which 2 are completed, TasksCount becomes "2 of 5 Done".
                        // If the task list is null, doneTasks is null and prints as empty, and
                        // Convert.ToInt32 of a null count gives 0, so the text becomes " of 0
                        // Done".
                        var doneTasks = totalTasks?.Where(t => t.IsTaskCompleted).ToList()?.Count();
                        TasksCount = $"{doneTasks} of {Convert.ToInt32(totalTasks?.Count)} Done";

                        break;
                }
            }
        }

        private async Task TryUpdateFromSyncChange(SiteSyncPayload syncPayload)
        {
            // An empty Id counts as a change for any site. The token source is still looked up by
            // WorkOrderId, not by SiteCode.
            if ((syncPayload.Id == string.Empty || syncPayload.Id == SiteCode) &&
                CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
            {
                switch (syncPayload.SyncKey)
                {
                    case SiteSyncKey.SiteEquipments:
                        SiteEquipmentsCount = Convert.ToInt32(await WorkOrderService
                            .GetWorkOrderSiteEquipmentCount(SiteCode, cancellationTokenSource.Token).ConfigureAwait(false));
                        break;
                    case SiteSyncKey.History:
                        var historyWOs = await WorkOrderService.GetHistoryWorkOrdersForJobSite(SiteCode, WorkOrderId, null, cancellationTokenSource.Token).ConfigureAwait(false);
                        // Convert.ToInt32 turns a null list count into 0.
                        HistoryWorkOrderCount = Convert.ToInt32(historyWOs?.Count);
                        break;
                    case SiteSyncKey.SiteContacts:
                        SiteContactsCount = Convert.ToInt32(await WorkOrderService.GetWorkOrderSiteContactsCount(SiteCode, cancellationTokenSource.Token).ConfigureAwait(false));
                        // Site contact selection is enabled only for non-job work orders that have
                        // at least one site contact.
                        CanNavigateToSiteContactSelection = !IsJobWorkOrder && SiteContactsCount != 0;
                        break;
                }
            }
        }

        private async Task TryUpdateFromPostSync(EntityPostStateChanged postState)
        {
            // Matches either a post for this work order itself or a post for a child item whose
            // ParentId is this work order.
            if (postState.ItemIdentifier.ItemId == WorkOrderId.ToString() || postState.ItemIdentifier.ParentId == WorkOrderId.ToString())
            {
                try
                {
                    if (CancellationTokens.TryGetValue(WorkOrderId, out var cancellationTokenSource))
                    {
						// Unlike the sync handlers, this passes true for both trailing flags of
						// Initialize.
						await Initialize(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token, true, true);
					}
                }
                catch (OperationCanceledException exception)
                {
                    Logger.Log($"Task cancelled on WorkOrderDetailViewModel - TryUpdateFromPostSync - {exception.Message}");
                }
            }
        }

        /// <summary>
        /// Fetches without a cancellation token. If the work order comes back null, it returns
        /// early and the site alert fields keep their old values.
        /// </summary>
        private async Task TryUpdateFromSyncChange(string syncKey)
        {
            if (syncKey == SyncKey.WorkOrder.ToString())
            {
                WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId).ConfigureAwait(false);
                if (WorkOrder == null)
                {
                    return;
                }
                // A missing or empty site alert note is stored as string.Empty rather than null.
                SiteAlertNote = !string.IsNullOrEmpty(WorkOrder.Site?.AlertNote) ? WorkOrder.Site?.AlertNote : string.Empty;
                // The note is displayed only when it is non-empty and the site exists; then the
                // site's own DisplaySiteAlertNote decides.
                DisplaySiteAlertNote = !string.IsNullOrEmpty(SiteAlertNote) && WorkOrder.Site != null ? WorkOrder.Site.DisplaySiteAlertNote : false;
            }
        }

        /// <summary>
        /// Steps back through CachedWorkOrders and wraps around; with 3 cached orders, index 0
        /// becomes 2. With an empty cache only DisplayWODetailsOnNext changes.
        /// </summary>
        private async Task PreviousWOTapped()
        {
            DisplayWODetailsOnNext = 0;
            if (CachedWorkOrders.Count > 0)
            {
                WorkOrderCacheIndex--;
                if (WorkOrderCacheIndex < 0)
                {
                    WorkOrderCacheIndex = CachedWorkOrders.Count - 1;
                }
                var cachedWorkOrder = CachedWorkOrders[WorkOrderCacheIndex];
                var allAssignments = await WorkOrderService.GetWorkOrderAssignmentsAsync(cachedWorkOrder.WorkOrderId);
                // Uses the last assignment belonging to the logged-in technician, and falls back
                // to the cached order's assignment id when there is none.
                var cachedWorkOrderAssignmentDetails = allAssignments.LastOrDefault(x => x.AssignedTechnician == AppSettingService.LoggedInTechnicianCode);
                CurrentAssignmentId = cachedWorkOrderAssignmentDetails?.WorkOrderAssignmentId ?? cachedWorkOrder.WorkOrderAssignmentId;
                WorkOrderId = cachedWorkOrder.WorkOrderId;
                // Reuses the token source already stored for this work order. A cancelled source
                // is replaced, because passing its token would make Initialize stop at once.
                var cancellationTokenSource = new CancellationTokenSource();
                if (!CancellationTokens.TryAdd(WorkOrderId, cancellationTokenSource))
                {
                    CancellationTokens.TryGetValue(WorkOrderId, out cancellationTokenSource);
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        cancellationTokenSource = new CancellationTokenSource();
                        CancellationTokens[WorkOrderId] = cancellationTokenSource;
                    }
                }

                await Initialize(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// Mirrors PreviousWOTapped in the other direction: the index moves forward and wraps to 0,
        /// so with 3 cached orders index 2 becomes 0. DisplayWODetailsOnNext is set to 1 instead of
        /// 0.
        /// </summary>
        private async Task NextWOTapped()
        {
            DisplayWODetailsOnNext = 1;
            if (CachedWorkOrders.Count > 0)
            {
                WorkOrderCacheIndex++;
                if (WorkOrderCacheIndex >= CachedWorkOrders.Count)
                {
                    WorkOrderCacheIndex = 0;
                }
                var cachedWorkOrder = CachedWorkOrders[WorkOrderCacheIndex];
                var allAssignments = await WorkOrderService.GetWorkOrderAssignmentsAsync(cachedWorkOrder.WorkOrderId);
                var cachedWorkOrderAssignmentDetails = allAssignments.LastOrDefault(x => x.AssignedTechnician == AppSettingService.LoggedInTechnicianCode);
                CurrentAssignmentId = cachedWorkOrderAssignmentDetails?.WorkOrderAssignmentId ?? cachedWorkOrder.WorkOrderAssignmentId;
                WorkOrderId = cachedWorkOrder.WorkOrderId;
                var cancellationTokenSource = new CancellationTokenSource();
                // When TryAdd fails, an entry already exists; it is kept unless it has been
                // cancelled, exactly as in the previous handler.
                if (!CancellationTokens.TryAdd(WorkOrderId, cancellationTokenSource))
                {
                    CancellationTokens.TryGetValue(WorkOrderId, out cancellationTokenSource);
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        cancellationTokenSource = new CancellationTokenSource();
                        CancellationTokens[WorkOrderId] = cancellationTokenSource;
                    }
                }

                await Initialize(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// A job work order that has a Job opens the job address; otherwise the site address is
        /// used. If neither is available, nothing opens.
        /// </summary>
        private async Task HandleOpenMaps()
        {
            if (WorkOrder == null) return;

            if (WorkOrder.JobWorkOrder && WorkOrder.Job != null)
            {
                // Address1 maps to Thoroughfare and Address2 to SubThoroughfare; the job
                // description becomes the map label.
                var placemark = new Placemark { AdminArea = WorkOrder.Job.State, Thoroughfare = WorkOrder.Job.Address1, SubThoroughfare = WorkOrder.Job.Address2, Locality = WorkOrder.Job.City, PostalCode = WorkOrder.Job.ZipCode };

                var options = new MapLaunchOptions
                {
                    Name = WorkOrder.Job.JobDescription
                };

                await GeoService.OpenMapsAsync(placemark, options);
            }
            else if (WorkOrder.Site != null)
            {
                var placemark = new Placemark { AdminArea = WorkOrder.Site.State, Thoroughfare = WorkOrder.Site.Address1, SubThoroughfare = WorkOrder.Site.Address2, Locality = WorkOrder.Site.City, PostalCode = WorkOrder.Site.ZipCode };

                var options = new MapLaunchOptions
                {
                    Name = WorkOrder.Site.SiteName
                };

                await GeoService.OpenMapsAsync(placemark, options);
            }
        }

        /// <summary>
        /// The location exception is handled first. The clock-in or clock-out then goes ahead
        /// unless the chosen action equals the localized Open_Settings text.
        /// </summary>
        private async Task ContinueClockInOutOnLocationException(Guid workOrderId, bool isClockIn, string actionName)
        {
            await HandleLocationException(actionName);

            if (actionName != IxroTraLocalization.Open_Settings)
            {
                await DoClockInOrClockOutAndUpdateWorkOrder(workOrderId, isClockIn);
            }
        }
    }
}
