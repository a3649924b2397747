/*
 * Shows the materials used on one work order, either as an editable list or as a read-only history
 * list. Initialize reads the navigation parameters, loads the work order and decides whether
 * materials may be added. Initialize and OnNavigatedTo then start a background pull, keyed by work
 * order or by job site, and refresh the list. Sync-success events refresh the list again when
 * their payload matches this work order or its job site. GetCurrentItems reads from the material
 * service and picks the empty-state text. WorkOrderId, WorkOrder and HistoryNavigation are set in
 * Initialize on a new navigation, and every later call depends on them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

namespace IxroTra.Modules.Materials.ViewModels;

public partial class MaterialListViewModel : ItemListViewModelBase<Material, MaterialListItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Set only by GetCurrentItems when the list is empty: true once a last-sync time exists for
    /// this work order's materials.
    /// </summary>
    [ObservableProperty]
    private bool _isMaterialSynced;
    
    [ObservableProperty] 
    private string _emptyMaterialsText;
    
    [ObservableProperty] 
    private string _workOrderCode;

    [ObservableProperty] 
    private Guid _workOrderId;

    [ObservableProperty] 
    private string _workOrderNumber;
    [ObservableProperty] 
    private bool _isJobWorkOrder;

    /// <summary>
    /// Loaded once in Initialize; its JobSiteId keys the history pull and the history sync match,
    /// and it is cleared in Dispose.
    /// </summary>
    [ObservableProperty] 
    private WorkOrder _workOrder;

    /// <summary>
    /// Taken from the navigation parameters; it switches the pull type, blocks adding and detail
    /// navigation, and makes cells read-only.
    /// </summary>
    [ObservableProperty] 
    private bool _historyNavigation;

    /// <summary>
    /// Stays true until Initialize computes the real value after loading the work order.
    /// </summary>
    [ObservableProperty]
    private bool _canAddMaterial = true;

    public ISyncInfoService SyncInfoService { get; }
    
    public IMaterialService MaterialService { get; }

    public IWorkOrderRepository WorkOrderRepository { get; }

    public IConnectionService ConnectionService { get; }

    protected override Type SyncingContentType => typeof(Material);

    public MaterialListViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IConnectionService connectionService,
        IWorkOrderRepository workOrderRepository,
        IMaterialService materialService,
        ISyncInfoService syncInfoService)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        WorkOrderRepository = workOrderRepository;
        MaterialService = materialService;
        SyncInfoService = syncInfoService;
        ConnectionService = connectionService;

    }
    
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        // The filter shows the deleted popup only for this page's work order and only while
        // CanRaisePopup is true; the true argument keeps a strong reference to the handler.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(
            WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
            (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

        try
        {
            // The loading work runs on a thread-pool task; only cancellation is caught here, and
            // it is logged.
            await Task.Run(async () =>
            {
                // Parameters are read only on a new navigation, so values from the first visit
                // remain in place when the user comes back.
                if (IsNewNavigation(parameters) && parameters is not null)
                {
                    var workOrderWord = WorkOrderLocalization.WorkOrder;
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    if (WorkOrderCode is not null)
                    {
                        // A code of A-17, for example, becomes the localized work-order word, a
                        // colon, a space and A-17. With no code, WorkOrderNumber keeps its earlier
                        // value.
                        WorkOrderNumber = $"{workOrderWord}: {WorkOrderCode}";
                    }
                    WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                    
                    HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");

                    var workOrder = await WorkOrderRepository.Read(WorkOrderId);
                    WorkOrder = workOrder;
                    // A completed work order opened normally gives false, and so does any history
                    // visit. A work order that cannot be read also gives false, which keeps the
                    // later member accesses from running on null.
                    CanAddMaterial = !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed 
                                     && !WorkOrder.Excluded && !WorkOrder.Complete;
                }

                // The history pull is scoped to the work order's job site and the Material type,
                // with the work order id passed in the list. The normal pull is scoped to the work
                // order id and the WorkOrderMaterial type. A null WorkOrder gives a null ParentId.
                if (HistoryNavigation)
                {
                    var identifier = new EntityItemIdentifier { ParentId = WorkOrder?.JobSiteId, ParentItemType = EntityItemType.JobSite, ItemType = EntityItemType.Material };
                    SyncManager.StartHistoryBackgroundPull<Material>(
                        false,
                        identifier, true, new List<string> { WorkOrderId.ToString() });
                }
                else
                {
                    var identifier = new EntityItemIdentifier { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.WorkOrderMaterial };
                    SyncManager.StartBackgroundPull<Material>(false, identifier, true, new List<string> { identifier.ParentId });
                }

                // The pull is started without being awaited, so this refresh shows what is stored
                // locally now; the sync-success handlers refresh again when the pull finishes.
                await UpdateListAsync("Initial Sync", SyncingContentType,Cts.Token);
            });
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(MaterialListViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    /// <summary>
    /// Runs on every arrival at the page. The deleted-work-order subscription is restored only on
    /// back navigation, because OnNavigatedFrom removes it.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        if (parameters is not null && IsBackNavigation(parameters))
        {
            CanNavigate = true;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(
                WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
        }

        try
        {
            await Task.Run(async () =>
            {
                // Depends on the HistoryNavigation and WorkOrder values kept from Initialize; they
                // are not read again from these parameters.
                if (HistoryNavigation)
                {
                    var identifier = new EntityItemIdentifier { ParentId = WorkOrder?.JobSiteId, ParentItemType = EntityItemType.JobSite, ItemType = EntityItemType.Material };
                    SyncManager.StartHistoryBackgroundPull<Material>(
                        false,
                        identifier, true, new List<string> { WorkOrderId.ToString() });
                }
                else
                {
                    var identifier = new EntityItemIdentifier { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.WorkOrderMaterial };
                    SyncManager.StartBackgroundPull<Material>(false, identifier, true, new List<string> { identifier.ParentId });   
                }

                await UpdateListAsync("Initial Sync", SyncingContentType,Cts.Token);
            });
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(MaterialListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
        }
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

       
        // The lambda payload types select the matching TryUpdateFromSuccessfulSync overload.
        subscriber.Subscribe<MaterialSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => 
            await TryUpdateFromSuccessfulSync(syncPayload));

        subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
            await TryUpdateFromSuccessfulSync(syncPayload));
    }

    private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
    {
        if (syncPayload.SyncKey == WorkOrderSyncKey.Materials)
        {
            // Guid.Empty acts as a wildcard, so a sync of all work orders also refreshes this
            // list.
            if (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty)
            {
                await UpdateListAsync("Materials Sync Completed", SyncingContentType, Cts.Token);
            }    
        }
    }

    private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
    {
        if (syncPayload.SyncKey == SiteSyncKey.MaterialHistory)
        {
            // An empty id acts as a wildcard; otherwise only a history sync for this work order's
            // job site refreshes the list.
            if (string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == WorkOrder?.JobSiteId)
            {
                await UpdateListAsync("History Materials sync finished", SyncingContentType, Cts.Token);
            } 
        }
    }

    protected override MaterialListItemCellViewModel CreateItemViewModel(Material item)
    {
        // The second argument is false for history lists, which builds the cells as read-only.
        return new MaterialListItemCellViewModel(item, !HistoryNavigation);
    }

    protected override async Task<List<Material>> GetCurrentItems(CancellationToken ct)
    {
        var materials = await MaterialService.GetMaterialsAsync(WorkOrderId, ct);
        // A null or empty result is passed back unchanged; only the empty-state properties are
        // updated.
        if (materials.IsNullOrEmpty())
        {
            var identifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderMaterial, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            IsMaterialSynced = await SyncInfoService.GetLastSyncedTimeForEntity(identifier) is not null;
            // Offline, outside demo mode and never synced, the text says the data download is
            // incomplete. Online, in demo mode or after a sync, it uses the localized empty text,
            // or "No materials used" if no resource is found.
            EmptyMaterialsText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || IsMaterialSynced
                ? MaterialLocalization.ResourceManager.GetString("EmptyMaterialsText", MaterialLocalization.Culture) ?? "No materials used"
                : IxroTraLocalization.IncompleteDataDownload;
        }

        return materials;
    }

    protected override bool IsEntityEqualToEntityViewModel(MaterialListItemCellViewModel vmItem, Material entity)
    {
        // Items are matched by material id; a null entity compares its id as null.
        return vmItem.MaterialId == entity?.Id;
    }

    protected override async Task<Material> NavigateToDetailAsync(MaterialListItemCellViewModel itemDetail)
    {
        // History items open no detail page, but the material is still returned to the caller.
        if (!HistoryNavigation)
        {
            var navigationParameters = new NavigationParameters
            {
                { "WorkOrderCode", WorkOrderCode },
                { "WorkOrderId", WorkOrderId },
                { "ItemId", itemDetail.MaterialId },
                { "NewNonStockItem", false },
            };
            await TeamNavigationService.PushAddOrEditMaterialItemPage(navigationParameters);
        }
        return itemDetail.Material;
    }

    [RelayCommand]
    private async Task AddMaterial()
    {
        // CanNavigate blocks a double tap from pushing two pages. It is reset to true only in
        // Initialize and on back navigation.
        if (CanNavigate)
        {
            CanNavigate = false;
            var navigationParameters = new NavigationParameters()
            {
                {"WorkOrderId", WorkOrderId },
                {"WorkOrderCode", WorkOrderCode }
            };

            await TeamNavigationService.PushWarehousesListPage(navigationParameters);
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        // Drops the work order reference after the base cleanup.
        WorkOrder = null;
    }
}
