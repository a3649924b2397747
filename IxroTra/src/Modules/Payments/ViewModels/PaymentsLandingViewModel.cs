/*
 * Backs the work order payment landing page by reading the work order's unbilled labor, equipment,
 * materials, other charges, tasks and purchase orders through the signature service. It matches
 * them to a synced billing header and totals prices and taxes for display. Initialize and back
 * navigation start background pulls of the billing header and the Stripe Connect account status.
 * Sync-success events then feed UpdateBillingInformation, UpdateRecordFromSync and
 * UpdateStripeConnectAccountStatus, which share the cached _signatureInformation and
 * _billingHeader. Demo mode, connectivity and the pricing permission combine into CanShowPricing,
 * which drives the info banner and whether Make Payment is enabled. The make-payment command
 * checks the email, the amount limits and the cached account flags, then either pushes the payment
 * status page or shows an alert.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Connectivity = Microsoft.Maui.Networking.Connectivity;

namespace IxroTra.Modules.Payments.ViewModels;
public partial class PaymentsLandingViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    private INavigationParameters _navParameters = null!;
    private string _workOrderCode = null!;
    public ISignatureService SignatureService { get; set; } = null!;
    public IWorkOrderRepository WorkOrderRepository { get; set; } = null!;
    public ILocalNotificationService LocalNotificationService { get; set; } = null!;
    public IConnectionService ConnectionService { get; set; } = null!;
    public IPageDialogService PageDialogService { get; set; } = null!;
    public IKeyBoardHelper KeyBoardHelper { get; set; } = null!;
    /// <summary>
    /// Setting the code rebuilds NavigationSubTitle, so the title bar follows whatever code
    /// Initialize reads from the navigation parameters.
    /// </summary>
    public string WorkOrderCode
    {
        get => _workOrderCode;
        set
        {
            _workOrderCode = value;
            UpdateNavigationSubTitle();
        }
    }
    public Guid WorkOrderId { get; set; }
    public string WorkOrderStatusFlag { get; set; } = null!;
    /// <summary>
    /// Its token is passed to every GetSignatureInformation call, and Dispose releases it.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();
    public bool IsConnectivityExists { get; set; }
    /// <summary>
    /// Tracks whether the user has dismissed the info banner. It starts true and CloseInfoBanner
    /// clears it, while a connectivity loss or the profile-sync rule can set it back to true.
    /// ShowInfoBanner needs it together with hidden pricing.
    /// </summary>
    private bool InfoBannerVisible { get; set; } = true;
    /// <summary>
    /// Rebuilt from the billing header's taxes each time a matching header is applied, and summed
    /// into TotalTaxes.
    /// </summary>
    public ObservableCollection<BillingTax> BillingTaxes { get; set; } = null!;
    [ObservableProperty]
    public bool isMakePaymentEnabled;
    [ObservableProperty]
    public bool isRefreshing;
    [ObservableProperty]
    public bool canShowPricing = true;
    private SignatureInformation _signatureInformation = null!;
    /// <summary>
    /// Holds only a header whose WorkOrderId matched this page's work order, since
    /// UpdateBillingInformation stores nothing else.
    /// </summary>
    private BillingHeader _billingHeader = null!;
    [ObservableProperty]
    public int unbilledLaborsCountByTechnician;
    [ObservableProperty]
    public int unbilledMaterialsCount;
    [ObservableProperty]
    public int unbilledTasksCount;
    [ObservableProperty]
    public int unbilledOtherChargesCount;
    [ObservableProperty]
    public int unbilledCompanyEquipmentsCount;
    [ObservableProperty]
    public double unbilledLaborHours;
    [ObservableProperty]
    public double unbilledCompanyEquipmentHours;
    [ObservableProperty]
    public double unbilledLaborsTotalPrice;
    [ObservableProperty]
    public double unbilledMaterialsTotalPrice;
    [ObservableProperty]
    public double unbilledOtherChargesTotalPrice;
    [ObservableProperty]
    public double unbilledCompanyEquipmentsTotalPrice;
    [ObservableProperty]
    public double unbilledTasksTotalPrice;
    [ObservableProperty]
    public string navigationSubTitle = null!;
    [ObservableProperty]
    public double subTotalPrice;
    [ObservableProperty]
    public double totalTaxes;
    [ObservableProperty]
    public double totalPrice;
    [ObservableProperty]
    public int purchaseOrdersCount;
    [ObservableProperty]
    public bool isNoteEnteredForPurchaseOrder;
    [ObservableProperty]
    public bool canViewPurchaseOrder;
    [ObservableProperty]
    public bool showInfoBanner;
    [ObservableProperty]
    public string infoBannerMessage = null!;
    public bool CanViewPONotes { get; set; }
    /// <summary>
    /// Account flags from the last Stripe Connect account status sync. All three must be true
    /// before NavigateToMakePaymentPage opens the payment status page. _hasPaymentAccess becomes
    /// true on any non-null status and false when that status sync fails.
    /// </summary>
    private bool _isPaymentEnabled;
    private bool _isPaidStatusValid;
    private bool _hasPaymentAccess;
    /// <summary>
    /// [ObservableProperty] on this field generates CanViewPricing. The code below assigns
    /// CanViewPricing and then reads this backing field for the same value.
    /// </summary>
    [ObservableProperty]
    private bool _canViewPricing;
    public WorkOrder WorkOrder { get; set; } = null!;
    [ObservableProperty]
    public bool isMakePaymentVisible;
    /// <summary>
    /// Set in UpdateBillingInformation when TotalPrice is below 0.50 or above 999999.99.
    /// NavigateToMakePaymentPage then shows a limit snackbar instead of paying.
    /// </summary>
    public bool ShowAmountNotValidMessage { get; set; }
    /// <summary>
    /// Keeps ValidateEmail from opening a second invalid-email alert while one is already on
    /// screen.
    /// </summary>
    public bool IsMandatoryValidationAlertDisplayedCurrently { get; set; }
    private DelegateCommand? _clickMakePaymentButtonCommand;
    public DelegateCommand ClickMakePaymentButtonCommand
    {
        get
        {
            // Created once and cached. The async lambda makes the command fire-and-forget, so
            // NavigateToMakePaymentPage catches its own exceptions.
            return _clickMakePaymentButtonCommand ??= new DelegateCommand(async () =>
                {
                    await NavigateToMakePaymentPage();
                });
        }
    }
    private DelegateCommand? _refreshingCommand;
    public DelegateCommand RefreshingCommand
    {
        get
        {
            return _refreshingCommand ??= new DelegateCommand(() =>
            {
                DoRefreshList();
            });
        }
    }
    private DelegateCommand? _closeInfoBannerCommand;
    public DelegateCommand CloseInfoBannerCommand
    {
        get
        {
            return _closeInfoBannerCommand ??= new DelegateCommand(() =>
            {
                CloseInfoBanner();
            });
        }
    }
    [ObservableProperty]
    public string customerName = "";
    [ObservableProperty]
    public string customerEmail = "";
    public PaymentsLandingViewModel(ISignatureService signatureService,
        INetworkConnectivityService networkConnectivityService,
        IWorkOrderRepository workOrderRepository,
        ILocalNotificationService localNotificationService,
        IPageDialogService pageDialogService,
        ISyncManager syncManager,
        IAppSettingService appSettingService,
        IConnectionService connectionService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAlertPopupService alertPopupService,
        IKeyBoardHelper keyBoardHelper)
        : base(navigationService,
            teamNavigationService,
            eventAggregator,
            navigationMenuViewModel,
            logger,
            appSettingService,
            alertPopupService,
            syncManager)
    {
        SignatureService = signatureService;
        NetworkConnectivityService = networkConnectivityService;
        WorkOrderRepository = workOrderRepository;
        LocalNotificationService = localNotificationService;
        SyncManager = syncManager;
        AppSettingService = appSettingService;
        ConnectionService = connectionService;
        PageDialogService = pageDialogService;
        KeyBoardHelper = keyBoardHelper;
    }
    /// <summary>
    /// This override is async void, so the awaited steps finish after navigation returns and
    /// properties fill in later. Only OperationCanceledException is caught here, and
    /// UpdatePaymentDetails handles its own exceptions.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        _navParameters = parameters;
        // Deleted-work-order events reach WorkOrderDeletedPopup on the UI thread, but only when
        // the deleted item's Id equals this page's WorkOrderId and CanRaisePopup is true.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(
        WorkOrderDeletedPopup(),
        ThreadOption.UIThread,
        keepSubscriberReferenceAlive: true,
        filter: deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
        // The connectivity handler is attached on the main thread and detached the same way in
        // OnNavigatedFrom. OnNavigatedTo attaches it again on back navigation.
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            Connectivity.ConnectivityChanged += Current_ConnectivityChanged;
        });
        // The first value comes from the network service. Current_ConnectivityChanged later
        // replaces it with a portal reachability check.
        IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
        try
        {
            // CanNavigate gates the make-payment command. It is reset here and on back navigation
            // because a push to the payment page leaves it false.
            CanNavigate = true;
            CanViewPONotes = UserPermission is not null && UserPermission.CanViewPONotesForSignature;
            // The navigating page must supply these three keys. WorkOrderId then drives the work
            // order read and filters billing headers and sync payloads.
            WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
            WorkOrderId = parameters.GetParameter<Guid>("ItemId");
            WorkOrderStatusFlag = parameters.GetParameter<string>("WorkorderStatusFlag");
            WorkOrder = await WorkOrderRepository.Read(WorkOrderId);
            // Proposed work orders hide the Make Payment button.
            IsMakePaymentVisible = WorkOrder.Proposed ? false : true;
            // This only starts the account status pull. Its result arrives later through
            // StripeConnectAccountStatusSyncSuccessfulEvent and UpdateStripeConnectAccountStatus.
            await Task.Run(() =>
            {
                var accountStatusIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.StripeConnectAccountStatus };
                SyncManager.StartBackgroundPull<StripeConnectAccountStatus>(false, accountStatusIdentifier);
            });
            // The billing header pull starts before UpdatePaymentDetails. If the header arrives
            // before signature information loads, it is cached, and UpdatePaymentDetails applies
            // it afterwards. Passing NavigationToken.Token means a cancellation before the task
            // starts surfaces as the OperationCanceledException caught below.
            await Task.Run(async () =>
            {
                var billingIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
                SyncManager.StartBackgroundPull<BillingHeader>(false, billingIdentifier);
                await Task.Run(async () =>
                {
                    await UpdatePaymentDetails();
                });
                CanViewPricing = UserPermission is not null && UserPermission.CanViewPricing;
                // Demo mode always shows pricing; otherwise connectivity and the CanViewPricing
                // permission are both needed. Example: online without the permission gives false,
                // so Make Payment is disabled and the banner shows the function-security message.
                CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && _canViewPricing);
                // Make Payment needs visible pricing, a positive total and a non-empty customer
                // email. For example, a total of 0 keeps it disabled even when an email is
                // present.
                IsMakePaymentEnabled = CanShowPricing is true && TotalPrice > 0 && !string.IsNullOrEmpty(CustomerEmail);
                // The banner shows only while pricing is hidden and the user has not dismissed it.
                ShowInfoBanner = InfoBannerVisible && !CanShowPricing;
                CanViewPurchaseOrder = UserPermission is not null && UserPermission.CanViewPO;
                // When pricing is hidden while online, the cause is the permission, so the
                // function-security message is used. Every other case uses the offline message,
                // including offline use and visible pricing, where the banner is hidden anyway.
                InfoBannerMessage = !CanShowPricing && IsConnectivityExists ? SignatureLocalization.PaymentPageFunctionSecurityBannerMessage : SignatureLocalization.PaymentPageOfflineBannerMessage;
            }, NavigationToken.Token);
        }
        catch (OperationCanceledException opEx)
        {
            Logger.Log($"Task cancelled on {nameof(PaymentsLandingViewModel)} - {nameof(Initialize)} - {opEx.Message}");
        }
    }
    /// <summary>
    /// Only back navigation reruns setup here; the first arrival is handled by Initialize. Unlike
    /// Initialize, this does not read the work order again, and it starts the billing pull directly
    /// instead of inside Task.Run.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters != null && IsBackNavigation(parameters))
        {
            _navParameters = parameters;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(
            WorkOrderDeletedPopup(),
            ThreadOption.UIThread,
            keepSubscriberReferenceAlive: true,
            filter: deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                Connectivity.ConnectivityChanged += Current_ConnectivityChanged;
            });
            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            try
            {
                CanNavigate = true;
                CanViewPONotes = UserPermission is not null && UserPermission.CanViewPONotesForSignature;
                await Task.Run(() =>
                {
                    var accountStatusIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.StripeConnectAccountStatus };
                    SyncManager.StartBackgroundPull<StripeConnectAccountStatus>(false, accountStatusIdentifier);
                });
                var billingIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
                SyncManager.StartBackgroundPull<BillingHeader>(false, billingIdentifier);
                await Task.Run(async () =>
                {
                    await UpdatePaymentDetails();
                });
                CanViewPurchaseOrder = UserPermission is not null && UserPermission.CanViewPO;
                CanViewPricing = UserPermission is not null && UserPermission.CanViewPricing;
                CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && _canViewPricing);
                IsMakePaymentEnabled = CanShowPricing is true && TotalPrice > 0 && !string.IsNullOrEmpty(CustomerEmail);
                ShowInfoBanner = InfoBannerVisible && !CanShowPricing;
                InfoBannerMessage = !CanShowPricing && IsConnectivityExists ? SignatureLocalization.PaymentPageFunctionSecurityBannerMessage : SignatureLocalization.PaymentPageOfflineBannerMessage;
            }
            catch (OperationCanceledException opEx)
            {
                Logger.Log($"Task cancelled on {nameof(PaymentsLandingViewModel)} - {nameof(Initialize)} - {opEx.Message}");
            }
        }
    }
    /// <summary>
    /// Unsubscribes from deleted-work-order events and detaches the connectivity handler while
    /// another page is shown. OnNavigatedTo subscribes both again on back navigation.
    /// </summary>
    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            Connectivity.ConnectivityChanged -= Current_ConnectivityChanged;
        });
    }
    /// <summary>
    /// Each work-order child sync (labor, material, other charges, purchase orders, tasks) reloads
    /// signature information through UpdateRecordFromSync. Billing headers and account status go
    /// straight to their own update methods.
    /// </summary>
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await UpdateRecordFromSync(syncPayload));
        subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(UpdateBillingInformation);
        subscriber.Subscribe<MaterialSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await UpdateRecordFromSync(syncPayload));
        subscriber.Subscribe<OtherChargesSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await UpdateRecordFromSync(syncPayload));
        subscriber.Subscribe<PurchaseOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await UpdateRecordFromSync(syncPayload));
        subscriber.Subscribe<TaskSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await UpdateRecordFromSync(syncPayload));
        subscriber.Subscribe<StripeConnectAccountStatusSyncSuccessfulEvent, StripeConnectAccountStatus>(UpdateStripeConnectAccountStatus);
    }
    /// <summary>
    /// A null status clears the enabled and paid-status flags but leaves _hasPaymentAccess as it
    /// was. A non-null status copies both flags and marks access as granted.
    /// </summary>
    private void UpdateStripeConnectAccountStatus(StripeConnectAccountStatus accountStatus)
    {
        if (accountStatus is null)
        {
            Logger.Log("AccountStatus response is null so updating the needed variables as false");
            _isPaymentEnabled = false;
            _isPaidStatusValid = false;
            return;
        }
        _isPaymentEnabled = accountStatus.IsPaymentEnabled;
        _isPaidStatusValid = accountStatus.IsPaidStatusValid;
        _hasPaymentAccess = true;
    }
    /// <summary>
    /// The profile may have changed permissions, so every permission-derived flag is worked out
    /// again on the main thread.
    /// </summary>
    protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
    {
        await base.OnProfileSyncCompleted(syncKey);
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            CanViewPONotes = UserPermission is not null && UserPermission.CanViewPONotesForSignature;
            CanViewPurchaseOrder = UserPermission is not null && UserPermission.CanViewPO;
            CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && UserPermission is not null && UserPermission.CanViewPricing);
            // This runs before CanViewPricing is reassigned on the next line, so _canViewPricing
            // still holds the previous permission. If the permission was false before and is still
            // false, the banner flag is forced true. Every other combination keeps the current
            // value.
            InfoBannerVisible = (UserPermission is not null && (!UserPermission.CanViewPricing && _canViewPricing != !UserPermission.CanViewPricing)) || InfoBannerVisible;
            CanViewPricing = UserPermission is not null && UserPermission.CanViewPricing;
            CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && _canViewPricing);
            IsMakePaymentEnabled = CanShowPricing is true && TotalPrice > 0 && !string.IsNullOrEmpty(CustomerEmail);
            ShowInfoBanner = InfoBannerVisible && !CanShowPricing;
            InfoBannerMessage = !CanShowPricing && IsConnectivityExists ? SignatureLocalization.PaymentPageFunctionSecurityBannerMessage : SignatureLocalization.PaymentPageOfflineBannerMessage;
        });
    }
    /// <summary>
    /// Runs for every child sync event, not only this work order's. It rereads signature
    /// information and reapplies the cached billing header before the key and Id checks choose
    /// which count to refresh.
    /// </summary>
    private async Task UpdateRecordFromSync(WorkOrderSyncPayload syncPayload)
    {
        _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, _cts.Token);
        UpdateBillingInformation(_billingHeader);
        if (syncPayload.SyncKey == WorkOrderSyncKey.Labors && syncPayload.Id == WorkOrderId)
        {
            // Labor syncs refresh the equipment figures too, because UpdateLabor computes both.
            UpdateLabor();
        }
        else if (syncPayload.SyncKey == WorkOrderSyncKey.Materials && syncPayload.Id == WorkOrderId)
        {
            if (_signatureInformation is not null)
            {
                UnbilledMaterialsCount = _signatureInformation.UnbilledMaterials.Count();
            }
        }
        else if (syncPayload.SyncKey == WorkOrderSyncKey.OtherCharges && syncPayload.Id == WorkOrderId)
        {
            if (_signatureInformation is not null)
            {
                UnbilledOtherChargesCount = _signatureInformation.UnbilledOtherCharges.Count();
            }
        }
        else if (syncPayload.SyncKey == WorkOrderSyncKey.Tasks && syncPayload.Id == WorkOrderId)
        {
            if (_signatureInformation is not null)
            {
                UnbilledTasksCount = _signatureInformation.UnbilledTasks.Count();
            }
        }
        else if (syncPayload.SyncKey == WorkOrderSyncKey.PurchaseOrders && syncPayload.Id == WorkOrderId)
        {
            if (_signatureInformation is not null)
            {
                PurchaseOrdersCount = _signatureInformation.PurchaseOrders.Count();
                // A purchase order counts as having a note when its notes are non-empty after HTML
                // parsing. CanViewPONotes must also be true.
                IsNoteEnteredForPurchaseOrder = _signatureInformation.PurchaseOrders.Any(po => !string.IsNullOrEmpty(HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(po.Notes))) && CanViewPONotes;
            }
        }
    }
    /// <summary>
    /// Reloads signature information, then fills the counts, default contact details, billing
    /// totals and pricing flags. Any exception is logged and the remaining steps are skipped.
    /// </summary>
    private async Task UpdatePaymentDetails()
    {
        try
        {
            _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, _cts.Token);
            if (_signatureInformation is not null)
            {
                UpdateLabor();
                // Null collections count as zero here.
                UnbilledMaterialsCount = _signatureInformation.UnbilledMaterials?.Count ?? 0;
                UnbilledOtherChargesCount = _signatureInformation.UnbilledOtherCharges?.Count ?? 0;
                UnbilledTasksCount = _signatureInformation.UnbilledTasks?.Count ?? 0;
                PurchaseOrdersCount = _signatureInformation.PurchaseOrders?.Count ?? 0;
                IsNoteEnteredForPurchaseOrder = _signatureInformation.PurchaseOrders?.Any(po => !string.IsNullOrEmpty(HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(po.Notes)) && CanViewPONotes) == true;
                // Contact details are filled only when both name and email are still empty, so
                // values already in the fields survive later refreshes.
                if ((string.IsNullOrEmpty(CustomerName) && string.IsNullOrEmpty(CustomerEmail)))
                {
                    var  primarySiteContact = _signatureInformation.PrimarySiteContact;
                    var primarySiteContactEmail = _signatureInformation.PrimarySiteContactEmail;
                    // The primary site contact is used if it has a name or an email, and the
                    // customer contact applies only when both are empty. Example: a site contact
                    // with a name but no email sets CustomerName and leaves CustomerEmail empty,
                    // because the customer fallback is skipped. That keeps Make Payment disabled.
                    if (!string.IsNullOrEmpty(primarySiteContact) || !string.IsNullOrEmpty(primarySiteContactEmail))
                    {
                        if (!string.IsNullOrEmpty(primarySiteContact))
                        {
                            CustomerName = primarySiteContact;
                        }
                        if (!string.IsNullOrEmpty(primarySiteContactEmail))
                        {
                            CustomerEmail = primarySiteContactEmail;
                        }
                    }
                    else
                    {
                        var customerContactName = _signatureInformation.ContactName;
                        var customerEmail = _signatureInformation.CustomerEmail;
                        if (!string.IsNullOrEmpty(customerContactName) || !string.IsNullOrEmpty(customerEmail))
                        {
                            if (!string.IsNullOrEmpty(customerContactName))
                            {
                                CustomerName = customerContactName;
                            }
                            if (!string.IsNullOrEmpty(customerEmail))
                            {
                                CustomerEmail = customerEmail;
                            }
                        }
                    }
                }
            }
            // Reapplies any billing header that arrived before signature information loaded. A
            // null header does nothing.
            UpdateBillingInformation(_billingHeader);
            CanViewPONotes = UserPermission is not null && UserPermission.CanViewPONotesForSignature;
            CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && UserPermission is not null && UserPermission.CanViewPricing);
            ShowInfoBanner = InfoBannerVisible && !CanShowPricing;
            InfoBannerMessage = !CanShowPricing && IsConnectivityExists ? SignatureLocalization.PaymentPageFunctionSecurityBannerMessage : SignatureLocalization.PaymentPageOfflineBannerMessage;
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(UpdatePaymentDetails)} - {ex.Message}");
        }
    }
    /// <summary>
    /// The technician count is the number of distinct TechnicianCode values: labors by T1, T1 and
    /// T2 give 2. Labor hours sum HoursBilled, and equipment hours are converted to double before
    /// summing. Exceptions, such as a null collection in Sum, are logged.
    /// </summary>
    private void UpdateLabor()
    {
        try
        {
            if (_signatureInformation is not null)
            {
                UnbilledLaborsCountByTechnician = _signatureInformation.UnbilledLabors.GroupBy(l => l.TechnicianCode).Count();
                UnbilledLaborHours = _signatureInformation.UnbilledLabors.Sum(l => l.HoursBilled);
                UnbilledCompanyEquipmentsCount = _signatureInformation.UnbilledCompanyEquipments.Count();
                UnbilledCompanyEquipmentHours = _signatureInformation.UnbilledCompanyEquipments.Sum(l => Convert.ToDouble(l.CompanyEquipmentHours));
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(UpdateLabor)} - {ex.Message}");
        }
    }
    /// <summary>
    /// Ignores headers for other work orders. A matching header is cached even when signature
    /// information is missing, and totals are computed later on the main thread only once both are
    /// present.
    /// </summary>
    private void UpdateBillingInformation(BillingHeader billingHeader)
    {
        try
        {
            if (billingHeader != null && billingHeader.WorkOrderId == WorkOrderId)
            {
                _billingHeader = billingHeader;
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    if (_signatureInformation is not null && _billingHeader is not null)
                    {
                        BillingTaxes = new ObservableCollection<BillingTax>(_billingHeader?.Taxes!);
                        var labors = _signatureInformation.UnbilledLabors;
                        var companyEquipments = _signatureInformation.UnbilledCompanyEquipments;
                        // Each price sums the billing details of one type whose ServerId matches
                        // an unbilled item, rounding each amount to two decimals away from zero
                        // first. Example: 10.125 and 4.5 give 10.13 + 4.5 = 14.63. The type
                        // comparisons are exact and case-sensitive.
                        UnbilledLaborsTotalPrice = _billingHeader.BillingDetails.Where(b => b.Type == "labor" && labors.Any(l => l.Id == b.ServerId))
                                                                                 .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                        UnbilledCompanyEquipmentsTotalPrice = _billingHeader.BillingDetails.Where(b => b.Type == "companyEquipment" && companyEquipments.Any(l => l.Id == b.ServerId))
                                                                                           .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                        UnbilledMaterialsTotalPrice = CalculateMaterialInvoiceTotal();
                        UnbilledOtherChargesTotalPrice = _billingHeader.BillingDetails.Where(b => b.Type == "othercharge" && _signatureInformation.UnbilledOtherCharges.Any(l => l.Id == b.ServerId))
                                                                                      .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                        UnbilledTasksTotalPrice = _billingHeader.BillingDetails.Where(b => b.Type == "task" && _signatureInformation.UnbilledTasks.Any(l => l.Id == b.ServerId))
                                                                               .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
                        SubTotalPrice = UnbilledLaborsTotalPrice + UnbilledMaterialsTotalPrice + UnbilledOtherChargesTotalPrice + UnbilledCompanyEquipmentsTotalPrice + UnbilledTasksTotalPrice;
                        // Taxes are summed without rounding and then added to the subtotal.
                        TotalTaxes = BillingTaxes!.Sum(t => Convert.ToDouble(t.Amount));
                        TotalPrice = SubTotalPrice + TotalTaxes;
                        CanViewPricing = UserPermission is not null && UserPermission.CanViewPricing;
                        CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && _canViewPricing);
                        IsMakePaymentEnabled = CanShowPricing is true && TotalPrice > 0 && !string.IsNullOrEmpty(CustomerEmail);
                        // Example: a total of 0.40 or 1000000 sets the flag, and
                        // NavigateToMakePaymentPage then shows the matching limit message.
                        ShowAmountNotValidMessage = TotalPrice < 0.50 || TotalPrice > 999999.99;
                    }
                });
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(UpdateBillingInformation)} - {ex.Message}");
        }
    }
    /// <summary>
    /// Each material line is divided by its PricePerFactor: a billing amount of 50 with a factor of
    /// 100 counts as 0.5, while a factor of 0 uses the amount unchanged. Each line is rounded to
    /// two decimals before summing. SingleOrDefault throws if two unbilled materials share an Id,
    /// and the caller's catch logs that.
    /// </summary>
    private double CalculateMaterialInvoiceTotal()
    {
        double total = 0;
        if (_billingHeader is not null && _signatureInformation is not null)
        {
            var materialBillingDetails = _billingHeader.BillingDetails.Where(b => b.Type == "material" && _signatureInformation.UnbilledMaterials.Any(l => l.Id == b.ServerId));
            foreach (var materialBillingDetail in materialBillingDetails)
            {
                var material = _signatureInformation.UnbilledMaterials.SingleOrDefault(m => m.Id == materialBillingDetail.ServerId);
                if (material is not null)
                {
                    double amount = material.PricePerFactor.IsDecimalEquals(0) ? Convert.ToDouble(materialBillingDetail.Amount) : Convert.ToDouble(materialBillingDetail.Amount / material.PricePerFactor);
                    total += Math.Round(amount, 2, MidpointRounding.AwayFromZero);
                }
            }
        }
        return total;
    }
    /// <summary>
    /// This handler is async void. It pulls the billing header and account status again, then
    /// replaces IsConnectivityExists with a portal reachability check. After ConfigureAwait(false),
    /// the remaining property updates may run on a thread-pool thread.
    /// </summary>
    private async void Current_ConnectivityChanged(object? sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e)
    {
        var billingIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
        SyncManager.StartBackgroundPull<BillingHeader>(false, billingIdentifier);
        await Task.Run(() =>
        {
            var accountStatusIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.StripeConnectAccountStatus };
            SyncManager.StartBackgroundPull<StripeConnectAccountStatus>(false, accountStatusIdentifier);
        });
        IsConnectivityExists = await ConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
        CanShowPricing = AppSettingService.AppInDemoMode || (IsConnectivityExists && UserPermission is not null && UserPermission.CanViewPricing);
        IsMakePaymentEnabled = CanShowPricing is true && TotalPrice > 0 && !string.IsNullOrEmpty(CustomerEmail);
        // Losing connectivity sets the banner flag back to true, undoing a dismissal. Regaining
        // connectivity keeps the current value.
        InfoBannerVisible = IsConnectivityExists != true ? IsConnectivityExists != true : InfoBannerVisible;
        ShowInfoBanner = InfoBannerVisible && !CanShowPricing;
        InfoBannerMessage = !CanShowPricing && IsConnectivityExists ? SignatureLocalization.PaymentPageFunctionSecurityBannerMessage : SignatureLocalization.PaymentPageOfflineBannerMessage;
    }
    /// <summary>
    /// Starts pulls for this work order's labors, materials, other charges, notes, purchase orders,
    /// tasks and billing header. The pulls are not awaited, so IsRefreshing goes false once they
    /// have started. The data comes back through the sync events wired in AddEventSubscriptions.
    /// </summary>
    private void DoRefreshList()
    {
        try
        {
            IsRefreshing = true;
            Logger.Log("PaymentsLandingPage - Pull to refresh initiated for Labors, Materials, Othercharges, tasks and Billing details");
            var laborIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Labor, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            // Child entity pulls send the work order Id in the request body as a one-item list.
            // The billing header pull uses the identifier alone.
            SyncManager.StartBackgroundPull<Labor>(false, laborIdentifier, requestBody: new List<string> { laborIdentifier.ParentId });
            var materialIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Material, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            SyncManager.StartBackgroundPull<Material>(false, materialIdentifier, requestBody: new List<string> { materialIdentifier.ParentId });
            var otherChargeIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.OtherChargeDetail, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            SyncManager.StartBackgroundPull<OtherCharge>(false, otherChargeIdentifier, requestBody: new List<string> { otherChargeIdentifier.ParentId });
            var notesIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Note, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            SyncManager.StartBackgroundPull<Note>(false, notesIdentifier, requestBody: new List<string> { notesIdentifier.ParentId });
            var purchaseOrdersIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.PurchaseOrders, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            SyncManager.StartBackgroundPull<PurchaseOrder>(false, purchaseOrdersIdentifier, requestBody: new List<string> { purchaseOrdersIdentifier.ParentId });
            var taskIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Task, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            SyncManager.StartBackgroundPull<WorkOrderTask>(false, taskIdentifier, requestBody: new List<string> { taskIdentifier.ParentId });
            var billingIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            SyncManager.StartBackgroundPull<BillingHeader>(false, billingIdentifier);
            IsRefreshing = false;
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(DoRefreshList)} - {ex.Message}");
        }
    }
    protected override void OnSyncChanged(SyncStateChanged syncStateChange)
    {
        base.OnSyncChanged(syncStateChange);
        // The busy indicator mirrors whatever sync state the base class reports.
        IsFetchingData = syncStateChange.IsBusy;
    }
    /// <summary>
    /// Builds one SignatureDetail for each unbilled labor, equipment, material, other charge,
    /// purchase order and task, in that order, each with a new LocalId. Amounts come from the
    /// billing detail of matching type and ServerId when the cached header belongs to this work
    /// order, and are 0 otherwise. An exception is logged and the items built so far are returned.
    /// </summary>
    private List<SignatureDetail> GetPaymentDetailInformation()
    {
        var signatureInformationList = new List<SignatureDetail>();
        try
        {
            foreach (Labor labor in _signatureInformation.UnbilledLabors)
            {
                // Clocked-out labor uses CalculatedBilledHours, otherwise HoursBilled. The unit
                // price is amount divided by quantity, so 150 over 2 hours gives 75, and it is 0
                // when either value is zero.
                double laborQuantity = labor.IsClockedOut ? labor.CalculatedBilledHours : labor.HoursBilled;
                decimal laborAmount = _billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId ? _billingHeader.BillingDetails.Where(b => b.Type == "labor" && b.ServerId == labor.Id).FirstOrDefault()!.Amount : 0;
                var signatureInformation = new SignatureDetail
                {
                    LocalId = Guid.NewGuid(),
                    Quantity = laborQuantity,
                    Description = labor.Technician?.TechnicianName,
                    ServerId = labor.Id,
                    Amount = laborAmount,
                    UnitPrice = laborAmount != 0 && !laborQuantity.IsDoubleEquals(0) ? Convert.ToDouble(laborAmount) / laborQuantity : 0,
                    Type = "labor",
                    Date = labor.WorkDate,
                    StartTime = labor.DateTimeIn,
                    EndTime = labor.DateTimeOut
                };
                signatureInformationList.Add(signatureInformation);
            }
            foreach (Labor companyEquipment in _signatureInformation.UnbilledCompanyEquipments)
            {
                double companyEquipmentQuantity = Convert.ToDouble(companyEquipment.CompanyEquipmentHours);
                decimal companyEquipmentAmount = _billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId ? _billingHeader.BillingDetails.Where(b => b.Type == "companyEquipment" && b.ServerId == companyEquipment.Id).FirstOrDefault()!.Amount : 0;
                var signatureInformation = new SignatureDetail
                {
                    LocalId = Guid.NewGuid(),
                    Quantity = companyEquipmentQuantity,
                    Description = companyEquipment.CompanyEquipmentItem?.Description,
                    ServerId = companyEquipment.Id,
                    Amount = companyEquipmentAmount,
                    UnitPrice = companyEquipmentAmount != 0 && !companyEquipmentQuantity.IsDoubleEquals(0) ? Convert.ToDouble(companyEquipmentAmount) / companyEquipmentQuantity : 0,
                    Type = "equipment",
                    Date = companyEquipment.WorkDate
                };
                signatureInformationList.Add(signatureInformation);
            }
            foreach (Material material in _signatureInformation.UnbilledMaterials)
            {
                BillingDetail? materialBillingDetail = _billingHeader != null ? _billingHeader.BillingDetails.Where(b => b.Type == "material" && b.ServerId == material.Id).FirstOrDefault() : null;
                // Amount divides the billing amount by PricePerFactor unless that factor is zero,
                // while UnitPrice divides the raw billing amount by quantity. Example: amount 50,
                // factor 10 and quantity 5 give Amount 5 and UnitPrice 10.
                decimal materialAmount = _billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId && materialBillingDetail is not null ? !material.PricePerFactor.IsDecimalEquals(0) ? materialBillingDetail.Amount / material.PricePerFactor : materialBillingDetail.Amount : 0;
                var materialQuantity = Convert.ToDouble(material.Quantity);
                var signatureInformation = new SignatureDetail
                {
                    LocalId = Guid.NewGuid(),
                    Quantity = materialQuantity,
                    Description = material.ItemDescription,
                    ServerId = material.Id,
                    Amount = materialAmount,
                    UnitPrice = materialAmount != 0 && !materialQuantity.IsDoubleEquals(0) && materialBillingDetail is not null ? Convert.ToDouble(materialBillingDetail.Amount) / materialQuantity : 0,
                    Type = "material",
                    UnitOfMeasure = material.UnitOfMeasure
                };
                signatureInformationList.Add(signatureInformation);
            }
            foreach (OtherCharge otherCharge in _signatureInformation.UnbilledOtherCharges)
            {
                decimal otherChargeAmount = _billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId ? _billingHeader.BillingDetails.Where(b => b.Type == "othercharge" && b.ServerId == otherCharge.Id).FirstOrDefault()!.Amount : 0;
                var signatureInformation = new SignatureDetail
                {
                    LocalId = Guid.NewGuid(),
                    Description = otherCharge.OtherChargeItem.Description,
                    ServerId = otherCharge.Id,
                    Amount = otherChargeAmount,
                    Type = "othercharge"
                };
                signatureInformationList.Add(signatureInformation);
            }
            // Purchase orders carry no amount, and their notes appear only when CanViewPONotes is
            // true.
            foreach (var purchaseOrder in _signatureInformation.PurchaseOrders)
            {
                var signatureInformation = new SignatureDetail
                {
                    LocalId = Guid.NewGuid(),
                    Date = purchaseOrder.OrderDate,
                    Description = CanViewPONotes ? HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(purchaseOrder.Notes) : string.Empty,
                    ServerId = purchaseOrder.Id,
                    Type = "purchaseorder"
                };
                signatureInformationList.Add(signatureInformation);
            }
            foreach (var task in _signatureInformation.UnbilledTasks)
            {
                var taskQuantity = Convert.ToDouble(task.Quantity);
                decimal taskAmount = _billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId ? _billingHeader.BillingDetails.Where(b => b.Type == "task" && b.ServerId == task.Id).FirstOrDefault()!.Amount : 0;
                // Equipment shows as the site equipment description followed by its code in
                // parentheses. It is empty when the task has no site equipment code.
                var signatureInformation = new SignatureDetail
                {
                    LocalId = Guid.NewGuid(),
                    Quantity = taskQuantity,
                    Description = task.TaskItem?.TaskDescription,
                    Task = task.TaskItem?.TaskCode,
                    Equipment = !string.IsNullOrEmpty(task.SiteEquipmentCode) ? task.SiteEquipment?.Description + " (" + task.SiteEquipmentCode + ")" : string.Empty,
                    ServerId = task.Id,
                    Amount = taskAmount,
                    UnitPrice = taskAmount != 0 && !taskQuantity.IsDoubleEquals(0) ? Convert.ToDouble(taskAmount) / taskQuantity : 0,
                    Type = "task",
                };
                signatureInformationList.Add(signatureInformation);
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(GetPaymentDetailInformation)} - {ex.Message}");
        }
        return signatureInformationList;
    }
    /// <summary>
    /// Hides the banner until a connectivity loss or a profile sync sets InfoBannerVisible back to
    /// true.
    /// </summary>
    private void CloseInfoBanner()
    {
        InfoBannerVisible = false;
        ShowInfoBanner = InfoBannerVisible && !CanShowPricing;
    }
    /// <summary>
    /// Only a failed Stripe Connect account status sync clears _hasPaymentAccess, so the next Make
    /// Payment tap shows the no-access alert.
    /// </summary>
    protected override async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
    {
        await base.OnSyncFailed(syncIdentifier);
        if (syncIdentifier.Key == FailedSyncKey.StripeConnectAccountStatus && syncIdentifier.Result.ItemType == EntityItemType.StripeConnectAccountStatus)
        {
            _hasPaymentAccess = false;
        }
    }
    /// <summary>
    /// An empty or whitespace-only email returns true without an alert. Otherwise the trimmed value
    /// is matched case-insensitively with a 250 ms timeout. A failed match shows one alert, with an
    /// Ok button on iOS and an all-caps one elsewhere, and then returns false. Exceptions,
    /// including a regex timeout, are logged and leave the result true.
    /// </summary>
    private async Task<bool> ValidateEmail(string email)
    {
        bool isValid = true;
        try
        {
            var trimmedMail = email.Trim();
            if (!string.IsNullOrEmpty(trimmedMail))
            {
                isValid = Regex.IsMatch(trimmedMail, @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-0-9a-z]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            if (isValid is false && !IsMandatoryValidationAlertDisplayedCurrently)
            {
                IsMandatoryValidationAlertDisplayedCurrently = true;
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    await PageDialogService.DisplayAlertAsync(IxroTraLocalization.InvalidEmailAlertTitle, IxroTraLocalization.InvalidEmailAlertMessage, IxroTraLocalization.Ok);
                }
                else
                {
                    await PageDialogService.DisplayAlertAsync(IxroTraLocalization.InvalidEmailAlertTitle, IxroTraLocalization.InvalidEmailAlertMessage, IxroTraLocalization.Ok_AllCaps);
                }
                IsMandatoryValidationAlertDisplayedCurrently = false;
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(ValidateEmail)} - {ex.Message}");
        }
        return isValid;
    }
    private async Task NavigateToMakePaymentPage()
    {
        try
        {
            // Nothing happens unless CanNavigate is true and the email validates. An amount
            // outside 0.50 to 999999.99 shows a snackbar and stops before any account check.
            if (CanNavigate && await ValidateEmail(CustomerEmail))
            {
                if (ShowAmountNotValidMessage)
                {
                    if (TotalPrice < 0.50)
                    {
                        MainThreadHelper.BeginInvokeOnMainThread(() =>
                        {
                            LocalNotificationService.ShowSnackNotification(SignatureLocalization.PaymentPageAmountMinimumLimitMessage, string.Empty, null, 3, ColorsHelper.VcsTransparent);
                        });
                        return;
                    }
                    else if (TotalPrice > 999999.99)
                    {
                        MainThreadHelper.BeginInvokeOnMainThread(() =>
                        {
                            LocalNotificationService.ShowSnackNotification(SignatureLocalization.PaymentPageAmountMaximumLimitMessage, string.Empty, null, 3, ColorsHelper.VcsTransparent);
                        });
                        return;
                    }
                }
                else
                {
                    // A fresh account status pull is started but not awaited, so the check below
                    // uses the flags from the previous sync.
                    var accountStatusIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.StripeConnectAccountStatus };
                    SyncManager.StartBackgroundPull<StripeConnectAccountStatus>(false, accountStatusIdentifier);
                    if (_isPaymentEnabled && _isPaidStatusValid && _hasPaymentAccess)
                    {
                        // CanNavigate stays false after the push, blocking repeat taps until
                        // Initialize or back navigation resets it.
                        CanNavigate = false;
                        var paymentWorkOrderIdentifier = new EntityItemIdentifier { ItemId = WorkOrderId.ToString(), ItemType = EntityItemType.WorkOrder };
                        // Amount is sent in cents, as TotalPrice rounded to two decimals times
                        // 100, so 12.5 becomes 1250. The currency is fixed to USD.
                        var paymentDetail = new PaymentDetail
                        {
                            Name = CustomerName,
                            Email = CustomerEmail,
                            WorkOrderCode = WorkOrderCode,
                            Amount = Math.Round(TotalPrice, 2) * 100,
                            Currency = "USD",
                            CustomerCode = WorkOrder?.Customer?.CustomerCode
                        };
                        var navigationParameter = new NavigationParameters
                        {
                            { "PaymentDetail", paymentDetail },
                            { "ItemId", WorkOrderId },
                            { "WorkOrderCode", WorkOrderCode }
                        };
                        await TeamNavigationService.PushPaymentStatusPage(navigationParameter);
                    }
                    else if (!_isPaymentEnabled || !_isPaidStatusValid || !_hasPaymentAccess)
                    {
                        CanNavigate = false;
                        // Title and message follow one priority: missing access first, then a
                        // disabled account, then an invalid paid status.
                        string popupTitle = !_hasPaymentAccess ? SignatureLocalization.NoPaymentAccessTitle : !_isPaymentEnabled ? SignatureLocalization.AccountNotAvailableTitle : SignatureLocalization.NoValidStatusTitle;
                        string popupMessage = !_hasPaymentAccess ? SignatureLocalization.PaymentPageFunctionSecurityBannerMessage : !_isPaymentEnabled ? SignatureLocalization.AccountNotAvailableMessage : SignatureLocalization.NoValidStatusMessage;
                        await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
                        {
                            var buttons = new List<AlertButton>()
                            {
                                new()
                                {
                                    ButtonName = IxroTraLocalization.Ok_AllCaps,
                                    ButtonType = AlertButtonType.OkCancel,
                                    ButtonAction = async (action) => await AlertAction(action)
                                },
                            };
                            await AlertPopupService.DisplayAlertPoup(title: popupTitle, message: popupMessage, buttons);
                        });
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"Exception in {nameof(PaymentsLandingViewModel)} - {nameof(NavigateToMakePaymentPage)} - {ex.Message}");
        }
    }
    /// <summary>
    /// Compares with the OK caption case-insensitively, so only that button makes navigation
    /// possible again.
    /// </summary>
    private async Task AlertAction(string action)
    {
        if (action.ToLower() == IxroTraLocalization.Ok_AllCaps.ToLower())
        {
            CanNavigate = true;
        }
    }
    /// <summary>
    /// Sends the snackbar close to the main thread from a background task.
    /// </summary>
    private async Task CloseSnackBar()
    {
        await Task.Run(() =>
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                LocalNotificationService.CloseSnackNotification();
            });
        });
    }
    /// <summary>
    /// Clears the snackbar first so a limit message does not stay on screen after popping back.
    /// </summary>
    protected override async Task GoBack()
    {
        await CloseSnackBar();
        await TeamNavigationService.Pop(navParams: null);
    }
    public override void Dispose()
    {
        // Releases the cancellation token source whose token is passed to GetSignatureInformation.
        _cts.Dispose();
    }
    /// <summary>
    /// Puts the localized work order title before the code; it runs on each WorkOrderCode
    /// assignment.
    /// </summary>
    private void UpdateNavigationSubTitle()
    {
        NavigationSubTitle = $"{WorkOrderLocalization.Workorder_NavigationBar_Title} {WorkOrderCode}";
    }
}
