/*
 * Runs the company-equipment list screen for one work order. Initialize reads the work order id,
 * code and history flag from the navigation parameters, loads the work order, starts a history or
 * regular background pull, then refreshes the list. OnNavigatedTo repeats the pull and refresh
 * only on back navigation. The protected overrides give the base list logic its items: labor
 * records grouped by equipment, row view models with their expansion state, and rules for matching
 * and comparing old and new rows. Sync-success events trigger later refreshes, and the CanNavigate
 * flag stops page pushes from repeating.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;

namespace IxroTra.Modules.CompanyEquipment.ViewModels;

public partial class CompanyEquipmentLandingViewModel
    : ItemListViewModelBase<CompanyEquipmentGroup, CompanyEquipmentListItemCellViewModel, ITeamNavigationService>
{
    #region Properties
    /// <summary>
    /// Set from the navigation parameters. When true, adding is off and details cannot be opened,
    /// and Initialize starts the history pull instead of the regular one.
    /// </summary>
    public bool HistoryNavigation { get; set; }

    public WorkOrder? WorkOrder { get; set; }

    public string? WorkOrderCode { get; set; }

    public Guid WorkOrderId { get; set; }

    /// <summary>
    /// GetCurrentItems sets this on every load; it is true when the work order has no
    /// company-equipment records.
    /// </summary>
    [ObservableProperty]
    public bool isEquipmentListEmpty;

    /// <summary>
    /// Assigned only when the list is empty; GetCurrentItems chooses which message it holds.
    /// </summary>
    [ObservableProperty]
    public string emptyCompanyEquipmentText;

    [ObservableProperty]
    public string workOrderNumber;
    
    /// <summary>
    /// Sum of CompanyEquipmentHours over every record of the work order, across all groups.
    /// </summary>
    [ObservableProperty]
    public decimal totalCEHours;

    /// <summary>
    /// True only outside history mode, for a loaded work order that is not proposed, excluded or
    /// complete; computed once in Initialize.
    /// </summary>
    [ObservableProperty]
    public bool canAddCompanyEquipment;

    public bool IsCompanyEquipmentSynced { get; set; }

    /// <summary>
    /// Looser than CanAddCompanyEquipment: excluded or complete work orders still allow details,
    /// while proposed ones and history mode do not. Each row receives this value when it is
    /// created.
    /// </summary>
    public bool CanNavigateToDetails => !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed;

    /// <summary>
    /// Descriptions of groups that the add page reported back; CreateItemViewModel uses up each
    /// entry once to expand the new group.
    /// </summary>
    public List<string>? AddedCompanyEquipmentDescriptionList { get; set; }

    public decimal HoursUsed { get; set; }

    public DateTime WorkDate { get; set; }

    public ILaborService? CompanyEquipmentService { get; set; }

    public IWorkOrderService? WorkOrderService { get; set; }

    public ISyncInfoService? SyncInfoService { get; set; }

    #endregion

    #region DelegateCommand
    private DelegateCommand<CompanyEquipmentListItemCellViewModel>? _CompanyEquipmentDetailCommand;
    /// <summary>
    /// Created on first access and cached, so the view always binds to the same command instance.
    /// </summary>
    public DelegateCommand<CompanyEquipmentListItemCellViewModel>? CompanyEquipmentDetailCommand =>
            _CompanyEquipmentDetailCommand ?? (_CompanyEquipmentDetailCommand = new DelegateCommand<CompanyEquipmentListItemCellViewModel>(async (CompanyEquipmentListItemCellViewModel companyEquipmentListItemCellViewModel) =>
            {
                await OnCompanyEquipmentDetail(companyEquipmentListItemCellViewModel);
            }));

    private DelegateCommand? _addCompanyEquipmentCommand;
    public DelegateCommand AddCompanyEquipmentCommand =>
        _addCompanyEquipmentCommand ?? (_addCompanyEquipmentCommand = new DelegateCommand(async () =>
        {
            await AddCompanyEquipment();
        }));
    #endregion

    public CompanyEquipmentLandingViewModel(
        ILaborService companyEquipmentService,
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
               ISyncManager syncManager) :
        base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        this.CompanyEquipmentService = companyEquipmentService;
        this.WorkOrderService = workOrderService;
        this.SyncInfoService = syncInfoService;
        NetworkConnectivityService = networkConnectivityService;
    }

    /// <summary>
    /// This is async void because it overrides a navigation callback; only an
    /// OperationCanceledException from the background work is caught, and it is logged.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        CanNavigate = true;

        // The filter ignores deletions of other work orders and any deletion raised while
        // CanRaisePopup is false.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

        try
        {
            // Reading the parameters, loading the work order and the first refresh all run off the
            // UI thread.
            await Task.Run(async () =>
            {
                var workOrderStr = Strings.WorkOrderLocalization.WorkOrder;

                WorkOrderCode = parameters.GetParameter<string>(IxroTra.Commons.Constants.NavigationParamsKeys.WorkOrderCode);

                if (WorkOrderCode != null)
                {
                    WorkOrderNumber = $"{workOrderStr}: {WorkOrderCode}";
                }

                // WorkOrderId must be set before the work-order lookup, the pulls and
                // UpdateListAsync, because all of them depend on it.
                WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                HistoryNavigation = parameters.GetParameter<bool>(IxroTra.Commons.Constants.NavigationParamsKeys.HistoryNavigation);
                CanAddCompanyEquipment = !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete;

                // History pulls are scoped to the work order's job site, with the work order id in
                // the body; regular pulls are scoped to the work order itself.
                if (HistoryNavigation)
                {
                    var entityItemIdentifierHistory = new EntityItemIdentifier
                    {
                        ParentId = WorkOrder?.JobSiteId,
                        ParentItemType = EntityItemType.JobSite,
                        ItemType = EntityItemType.History
                    };
                    SyncManager.StartHistoryBackgroundPull<IxroTra.Models.Labor>(false, entityItemIdentifierHistory, requestBody: new List<string> { WorkOrderId.ToString() });
                }
                else
                {
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.CompanyEquipment
                    };
                    SyncManager.StartBackgroundPull<IxroTra.Models.Labor>(false, entityItemIdentifier, requestBody: new List<string> { entityItemIdentifier.ParentId });
                }

                // The refresh runs right after the pull starts and does not wait for it;
                // TryUpdateFromSyncSuccess refreshes again when a matching sync succeeds.
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token, false);
            });
        }
        catch (OperationCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(CompanyEquipmentLandingViewModel)} - {nameof(Initialize)} - {e.Message}");
        }

    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        // Only back navigation turns navigation back on and restores the deletion subscription
        // that OnNavigatedFrom removed; the first arrival is handled by Initialize.
        if (parameters != null && IsBackNavigation(parameters))
        {
            CanNavigate = true;

            // The add page can return the descriptions it created so that those groups open
            // expanded.
            if (parameters.TryGetValue<List<string>>("AddedCompanyEquipmentDescriptionList", out var addedCompanyEquipment))
            {
                AddedCompanyEquipmentDescriptionList = addedCompanyEquipment;
            }

            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            try
            {
                await Task.Run(async () =>
                {
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.CompanyEquipment
                    };

                    SyncManager.StartBackgroundPull<IxroTra.Models.Labor>(false, entityItemIdentifier, requestBody: new List<string> { entityItemIdentifier.ParentId });

                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token, false);
                });
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(CompanyEquipmentLandingViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
            }
        }
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        // Pairs with the subscriptions in Initialize and OnNavigatedTo, so no deletion popup is
        // raised while another page is on top.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) =>
        {
            await TryUpdateFromSyncSuccess(syncPayload);
        });
    }

    private async Task TryUpdateFromSyncSuccess(WorkOrderSyncPayload syncPayload)
    {
        // Refreshes only for company-equipment syncs aimed at this work order; a payload id of
        // Guid.Empty matches any work order.
        if (syncPayload.SyncKey == WorkOrderSyncKey.CompanyEquipments)
        {
            if (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty)
            {
                await UpdateListAsync("CompanyEquipments Sync Completed", SyncingContentType, Cts.Token, false);
            }
        }
    }

    protected override Type SyncingContentType => typeof(Models.Labor);

    protected override CompanyEquipmentListItemCellViewModel CreateItemViewModel(CompanyEquipmentGroup item)
    {
        // Expansion rules, in order. A just-added group opens, and its description is removed so a
        // later refresh does not force it open again. Otherwise, the first build (when ItemList is
        // empty) opens every group. After that, each row keeps its previous state, and a group
        // with no earlier row appears collapsed.
        bool isExpanded = false;

        if (!AddedCompanyEquipmentDescriptionList.IsNullOrEmpty() && AddedCompanyEquipmentDescriptionList.Contains(item.Description))
        {
            // Check if the item was just added by the user, if so expand by default
            isExpanded = true;
            AddedCompanyEquipmentDescriptionList.Remove(item.Description);
        }
        else
        {
            // If the list is being initially loaded, expand it by default.
            // Otherwise, check if it was already expanded.
            CompanyEquipmentListItemCellViewModel? existingItem = ItemList.FirstOrDefault(i => i.CompanyEquipmentGroup.Description == item.Description);
            isExpanded = ItemList.Count == 0 || existingItem?.IsExpanded == true;
        }

        return new CompanyEquipmentListItemCellViewModel(item, isExpanded, CanNavigateToDetails);
    }

    protected override async Task<List<CompanyEquipmentGroup>> GetCurrentItems(CancellationToken ct)
    {
        var companyEquipments = await CompanyEquipmentService.GetCompanyEquipmentsAsync(WorkOrderId, ct);

        // The grouping key is the item code, " - ", then the item description. For example, code
        // EQ1 with no item gives "EQ1 - ". This string becomes the group Description, which is
        // used to match rows and to keep expansion state.
        var companyEquipmentGroupList = companyEquipments.GroupBy(i => i.CompanyEquipmentItemCode + " - " + i.CompanyEquipmentItem?.Description).ToList();

        // For an empty list, the message shows whether the data may be incomplete. With no
        // network, no demo mode and no recorded sync time for this work order's equipment, the
        // incomplete-download text replaces the plain empty text.
        if (companyEquipmentGroupList.IsNullOrEmpty())
        {
            var identifier = new EntityItemIdentifier
            {
                ItemType = EntityItemType.CompanyEquipment,
                ParentItemType = EntityItemType.WorkOrder,
                ParentId = WorkOrderId.ToString()
            };

            var timeFromSync = await SyncInfoService.GetLastSyncedTimeForEntity(identifier);
            IsCompanyEquipmentSynced = timeFromSync != null;

            EmptyCompanyEquipmentText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsCompanyEquipmentSynced ? Strings.CompanyEquipmentLocalization.EmptyCompanyEquipmentText :
                                          Strings.IxroTraLocalization.IncompleteDataDownload;
        }

        // Computed from the ungrouped records, so it equals the sum of every row's TotalHours.
        TotalCEHours = companyEquipments.Sum(l => l.CompanyEquipmentHours);

        IsEquipmentListEmpty = companyEquipmentGroupList.Count == 0;

        // Each grouping is wrapped in a CompanyEquipmentGroup, and the result is sorted by
        // Description with the helper comparer.
        return companyEquipmentGroupList.Select(i => new CompanyEquipmentGroup(i)).OrderBy(i => i.Description, new Helpers.StringsAsNumbersComparer()).ToList();
    }

    /// <summary>
    /// Rows are matched by group description alone, so records with the same code and item
    /// description always share one row.
    /// </summary>
    protected override bool IsEntityEqualToEntityViewModel(CompanyEquipmentListItemCellViewModel vmItem, CompanyEquipmentGroup entity) => vmItem.ItemDescription == entity.Description;

    /// <summary>
    /// Returns true when the row is the same group but its contents changed. That means a different
    /// record count, or a record in either list with no counterpart having equal WorkDate, hours
    /// and phase/cost-type flag. Example: old [4h, 3h] and new [4h, 5h] on the same dates gives
    /// true because 5h has no match; reordering alone gives false.
    /// </summary>
    protected override bool DidItemUpdate(CompanyEquipmentListItemCellViewModel oldViewModel, CompanyEquipmentListItemCellViewModel newViewModel, CompanyEquipmentGroup newEntity)
    {
        return newViewModel.ItemDescription == oldViewModel.ItemDescription &&
               (newViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Count != oldViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Count ||
                (newViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(c => !oldViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(ce => ce.WorkDate == c.WorkDate && ce.CompanyEquipmentHours == c.CompanyEquipmentHours && ce.IsPhaseCostTypeSelectionRequired == c.IsPhaseCostTypeSelectionRequired))) ||
                (oldViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(c => !newViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(ce => ce.WorkDate == c.WorkDate && ce.CompanyEquipmentHours == c.CompanyEquipmentHours && ce.IsPhaseCostTypeSelectionRequired == c.IsPhaseCostTypeSelectionRequired))));
    }

    /// <summary>
    /// No navigation happens here; the group is returned unchanged, and detail pages are opened
    /// through CompanyEquipmentDetailCommand.
    /// </summary>
    protected override async Task<CompanyEquipmentGroup> NavigateToDetailAsync(CompanyEquipmentListItemCellViewModel itemDetail) => itemDetail.CompanyEquipmentGroup;

    private async Task AddCompanyEquipment()
    {
        // CanNavigate stops repeated taps from pushing the add page twice; it is set back to true
        // on back navigation.
        if (CanNavigate)
        {
            CanNavigate = false;

            var navigationParams = new Prism.Navigation.NavigationParameters()
            {
                { IxroTra.Commons.Constants.NavigationParamsKeys.WorkOrderId, WorkOrderId },
                { IxroTra.Commons.Constants.NavigationParamsKeys.WorkOrderCode, WorkOrderCode }
            };

            await TeamNavigationService.PushAddCompanyEquipmentPage(navigationParams);
        }
    }

    private async Task OnCompanyEquipmentDetail(CompanyEquipmentListItemCellViewModel itemDetail)
    {
        // Guarded by CanNavigateToDetails rather than CanNavigate, but it still clears
        // CanNavigate, which blocks the add command until the user comes back.
        if (CanNavigateToDetails)
        {
            CanNavigate = false;

            var navigationParams = new Prism.Navigation.NavigationParameters()
            {
                { IxroTra.Commons.Constants.NavigationParamsKeys.CompanyEquipmentCode, string.IsNullOrEmpty(itemDetail.EquipmentCode) ? string.Empty : itemDetail.EquipmentCode},
                { IxroTra.Commons.Constants.NavigationParamsKeys.WorkOrderId, WorkOrderId }
            };

            await TeamNavigationService.PushCompanyEquipmentDetailPage(navigationParams);
        }
    }

    public override void Dispose()
    {
        // After the base cleanup, the service, work-order and pending-expansion references are
        // dropped.
        base.Dispose();
        CompanyEquipmentService = null;
        WorkOrderService = null;
        SyncInfoService = null;
        NetworkConnectivityService = null;
        WorkOrder = null;
        AddedCompanyEquipmentDescriptionList = null;
    }
}
