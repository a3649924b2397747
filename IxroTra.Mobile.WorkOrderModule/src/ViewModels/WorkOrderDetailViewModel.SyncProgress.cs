/*
 * Keeps the work order detail screen in step with background sync. When online,
 * TryUpdateFromPostSync hides the offline resync banner and reloads the work order, but only if a
 * cancellation token is registered for it. TryUpdateSyncProgressUI either updates the sync
 * snackbar already on screen or shows a new one, and at 100 percent clears the initial-sync flag
 * and closes the snackbar after a pause. For the listed dependent item types, the banner is
 * recomputed after the work order's sync status loads. HandleSyncKey refreshes status and cost
 * centers only for the work order group key.
 */
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Business.Interfaces;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Constants;
using IxroTra.Mobile.Common.CoreEntities;
using IxroTra.Mobile.Common.Enums.PartsInventory;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Interfaces;
using IxroTra.Mobile.Common.Models.Constants;
using IxroTra.Mobile.Common.Models.PartsInventory;
using IxroTra.Mobile.Common.Resx.Messaging;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Style;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Themes;
using IxroTra.Mobile.Common.ViewExtensionMethods;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.ViewModels.ChangeOrderViewModel;
using IxroTra.Mobile.Common.ViewModels.WorkOrderTabViewModel;
using IxroTra.Mobile.WorkOrderModule.Controls;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Models.PartsInventory;
using IxroTra.Strings;
using Syncfusion.SfListView.XForms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using NavigationParameters = IxroTra.Mobile.Common.NavigationParameters;
using IDialogService = IxroTra.Mobile.Common.Services.Interfaces.IDialogService;
using IxroTra.Mobile.Common.Models.WorkOrderGroup;
using IxroTra.Mobile.Common.Models.Summary;
using Viewpoint.Mobile.Common;
using IxroTra.Mobile.Common.Utilities;
using IxroTra.Mobile.Common.Enums;
using SlideOverKit;
using IxroTra.Mobile.Common.Enums.TimeClock;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// WorkOrderDetailViewModel
    /// </summary>
    /// <seealso cref="IxroTra.Mobile.Common.ViewModels.DetailPageBaseViewModel&lt;IxroTra.Mobile.WorkOrderModule.Services.Interfaces.IWorkOrderNavigationService&gt;" />
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {
        public async Task TryUpdateFromPostSync()
        {
            try
            {
                if (ConnectionService.IsOnline())
                {
                    CanShownOfflineResyncBanner = false;
                    // The reload runs only when a token source is registered under this work order
                    // id. Its token goes to Initialize, so cancelling that source stops the reload
                    // and lands in the catch below.
                    if (CancellationTokens.TryGetValue(WorkOrderId, out var token))
                    {
                        IsFetchingData = true;
                        await Initialize(WorkOrderId, CurrentAssignmentId, token.Token);
                    }
                    token = null;
                }
            }
            catch (OperationCanceledException cancellationException)
            {
                // A cancelled reload is logged and the method returns normally, so callers never
                // see the cancellation. Any other exception still reaches the caller.
                Logger.Log($"Task cancelled on WorkOrderDetailViewModel - TryUpdateFromPostSync - {cancellationException.Message}");
                return;
            }
        }

        /// <summary>
        /// Update WorkOrder detail UI components such as Snackbars based on syncProgress 
        /// </summary>
        private async Task TryUpdateSyncProgressUI()
        {
            // If the snackbar is already on screen, its text is updated in place on the main
            // thread rather than a second one being shown.
            if (_isInitialSyncUpdateSnackbarDisplayed)
            {
                Device.BeginInvokeOnMainThread(() =>
               LocalNotificationService.UpdateSnackNotification(string.Format(IxroTraLocalization.FetchingLatestUpdates_Message, AppSettingService.SyncProgressPercentage),
               IxroTraLocalization.SyncStatus_Details_AllCaps, NavigateToSyncStatusPage));
            }
            else if (CanNavigate)
            {
                // A duration of zero is passed to ShowSnackNotification here.
                ShowSyncStatusSnackBar(0);
            }


            if (AppSettingService.SyncProgressPercentage == 100)
            {
                // Inside this branch the percentage is 100, so this expression always gives false
                // and the banner is hidden.
                CanShownOfflineResyncBanner = (!ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100);
                AppSettingService.IsInitialSyncInProgress = false;
                // The five-second wait keeps the 100 percent message visible before the snackbar
                // closes.
                await Task.Delay(5000);
                CloseSyncstatusSnackBar();
            }
        }

        private void ShowSyncStatusSnackBar(int duration)
        {
            // The message is formatted with the current percentage: at 40 percent, 40 is the
            // format argument. The action opens the sync status page.
            LocalNotificationService.ShowSnackNotification(string.Format(IxroTraLocalization.FetchingLatestUpdates_Message, AppSettingService.SyncProgressPercentage),
                IxroTraLocalization.SyncStatus_Details_AllCaps, NavigateToSyncStatusPage, duration, Colors.BritetecOrange500);
        }

        /// <summary>
        /// Update sync status of dependent entity.
        /// </summary>
        /// <param name="syncIdentifier">Sync identifier.</param>
        private async Task UpdateSyncStatusDependentEntity(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
        {
            await LoadWorkOrderSyncStatus(syncIdentifier);
            // Item types not listed here leave the banner unchanged.
            switch (syncIdentifier.Result.ItemType)
            {
                case EntityItemType.PartsLine:
                case EntityItemType.LaborLine:
                case EntityItemType.ExpenseLine:
                case EntityItemType.WorkOrderMileage:
                case EntityItemType.TravelLine:
                case EntityItemType.EquipmentMeasurementLines:
                case EntityItemType.WorkOrderTaskLines:
                case EntityItemType.PartDispatches:
                case EntityItemType.PartReservations:
                case EntityItemType.ReturnPaperwork:
                case EntityItemType.PartUsages:
                case EntityItemType.WorkOrder:
                case EntityItemType.NoteLines:
                    // The banner shows only when offline with sync unfinished. Offline at 60
                    // percent gives true; being online or at 100 percent gives false.
                    CanShownOfflineResyncBanner = (!ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100);
                    break;
            }
        }

        private async Task HandleSyncKey(SyncKey syncKey)
        {
            // Every other sync key is ignored.
            if (syncKey == SyncKey.WorkOrderGroup)
            {
                await RefreshStatus(syncKey);
                // The technician's cost centers are fetched again after the status refresh, keyed
                // by the logged-in technician code.
                _technicianCostCenters = await ProfileService.GetTechnicianCostCentersAsync(AppSettingService.LoggedInTechnicianCode);
            }                    
        }

    }
}
