/*
 * Lists a warehouse's items and turns a chosen one into a work order material. Initialize reads
 * the work order and warehouse from the navigation parameters on a background thread and finds a
 * default phase for job work orders. It then fills the list through the base class, which calls
 * GetCurrentItems and the identity and wrapper overrides. Tapping an item goes through
 * NavigateToDetailAsync to the slide menu. SelectPhase opens the phase list modal, whose answer
 * arrives in OnNavigatedTo, and AddMaterial saves the material and leaves. These steps share
 * CanNavigate: SelectPhase and AddMaterial clear it, and a back navigation or a finished add sets
 * it again.
 */
using System.Collections;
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

namespace IxroTra.Modules.Materials.ViewModels;

/// <summary>
/// Items of one warehouse (WarehouseItemsPage): the user searches, taps an item, sets quantity,
/// extra work and, on job work orders, phase and cost type in the slide menu, and adds it to the
/// work order as a material.
/// </summary>
public partial class WarehouseItemsViewModel : ItemListViewModelBase<Item, Item, ITeamNavigationService>
{
    /// <summary>
    /// Parameters of the latest back navigation, kept after OnNavigatedTo reads the chosen phase
    /// from them.
    /// </summary>
    private INavigationParameters _navParameters;

    [ObservableProperty]
    private string _workOrderCode;

    [ObservableProperty]
    private string _workOrderNumber;

    [ObservableProperty]
    private Guid _workOrderId;

    [ObservableProperty]
    private WorkOrder _workOrder;

    [ObservableProperty]
    private bool _isJobWorkOrder;

    [ObservableProperty]
    private string _warehouseCode;

    [ObservableProperty]
    private string _warehouseName;

    [ObservableProperty]
    private Item _selectedItem;

    /// <summary>
    /// Starts at one; AddMaterial refuses a quantity of zero.
    /// </summary>
    [ObservableProperty]
    private decimal _itemQuantity = 1M;

    [ObservableProperty]
    private bool _showSlideMenu;

    [ObservableProperty]
    private bool _extraWork;

    [ObservableProperty]
    private Phase _phase;

    [ObservableProperty]
    private string _costTypeCode;

    [ObservableProperty]
    private string _costTypeDescription;

    [ObservableProperty]
    private bool _isEmptySearchResults;

    [ObservableProperty]
    private string _emptyItemsText;

    [ObservableProperty]
    private bool _isRefreshing;

    /// <summary>
    /// Looked up once per instance, on the first new navigation with a job work order; later
    /// navigations keep it.
    /// </summary>
    public Phase DefaultPhaseForMaterial { get; set; }

    /// <summary>
    /// Matches an item when its code or description contains the search text, ignoring case.
    /// </summary>
    public Func<Item, string, bool> SearchPredicate { get; } = (item, text) =>
        (item.ItemCode?.Contains(text, StringComparison.OrdinalIgnoreCase) ?? false) ||
        (item.ItemDescription?.Contains(text, StringComparison.OrdinalIgnoreCase) ?? false);

    public IWarehouseService WarehouseService { get; }

    public IMaterialService MaterialService { get; }

    public IWorkOrderRepository WorkOrderRepository { get; }

    public IPhaseCostTypeService PhaseService { get; }

    public IKeyBoardHelper KeyBoardHelper { get; }

    /// <summary>
    /// The type handed to the list refresh so the base class knows which content is being synced.
    /// </summary>
    protected override Type SyncingContentType => typeof(Item);

