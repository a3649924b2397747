/*
 * Shows the history work orders for one job site, next to a chosen work order, in a sort order the
 * user picks. On a new navigation, Initialize reads the work order id, work order code, site code
 * and equipment code from the navigation parameters, looks up the site or job name, and restores
 * the saved sort. It then starts a background history pull and refreshes the list through the base
 * UpdateListAsync, which uses GetCurrentItems and CreateItemViewModel. Back navigation repeats the
 * sort restore, pull and refresh but does not reread the parameters. A successful history sync for
 * the same site code triggers another refresh.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;

namespace IxroTra.Modules.History.ViewModels;

public partial class HistoryLandingViewModel : ItemListViewModelBase<Models.WorkOrder, HistoryListItemCellViewModel, ITeamNavigationService>
{
    #region Properties
    public IWorkOrderService WorkOrderService { get; set; }
    public ISyncInfoService SyncInfoService { get; set; }

    /// <summary>
    /// Passed to every UpdateListAsync call in this class.
    /// </summary>
    protected override Type SyncingContentType => typeof(Models.WorkOrder);

    /// <summary>
    /// The source generator turns these fields into PascalCase properties such as WorkOrderCode and
    /// WorkOrderId; the code assigns through those properties, so each change raises a
    /// notification.
    /// </summary>
    [ObservableProperty] public string workOrderCode;
    [ObservableProperty] public Guid workOrderId;
    [ObservableProperty] public string? jobSiteCode;
    [ObservableProperty] public string siteEquipmentCode;
    /// <summary>
    /// Set only when GetCurrentItems finds no history.
    /// </summary>
    [ObservableProperty] public string emptyHistoryText;
    [ObservableProperty] public bool isSiteHistorySynced;
    [ObservableProperty] public string? siteName;
    /// <summary>
    /// ChangeSortCommand sets this to true; nothing in this class sets it back to false.
    /// </summary>
    [ObservableProperty] public bool isPickingSort;
    [ObservableProperty] public bool isDescendingSort;
    [ObservableProperty] public SortOption currentSort;

    private ICommand _changeSortCommand;
    /// <summary>
    /// Created once and cached by ??=. It only opens sort picking; SortCommand applies the chosen
    /// sort.
    /// </summary>
    public ICommand ChangeSortCommand => _changeSortCommand ??= new Command(() =>
    {
        IsPickingSort = true;
    });
    
    private ICommand _sortCommand;
    /// <summary>
    /// Saves the current CurrentSort and IsDescendingSort, then reloads the list.
    /// </summary>
    public ICommand SortCommand => _sortCommand ??= new Command(async () =>
    {
        await SortList();
    });

    #endregion

    public HistoryLandingViewModel(
        IAppSettingService appSettingService,
        ISyncManager syncManager,
        IWorkOrderService workOrderService,
        ISyncInfoService syncInfoService,
        INetworkConnectivityService networkConnectivityService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAlertPopupService alertPopupService) : base(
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
        SyncInfoService = syncInfoService;
        // NetworkConnectivityService is not passed to the base constructor, so it is assigned
        // here.
        NetworkConnectivityService = networkConnectivityService;
    }

    #region Overrides

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        // The filter lets the popup fire only for a deleted work order whose Id matches
        // WorkOrderId, and only while CanRaisePopup is true. A null payload never matches because
        // of the ?. operator. The handler runs on the UI thread and is kept alive by a strong
        // reference.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread,
            true,
            deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
        try
        {
            // The work is awaited so that an OperationCanceledException from UpdateListAsync on
            // Cts.Token is caught below.
            await Task.Run(async () =>
            {
                // Parameters are read only on a new navigation. On back navigation the earlier
                // values stay in place.
                if (parameters != null && IsNewNavigation(parameters))
                {
                    WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    JobSiteCode = parameters.GetParameter<string>("SiteCode");
                    SiteEquipmentCode = parameters.GetParameter<string>("SiteEquipmentCode");

                    var workOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                    // Job work orders show the job description and other work orders show the site
                    // name. If the lookup returns null, SiteName keeps its previous value.
                    if (workOrder is not null) SiteName = workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName;
                }

                // Restores the sort that SortList saved.
                CurrentSort = AppSettingService.HistorySortOption.CurrentSort;
                IsDescendingSort = AppSettingService.HistorySortOption.IsDescendingSort;
                // Stays true until OnSyncChanged reports that the sync is no longer busy.
                IsFetchingData = true;
                
                // This task is not awaited, so the pull runs in parallel while the list first
                // loads from local data. A later HistorySyncSuccessfulEvent for this site
                // refreshes the list again.
                Task.Run(() =>
                {
                    var itemIdentifier = new EntityItemIdentifier{
                        ParentId = JobSiteCode,
                        ItemType = EntityItemType.HistoryWorkOrder,
                        ParentItemType = EntityItemType.Site
                    };
                    // Pulls history under the site JobSiteCode, passing the current WorkOrderId as
                    // a string in the list.
                    SyncManager.StartHistoryBackgroundPull<Models.WorkOrder>(false, itemIdentifier, true, new List<string>{WorkOrderId.ToString()});
                });
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
            });
        }
        catch (OperationCanceledException oce)
        {
            Logger.Log($"Task cancelled on {nameof(HistoryLandingViewModel)} - {nameof(Initialize)} - {oce.Message}");
        }
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        // Only back navigation is handled here, because Initialize covers new navigation. This
        // re-adds the subscription that OnNavigatedFrom removed.
        if (parameters != null && IsBackNavigation(parameters))
        {
            CanNavigate = true;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(),
                ThreadOption.UIThread, true,
                deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            try
            {
                // The same sequence as in Initialize, without reading the parameters.
                await Task.Run(async () =>
                {
                    CurrentSort = AppSettingService.HistorySortOption.CurrentSort;
                    IsDescendingSort = AppSettingService.HistorySortOption.IsDescendingSort;
                    IsFetchingData = true;

                    Task.Run(() =>
                    {
                        var itemIdentifier = new EntityItemIdentifier{
                            ParentId = JobSiteCode,
                            ItemType = EntityItemType.HistoryWorkOrder,
                            ParentItemType = EntityItemType.Site
                        };
                        SyncManager.StartHistoryBackgroundPull<Models.WorkOrder>(false, itemIdentifier, true, new List<string>{WorkOrderId.ToString()});
                    });
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                });
            }
            catch (OperationCanceledException oce)
            {
                Logger.Log($"Task cancelled on {nameof(HistoryLandingViewModel)} - {nameof(OnNavigatedTo)} - {oce.Message}");
            }
        }
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        // Pairs with the Subscribe calls made in Initialize and OnNavigatedTo.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => { await TryUpdateFromSyncChange(syncPayload); });
    }

    protected override void OnSyncChanged(SyncStateChanged syncStateChange)
    {
        base.OnSyncChanged(syncStateChange);
        // Drives the busy indicator from the sync state.
        IsFetchingData = syncStateChange.IsBusy;
    }

    private async Task TryUpdateFromSyncChange(SiteSyncPayload syncPayload)
    {
        // Refreshes only for the page's own site. A null or empty payload Id is ignored, even when
        // JobSiteCode is also null.
        if (string.IsNullOrEmpty(syncPayload.Id) == false && syncPayload.Id == JobSiteCode)
        {
            await UpdateListAsync("HistoryWorkOrder Sync Completed", SyncingContentType, Cts.Token);
        }
    }

    protected override HistoryListItemCellViewModel CreateItemViewModel(Models.WorkOrder item)
    {
        // Every row uses the twelve-hour time format.
        return new HistoryListItemCellViewModel(item, WorkOrderLocalization.TwelveHour_TimeFormat);
    }

    protected override async Task<List<Models.WorkOrder>> GetCurrentItems(CancellationToken ct)
    {
        // The query is narrowed by site code, the current work order id and the equipment code.
        var historyWOs = await WorkOrderService.GetHistoryWorkOrdersForJobSite(JobSiteCode, WorkOrderId, SiteEquipmentCode, ct);
        // When nothing is found, the message depends on whether the site history was ever synced.
        // If the device is offline, not in demo mode and has never synced, the user sees
        // IncompleteDataDownload. If any one of those three conditions is true, the user sees
        // EmptyHistoryText.
        if (historyWOs.IsNullOrEmpty())
        {
            var itemIdentifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.HistoryWorkOrder, ParentItemType = EntityItemType.Site, ParentId = JobSiteCode.ToString()
            };
            var itemIsSynced = await SyncInfoService.GetLastSyncedTimeForEntity(itemIdentifier);
            // A non-null last-synced time means the site history has been synced at least once.
            IsSiteHistorySynced = itemIsSynced != null;

            EmptyHistoryText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsSiteHistorySynced ? HistoryLocalization.EmptyHistoryText : IxroTraLocalization.IncompleteDataDownload;
        }

        return historyWOs.ToList();
    }

    protected override bool IsEntityEqualToEntityViewModel(HistoryListItemCellViewModel vmItem, Models.WorkOrder entity)
    {
        // The base class uses this to match an existing cell to an entity by Id. A null entity
        // gives a null Guid?, so it never matches.
        return vmItem.Id == entity?.Id;
    }

    #endregion
    
    #region Private Methods

    private async Task SortList()
    {
        var sortInfo = new SortInformation()
        {
            CurrentSort = CurrentSort,
            IsDescendingSort = IsDescendingSort
        };
        // Saving the sort here lets Initialize and OnNavigatedTo restore it later.
        AppSettingService.HistorySortOption = sortInfo;
        
        await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
    }

    protected override async Task<Models.WorkOrder> NavigateToDetailAsync(HistoryListItemCellViewModel itemDetail)
    {
        // ParentItemId is the landing work order; WorkOrderId and WorkOrderCode identify the
        // history work order the user tapped.
        var parameters = new NavigationParameters
        {
            { "ParentItemId", WorkOrderId },
            { "WorkOrderId", itemDetail.Id },
            { "WorkOrderCode", itemDetail.WorkOrderCode }
        };
        await TeamNavigationService.PushHistoryDetailPage(parameters);
        // Returned only after the detail page push completes.
        return itemDetail.HistoryWorkOrder;
    }

    public override void Dispose()
    {
        base.Dispose();
        // Services are cleared only after base.Dispose has run.
        WorkOrderService = null;
        SyncInfoService = null;
        NetworkConnectivityService = null;
    }

    #endregion
}
