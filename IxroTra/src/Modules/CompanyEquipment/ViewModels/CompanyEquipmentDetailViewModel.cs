/*
 * Shows the labor entries recorded for one piece of company equipment on one work order, sorted by
 * work date, and keeps a running total of their equipment hours. The equipment code and work order
 * id come from the navigation parameters. Initialize loads the work order and the equipment
 * description, starts a background pull of labor for that work order, and refreshes the list
 * through the base class, which calls GetCurrentItems and CreateItemViewModel. A successful labor
 * sync for the same work order, or one with an empty id, triggers another refresh. The
 * work-order-deleted subscription and the PropertyChanged handler are attached on first load and
 * on back navigation, and OnNavigatedFrom detaches them.
 */
using System.ComponentModel;
using System.Linq.Expressions;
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
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

namespace IxroTra.Modules.CompanyEquipment.ViewModels;

public partial class CompanyEquipmentDetailViewModel
    : ItemListViewModelBase<Labor, CompanyEquipmentDetailItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Its token is passed only to the equipment description lookup in Initialize, and Dispose
    /// releases it. List refreshes use the base class Cts instead.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();

    public CompanyEquipmentDetailViewModel(
        ICompanyEquipmentItemService companyEquipmentItemService,
        ILaborService laborService,
        IWorkOrderService workOrderService,
        ISyncInfoService syncInfoService,
        INetworkConnectivityService networkConnectivityService,
        IAppSettingService appSettingService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager)
        : base(
            navigationService,
            teamNavigationService,
            eventAggregator,
            navigationMenuViewModel,
            logger,
            appSettingService,
            alertPopupService,
            syncManager)
    {
        // The services are kept in settable properties so that Dispose can clear them.
        CompanyEquipmentItemService = companyEquipmentItemService;
        LaborService = laborService;
        WorkOrderService = workOrderService;
        SyncInfoService = syncInfoService;
        NetworkConnectivityService = networkConnectivityService;
    }

    [ObservableProperty] public partial string EmptyCompanyEquipmentText { get; set; }

    public Labor Labor { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PageTitle))]
    public partial string CompanyEquipmentDescription { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PageTitle))]
    public partial string EquipmentCode { get; set; }

    [ObservableProperty] public partial decimal TotalCEHours { get; set; }

    public WorkOrder WorkOrder { get; set; }

    public bool CanNavigateToDetails { get; set; }

    public bool HistoryNavigation { get; set; }

    public Guid WorkOrderId { get; set; }

    [ObservableProperty] public partial bool IsEquipmentListEmpty { get; set; }

    public bool IsCompanyEquipmentSynced { get; set; }

    /// <summary>
    /// Raised again whenever EquipmentCode or CompanyEquipmentDescription changes. For example,
    /// code "EX12" and description "Excavator" give "EX12 - Excavator", and a null description
    /// gives "EX12 - ".
    /// </summary>
    public string PageTitle => $"{EquipmentCode} - {CompanyEquipmentDescription}";
    public ILaborService LaborService { get; set; }
    public ICompanyEquipmentItemService CompanyEquipmentItemService { get; set; }
    public IWorkOrderService WorkOrderService { get; set; }
    public ISyncInfoService SyncInfoService { get; set; }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        // The filter lets the popup fire only when the deleted work order is the one shown here
        // and CanRaisePopup is true.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>()
            .Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
                deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
        // Keeps TotalCEHours in step with the list. OnNavigatedFrom removes this handler, so each
        // add must be balanced by one removal.
        PropertyChanged += CompanyEquipmentDetailViewModel_PropertyChanged;

        try
        {
            EquipmentCode = parameters.GetParameter<string>("CompanyEquipmentCode");
            WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
            WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);

            // The flag is read only when the key is present; otherwise HistoryNavigation keeps its
            // current value.
            if (parameters.Any(p => p.Key == "HistoryNavigation"))
            {
                HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
            }

            // Only TaskCanceledException is caught and logged here; any other exception from the
            // loading work is not handled in this method.
            await Task.Run(async () =>
                {
                    WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);

                    var laborItem =
                        await CompanyEquipmentItemService.GetCompanyEquipmentsForItemCodeAsync(
                            AppSettingService.CurrentCompanyCode, EquipmentCode, _cts.Token);

                    CompanyEquipmentDescription = laborItem?.Description;
                    // Details can be opened only for live work: not from history, with a loaded
                    // work order that is not proposed. A null work order gives false.
                    CanNavigateToDetails = !HistoryNavigation && WorkOrder is { Proposed: false };

                    var identifier = new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.Labor
                    };
                    // Asks the sync manager to pull labor items whose parent is this work order,
                    // then rebuilds the list from the data already available.
                    SyncManager.StartBackgroundPull<Labor>(false, identifier, true, new List<string> { identifier.ParentId });
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                }
            );
        }
        catch (TaskCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(CompanyEquipmentDetailViewModel)} - {nameof(Initialize)} - {e.Message}");
        }
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        // A first arrival is handled by Initialize, so this method does work only when the page is
        // returned to.
        if (parameters is null || !IsBackNavigation(parameters))
        {
            return;
        }

        // Sets CanNavigate back to true and re-adds the subscriptions that OnNavigatedFrom
        // removed.
        CanNavigate = true;
        EventAggregator.GetEvent<WorkOrderDeletedEvent>()
            .Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
                deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
        PropertyChanged += CompanyEquipmentDetailViewModel_PropertyChanged;

        try
        {
            await Task.Run(async () =>
                {
                    var identifier = new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.Labor
                    };
                    SyncManager.StartBackgroundPull<Labor>(false, identifier, true, new List<string> { identifier.ParentId });
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                }
            );
        }
        catch (TaskCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(CompanyEquipmentDetailViewModel)} - {nameof(Initialize)} - {e.Message}");
        }
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        // Detaching here stops the handler from being attached twice when OnNavigatedTo adds it
        // again on back navigation.
        PropertyChanged -= CompanyEquipmentDetailViewModel_PropertyChanged;
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }

    private void CompanyEquipmentDetailViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Sums the cell view models' hours whenever the list or its count changes. An empty list
        // gives 0.
        if (e.PropertyName is nameof(ItemsCount) or nameof(ItemList))
        {
            TotalCEHours = ItemList.Sum(l => l.CompanyEquipmentHours);
        }
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        // Every labor sync success is routed through TryUpdateFromSyncSuccess, which filters out
        // payloads that do not apply.
        subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
        {
            await TryUpdateFromSyncSuccess(syncPayload);
        });
    }

    private async Task TryUpdateFromSyncSuccess(WorkOrderSyncPayload syncPayload)
    {
        switch (syncPayload.SyncKey)
        {
            // Refreshes for labor syncs of this work order or for payloads whose id is Guid.Empty.
            // All other sync keys and ids are ignored.
            case WorkOrderSyncKey.Labor when (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty):
                await UpdateListAsync("CompanyEquipments Sync Completed", SyncingContentType, Cts.Token);
                break;
        }
    }

    protected override Type SyncingContentType => typeof(Labor);

    protected override async Task<List<Labor>> GetCurrentItems(CancellationToken ct)
    {
        // Loads the labor for this work order and equipment code, sorted by WorkDate, oldest
        // first.
        var companyEquipmentList =
            (await LaborService
                .GetCompanyEquipmentsForEquipmentCodeAsync(WorkOrderId, EquipmentCode, ct))
            .OrderBy(i => i.WorkDate)
            .ToList();

        if (companyEquipmentList.IsNullOrEmpty())
        {
            var entityIdentifier = new EntityItemIdentifier
            {
                ItemType = EntityItemType.Labor,
                ParentItemType = EntityItemType.WorkOrder,
                ParentId = WorkOrderId.ToString()
            };

            // A null timestamp means no sync has been recorded for labor under this work order.
            var timestamp = await SyncInfoService.GetLastSyncedTimeForEntity(entityIdentifier);
            IsCompanyEquipmentSynced = timestamp != null;
            // The message is picked only when the list is empty. If the device is offline, not in
            // demo mode and never synced, it shows IncompleteDataDownload; in every other case it
            // shows the normal empty text.
            EmptyCompanyEquipmentText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsCompanyEquipmentSynced
                    ? CompanyEquipmentLocalization.EmptyCompanyEquipmentText
                    : IxroTraLocalization.IncompleteDataDownload;
        }

        // Sets the total from the labor entities before any cells exist. For example, 2.5 and 4
        // hours give 6.5, and an empty list gives 0.
        TotalCEHours = companyEquipmentList.Sum(l => l.CompanyEquipmentHours);
        IsEquipmentListEmpty = companyEquipmentList.Count == 0;
        return companyEquipmentList;
    }

    protected override CompanyEquipmentDetailItemCellViewModel CreateItemViewModel(Labor item)
    {
        return new CompanyEquipmentDetailItemCellViewModel(item);
    }

    protected override bool IsEntityEqualToEntityViewModel(CompanyEquipmentDetailItemCellViewModel vmItem, Labor entity)
    {
        // Matches a cell to an entity by labor id. A null cell, a cell without Labor, or a null
        // entity never matches.
        return vmItem?.Labor is not null && entity is not null && vmItem.LaborId == entity.Id;
    }

    protected override async Task<Labor> NavigateToDetailAsync(CompanyEquipmentDetailItemCellViewModel itemDetail)
    {
        // Billed items, and items on pages where details are disabled, open nothing, yet the labor
        // is still returned to the caller.
        if (!itemDetail.IsBilled && CanNavigateToDetails)
        {
            var navigationParameters = new NavigationParameters
            {
                { "ItemId", itemDetail.LaborId },
                { "SelectedPayType", itemDetail.PayType }
            };
            await TeamNavigationService.PushEditCompanyEquipmentPage(navigationParameters);
        }

        return itemDetail.Labor;
    }
    #region Dispose

    /// <summary>
    /// Disposes the base first, then releases _cts and clears the service and entity references
    /// held by this view model.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _cts.Dispose();
        CompanyEquipmentItemService = null;
        LaborService = null;
        WorkOrderService = null;
        SyncInfoService = null;
        NetworkConnectivityService = null;
        Labor = null;
        WorkOrder = null;
    }

    #endregion
}
