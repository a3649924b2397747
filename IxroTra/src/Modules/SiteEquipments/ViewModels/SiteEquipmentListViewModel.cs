/*
 * Shows the equipment of one site, tied to a work order. Initialize reads the work order and site
 * from a fresh navigation, starts a background pull keyed by the site code, and fills the list
 * through the base class, which calls GetCurrentItems and CreateItemViewModel. The list reloads
 * again after a back navigation and whenever a site equipment sync finishes for this site or for
 * no particular site. Opening a row or adding one pushes the detail page with the parameters built
 * by DetailParameters. CanNavigate is cleared before a push and set again on return.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.SiteEquipments.ViewModels;

/// <summary>
/// Lists the equipment of the work order's site (SiteEquipmentListPage); opens one in
/// ViewSiteEquipmentPage or adds a new one there.
/// </summary>
public partial class SiteEquipmentListViewModel : ItemListViewModelBase<SiteEquipment, SiteEquipmentListItemCellViewModel, ITeamNavigationService>
{
    [ObservableProperty]
    private string _emptySiteEquipmentText;

    [ObservableProperty]
    private string _workOrderCode;

    [ObservableProperty]
    private string _workOrderNumber;

    [ObservableProperty]
    private Guid _workOrderId;

    [ObservableProperty]
    private string _siteCode;

    /// <summary>
    /// Set when the page is opened from history; it then turns off adding equipment.
    /// </summary>
    [ObservableProperty]
    private bool _historyNavigation;

    [ObservableProperty]
    private bool _canAddSiteEquipment = true;

    public ISiteEquipmentService SiteEquipmentService { get; }

    public ISyncInfoService SyncInfoService { get; }

    public IConnectionService ConnectionService { get; }

    protected override Type SyncingContentType => typeof(SiteEquipment);

    public SiteEquipmentListViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IConnectionService connectionService,
        ISiteEquipmentService siteEquipmentService,
        ISyncInfoService syncInfoService)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        SiteEquipmentService = siteEquipmentService;
        SyncInfoService = syncInfoService;
        ConnectionService = connectionService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        try
        {
            // All the loading runs on a background task, and cancellation through Cts is logged
            // rather than thrown.
            await Task.Run(async () =>
            {
                if (IsNewNavigation(parameters) && parameters is not null)
                {
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    // The header text is only built when a code arrived, as the localized work
                    // order label followed by the code.
                    if (WorkOrderCode is not null)
                        WorkOrderNumber = $"{WorkOrderLocalization.WorkOrder}: {WorkOrderCode}";
                    WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                    SiteCode = parameters.GetParameter<string>("SiteCode");
                    HistoryNavigation = parameters.ContainsKey("HistoryNavigation") && parameters.GetParameter<bool>("HistoryNavigation");
                    // Pages opened from history are read-only, so AddSiteEquipment does nothing
                    // there.
                    CanAddSiteEquipment = !HistoryNavigation;
                }

                // The pull starts before the local read, so the list shows stored data now and
                // refreshes when the sync event arrives.
                StartPull();
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
            });
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(SiteEquipmentListViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters is not null && IsBackNavigation(parameters))
        {
            // Re-enables navigation that a row tap or AddSiteEquipment turned off before pushing
            // the detail page.
            CanNavigate = true;
            try
            {
                await UpdateListAsync("Back navigation", SyncingContentType, Cts.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(SiteEquipmentListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Site equipment belongs to the site, so the pull is keyed by the site code.
    /// </summary>
    private void StartPull()
    {
        // Without a site code there is nothing to key the pull by, so no pull starts.
        if (string.IsNullOrEmpty(SiteCode))
            return;
        var identifier = new EntityItemIdentifier { ParentId = SiteCode, ParentItemType = EntityItemType.Site, ItemType = EntityItemType.SiteEquipment };
        SyncManager.StartBackgroundPull<SiteEquipment>(false, identifier, true, new List<string> { SiteCode });
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<SiteEquipmentSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
        {
            // An empty payload id refreshes every list, and otherwise only this site's list
            // refreshes.
            if (string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == SiteCode)
                await UpdateListAsync("Site Equipment Sync Completed", SyncingContentType, Cts.Token);
        });
    }

    protected override async Task<List<SiteEquipment>> GetCurrentItems(CancellationToken ct)
    {
        var siteEquipments = await SiteEquipmentService.GetSiteEquipmentsAsync(SiteCode, ct);
        if (siteEquipments.IsNullOrEmpty())
        {
            var identifier = new EntityItemIdentifier { ItemType = EntityItemType.SiteEquipment, ParentItemType = EntityItemType.Site, ParentId = SiteCode };
            var isSynced = await SyncInfoService.GetLastSyncedTimeForEntity(identifier) is not null;
            // An empty list gets the normal empty text when online, in demo mode or after this
            // site's equipment has synced at least once; offline with no sync on record, it says
            // the download is incomplete.
            EmptySiteEquipmentText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || isSynced
                ? SiteEquipmentLocalization.EmptySiteEquipmentText
                : IxroTraLocalization.IncompleteDataDownload;
            return new List<SiteEquipment>();
        }

        return siteEquipments;
    }

    protected override SiteEquipmentListItemCellViewModel CreateItemViewModel(SiteEquipment item)
        => new SiteEquipmentListItemCellViewModel(item);

    /// <summary>
    /// Rows match entities by id; a null entity never matches, because a Guid compared with a null
    /// Guid? is false.
    /// </summary>
    protected override bool IsEntityEqualToEntityViewModel(SiteEquipmentListItemCellViewModel vmItem, SiteEquipment entity)
        => vmItem.SiteEquipmentId == entity?.Id;

    protected override async Task<SiteEquipment> NavigateToDetailAsync(SiteEquipmentListItemCellViewModel itemDetail)
    {
        await TeamNavigationService.PushViewSiteEquipmentPage(DetailParameters(itemDetail));
        // The row's own entity is handed back to the base class after the push.
        return itemDetail.SiteEquipment;
    }

    /// <summary>
    /// Without an item the detail page opens empty, to add a new piece of equipment.
    /// </summary>
    private NavigationParameters DetailParameters(SiteEquipmentListItemCellViewModel itemDetail)
    {
        var navigationParameters = new NavigationParameters
        {
            { "WorkOrderId", WorkOrderId },
            { "WorkOrderCode", WorkOrderCode },
            { "SiteCode", SiteCode }
        };
        // A null row, as AddSiteEquipment passes, sends only the work order and site, so the
        // detail page opens empty.
        if (itemDetail != null)
        {
            navigationParameters.Add("ItemId", itemDetail.SiteEquipmentId);
            navigationParameters.Add("SiteEquipmentCode", itemDetail.ItemCode);
        }
        return navigationParameters;
    }

    [RelayCommand]
    private async Task AddSiteEquipment()
    {
        if (!CanNavigate || !CanAddSiteEquipment)
            return;

        // Reset in OnNavigatedTo when the user comes back.
        CanNavigate = false;
        await TeamNavigationService.PushViewSiteEquipmentPage(DetailParameters(null));
    }
}
