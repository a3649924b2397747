using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Constants;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Mobile.Common.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Helper = IxroTra.Mobile.Common.Helpers.Settings;
using WorkOrderResources = IxroTra.Mobile.Common.Resources.WorkOrder;
using WorkOrderStatus = IxroTra.Mobile.Common.Utilities.WorkOrderStatus;
namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    /// <summary>
    /// View model for the Work Order Detail page.
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {
        /// <summary>
        /// Updates the counters and header data of the work order from a sync change.
        /// </summary>
        /// <param name="syncPayload">The sync change payload.</param>
        /// <returns>Task.</returns>
        private async Task TryUpdateFromSyncChange(WorkOrderSyncPayload syncPayload)
        {
            // Runs only while a token source is registered for this work order; once leaving the
            // screen removes it, late sync events are ignored. An empty payload Id matches every
            // work order, so it is treated as a broadcast change.
            if ((syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId) && this.CancellationTokens.TryGetValue(this.WorkOrderId, out var cancellationTokenSource))
            {
                switch (syncPayload.SyncKey)
                {
                    case WorkOrderSyncKey.TotalNotes:
                        int srvCounter = await this.WorkOrderService.GetWorkOrderNotesCount(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        this.NotesCount = Convert.ToInt32(srvCounter);
                        break;
                    case WorkOrderSyncKey.TotalMaterialCount:
                        int srvMatCounter = await this.WorkOrderService.GetWorkOrderMaterialsCount(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        this.MaterialsCount = Convert.ToInt32(srvMatCounter);
                        // The phase-selection flag is refreshed together with the count so the
                        // warning stays consistent with the material list.
                        this.MaterialNeedsPhaseSelection = await this.WorkOrderService
                            .HasMaterialsWithoutPhase(this.WorkOrderId, cancellationTokenSource.Token)
                            .ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.TotalPurchaseOrderCount:
                        int srvPOCounter = await this.WorkOrderService.GetWorkOrderPurchaseOrdersCount(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        this.PurchaseOrdersCount = Convert.ToInt32(srvPOCounter);
                        break;
                    case WorkOrderSyncKey.HeaderSyncLaborHours:
                        this.WorkOrder = await this.WorkOrderService.GetWorkOrderAsync(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        if (this.WorkOrder != null)
                        {
                            // Labor hours exclude entries with pay type "EU"; a null Labors list
                            // yields 0 instead of throwing.
                            this.LaborHours = this.WorkOrder.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;
                        }

                        break;
                    case WorkOrderSyncKey.HeaderSyncTasksProgress:
                        try
                        {
                            // This fetch runs on the thread pool and is tied to the navigation
                            // token, so leaving the page cancels it. The cancellation is caught
                            // here so that the sync handler does not fault.
                            await System.Threading.Tasks.Task.Run(async () =>
                            {
                                this.WorkOrder = await this.WorkOrderService.GetWorkOrderAsync(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                                if (this.WorkOrder != null)
                                {
                                    this.LaborHours = this.WorkOrder.Labors?.Where(l => l.PayType != "EU").Sum(l => l.HoursWorked) ?? 0;
                                }
                            }, this.NavigationToken.Token);
                        }
                        catch (OperationCanceledException oce)
                        {
                            this.Logger.Log("Task cancelled on WorkOrderDetailViewModel - TryUpdateFromSyncChange - " + oce.Message);
                        }

                        break;
                    case WorkOrderSyncKey.TotalDocumentsCount:
                        int srvDocsCounter = await this.WorkOrderService.GetWorkOrderDocumentsCount(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        this.ImagesCount = Convert.ToInt32(srvDocsCounter);
                        break;
                    case WorkOrderSyncKey.TotalOtherChargesCount:
                        int srvOtherChargesCounter = await this.WorkOrderService.GetWorkOrderOtherChargesCount(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        this.OtherChargesCount = Convert.ToInt32(srvOtherChargesCounter);
                        // The phase flag is refreshed together with the count, in the same way as
                        // materials.
                        this.OtherChargesNeedsPhaseSelection = await this.WorkOrderService
                            .HasOtherChargesWithoutPhase(this.WorkOrderId, cancellationTokenSource.Token)
                            .ConfigureAwait(false);
                        break;
                    case WorkOrderSyncKey.HeaderSyncChargedHours:
                        this.WorkOrder = await this.WorkOrderService.GetWorkOrderAsync(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        if (this.WorkOrder != null)
                        {
                            // Equipment hours count only labor entries whose pay type equals the
                            // charged-hours-not-clocked resource value, so it is a different
                            // subset from LaborHours.
                            this.CompanyEquipmentHours = this.WorkOrder.Labors?
                                .Where(l => l.PayType == WorkOrderResources.ChargedHoursNotClocked)
                                .Sum(l => l.CompanyEquipmentHours) ?? 0;
                        }

                        break;
                    case WorkOrderSyncKey.TotalCustomItemCount:
                        int srvCounterCustomItem = await this.WorkOrderService.GetWorkOrderCustomItemsCount(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        this.CustomItemsCount = Convert.ToInt32(srvCounterCustomItem);
                        break;
                    case WorkOrderSyncKey.TasksCount:
                        List<WorkOrderTask> tasksResponse = await this.WorkOrderService.GetTasksAsync(this.WorkOrderId, cancellationTokenSource.Token).ConfigureAwait(false);
                        // A null task list shows "0 of 0 Done": the completed part renders empty
                        // text for null, so the count is passed through Convert.ToInt32, which
                        // turns a null int? into 0. Example: 5 tasks with 3 completed gives "3 of
                        // 5 Done".
                        this.TasksCount = $"{tasksResponse?.Where(t => t.IsTaskCompleted).ToList().Count()} of {Convert.ToInt32(tasksResponse?.Count)} Done";
                        break;
                }
            }
        }

        /// <summary>
        /// Called when sync  data is updated
        /// </summary>
        private async Task TryUpdateFromPostSync(EntityPostStateChanged postState)
        {
            try
            {
                // Reloads when the posted record is this work order or one of its children,
                // matched by comparing the string form of the Guid.
                if (postState.ItemIdentifier.ItemId == WorkOrderId.ToString() || postState.ItemIdentifier.ParentId == WorkOrderId.ToString())
                    if (this.CancellationTokens.TryGetValue(this.WorkOrderId, out var cancellationTokenSource))
                    {
                        // Reinitializes with the work order's own token, so navigating away
                        // cancels the reload. The cancellation is caught below.
                        await this.Initialize(this.WorkOrderId, this.CurrentAssignmentId, cancellationTokenSource.Token, true, true);
                    }
            }
            catch (OperationCanceledException oce)
            {
                this.Logger.Log("Task cancelled on WorkOrderDetailViewModel - TryUpdateFromPostSync - " + oce.Message);
            }
        }

        /// <summary>
        ///  back to the previous screen.
        /// </summary>
        private async Task GoBackToWorkOrderList()
        {
            if (this.CanNavigate)
            {
                // The loading dialog is queued on the UI thread because this method may be resumed
                // off it.
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.UserDialogs.ShowLoading(StringResources.Loading_Data);
                });

                // Blocks re-entry from repeated taps until cleanup finishes.
                this.CanNavigate = false;
                if (this.CancellationTokens.TryGetValue(WorkOrderId, out var cts))
                {
                    // Cancel comes before Dispose so in-flight service calls observe cancellation.
                    // Removing the entry also stops later sync handlers from starting new work.
                    cts.Cancel();
                    cts.Dispose();
                    this.CancellationTokens.Remove(WorkOrderId);
                }

                // Clean runs off the UI thread; CanNavigate is restored only after it completes.
                await Task.Run(this.Clean);

                this.CanNavigate = true;
            }
        }

        /// <summary>
        ///  open the global list of the work order
        /// </summary>
        private async Task GoToGlobalList()
        {
            if (this.CanNavigate)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.UserDialogs.ShowLoading(StringResources.Loading_Data);
                });

                // Disables the previous button as well, since this path leaves for the global
                // list.
                this.IsPreviousEnabled = false;
                this.CanNavigate = false;
                // The same cancel, dispose and remove order as going back, so no pending work for
                // this work order survives navigation.
                if (this.CancellationTokens.TryGetValue(this.WorkOrderId, out var cts))
                {
                    cts.Cancel();
                    cts.Dispose();
                    this.CancellationTokens.Remove(this.WorkOrderId);
                }

                await Task.Run(this.Clean);

                this.CanNavigate = true;
            }
        }
    }
}
