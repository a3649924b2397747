/*
 * Lists the company's statuses and, when one is tapped, creates a work order and opens its
 * details. The site, work order type and summary come in as navigation parameters. Initialize
 * reads those parameters on a new navigation, looks up the site, starts a background status pull
 * and fills the list. The overrides near the end supply the fetch, the row view model and the
 * equality check that the base list logic uses. Back navigation and StatusSyncSuccessfulEvent
 * reload the list. CanNavigate blocks further taps while a work order is being created and opened.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Interfaces.LoadingService;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Services.Modules.Workorder;
using IxroTra.SelectionLists.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace IxroTra.Modules.Workorder.ViewModels;

public partial class SelectNewWOStatusViewModel : ItemListViewModelBase<Status, SelectableListItemViewModel, ITeamNavigationService>, INotifyPropertyChanged
{
    [ObservableProperty]
    private bool isLoading;

    /// <summary>
    /// Read from the "SiteCode" navigation parameter on a new navigation and used only to look up
    /// Site.
    /// </summary>
    [ObservableProperty]
    private string siteCode;

    /// <summary>
    /// Passed as is to CreateWorkOrder; null when the site lookup returns null, and SiteName is
    /// then null as well.
    /// </summary>
    [ObservableProperty]
    private Site site;

    [ObservableProperty]
    private bool isRefreshing;

    [ObservableProperty]
    private bool canCreateWOButton;

    [ObservableProperty]
    private string siteName;

    /// <summary>
    /// Filled from the "WorkOrderType" parameter and passed through to CreateWorkOrder.
    /// </summary>
    [ObservableProperty]
    private string workOrderType;

    /// <summary>
    /// Filled from the "WorkOrderSummary" parameter, whose key differs from the property name.
    /// </summary>
    [ObservableProperty]
    private string summaryNote;

    /// <summary>
    /// These services are settable and are set to null in Dispose, so they must not be used after
    /// disposal.
    /// </summary>
    public IWorkOrderService WorkOrderService { get; set; }
    public IStatusService StatusService { get; set; }
    public ICompanySiteService CompanySiteService { get; set; }
    public ILoadingPageService LoadingPageService { get; set; }

    /// <summary>
    /// Passed to every UpdateListAsync call in this class.
    /// </summary>
    protected override Type SyncingContentType => typeof(Status);

    public SelectNewWOStatusViewModel(
        IWorkOrderService workOrderService,
        IStatusService statusService,
        ICompanySiteService companySiteService,
        ILoadingPageService loadingPageService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager
    ) : base(
        navigationService,
        teamNavigationService,
        eventAggregator,
        navigationMenuViewModel,
        logger,
        appSettingService,
        alertPopupService,
        syncManager)
    {
        WorkOrderService = workOrderService;
        StatusService = statusService;
        CompanySiteService = companySiteService;
        LoadingPageService = loadingPageService;
    }

    public async override void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        // Reset so that a tap is accepted once the page opens, even if an earlier selection left
        // it false.
        CanNavigate = true;

        try
        {
            // Use Task.Run to offload CPU-bound and data fetching work
            await Task.Run(async () =>
            {
                // Parameters are read only on a new navigation, so on back navigation Site,
                // WorkOrderType and SummaryNote keep their earlier values.
                if (IsNewNavigation(parameters))
                {
                    if (parameters is not null)
                    {
                        SiteCode = parameters.GetParameter<string>("SiteCode");
                        WorkOrderType = parameters.GetParameter<string>("WorkOrderType");
                        SummaryNote = parameters.GetParameter<string>("WorkOrderSummary");

                        Site = await CompanySiteService.GetCompanySite(SiteCode, Cts.Token);
                        SiteName = Site?.SiteName;
                    }
                }

                // Silently refresh from the server in the background
                _ = Task.Run(() => SyncManager.StartBackgroundPull<Status>(false, new EntityItemIdentifier { ItemType = EntityItemType.Status }));

                // Fills the list right away with what StatusService returns, without waiting for
                // the background pull.
                await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
            }, NavigationToken.Token);
        }
        catch (TaskCanceledException ex)
        {
            // Only cancellation is caught here; it is logged and the list stays as it was.
            Logger.Log($"Task cancelled on {nameof(SelectNewWOStatusViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }

    }
    public async override void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        CanNavigate = true;

        // Only back navigation reloads here, because a new navigation is handled by Initialize.
        if (parameters is not null && IsBackNavigation(parameters))
        {
            try
            {
                // Use Task.Run to offload CPU-bound and data fetching work
                await Task.Run(async () =>
                {
                    // Trigger background to refresh data	
                    _ = Task.Run(() =>
                    {
                        // This pull uses EntityItemType.StatusCode, while Initialize uses
                        // EntityItemType.Status.
                        var EntityId = new EntityItemIdentifier { ItemType = EntityItemType.StatusCode };
                        SyncManager.StartBackgroundPull<Status>(false, EntityId);
                    });

                    // Fetch list
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);

                }, NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(SelectNewWOStatusViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }
    }

    [RelayCommand]
    private void Refreshing()
    {
        // IsRefreshing is cleared as soon as StartBackgroundPull returns. The list itself changes
        // only when the sync-success event arrives.
        IsRefreshing = true;
        var EntityId = new EntityItemIdentifier { ItemType = EntityItemType.StatusCode };
        // Passes true here, while Initialize and OnNavigatedTo pass false.
        SyncManager.StartBackgroundPull<Status>(true, EntityId);
        IsRefreshing = false;
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        // Every StatusSyncSuccessfulEvent is forwarded, and TryUpdateFromSyncSuccess ignores any
        // key other than StatusSync.
        subscriber.Subscribe<StatusSyncSuccessfulEvent, SyncKey>(async (syncKey) =>
        {
            await TryUpdateFromSyncSuccess(syncKey);
        });
    }

    [RelayCommand]
    private async Task SelectWorkOrderStatus(SelectableListItemViewModel itemViewModel)
    {
        // Drops taps that arrive while an earlier selection is still creating or opening a work
        // order.
        if (!CanNavigate)
        {
            return;
        }

        CanNavigate = false;

        // If the tapped row does not hold a Status, no work order is created and CanNavigate is
        // reset at the end.
        if (itemViewModel.Item is Status selectedStatus)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                LoadingPageService.ShowLoadingPage();
            });

            try
            {
            // The user's note and custom-item permissions are passed along with the status.
            var workOrderResult = await WorkOrderService.CreateWorkOrder(Site, WorkOrderType, SummaryNote, selectedStatus, UserPermission.CanViewNotes, UserPermission.CanViewCustomItems).ConfigureAwait(false);


        if(workOrderResult is not null)
            {
                // This is null if Assignments is null or no assignment has the logged-in
                // technician's code. SingleOrDefault throws if more than one assignment matches.
                var assignment = workOrderResult.Assignments?
                                     .SingleOrDefault(a => a.TechnicianCode == AppSettingService.LoggedInTechnicianCode);
               
                var EntityId = new EntityItemIdentifier(assignment);

                var navParameters = new NavigationParameters
                {
                    {"IsLoadingOpenAssignments", true }
                };

                // On Android the loading page is hidden before the push. On other platforms it
                // stays until the finally block runs after the push completes.
                if (DeviceInfo.Platform == DevicePlatform.Android)
                { 
                    MainThreadHelper.BeginInvokeOnMainThread(() =>
                    {                       
                        LoadingPageService.HideLoadingPage();
                    });
                }

                await TeamNavigationService.PushWorkOrderDetails(EntityId,
                                                                 navParameters
                                                                 
                                                                 
                                                                 );
       
            }
            }
            finally
            {
            // Runs on every outcome, including a null result or an exception, so the loading page
            // is dismissed on those paths too.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {                
                LoadingPageService.HideLoadingPage();
            });

            // The finally block runs on every path, so a failed creation also lets the user try
            // again.
            CanNavigate = true;
            }
        }
        // Needed for the path where the item is not a Status, which skips the try/finally.
        CanNavigate = true;
    }

    protected override async Task<List<Status>> GetCurrentItems(CancellationToken ct)
    {
        // Always fetch statuses regardless of sync state
        var availableStatuses = await StatusService.GetAllStatusForCompanyCode(
            AppSettingService.CurrentCompanyCode,
            ct).ConfigureAwait(false);

        // Returns an empty list whenever IsNullOrEmpty reports the service result as empty, rather
        // than passing that result on.
        return !availableStatuses.IsNullOrEmpty() ? availableStatuses.ToList() : [];
    }

    protected override SelectableListItemViewModel CreateItemViewModel(Status item)
    {
        // Each row shows the status's StatusCodeDescription as its text.
        return new SelectableListItemViewModel(item, item.StatusCodeDescription);
    }
     

    protected override bool IsEntityEqualToEntityViewModel(SelectableListItemViewModel vmItem, Status entity)
    {
        // Rows are matched by StatusCode alone, so a status whose description changed still counts
        // as the same entity.
        return vmItem.Item is Status vmEntityAssignment
            && vmEntityAssignment.StatusCode == entity.StatusCode;
    }

    private async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
    {
        // Other sync keys published on this event are ignored.
        if (syncKey is SyncKey.StatusSync)
        {
            // Status sync succeeded → update list
            await UpdateListAsync("Status Sync Completed", SyncingContentType, Cts.Token);
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        // Clears the references held here after base.Dispose has run.
        Site = null;
        WorkOrderService = null;
        StatusService = null;
        CompanySiteService = null;
        LoadingPageService = null;
    }


    /// <summary>
    /// Tapping a status selects it for the work order.
    /// </summary>
    protected override async Task<Status> NavigateToDetailAsync(SelectableListItemViewModel itemDetail)
    {
        // Sends a row tap through the same guarded selection command. The return value is the
        // row's Status, or null when the item is not one.
        await SelectWorkOrderStatus(itemDetail);
        return itemDetail.Item as Status;
    }
}