    public WarehouseItemsViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IWarehouseService warehouseService,
        IMaterialService materialService,
        IWorkOrderRepository workOrderRepository,
        IPhaseCostTypeService phaseService,
        IKeyBoardHelper keyBoardHelper)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        WarehouseService = warehouseService;
        MaterialService = materialService;
        WorkOrderRepository = workOrderRepository;
        PhaseService = phaseService;
        KeyBoardHelper = keyBoardHelper;
    }

    /// <summary>
    /// async void, with the work on a thread pool thread, so the caller does not wait for the list;
    /// only cancellation is caught here.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        try
        {
            await Task.Run(async () =>
            {
                // A return from another page skips this block and only reloads the list.
                if (IsNewNavigation(parameters) && parameters is not null)
                {
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    // Without a code the title keeps its previous value.
                    if (WorkOrderCode is not null)
                        WorkOrderNumber = $"{WorkOrderLocalization.Workorder_NavigationBar_Title} {WorkOrderCode}";
                    WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                    WarehouseCode = parameters.GetParameter<string>("SelectedWarehouseCode");
                    // A warehouse without a name passed shows its code instead.
                    WarehouseName = parameters.ContainsKey("SelectedWarehouseName") ? parameters.GetParameter<string>("SelectedWarehouseName") : WarehouseCode;
                    WorkOrder = await WorkOrderRepository.Read(WorkOrderId);
                    // A work order that is not found counts as not a job work order.
                    IsJobWorkOrder = WorkOrder?.JobWorkOrder == true;

                    // On job work orders the default material cost type is offered first.
                    if (IsJobWorkOrder && DefaultPhaseForMaterial is null)
                    {
                        // Asks for the job's phases limited by the default material cost type; a
                        // null or empty answer leaves the default unset.
                        var phases = await PhaseService.GetPhasesForJob(WorkOrder?.JobCode, AppSettingService.CurrentAuthorities?.DefaultMaterialCostType);
                        DefaultPhaseForMaterial = phases?.FirstOrDefault();
                    }
                }

                // Runs on every Initialize, new navigation or not.
                await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
            });
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(WarehouseItemsViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    /// <summary>
    /// Coming back from the phase selection list sets the phase and cost type of the slide menu.
    /// </summary>
    public override void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        // Forward navigations are handled in Initialize instead.
        if (parameters is null || !IsBackNavigation(parameters))
            return;

        // SelectPhase cleared the flag before opening the modal; coming back sets it again.
        CanNavigate = true;
        _navParameters = parameters;
        // Any other selection, or none, leaves the phase and cost type as they were.
        if (_navParameters.TryGetValue("ListParameter", out SelectionListParameters listParameters) && listParameters?.SelectedListItemsForBack is Phase phase)
        {
            Phase = phase;
            CostTypeCode = phase.CostTypeCode;
            CostTypeDescription = phase.CostTypeDescription;
        }
    }

    /// <summary>
    /// Runs after the base class has refreshed the list. The message is sent on the main thread
    /// because Initialize reaches here from a background thread.
    /// </summary>
    protected override async Task UpdateListAsync(string callerMessage, Type syncingContentType = null, CancellationToken token = default, bool willNavigate = false)
    {
        await base.UpdateListAsync(callerMessage, syncingContentType, token, willNavigate);
        // The page re-applies its search filter to the fresh list.
        IxroTra.Helpers.MainThreadHelper.BeginInvokeOnMainThread(() => MessagingCenter.Send(this, "RefreshPage"));
    }

    protected override async Task<List<Item>> GetCurrentItems(CancellationToken ct)
    {
        // A null answer from the service becomes an empty list, which shows the incomplete
        // download text.
        var items = (await WarehouseService.GetWarehouseItems(AppSettingService.CurrentCompanyCode, WarehouseCode, ct))?.ToList() ?? new List<Item>();
        EmptyItemsText = items.Any() ? string.Empty : IxroTraLocalization.IncompleteDataDownload;
        return items;
    }

    /// <summary>
    /// Items are bound directly, without a wrapper view model.
    /// </summary>
    protected override Item CreateItemViewModel(Item item) => item;

    /// <summary>
    /// Two items are the same when company, warehouse and item code agree. A null entity matches
    /// only an item whose three codes are all null.
    /// </summary>
    protected override bool IsEntityEqualToEntityViewModel(Item vmItem, Item entity)
        => vmItem.CompanyCode == entity?.CompanyCode && vmItem.WarehouseCode == entity?.WarehouseCode && vmItem.ItemCode == entity?.ItemCode;

    /// <summary>
    /// Tapping an item opens the slide menu (the page sets SelectedItem); nothing is navigated to.
    /// </summary>
    protected override Task<Item> NavigateToDetailAsync(Item itemDetail)
    {
        SelectedItem = itemDetail;
        ShowSlideMenu = true;
        return Task.FromResult(itemDetail);
    }

    [RelayCommand]
    private async Task Refresh()
    {
        // Drives the pull-to-refresh indicator for as long as the reload takes.
        IsRefreshing = true;
        await UpdateListAsync("Refresh", SyncingContentType, Cts.Token);
        IsRefreshing = false;
    }

    [RelayCommand]
    private async Task SelectPhase()
    {
        // Stops a second tap from opening the selection list twice.
        if (!CanNavigate)
            return;

        CanNavigate = false;
        // With a cost type chosen, the current phase and cost type are passed as the initial
        // selection; otherwise nothing is preselected.
        IList selectedItems = CostTypeCode != null
            ? new List<Phase> { new Phase { CostTypeCode = CostTypeCode, PhaseCode = Phase?.PhaseCode, Description = Phase?.Description, CostTypeDescription = CostTypeDescription, JobCode = WorkOrder?.JobCode } }
            : null;
        // Carries the company, job, work order and default material cost type along to the phase
        // selection list.
        var navParameters = new NavigationParameters
        {
            { "ListParameter", new SelectionListParameters { SelectionListType = SelectionListType.PhaseSelectionList, InitialSelectedItems = selectedItems, IsMultiSelect = false } },
            { "CompanyCode", WorkOrder?.CompanyCode },
            { "JobCode", WorkOrder?.JobCode },
            { "WorkOrderId", WorkOrderId },
            { "DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultMaterialCostType }
        };
        await TeamNavigationService.PushSelectionListModal(navParameters);
    }

    /// <summary>
    /// Adds the selected item as a material of the work order, queues it for sending and returns
    /// to the materials list (past the warehouse list).
    /// </summary>
    [RelayCommand]
    private async Task AddMaterial()
    {
        // No item, a zero quantity or a navigation already under way ends the command without
        // saving anything.
        if (SelectedItem is null || ItemQuantity == 0 || !CanNavigate)
            return;

        CanNavigate = false;
        KeyBoardHelper.HideKeyboard();
        // The item details are copied onto the material. Phase and cost type are kept only on job
        // work orders, and the extra work switch becomes BillCustomer.
        var material = new Material
        {
            Id = Guid.NewGuid(),
            WorkOrderId = WorkOrderId,
            CompanyCode = AppSettingService.CurrentCompanyCode,
            WarehouseCode = WarehouseCode,
            ItemCode = SelectedItem.ItemCode,
            ItemDescription = SelectedItem.ItemDescription,
            ItemCategory = SelectedItem.ItemCategory,
            UnitOfMeasure = SelectedItem.UnitOfMeasure,
            VendorPartNumber = SelectedItem.VendorPartNumber,
            PrimaryVendor = SelectedItem.PrimaryVendor,
            Quantity = ItemQuantity,
            BillCustomer = ExtraWork,
            Editable = true,
            CostTypeCode = IsJobWorkOrder ? CostTypeCode : null,
            CostTypeDescription = IsJobWorkOrder ? CostTypeDescription : null,
            PhaseCode = IsJobWorkOrder ? Phase?.PhaseCode : null,
            PhaseDescription = IsJobWorkOrder ? Phase?.Description : null,
            LastModified = DateTime.UtcNow
        };
        // Marked before the upsert, so the stored record is already marked for sending.
        material.MarkForSending();
        await MaterialService.UpsertMaterial(material);
        // Sending runs in the background and is not awaited.
        _ = Task.Run(() => SyncManager.StartBackgroundPush());

        // Resets the slide menu for the next visit; the quantity is kept.
        ShowSlideMenu = false;
        ExtraWork = false;
        CanNavigate = true;
        // Each "../" pops one page, so this leaves both this page and the page below it.
        await TeamNavigationService.RelativeBackNavigate("../../");
    }

    public override void Dispose()
    {
        base.Dispose();
        // Drops the loaded work order along with the rest of the view model.
        WorkOrder = null;
    }
}
