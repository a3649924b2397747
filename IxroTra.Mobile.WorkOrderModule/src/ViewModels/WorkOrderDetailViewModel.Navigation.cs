/*
 * Pushes the pages reached from a work order's detail screen through TeamNavigationService:
 * signature, site contacts, assignments, selection lists, the syncing list and the landing page.
 * It also returns to the work orders landing page. The signature, site contacts and assignments
 * methods run only while CanNavigate is true and WorkOrder is loaded. They clear CanNavigate
 * before navigating, so later calls do nothing until it is set true again; only the blocked
 * signature path restores it here. Those three methods pass an EntityItemIdentifier built from the
 * work order, plus a NavigationParameters bag keyed by NavigationConstants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.ClientSdk.Models;
using IxroTra.Mobile.Common.Resources.Styles;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.Services.Resources;
using IxroTra.Mobile.Common.Services.Utilities;
using IxroTra.Mobile.Common.Services.XamarinSpecific.Interfaces;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Services.Navigation;
using Telemetry;
using Viewpoint.Mobile.Common.Extensions;
using Viewpoint.Mobile.Common.Reactive.Extensions;
using Xamarin.Forms;
using IxroTra.Strings;
using IxroTra.Mobile.Common.Models;
using System.Resources;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {
        public async Task NavigateToSignature(string viewName)
        {
            if (CanNavigate && WorkOrder != null)
            {
                // Cleared before the blocking check and any await, so a second call made while
                // this one is still running fails the CanNavigate guard and returns.
                CanNavigate = false;
                //if not caught below,  the user is in the middle of a full sync or initial sync
                if (!AppSettingService.AppInDemoMode && ConnectionService.IsOnline() && (viewName == nameof(IxroTra.Mobile.Common.Services.Navigation.PageNames.SignatureLandingPage) && ValidateSignatureNavigation() || (AppSettingService.IsInitialSyncInProgress && AppSettingService.InitialSyncEntities.Any(e => e.Message == nameof(WorkOrder)))))
                {
                    // Reached when not in demo mode, online, and either the target is
                    // SignatureLandingPage and ValidateSignatureNavigation returns true, or an
                    // initial sync is running with an entity whose Message is "WorkOrder". The
                    // localized alert is shown on the main thread, and CanNavigate is restored
                    // because no page is pushed.
                    Device.BeginInvokeOnMainThread(() => ToastPresenter.DisplayAlert(AlertTitle, _resourceManager.GetString(nameof(WorkOrderLocalization.WorkOrderModule_CannotNavigateToSiteEquipment), IxroTra.Mobile.Common.Services.Utilities.DeviceLocale.GetCultureInfo()), OkText));
                    CanNavigate = true;
                }
                else
                {
                    // Need to close the Sync Toast that is displayed in the footer otherwise navigation to next page frezzes
                    await CloseSyncToastAndSnackBar();

                    // Identifies the work order to the pushed page; the parameters below add its
                    // code, status flag, job flag and site.
                    var workOrderId = new EntityItemIdentifier(WorkOrder);
                    // True for a job work order or a price type of exactly "F". For example,
                    // JobWorkOrder false with PriceType "F" gives true, and with PriceType "T"
                    // gives false.
                    IsJobOrSitePriceTypeFWorkOrder = WorkOrder.JobWorkOrder || WorkOrder.PriceType == "F";
                    INavigationParameters parameters = new NavigationParameters
                    {
                        { NavigationConstants.WorkOrderCode, WorkOrder.WorkOrderCode },
                        { NavigationConstants.WorkorderStatusFlag, WorkOrder.StatusFlag },
                        { NavigationConstants.IsJobWorkOrder, WorkOrder.JobWorkOrder },
                        { NavigationConstants.SiteCode, WorkOrder.JobSiteId },
                        { NavigationConstants.HistoryNavigation, false},
                        { "SiteEquipmentCode", string.Empty},
                    };

                    // The pushed page receives HistoryNavigation false and an empty
                    // SiteEquipmentCode along with the work order values.
                    await TeamNavigationService.PushWorkOrderModuleDetailPage(viewName, workOrderId, parameters);
                    parameters = null;
                }
            }
        }

        public async Task NavigateToViewSiteContactsPage()
        {
            // A work order with no site contacts leaves CanNavigate untouched and navigates
            // nowhere.
            if (CanNavigate && WorkOrder != null && SiteContactsCount != 0)
            {
                CanNavigate = false;

                var workOrderId = new EntityItemIdentifier(WorkOrder);
                IsJobOrSitePriceTypeFWorkOrder = WorkOrder.JobWorkOrder || WorkOrder.PriceType == "F";
                INavigationParameters parameters = new NavigationParameters
                {
                    { NavigationConstants.WorkOrderCode, WorkOrder.WorkOrderCode },
                    { NavigationConstants.WorkorderStatusFlag, WorkOrder.StatusFlag },
                    { NavigationConstants.IsJobWorkOrder, WorkOrder.JobWorkOrder },
                    { NavigationConstants.SiteCode, WorkOrder.JobSiteId }
                };

                await TeamNavigationService.PushViewSiteContactsPage(workOrderId, parameters);
                parameters = null;
            }
        }

        public async Task NavigateToAssignmentsListPage()
        {
            if (CanNavigate && WorkOrder != null)
            {
                var workOrderId = new EntityItemIdentifier(WorkOrder);
                CanNavigate = false;
                // Only the appointment time display is passed; the work order itself travels in
                // workOrderId.
                INavigationParameters parameters = new NavigationParameters
                {
                    { NavigationConstants.CurrentAssignmentTime, AppointmentTimeDisplay }
                 };

                 await TeamNavigationService.PushWorkOrderAssignmentsPage(workOrderId, parameters);
                 parameters = null;
            }
        }

        /// <summary>
        /// Builds a single-select list request whose items are typed as T; currentSelection is cast
        /// to T, so it must be a T or null.
        /// </summary>
        public async Task NavigateToSelectionList<T>(SelectionListType selectionListType, object currentSelection, bool useModalNavigation)
        {
            if (WorkOrder == null)
                return;

            NavigationParameters navParams = new NavigationParameters();
            var selectionListParams = new SelectionListParameters { SelectionListType = selectionListType, IsMultiSelect = false };

            if (selectionListType.Equals(SelectionListType.TaskStatus))
            {
                selectionListParams.ListSubTitle = $"{WorkOrderLocalization.Workorder_NavigationBar_Title} {WorkOrderCode}";
                // With ReleaseHold true the list opens with nothing preselected, even when a
                // current status was given.
                selectionListParams.InitialSelectedItems = currentSelection == null || WorkOrder.ReleaseHold ? null : new List<T> { (T)currentSelection };
            }
            else if(selectionListType.Equals(SelectionListType.ChargeCodeCost))
            {
                // Charge code cost lists also receive the work order's cost center. Any other list
                // type gets neither branch, only the list parameters and company code.
                navParams.Add(SelectionListNavParams.WOCostCenterCode, WorkOrder.CostCenter);
                selectionListParams.InitialSelectedItems = currentSelection == null ? null : new List<T> { (T)currentSelection };
            }

            navParams.Add(SelectionListNavParams.ListParameter, selectionListParams);
            navParams.Add(SelectionListNavParams.CompanyCode, WorkOrder.CompanyCode);

            // Unlike the methods above, this push does not check or clear CanNavigate.
            await TeamNavigationService.PushSelectionListModal(navParams, useModalNavigation, true);
        }

        public async Task PushCurrentlySyncingList()
        {
            await TeamNavigationService.PushCurrentlySyncingList();
        }


        public async Task NavigateToWorkOrdersLandingPage()
        {
            // The overlay is queued on the main thread without being awaited, so the steps below
            // do not wait for it to appear.
            Device.BeginInvokeOnMainThread(async () =>
                {
                    await ((App)Application.Current).ShowProgressOverlay();
                });

            if (IsNavigatingFromAssignmentsList)
                await CreateRelatedWorkOrderProgress();
            else
               await Device.InvokeOnMainThreadAsync(async () =>
                {
                    // Stays null when no WorkOrdersDirectoryPage is in the navigation stack; the
                    // first match is used when there are several.
                    ContentPageBase workOrdersDirectoryPage = null;

                    var currentPage = TeamNavigationService.GetCurrentPage();
                    var workOrdersDirectoryPages = TeamNavigationService.GetNavigationPageStack(PageNames.WorkOrdersDirectoryPage);

                    // Without a directory page in the stack, shared state is left as it is and the
                    // method only goes back.
                    if (workOrdersDirectoryPages.Count > 0)
                        workOrdersDirectoryPage = workOrdersDirectoryPages.First() as ContentPageBase;

                    //Clear shared state of singleton ViewModels (when using Device.BeginInvokeOnMainThread above, WorkOrdersDirectoryViewModel is be created before this code block and on a non-UI thread)
                    if (workOrdersDirectoryPage != null && currentPage is WorkOrdersLandingPage && ((WorkOrdersLandingPage)currentPage).CurrentVisiblePageName == nameof(WorkOrdersDirectoryPage))
                    {
                        // Shared state is cleared only when the current page is a
                        // WorkOrdersLandingPage whose visible page is the directory.
                        var workOrdersDirPageVm = workOrdersDirectoryPage.BindingContext as WorkOrdersDirectoryViewModel;
                        await workOrdersDirPageVm.ClearSharedState();
                    }

                    // Runs on every path inside this block, after any state clearing, so the
                    // directory view model is reset before the landing page shows again.
                    await PageDependency.NavigationService.GoBackAsync();
                });
        }

        public async Task PushLandingPage()
        {
            // Passes IsLoadingOpenAssignments, so the landing page knows whether open assignments
            // are loading.
            await TeamNavigationService.PushLandingPage(IsLoadingOpenAssignments);
        }
    }
}
