/*
 * Prepares the view model to leave the detail page. Each method shows a loading indicator, cancels
 * and discards the cancellation source stored for the current work order, then runs Clean on a
 * background thread. CanNavigate is a guard shared by both methods: while one of them is awaiting
 * Clean, another call to either method does nothing.
 */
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
        ///  back to the previous screen.
        /// </summary>
        private async Task GoBackToWorkOrderList()
        {
            if (this.CanNavigate)
            {
                // Showing the dialog is UI work, so it is queued to the main thread. The method
                // carries on without waiting for the dialog to appear.
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.UserDialogs.ShowLoading(StringResources.Loading_Data);
                });

                this.CanNavigate = false;
                // Cancel comes before Dispose so that work observing the token is signalled.
                // Removing the entry keeps a later lookup for this work order from finding a
                // disposed source.
                if (this.CancellationTokens.TryGetValue(WorkOrderId, out var cts))
                {
                    cts.Cancel();
                    cts.Dispose();
                    this.CancellationTokens.Remove(WorkOrderId);
                }

                // Clean runs on the thread pool so the calling thread is not blocked. CanNavigate
                // is set back to true only after Clean finishes.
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

                // Unlike GoBackToWorkOrderList, this path also turns off IsPreviousEnabled.
                this.IsPreviousEnabled = false;
                this.CanNavigate = false;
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
