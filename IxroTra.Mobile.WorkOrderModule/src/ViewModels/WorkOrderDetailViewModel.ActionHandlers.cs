/*
 * Handles user actions on the work order detail screen: clocking in and out with a device
 * location, stepping to the previous or next assignment, applying a status or customer picked on a
 * selection list, and opening a data view once sync allows it. A clock punch gets a location from
 * GeoService, records the punch through WorkOrderService, starts a background push, and then calls
 * Initialize. Initialize gets a CancellationTokenSource that is stored per work order in
 * CancellationTokens, and previous/next navigation uses the same map. Opening a data view is put
 * off while a token source exists for the current work order, until SyncStatuses reports a
 * matching success.
 */
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.Common.Style;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Helpers;
using Xamarin.Forms;
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Input;
using IxroTra.Models;
using IxroTra.Strings;
using DTO = EvveRelDTO;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Navigation;
using System.Linq;
using IxroTra.Mobile.Common.Services.Telemetry;
using Viewpoint.Mobile.Common.View.Models;
using Xamarin.Essentials;
using System.Collections.Specialized;
using IxroTra.Mobile.WorkOrderModule.Extensions;
using IxroTra.Mobile.WorkOrderModule.Views;
using System.Runtime.CompilerServices;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {
        /// <summary>
        /// Handles a clock in request.
        /// </summary>
        private async Task HandleClockIn(Guid workOrderId)
        {
            // A second tap while a clock-in is still awaiting returns at once. The flag is cleared
            // after the try block, so it resets even when the lookup or punch throws.
            if (IsClockInRequested) return;
            IsClockInRequested = true;
            // Asks for default accuracy with a one-second timeout.
            var request = new GeolocationRequest(GeolocationAccuracy.Default, TimeSpan.FromMilliseconds(1000));
            try
            {
                // The callback passes the work order, true for clock-in, and whatever GeoService
                // hands it to ContinueClockInOutOnLocationException.
                Location location = await GeoService.GetLocationAsync(request, async r => await ContinueClockInOutOnLocationException(workOrderId, true, r));
                await DoClockInOrClockOutAndUpdateWorkOrder(workOrderId, true, location);                
            }
            catch(Exception ex)
            {
                Logger.Log($" WorkOrderDetailViewModel - HandleClockIn - {ex.Message}");
            }

            IsClockInRequested = false;
        }

        /// <summary>
        /// Handles a clock out request.
        /// </summary>
        private async Task HandleClockOut(Guid workOrderId)
        {
            // Uses its own flag, so a pending clock-out does not block a clock-in, and a pending
            // clock-in does not block a clock-out.
            if (IsClockOutRequested) return;
            IsClockOutRequested = true;
            var request = new GeolocationRequest(GeolocationAccuracy.Default, TimeSpan.FromMilliseconds(1000));
            try
            {
                Location location = await GeoService.GetLocationAsync(request, async r => await ContinueClockInOutOnLocationException(workOrderId, false, r));
                await DoClockInOrClockOutAndUpdateWorkOrder(workOrderId, false, location);
            }
            catch(Exception ex)
            {
                Logger.Log($" WorkOrderDetailViewModel - HandleClockOut - {ex.Message}");
            }

            IsClockOutRequested = false;
        }

        /// <summary>
        /// Location defaults to null, so a caller may record a punch without one. Exceptions other
        /// than cancellation reach the caller's catch.
        /// </summary>
        private async Task DoClockInOrClockOutAndUpdateWorkOrder(Guid workOrderId, bool isClockIn, Location location = null)
        {
            if (isClockIn)
                await WorkOrderService.ClockIn(workOrderId, AppSettingService.LoggedInTechnicianCode, location);
            else
                await WorkOrderService.ClockOut(workOrderId, AppSettingService.LoggedInTechnicianCode, location);

            // The push starts before the reload and runs whichever work order is on screen.
            SyncManager.StartBackgroundPush(executeTransmit: true);
            try
            {
                // Reloads only when the punched work order is still the one shown. The user may
                // have moved to another assignment during the awaits.
                if (workOrderId == WorkOrderId)
                {
                    // Reuses the token source stored for this work order, or creates and stores
                    // one, so the reload can be cancelled through the map.
                    if (!CancellationTokens.TryGetValue(workOrderId, out CancellationTokenSource cancelInitialization))
                    {
                        cancelInitialization = new CancellationTokenSource();
                        CancellationTokens.Add(workOrderId, cancelInitialization);
                    }

                    await Initialize(WorkOrder.Id, CurrentAssignmentId, cancelInitialization.Token);
                }
            }
            catch (OperationCanceledException o)
            {
                // A cancelled reload is only logged, so the request flag below is still cleared.
                Logger.Log($"Task cancelled on WorkOrderDetailViewModel - DoClockInOrClockOutAndUpdateWorkOrder - {o.Message}");
            }

            // Clears the matching flag here too, on top of the reset in HandleClockIn or
            // HandleClockOut.
            if (isClockIn)
                IsClockInRequested = false;
            else
                IsClockOutRequested = false;
        }

        protected async Task UpdatePreviousNextAndReload(bool isPrevious)
        {
            try
            {
                // If no entry matches CurrentAssignmentId, no node is found and the method changes
                // nothing.
                var currentNode = OrderedAssignmentsList.Find(OrderedAssignmentsList.FirstOrDefault(a => a.AssignmentId == CurrentAssignmentId));
                if (currentNode != null)
                {
                    var targetNode = isPrevious ? currentNode.Previous : currentNode.Next;
                    if (targetNode != null)
                    {
                        // True when the neighbouring assignment belongs to a different work order.
                        // This value is passed to Initialize.
                        var workOrderChanged = WorkOrderId != targetNode.Value.WorkOrderId;
                        // Both ids are set before Initialize, so the reload and the token lookup
                        // use the target assignment.
                        WorkOrderId = targetNode.Value.WorkOrderId;
                        CurrentAssignmentId = targetNode.Value.AssignmentId;
                        if (!CancellationTokens.TryGetValue(WorkOrderId, out CancellationTokenSource cancelInitialization))
                        {
                            cancelInitialization = new CancellationTokenSource();
                            CancellationTokens.Add(WorkOrderId, cancelInitialization);
                        }

                        // A cancelled reload is logged, and the button states are still updated.
                        try
                        {
                            await Initialize(WorkOrderId, CurrentAssignmentId, cancelInitialization.Token, workOrderChanged);
                        }
                        catch(OperationCanceledException o)
                        {
                            Logger.Log($"Task cancelled on WorkOrderDetailViewModel - DoClockInOrClockOutAndUpdateWorkOrder - {o.Message}");
                        }

                        // Enables buttons from the target node's neighbours. For example, moving
                        // onto the first node disables Previous.
                        IsPreviousEnabled = targetNode.Previous != null;
                        IsNextEnabled = targetNode.Next != null;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any other failure is logged and swallowed, so the navigation command never
                // faults.
                Logger.Log($"Exception caught on WorkOrderDetailViewModel - UpdatePreviousNextAndReload - {ex.Message}");
            }
        }

        private async Task NavigateToCustomerSelection(SelectionListType selectionListType, object currentCustomer)
        {
            // CanNavigate is cleared before navigating so repeated taps open only one list. This
            // method does not set it back.
            if (CanNavigate)
            {
                CanNavigate = false;
                await NavigateToSelectionList<Customer>(selectionListType, currentCustomer, true);
            }
        }

        private async Task NavigateToStatusSelection(SelectionListType selectionListType, object currentSelection)
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                await NavigateToSelectionList<Status>(selectionListType, currentSelection, true);
            }
        }

        public async Task ReturnFromSelectionList()
        {
            // Acts only when the page is reached by navigating back.
            if (IsBackNavigation(_navParameters))
            {
                if (_navParameters != null && _navParameters.Any(p => p.Key == SelectionListNavParams.ListParameter))
                {
                    _navParameters.TryGetValue(SelectionListNavParams.ListParameter, out SelectionListParameters lp);
                    if (lp != null)
                    {
                        if (lp.SelectionListType == SelectionListType.Status)
                        {
                            // A release-from-hold request takes precedence over any selected
                            // status.
                            if (lp?.SetReleaseFromHold ?? false)
                            {
                                await WorkOrderService.ReleaseFromHoldStatus(WorkOrder.Id);
                                // When the device is offline, a snackbar reports the hold change.
                                // Both services are null-checked first.
                                if (ConnectionService != null && LocalNotificationService != null && !ConnectionService.IsOnline())
                                    LocalNotificationService.ShowSnackNotification(WorkOrderLocalization.OnHold_OfflineMessage, string.Empty, null, labelColor: Colors.VcsOrange500);
                            }
                            else
                            {
                                if (lp?.SelectedListItemsForBack != null)
                                {
                                    // A selection that is not a Status is ignored.
                                    var status = lp?.SelectedListItemsForBack as IxroTra.Models.Status;
                                    if (status != null)
                                    {
                                        await WorkOrderService.UpdateWorkOrderStatus(WorkOrder.Id, status);
                                    }
                                }
                            }
                        }

                        if (lp.SelectionListType == SelectionListType.Customer)
                        {
                            var customer = lp?.SelectedListItemsForBack as Customer;
                            if (customer != null)
                            {
                                // Skips the update when the customer code is unchanged. When
                                // CurrentCustomer is null, the update always runs.
                                if (CurrentCustomer?.CustomerCode != customer.CustomerCode)
                                    await WorkOrderService.UpdateWorkOrderCustomer(WorkOrder.Id, customer);
                            }

                        }
                    }
                }

                // Pushes on every back navigation, even when nothing was changed.
                SyncManager.StartBackgroundPush(executeTransmit: true);
            }
        }

        /// <summary>
        /// Holds the view requested while a sync is pending, for use by the collection handler.
        /// </summary>
        string _viewName = "";
        public async Task CheckInitializationAndUpdateWorkOrder(string viewName)
        {
            // A token source stored for the current work order is taken to mean loading is still
            // in progress, so the view waits.
            if (CancellationTokens.TryGetValue(WorkOrderId, out CancellationTokenSource cts) && cts != null)
            {
                LocalNotificationService.ShowToastNotoficationAtTop("Please wait for data update to complete");
                _viewName = viewName;
                SyncStatuses.CollectionChanged += SyncStatuses_CollectionChanged;
            }
            else
                await UpdateWorkOrderAndDataView(viewName);
        }

        private void SyncStatuses_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Looks for a successful sync entry whose entity name matches the key for the
            // remembered view.
            var lastStatus = SyncStatuses.LastOrDefault(s => s.EntityName == GetSyncKeyForView(_viewName) && s.Status == SyncResult.Success);
            if (lastStatus != null)
            {
                // Unsubscribes first, so one matching success triggers only one view update.
                SyncStatuses.CollectionChanged -= SyncStatuses_CollectionChanged;
                // Runs the update on the main thread, since it changes the displayed view.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await UpdateWorkOrderAndDataView(_viewName);
                });
            }
        }
    }
}
