/*
 * Lists the other charges of one work order and controls adding, opening and deleting them.
 * Initialize reads the work order code, id and history flag, and loads the work order to set
 * CanAddOtherCharge. It then starts a background pull of that order's charges and builds the list.
 * Because the work order is loaded first, each row gets its edit rights and job flag from the
 * loaded order. The list is built again after back navigation, a charge sync event for this order,
 * or a confirmed delete, which also stores the deletion and starts a push.
 */
using Prism.Commands;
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
using IxroTra.Strings.XamlMarkupExtension;
using Microsoft.Maui.Controls.Xaml;

namespace IxroTra.Modules.OtherCharges.ViewModels;

/// <summary>
/// Lists the other charges of one work order (OtherChargesLandingPage): open one to edit it,
/// delete an unbilled one, or add new ones.
/// </summary>
public partial class OtherChargesLandingViewModel : ItemListViewModelBase<OtherCharge, OtherChargesListItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Message shown for an empty list.
    /// </summary>
    [ObservableProperty]
    private string _emptyOtherChargesText;

    [ObservableProperty]
    private string _workOrderCode;

    [ObservableProperty]
    private Guid _workOrderId;

    /// <summary>
    /// Loaded in Initialize. It is null when Read finds nothing, which blocks adding and makes rows
    /// non-job.
    /// </summary>
    [ObservableProperty]
    private WorkOrder _workOrder;

    [ObservableProperty]
    private bool _historyNavigation;

    /// <summary>
    /// Starts true and is recomputed on each new navigation, before the list is built.
    /// </summary>
    [ObservableProperty]
    private bool _canAddOtherCharge = true;

    /// <summary>
    /// Created on the first read of DeleteCommand and reused after that.
    /// </summary>
    private DelegateCommand<OtherChargesListItemCellViewModel> _deleteCommand;

    public IOtherChargesService OtherChargesService { get; }

    public IWorkOrderRepository WorkOrderRepository { get; }

    public ISyncInfoService SyncInfoService { get; }

    public IConnectionService ConnectionService { get; }

    protected override Type SyncingContentType => typeof(OtherCharge);

    /// <summary>
    /// Row items may be null or read-only; DeleteOtherCharge checks both before prompting.
    /// </summary>
    public DelegateCommand<OtherChargesListItemCellViewModel> DeleteCommand
        => _deleteCommand ??= new DelegateCommand<OtherChargesListItemCellViewModel>(async item => await DeleteOtherCharge(item));

    public OtherChargesLandingViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        IConnectionService connectionService,
        IWorkOrderRepository workOrderRepository,
        IOtherChargesService otherChargesService,
        ISyncInfoService syncInfoService)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        OtherChargesService = otherChargesService;
        WorkOrderRepository = workOrderRepository;
        SyncInfoService = syncInfoService;
        ConnectionService = connectionService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        try
        {
            await Task.Run(async () =>
            {
                // Parameters and the work order are read only on a new navigation; other calls
                // keep the loaded ones.
                if (IsNewNavigation(parameters) && parameters is not null)
                {
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                    HistoryNavigation = parameters.ContainsKey("HistoryNavigation") && parameters.GetParameter<bool>("HistoryNavigation");
                    // Awaited before the list is built, because CreateItemViewModel reads
                    // WorkOrder and CanAddOtherCharge.
                    WorkOrder = await WorkOrderRepository.Read(WorkOrderId);
                    // Adding is allowed only for a loaded, open work order outside history.
                    CanAddOtherCharge = !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed
                                        && !WorkOrder.Excluded && !WorkOrder.Complete;
                }

                // The pull is started without waiting. The OtherChargesSyncSuccessfulEvent
                // subscription rebuilds the list when a sync completes.
                StartPull();
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
            });
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(OtherChargesLandingViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters is not null && IsBackNavigation(parameters))
        {
            CanNavigate = true;
            try
            {
                await UpdateListAsync("Back navigation", SyncingContentType, Cts.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(OtherChargesLandingViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
            }
        }
    }

    private void StartPull()
    {
        var identifier = new EntityItemIdentifier { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.OtherCharges };
        SyncManager.StartBackgroundPull<OtherCharge>(false, identifier, true, new List<string> { identifier.ParentId });
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        // A payload for this work order, or one with an empty Id, rebuilds the list; payloads for
        // other orders are ignored.
        subscriber.Subscribe<OtherChargesSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
        {
            if (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty)
                await UpdateListAsync("Other Charges Sync Completed", SyncingContentType, Cts.Token);
        });
    }

    protected override async Task<List<OtherCharge>> GetCurrentItems(CancellationToken ct)
    {
        var otherCharges = await OtherChargesService.GetOtherChargesAsync(WorkOrderId, ct);
        // Null and empty results both lead to the empty-list message.
        if (otherCharges.IsNullOrEmpty())
        {
            var identifier = new EntityItemIdentifier { ItemType = EntityItemType.OtherCharges, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            var isSynced = await SyncInfoService.GetLastSyncedTimeForEntity(identifier) is not null;
            // When online, in demo mode or synced before, the message is read in code from the
            // other charges localization markup extension with the key "EmptyOtherChargesText".
            // Otherwise the incomplete-download text is shown.
            EmptyOtherChargesText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || isSynced
                ? (string)new OtherChargesLocalizationExtension { Text = "EmptyOtherChargesText" }.ProvideValue(null)
                : IxroTraLocalization.IncompleteDataDownload;
            return new List<OtherCharge>();
        }

        // Charges are returned in the order the service gives, unsorted.
        return otherCharges;
    }

    protected override OtherChargesListItemCellViewModel CreateItemViewModel(OtherCharge item)
        => new OtherChargesListItemCellViewModel(item, !HistoryNavigation && CanAddOtherCharge, WorkOrder?.JobWorkOrder == true);

    protected override bool IsEntityEqualToEntityViewModel(OtherChargesListItemCellViewModel vmItem, OtherCharge entity)
        => vmItem.OtherChargeId == entity?.Id;

    protected override async Task<OtherCharge> NavigateToDetailAsync(OtherChargesListItemCellViewModel itemDetail)
    {
        // Rows that cannot be opened (billed, or no edit right) do nothing, but their charge is
        // still returned.
        if (itemDetail.CanNavigate)
        {
            var navigationParameters = new NavigationParameters
            {
                { "WorkOrderCode", WorkOrderCode },
                { "WorkOrderId", WorkOrderId },
                { "ItemId", itemDetail.OtherChargeId }
            };
            await TeamNavigationService.PushViewAndEditOtherChargePage(navigationParameters);
        }
        return itemDetail.OtherCharge;
    }

    [RelayCommand]
    private async Task AddOtherCharge()
    {
        // Ignores the tap while a navigation is under way or adding is blocked.
        if (!CanNavigate || !CanAddOtherCharge)
            return;

        // Stays false until Initialize or a back navigation in OnNavigatedTo sets it true again.
        CanNavigate = false;
        // IsJobWorkOrder is false when the work order did not load.
        var navigationParameters = new NavigationParameters
        {
            { "WorkOrderId", WorkOrderId },
            { "WorkOrderCode", WorkOrderCode },
            { "IsJobWorkOrder", WorkOrder?.JobWorkOrder == true }
        };
        await TeamNavigationService.PushAddOtherChargePage(navigationParameters);
    }

    /// <summary>
    /// Deletes after the user confirms; the deletion is pushed to the server by the next sync.
    /// </summary>
    private async Task DeleteOtherCharge(OtherChargesListItemCellViewModel item)
    {
        // A null row, a row without a charge, or a billed or read-only row gets no prompt.
        if (item?.OtherCharge is null || !item.CanDeleteOtherCharge)
            return;

        var buttons = new List<AlertButton>
        {
            new AlertButton
            {
                ButtonName = IxroTraLocalization.Delete,
                ButtonType = AlertButtonType.Primary,
                ButtonAction = async buttonName =>
                {
                    // Order of steps: store the deletion, start a push without waiting, then
                    // rebuild the list from the service.
                    await OtherChargesService.DeleteOtherCharge(item.OtherCharge);
                    _ = Task.Run(() => SyncManager.StartBackgroundPush());
                    await UpdateListAsync("Other charge deleted", SyncingContentType, Cts.Token);
                }
            },
            new AlertButton
            {
                ButtonName = IxroTraLocalization.Cancel,
                ButtonType = AlertButtonType.Cancel
            }
        };
        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.DeleteRecordConfirmation, IxroTraLocalization.DeleteRecordMessage, buttons);
    }

    public override void Dispose()
    {
        base.Dispose();
        // Drops the work order reference after the base has disposed.
        WorkOrder = null;
    }
}
