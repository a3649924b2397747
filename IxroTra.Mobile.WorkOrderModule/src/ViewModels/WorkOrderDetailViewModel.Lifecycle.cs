/*
 * Prepares the work order detail page each time it is navigated to. It refreshes the sync and
 * offline banner state, re-registers the deletion listener for the shown work order and loads the
 * technician's cost centers. A fresh navigation reads the assignment and work order ids from the
 * parameters and builds the assignment list behind the Previous and Next buttons; a return
 * navigation refreshes the work order instead. Both paths then start Initialize on a background
 * task, keyed by work order in CancellationTokens. Connectivity changes recompute only the offline
 * banner flag.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Locking;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.Services.Security;
using IxroTra.Mobile.Common.Services.ServiceAgents;
using IxroTra.Mobile.Common.Services.ToastMessage;
using IxroTra.Mobile.Common.Strings;
using IxroTra.Mobile.Common.Styles;
using IxroTra.Mobile.Common.Validators;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Extensions;
using IxroTra.Mobile.WorkOrderModule.Models;
using IxroTra.Mobile.WorkOrderModule.Pages;
using IxroTra.Mobile.WorkOrderModule.Pages.Flyouts;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Validators;
using IxroTra.Models;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Viewpoint.Mobile.Common.Extensions;
using Viewpoint.Mobile.Common.Services.Logger;
using Viewpoint.Mobile.Common.Services.Settings;
using Viewpoint.Mobile.Common.Util;
using WP.DTO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public partial class WorkOrderDetailViewModel : DetailPageBaseViewModel<IWorkOrderNavigationService>, IDisposable
    {
        /// <summary>
        /// Holds the current WorkOrderDeletedEvent subscription so the next OnNavigatingTo can
        /// remove it before subscribing again.
        /// </summary>
        private SubscriptionToken _workOrderDeletedSubscriptionToken;

        /// <summary>
        /// Being async void, the navigation service does not wait for it, so the page can appear
        /// before the awaited loads below finish.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            InitializeNavParams(parameters);

            CanNavigate = true;
            _navParameters = parameters;

            // ValidateSyncProgress is queued to the main thread rather than run inline here.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => ValidateSyncProgress());

            // The banner shows only when offline and sync is incomplete, for example offline at 60
            // percent gives true, and offline at 100 percent gives false.
            CanShownOfflineResyncBanner = !ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100;

            // The filter fires the popup only for deletions of the work order shown, and
            // WorkOrderId is read each time the event arrives. The true argument keeps a strong
            // reference, so the subscription lasts until it is removed; the earlier one is removed
            // first, so a return navigation does not add another.
            if (_workOrderDeletedSubscriptionToken != null)
            {
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(_workOrderDeletedSubscriptionToken);
            }
            _workOrderDeletedSubscriptionToken = EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, item => item.Id == WorkOrderId);

            // Cost centers are reloaded on every navigation, returns included, before the branch
            // below.
            _technicianCostCenters = await ProfileService.GetTechnicianCostCentersAsync(AppSettingService.LoggedInTechnicianCode);

            // The snackbar appears only while the initial sync is still running and below 100
            // percent.
            if (AppSettingService.IsInitialSyncInProgress && AppSettingService.SyncProgressPercentage < 100)
            {
                ShowSyncStatusSnackBar();
            }

            // Only a fresh navigation takes the ids from the parameters; on a return the existing
            // CurrentAssignmentId and WorkOrderId are kept and UpdateWorkOrder refreshes the data.
            if (IsNewNavigation(parameters))
            {
                SyncManager.StartBackgroundPush(true);
                CurrentAssignmentId = parameters.GetParameter<Guid>("ItemId");
                WorkOrderId = parameters.GetParameter<Guid>("ParentItemId");

                // This task is not awaited, so Initialize below can start before IsPreviousEnabled
                // and IsNextEnabled are set.
                _ = Task.Run(async () =>
                {
                    // A restored page reuses the node list saved under "OrderedAssignmentNodeList"
                    // instead of querying the assignment service.
                    if (NavigationParametersExtensions.ShouldRestoreState(parameters))
                    {
                        var orderedNodeList =
                            StateRestoreService.GetSavedStateData<List<AssignmentWorkOrderNode>>(
                                "OrderedAssignmentNodeList");
                        OrderedAssignmentsList = new LinkedList<AssignmentWorkOrderNode>(orderedNodeList);
                    }
                    else
                    {
                        // When the key is absent, OrderedAssignmentsList keeps whatever it already
                        // held.
                        var loadingOpenAssignments = parameters.Any(p => p.Key == "IsLoadingOpenAssignments");

                        if (loadingOpenAssignments)
                        {
                            IsLoadingOpenAssignments = parameters.GetParameter<bool>("IsLoadingOpenAssignments");

                            var assignedNodeList = await FetchOrderedAssignmentList(IsLoadingOpenAssignments);
                            OrderedAssignmentsList = new LinkedList<AssignmentWorkOrderNode>(assignedNodeList);
                        }
                    }

                    if (parameters.Any(p => p.Key == "IsNavigatingFromAssignmentsList"))
                    {
                        IsNavigatingFromAssignmentsList = parameters.GetParameter<bool>("IsNavigatingFromAssignmentsList");
                    }

                    // Find returns the linked node for the current assignment, whose neighbours
                    // decide the buttons; with three assignments and the first shown, Previous is
                    // disabled and Next enabled.
                    var currentNode = OrderedAssignmentsList.Find(OrderedAssignmentsList.FirstOrDefault(p => p.AssignmentId == CurrentAssignmentId));
                    IsPreviousEnabled = currentNode.Previous != null;
                    IsNextEnabled = currentNode.Next != null;
                });
            }
            else
            {
                await UpdateWorkOrder();
            }

            try
            {
                // The task is tied to NavigationToken, so a cancellation before it runs raises
                // OperationCanceledException, which is logged below.
                await Task.Run(async () =>
                {
                    var cancelFetchDataToken = new CancellationTokenSource();
                    // Only the first source created for a WorkOrderId is stored; later navigations
                    // pass their own new token to Initialize.
                    if (!CancellationTokens.ContainsKey(WorkOrderId))
                    {
                       CancellationTokens.Add(WorkOrderId, cancelFetchDataToken);
                    }

                    // IsFetchingData is set before Initialize starts loading.
                    IsFetchingData = true;
                    await Initialize(WorkOrderId, CurrentAssignmentId, cancelFetchDataToken.Token, true, false);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException tce)
            {
                Logger.Log($"Task cancelled on WorkOrderDetailViewModel - OnNavigatingTo - {tce.Message}");
            }
        }

        /// <summary>
        /// Builds the ordered node list: it uses the saved filter only for open assignments and
        /// null otherwise, applies the saved sort, keeps the logged-in technician's assignments,
        /// drops deleted work orders, and pairs each work order id with its assignment id in the
        /// service's order.
        /// </summary>
        private async Task<IEnumerable<AssignmentWorkOrderNode>> FetchOrderedAssignmentList(bool isLoadingOpenAssignments)
        {
            var assignments = await AssignmentService.GetAllAssignmentsAsync(
                                                        isLoadingOpenAssignments
                                                            ? AppSettingService.AssignmentListFilter
                                                            : null,
                                                        AppSettingService.AssignmentListSortOption.CurrentSort,
                                                        AppSettingService.AssignmentListSortOption.IsDescendingSort, isLoadingOpenAssignments, NavigationToken.Token);

            // The technician filter is applied here on the client, after the service call.
            var assignmentList = assignments.Where(a => a.Technician.TechnicianCode == AppSettingService.LoggedInTechnicianCode).ToList();

            return assignmentList.Where(x => !x.WorkOrder.IsDeleted)
                                 .Select(x => new AssignmentWorkOrderNode
                                             {
                                               WorkOrderId = x.WorkOrder.Id,
                                               AssignmentId = x.Id
                                             })
                                 .ToList();
        }

        /// <summary>
        /// Recomputes the banner flag with the same rule used during navigation whenever
        /// connectivity changes.
        /// </summary>
        public async void OnNetworkConnectionChanged(object sender, ConnectivityChangedEventArgs e)
        {
            CanShownOfflineResyncBanner = !ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100;
        }
    }
}
