/*
 * Shows the unbilled company-equipment labor entries of one work order on the signature screen,
 * with their total hours and total invoice amount. Initialize reads the work order from the
 * navigation parameters, and both it and OnNavigatedTo on back navigation subscribe to work-order
 * deletion and connectivity changes, start background server pulls of Labor and BillingHeader, and
 * refresh the list at once from what is already stored. The base UpdateListAsync does the refresh,
 * using the GetCurrentItems and CreateItemViewModel overrides for items and cells. The billing
 * header arrives only through a sync event, is cached, and feeds both the totals and each cell's
 * billing detail. OnNavigatedFrom removes the handlers added during navigation.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;

namespace IxroTra.Modules.Signatures.ViewModels;

public partial class SignatureCompanyEquipmentListViewModel : ItemListViewModelBase<Labor, SignatureCompanyEquipmentListItemCellViewModel, ITeamNavigationService>
{
    #region FIELDS AND PROPERTIES
    /// <summary>
    /// Latest result of SignatureService.GetSignatureInformation; it is the source of the unbilled
    /// equipment list.
    /// </summary>
    private Commons.Models.SignatureInformation? _signatureInformation;
    /// <summary>
    /// Set only by the billing sync event, so it stays null until that event fires. While it is
    /// null the invoice total is 0 and cells get no billing detail.
    /// </summary>
    private BillingHeader? _billingHeader;
    #region OBSERVABLE PROPERTIES 
    [ObservableProperty] public string workOrderCode;
    [ObservableProperty] public Guid workOrderId;
    /// <summary>
    /// Taken from the "WorkorderStatusFlag" navigation parameter, whose key differs in case from
    /// the property name.
    /// </summary>
    [ObservableProperty] public string workOrderStatusFlag;
    [ObservableProperty] public bool showPricingLocal;
    /// <summary>
    /// Set from the device's network access on navigation, then replaced by the portal reachability
    /// check whenever connectivity changes.
    /// </summary>
    [ObservableProperty] public bool isConnectivityExists;
    [ObservableProperty] public bool canShowPricing;
    [ObservableProperty] public double totalBillingHours;
    [ObservableProperty] public double totalInvoiceAmount;
    /// <summary>
    /// Example: a null, empty or "Proposed" flag gives false, and any other flag gives true.
    /// </summary>
    [ObservableProperty] public bool canAddCompanyEquipment;
    #endregion

    public ISignatureService SignatureService { get; set; }
    public IConnectionService ConnectionService { get; set; }
    #region Entity Property
    /// <summary>
    /// Keeps its previous value when GetSignatureInformation returns null.
    /// </summary>
    public List<Labor> UnBilledCompanyEquipments { get; set; }
    #endregion    
    #endregion
    #region CONSTRUCTOR
    /// <summary>
    /// Only the services the base class does not take are stored here.
    /// </summary>
    public SignatureCompanyEquipmentListViewModel(IAppSettingService appSettingService, ISyncManager syncManager, INetworkConnectivityService networkConnectivityService, IConnectionService connectionService, ISignatureService signatureService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IAlertPopupService alertPopupService)
    : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        SignatureService = signatureService;
        NetworkConnectivityService = networkConnectivityService;
        ConnectionService = connectionService;
    }
    #endregion

    #region SYNC OVERRIDES
    protected override Type SyncingContentType => typeof(Labor);
    #endregion
    #region NAVIGAITON OVERRIDES
    /// <summary>
    /// First navigation: the work-order fields must be set from the parameters before the pulls
    /// below read WorkOrderId.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        // The filter passes only deletion events for this work order, and only while CanRaisePopup
        // is true. The true argument keeps a strong reference to the handler.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
        // The handler is attached on the main thread, which matches how OnNavigatedFrom detaches
        // it.
        MainThreadHelper.BeginInvokeOnMainThread(() => NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged);
        IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;

        try
        {
            await Task.Run(async () =>
            {
                CanNavigate = true;
                if (IsNewNavigation(parameters) && parameters != null)
                {
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                    WorkOrderStatusFlag = parameters.GetParameter<string>("WorkorderStatusFlag");
                    // Adding equipment is blocked for proposed work orders or when no status was
                    // passed.
                    CanAddCompanyEquipment = !string.IsNullOrEmpty(WorkOrderStatusFlag) && WorkOrderStatusFlag != "Proposed";
                    ShowPricingLocal = parameters.GetParameter<bool>("CanShowPricing");
                }
                // The pulls are not awaited, so the list shows stored data immediately. Pulled
                // results come back later through the sync events handled in
                // AddEventSubscriptions.
                _ = Task.Run(() =>
                {
                    EntityItemIdentifier entityItemsIdentifier = new()
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.Labor
                    };
                    // The Labor pull is scoped to this work order through its parent id.
                    SyncManager.StartBackgroundPull<Labor>(false, entityItemsIdentifier, true, new List<string> { entityItemsIdentifier.ParentId });

                    //Invoice
                    EntityItemIdentifier billingHeaderEntityItemsIdentifier = new()
                    {
                        ItemType = EntityItemType.BillingHeader,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = WorkOrderId.ToString()
                    };
                    SyncManager.StartBackgroundPull<BillingHeader>(false, billingHeaderEntityItemsIdentifier);
                });

                // Loads the list from stored data without waiting for the server pulls.
                await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
            }, NavigationToken.Token);
        }
        catch (OperationCanceledException ex)
        {
            // Cancelling NavigationToken lands here, and the cancellation is only logged.
            Logger.Log($"Task cancelled on {nameof(SignatureCompanyEquipmentListViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    /// <summary>
    /// Does its work only on back navigation, when the subscriptions removed by OnNavigatedFrom
    /// must be added again. It does not re-read parameters, because the work-order fields kept from
    /// the first navigation are still set.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters? parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters != null && IsBackNavigation(parameters))
        {
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            MainThreadHelper.BeginInvokeOnMainThread(() => NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged);
            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;

            try
            {
                await Task.Run(async () =>
                {
                    // Reset here so the add command works again after returning from the add or
                    // edit page.
                    CanNavigate = true;
                    _ = Task.Run(() =>
                    {
                        //To work company
                        EntityItemIdentifier entityItemsIdentifier = new()
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.Labor
                        };
                        SyncManager.StartBackgroundPull<Labor>(false, entityItemsIdentifier, true, new List<string> { entityItemsIdentifier.ParentId });

                        //Invoice
                        EntityItemIdentifier billingHeaderEntityItemsIdentifier = new()
                        {
                            ItemType = EntityItemType.BillingHeader,
                            ParentItemType = EntityItemType.WorkOrder,
                            ParentId = WorkOrderId.ToString()
                        };
                        SyncManager.StartBackgroundPull<BillingHeader>(false, billingHeaderEntityItemsIdentifier);

                    });

                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(SignatureCompanyEquipmentListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
            }
        }

    }

    /// <summary>
    /// Detaches the deletion and connectivity handlers so a page that is not shown gets no popups
    /// or refreshes.
    /// </summary>
    public override void OnNavigatedFrom(INavigationParameters? parameters)
    {
        base.OnNavigatedFrom(parameters);
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        MainThreadHelper.BeginInvokeOnMainThread(() => NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged);
    }
    #endregion

    #region TABS AND HISTORY POPUP EVENTS

    protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
    {
        await base.OnProfileSyncCompleted(syncKey);
        // In demo mode only ShowPricingLocal matters. Otherwise connectivity, the view-pricing
        // permission and ShowPricingLocal must all be true; for example, being offline hides
        // pricing even when it is permitted.
        CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && (UserPermission != null && UserPermission.CanViewPricing) && ShowPricingLocal;
    }
    #region DEVICE NETWORK EVENT
    private async void Current_ConnectivityChanged(object? sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e)
    {
        // Checks the portal itself instead of the event arguments. Because of
        // ConfigureAwait(false), the refresh below may run off the UI thread.
        IsConnectivityExists = await ConnectionService.CheckConnectionForPortal().ConfigureAwait(continueOnCapturedContext: false);
        // Refreshing re-runs GetCurrentItems, which recomputes CanShowPricing from the new
        // connectivity value.
        await UpdateListAsync("Refresh List", SyncingContentType, Cts.Token);
    }
    #endregion
    #endregion

    #region ADD SUBSCIBER EVENTS
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        // Listen for a successful billing sync to update displayed billing information accordingly
        subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(async billingHeader =>
        {
            await UpdateBillingInformation(billingHeader);
        });

        subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) =>
        {
            await TryUpdateFromSuccessfulSync(syncPayload);
        });
    }

    /// <summary>
    /// Refreshes only for company-equipment labor syncs that concern this work order.
    /// </summary>
    async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
    {
        //To Work Company Equipment
        if (syncPayload.SyncKey == WorkOrderSyncKey.CompanyEquipment
            && (syncPayload.Id == Guid.Empty
                || syncPayload.Id == WorkOrderId))
        {
            await UpdateListAsync("Signature Billing Sync Completed", typeof(Labor), Cts.Token);
        }
    }

    /// <summary>
    /// The header is cached before the refresh so that the totals and the cell billing details use
    /// it.
    /// </summary>
    private async Task UpdateBillingInformation(BillingHeader? billingHeader)
    {
        _billingHeader = billingHeader;
        await UpdateListAsync("Company Equipment Sync Completed", typeof(Labor), Cts.Token);
    }
    #endregion

    #region METHODS FOR VIEWMODEL BASE OVERRIDES
    protected override async Task<Labor?> NavigateToDetailAsync(SignatureCompanyEquipmentListItemCellViewModel itemDetail)
    {
        // The edit page gets the labor id, the work-order identifiers and the pay type, which is
        // null when the cell has no Labor.
        NavigationParameters parameters = new()
        {
            {"ItemId",itemDetail.Id},
            {"WorkOrderId",WorkOrderId},
            {"WorkOrderCode",WorkOrderCode},
            {"SelectedPayType",itemDetail.Labor?.PayType }
        };
        await TeamNavigationService.PushEditCompanyEquipmentPage(parameters);
        // Returns the cell's own Labor, not one read back after editing.
        return itemDetail.Labor;
    }
    protected override async Task<List<Labor>?> GetCurrentItems(CancellationToken ct)
    {
        // The service result drives both the list and the totals, and the totals are recomputed on
        // every refresh.
        _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, ct);
        if(_signatureInformation != null)
        {
            UnBilledCompanyEquipments = _signatureInformation.UnbilledCompanyEquipments;

            // Sums CompanyEquipmentHours converted to double over all unbilled entries.
            TotalBillingHours = UnBilledCompanyEquipments.Sum(l => Convert.ToDouble(l.CompanyEquipmentHours));
            // Only "companyEquipment" billing details whose ServerId matches an unbilled labor Id
            // are counted. Each amount is rounded to 2 decimals before summing; for example, 3.456
            // and 1.234 become 3.46 and 1.23, for a total of 4.69.
            var amount = _billingHeader != null ? _billingHeader.BillingDetails.Where(b => b.Type == "companyEquipment"
                                            && UnBilledCompanyEquipments.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero)) : 0;
            TotalInvoiceAmount = amount;

            // Same pricing rule as in OnProfileSyncCompleted, applied again here because
            // connectivity and permissions may have changed.
            CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && (UserPermission != null && UserPermission.CanViewPricing) && ShowPricingLocal;
        }
        // Sorted by equipment description, then by work date. If no list has ever been loaded, an
        // empty list is returned instead of null.
        return UnBilledCompanyEquipments?.OrderBy(c => c.CompanyEquipmentItem?.Description).ThenBy(c => c.WorkDate).ToList() ?? new List<Labor>();
    }
    /// <summary>
    /// Each cell gets the first "companyEquipment" billing detail whose ServerId equals the labor
    /// Id, or null when there is none or no header is cached.
    /// </summary>
    protected override SignatureCompanyEquipmentListItemCellViewModel CreateItemViewModel(Labor item)
    {
        //add Billing Detail
        var billingDetail = _billingHeader != null
                            ? _billingHeader.BillingDetails.FirstOrDefault(b => b.Type == "companyEquipment" && b.ServerId == item.Id)
                            : null;
        return new SignatureCompanyEquipmentListItemCellViewModel(item, billingDetail);
    }

    protected override bool IsEntityEqualToEntityViewModel(SignatureCompanyEquipmentListItemCellViewModel vmItem, Labor entity)
    {
        // A cell and an entity are treated as the same item when their Ids match, whatever their
        // other fields.
        return vmItem.Id == entity.Id;
    }
    #endregion
    #region ADD COMPANY EQUIPMENT COMMAND
    [RelayCommand]
    private async Task AddCompanyEquipment()
    {
        // CanNavigate blocks repeated taps from pushing the add page twice. Navigation back to
        // this page sets it to true again.
        if (CanNavigate)
        {
            CanNavigate = false;
            NavigationParameters parameter = new()
            {
                {"WorkOrderId",WorkOrderId},
                {"WorkOrderCode",WorkOrderCode}
            };
            await TeamNavigationService.PushAddCompanyEquipmentPage(parameter);
        }
    }
    #endregion
    #region IDISPOSABLE IMPLEMENTATION
    /// <summary>
    /// Drops the references held by this view model after the base class has disposed.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        UnBilledCompanyEquipments = null;
        SignatureService = null;
        ConnectionService = null;
        _signatureInformation = null;
        _billingHeader = null;
    }
    #endregion
}
