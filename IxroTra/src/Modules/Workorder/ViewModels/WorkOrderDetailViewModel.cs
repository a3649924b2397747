/*
 * Backs the work order detail page: it holds the page's bindable state and fills it from
 * navigation parameters, permissions and services. Initialize runs on every navigation. It stores
 * the parameters, sets the banner and pricing flags, subscribes to work order deletion and loads
 * the technician's cost centers. On a new navigation it also reads the assignment and work order
 * ids and starts two unawaited tasks: one builds the previous/next assignment list and the other
 * looks up the default labor phase. OnNavigatedTo refreshes flags and the deletion subscription
 * only on return navigations. It then always reloads the work order on a background task, keeping
 * a cancellation source per work order id. The two methods share WorkOrderId, CurrentAssignmentId,
 * WorkOrderData, DefaultPhaseForLabor and the cost type fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Commons.Enums;
using IxroTra.Models;
using System.Collections.Generic;
using Microsoft.Maui.ApplicationModel.Communication;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using IxroTra.Commons;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;
using IxroTra.Modules.Workorder.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using CommunityToolkit.Maui.Core.Extensions;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderDetailViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        [ObservableProperty] public bool isClockInRequested;
        [ObservableProperty] public bool isClockOutRequested;
        /// <summary>
        /// Setting the work order raises change notifications for the dependent flags.
        /// IsClockInVisible, IsClockOutVisible and CanEditStatus are computed from it on each read.
        /// CanEditCustomer and CanViewSiteEquipment are stored values, so the notification only
        /// re-reads what OnNavigatedTo last assigned.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsClockInVisible))]
        [NotifyPropertyChangedFor(nameof(IsClockOutVisible))]
        [NotifyPropertyChangedFor(nameof(CanEditStatus))]
        [NotifyPropertyChangedFor(nameof(CanEditCustomer))]
        [NotifyPropertyChangedFor(nameof(CanViewSiteEquipment))]
        public WorkOrder workOrderData;
        [ObservableProperty] public bool isJobWorkOrder;
        [ObservableProperty] public string workOrderCode;
        [ObservableProperty] public string customerName;
        [ObservableProperty] public string siteName;
        [ObservableProperty] public string siteAddress;
        [ObservableProperty] public string siteCityAndState;
        /// <summary>
        /// Also notifies ShowContactName, which is true for any non-null name, including an empty
        /// string.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ShowContactName))]
        public string contactName;
        [ObservableProperty] public string contactPhone;
        [ObservableProperty] public string summaryNote;
        [ObservableProperty] public bool canCall;
        [ObservableProperty] public bool isCustomerPOAvailable;
        [ObservableProperty] public string customerPONumber;
        [ObservableProperty] public string siteAlertNote;
        [ObservableProperty] public bool displaySiteAlertNote;
        [ObservableProperty] public bool canNavigateToSiteContactSelection;
        [ObservableProperty] public bool isPreviousEnabled;
        [ObservableProperty] public string appointmentTimeDisplay;
        [ObservableProperty] public double laborHours;
        [ObservableProperty] public int materialsCount;
        [ObservableProperty] public int purchaseOrdersCount;
        [ObservableProperty] public int otherChargesCount;
        /// <summary>
        /// NoteTileInfo builds its text from this count, so it is notified on each change.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(NoteTileInfo))]
        public int notesCount;
        [ObservableProperty] public int imagesCount;
        [ObservableProperty] public int formsCount;
        [ObservableProperty] public int customItemsCount;
        [ObservableProperty] public int siteEquipmentsCount;
        [ObservableProperty] public decimal companyEquipmentHours;
        [ObservableProperty] public int historyWorkOrderCount;
        [ObservableProperty] public int costAllocation;
        [ObservableProperty] public string budgetedHoursDisplay;
        [ObservableProperty] public int assignmentSlotCount;
        [ObservableProperty] public bool wOWithMultipleAssignments; //WorkOrder With Multiple Assignments
        [ObservableProperty] public bool showSlideMenu;
        [ObservableProperty] public string laborAction;
        /// <summary>
        /// The cost type code and description both feed PhaseCostTypeDetail, so each notifies it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        public string costTypeCode;
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        public string costTypeDescription;
        [ObservableProperty] public bool clockInOutEnabled;
        [ObservableProperty] public double paymentTotal;
		/// <summary>
		/// Starts as the text "None" until the work order is loaded.
		/// </summary>
		[ObservableProperty] public string statusFlag = "None";
		[ObservableProperty] public bool canShowPaymentTotal;
        [ObservableProperty] public bool isNextEnabled;
		[ObservableProperty] public bool canShowOfflineResyncBanner;
        /// <summary>
        /// Shown before any task counts are known.
        /// </summary>
        [ObservableProperty] public string tasksCount = "0 of 0 Done";

		/// <summary>
		/// Plain settable text with no change notification, so the view only sees a later value if
		/// something else raises the event.
		/// </summary>
		public string OtherCharges { get; set; } = "$0";

		/// <summary>
		/// DateTime.MinValue stands for no history date yet.
		/// </summary>
		public DateTime History { get; set; } = DateTime.MinValue;
		private bool _isInitialSyncUpdateSnackbarDisplayed;

        private SignatureInformation _signatureInformation;

        private BillingHeader _billingHeader;
        private List<TechnicianCostCenter> _technicianCostCenters;

        /// <summary>
        /// Public mutable fields rather than constants, so any holder of the view model can
        /// reassign these short codes.
        /// </summary>
        public string Regular = "R";
        public string OverTime = "O";
        public string DoubleTime = "D";
        public string SpecialRate = "SR";

        /// <summary>
        /// Both Initialize and OnNavigatedTo overwrite this, so it holds the parameters of the
        /// latest navigation.
        /// </summary>
        private INavigationParameters _navParameters;
        /// <summary>
        /// Kept so a return navigation can unsubscribe the earlier deletion handler before
        /// subscribing again.
        /// </summary>
        private SubscriptionToken _workOrderDeletedSubscriptionToken;

        [ObservableProperty]
        public bool materialNeedsPhaseSelection;
        [ObservableProperty]
        public bool otherChargesNeedsPhaseSelection;
        [ObservableProperty]
        public bool laborNeedsPhaseSelection;
        [ObservableProperty]
        public bool companyEquipmentNeedsPhaseSelection;

        /// <summary>
        /// One source per work order id. OnNavigatedTo adds only the first source created for an
        /// id. A later call creates a new source and passes its token on without storing it.
        /// </summary>
        public Dictionary<Guid, CancellationTokenSource> CancellationTokens = new Dictionary<Guid, CancellationTokenSource>();


        [ObservableProperty]
        public bool canViewSiteEquipment;

        [ObservableProperty]
        public bool canEditCustomer;

        [ObservableProperty]
        public bool canViewForms;

        bool _isNavigatingbackToLanding;

        public Assignment? CurrentAssignment { get; set; }

        public bool ShowContactName => ContactName != null;
        public IConnectionService ConnectionService { get; set; }

        private Status? CurrentStatus { get; set; }

        private Customer? CurrentCustomer { get; set; }

        public bool IsLoading { get; set; }

        public bool HasLaborSyncError { get; set; }
        public bool HasDocumentSyncError { get; set; }
        public bool HasNoteSyncError { get; set; }
        public bool HasWorkOrderSyncError { get; set; }
        public bool IsReleaseFromHold { get; set; }

        /// <summary>
        /// Static, so the value is shared by every instance of this view model, not per page.
        /// </summary>
        public static bool IsJobOrSitePriceTypeFWorkOrder { get;set; }

        public string SiteCode { get; set; }

        private DelegateCommand<string> _tileTappedCommand;
        /// <summary>
        /// Created lazily on first access. The tapped tile passes a view name string on to
        /// WorkOrderModuleTapped.
        /// </summary>
        public DelegateCommand<string> TileTappedCommand => _tileTappedCommand ??= new DelegateCommand<string>(async viewName => await WorkOrderModuleTapped(viewName));

        private DelegateCommand<WorkOrder> _clockInCommand;
        /// <summary>
        /// Command that allows Technician to Clock In a Labor for current Work Order
        /// </summary>
        public DelegateCommand<WorkOrder> ClockInCommand => _clockInCommand ??= new DelegateCommand<WorkOrder>(async (workorder) => {
            await HandleClockIn(workorder.Id);
        });

        private DelegateCommand<WorkOrder> _clockOutCommand;
        /// <summary>
        /// Command that allows Technician to Clock Out a Labor for current Work Order
        /// </summary>
        public DelegateCommand<WorkOrder> ClockOutCommand => _clockOutCommand ??= new DelegateCommand<WorkOrder>(async (workOrder) => {
            await HandleClockOut(workOrder.Id);
            });

        private DelegateCommand<WorkOrder> _clockInOutJobWorkOrderCommand;
        /// <summary>
        /// Command that allows Technician to Clock In or Clock Out a Labor for current Job Work Order
        /// </summary>
        public DelegateCommand<WorkOrder> ClockInOutJobWorkOrderCommand => _clockInOutJobWorkOrderCommand ??= new DelegateCommand<WorkOrder>(async (workOrder) => {
            await HandleJobWorkorderClockInOut(workOrder.Id);
        });

        private DelegateCommand _openDialerCommand;
        /// <summary>
        /// Created once and reused; runs DoOpenDialer.
        /// </summary>
        public DelegateCommand OpenDialerCommand => _openDialerCommand ??= new DelegateCommand(DoOpenDialer);

        private DelegateCommand _resyncCommand;
        /// <summary>
        /// Bound to the offline resync banner's action; runs ReSyncOnSyncFailure.
        /// </summary>
        public DelegateCommand ResyncCommand => _resyncCommand ??= new DelegateCommand(async () => await ReSyncOnSyncFailure());

        /// <summary>
        /// Passes the navigation, event, menu, logging, settings, popup and sync services to the
        /// base class, and keeps the remaining services in the settable properties used by the rest
        /// of the page.
        /// </summary>
        public WorkOrderDetailViewModel(ISyncManager syncManager,
            INetworkConnectivityService networkConnectivityService, IConnectionService connectionService,
            IAppSettingService appSettingService,
            IWorkOrderService workOrderService, IGeoService geoService, ILocationService locationService,
            ISystemDateTimeService systemDateTimeService,
            IStatusService statusService,
            IAssignmentService assignmentService,
            IPhaseCostTypeService phaseCostTypeService,
            IProfileService profileService,
            INavigationService navigationService,
            ILocalNotificationService localNotificationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAlertPopupService alertPopupService)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            NetworkConnectivityService = networkConnectivityService;
            ConnectionService = connectionService;
            WorkOrderService = workOrderService;
            GeoService = geoService;
            LocationService = locationService;
            StatusService = statusService;
            AssignmentService = assignmentService;
            PhaseCostTypeService = phaseCostTypeService;
            ProfileService = profileService;
            LocalNotificationService = localNotificationService;
            SystemDateTimeService = systemDateTimeService;


        }

        public IWorkOrderService WorkOrderService { get; set; }
        public IStatusService StatusService { get; set; }
        public IGeoService GeoService { get; set; }
        public ILocationService LocationService { get; set; }
        public IAssignmentService AssignmentService { get; set; }
        public IPhaseCostTypeService PhaseCostTypeService { get; set; }
        public IProfileService ProfileService { get; set; }
        /// <summary>
        /// Null until a phase lookup succeeds. The null checks in Initialize and OnNavigatedTo keep
        /// a found phase from being looked up again.
        /// </summary>
        public Phase DefaultPhaseForLabor { get; set; }
        public ILocalNotificationService LocalNotificationService { get; set; }

        private bool isLoadingOpenAssignments;
        private bool isNavigatingFromAssignmentsList;
        private string wOSearchPredicate;
        private Guid workOrderId;
        private Guid currentAssignmentId;

        /// <summary>
        /// Set to false on the main thread at each Initialize. A separate navigation parameter of
        /// the same name decides how the assignment list is fetched.
        /// </summary>
        public bool IsLoadingOpenAssignments
        {
            get => isLoadingOpenAssignments;
            set => SetProperty(ref isLoadingOpenAssignments, value);
        }

        public bool IsNavigatingFromAssignmentsList
        {
            get => isNavigatingFromAssignmentsList;
            set => SetProperty(ref isNavigatingFromAssignmentsList, value);
        }

        public string WOSearchPredicate
        {
            get => wOSearchPredicate;
            set => SetProperty(ref wOSearchPredicate, value);
        }
        /// <summary>
        /// Taken from the ParentItemId parameter and used as the key for cancellation sources and
        /// the deletion filter.
        /// </summary>
        public Guid WorkOrderId
        {
            get => workOrderId;
            set => SetProperty(ref workOrderId, value);
        }

        /// <summary>
        /// Taken from the ItemId parameter and used to locate the current node in the ordered
        /// assignment list.
        /// </summary>
        public Guid CurrentAssignmentId
        {
            get => currentAssignmentId;
            set => SetProperty(ref currentAssignmentId, value);
        }
        public int SiteContactsCount { get; set; }

        private IxroTra.Models.Phase _phaseDetail;
        /// <summary>
        /// Each assignment raises PhaseCostTypeDetail and recomputes clock in/out availability,
        /// even when the same phase is set again.
        /// </summary>
        public IxroTra.Models.Phase PhaseDetail {
            get => _phaseDetail;
            set {
                _phaseDetail = value;
                OnPropertyChanged(nameof(PhaseCostTypeDetail));
                UpdateClockInOutEnabled();
            }
        }

        /// <summary>
        /// Checks the cost type first, so an empty CostTypeCode shows "not selected" even when a
        /// phase is set. Example: CostTypeCode "100" with PhaseCode "P1" and an empty description
        /// uses the format without a description and fills in "P1" and "100".
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                string phaseDetail;
                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    phaseDetail = IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                else if (string.IsNullOrEmpty(PhaseDetail?.PhaseCode))
                {
                    phaseDetail = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
                }
                else if (string.IsNullOrEmpty(PhaseDetail?.Description))
                {
                    phaseDetail = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseDetail?.PhaseCode, CostTypeCode);
                } else {
                    phaseDetail = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseDetail?.PhaseCode, PhaseDetail?.Description, CostTypeCode);
                }

                return phaseDetail;
            }
        }

        /// <summary>
        /// When initializing the view, we will need to obtain the appropriate permissions for the user.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            _navParameters = parameters;

            // Queued to the main thread, so the reset happens after Initialize reaches its first
            // await or returns.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                IsLoadingOpenAssignments = false;
            });

            // The banner shows only while offline and while sync progress is not at 100.
            CanShowOfflineResyncBanner = !ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100;
            // The payment total needs a connection, a loaded permission set and the pricing
            // permission.
            CanShowPaymentTotal = ConnectionService.IsOnline() && UserPermission is not null &&
                                  UserPermission.CanViewPricing;
            // The same event is subscribed again in OnNavigatedTo on a return navigation, which
            // first removes the earlier subscription.
            _workOrderDeletedSubscriptionToken = EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread,
                true,
                (deletedWorkOrder => deletedWorkOrder?.Id == parameters.GetParameter<Guid>("ParentItemId") && this.CanRaisePopup));
            // Loaded for the logged-in technician; OnNavigatedTo later checks the work order's
            // cost center against this list.
            _technicianCostCenters = await ProfileService.GetTechnicianCostCentersAsync(AppSettingService.LoggedInTechnicianCode);
            // Forms need all three permissions: view forms, view images and add images.
            CanViewForms = (UserPermission != null && UserPermission.CanViewForms && UserPermission.CanViewImages && UserPermission.CanAddImages);
            // Ids, the search predicate and the background loads are set only on a new navigation.
            // A return navigation keeps the values from the first visit.
            if (IsNewNavigation(parameters))
            {
                SyncManager.StartBackgroundPush(true);
                CurrentAssignmentId = parameters.GetParameter<Guid>("ItemId");
                WorkOrderId = parameters.GetParameter<Guid>("ParentItemId");
                IsNavigatingFromAssignmentsList = TryGetParameter<bool>(parameters, nameof(IsNavigatingFromAssignmentsList));
                // Without this key, the previous predicate is kept rather than cleared.
                if (parameters.Any(p => p.Key == "WOSearchPredicate"))
                {
                    WOSearchPredicate = parameters.GetParameter<string>("WOSearchPredicate");
                }

                // The list the work order was opened from, in its order, gives the previous and
                // next work orders; not awaited, as the default phase below.
                var isLoadingOpenAssignments = TryGetParameter<bool>(parameters, nameof(IsLoadingOpenAssignments));
                Task.Run(async () =>
                {
                    OrderedAssignmentsList = new LinkedList<AssignmentWorkOrderNode>(await FetchOrderedAssignmentList(isLoadingOpenAssignments));
                    // Example: for assignments A, B, C with the current one B, both buttons are
                    // enabled; for A, only Next is. When no node matches, the null-conditional
                    // checks leave both disabled.
                    var currentNode = OrderedAssignmentsList.Find(OrderedAssignmentsList.FirstOrDefault(a => a.AssignmentId == CurrentAssignmentId));
                    IsPreviousEnabled = currentNode?.Previous != null;
                    IsNextEnabled = currentNode?.Next != null;
                });

                // This runs without being awaited, so Initialize returns before the default phase
                // is resolved; it looks up the phase only when the work order's job code is
                // already known, and otherwise leaves the lookup to OnNavigatedTo.
                Task.Run(async () =>
                {
                    // On a new navigation WorkOrderData is usually not loaded yet, so this lookup
                    // is often skipped and OnNavigatedTo does it instead.
                    if (DefaultPhaseForLabor is null && WorkOrderData?.JobCode is not null)
                    {
                        var phasesForJob =
                            await PhaseCostTypeService.GetPhasesForJob(WorkOrderData?.JobCode, AppSettingService.CurrentAuthorities?.DefaultLaborCostType);
                        // The first phase returned becomes the default. A null or empty result
                        // leaves the default phase and both cost type fields null.
                        DefaultPhaseForLabor = phasesForJob?.FirstOrDefault();
                        CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                        CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                    }
                });
            }
        }

        /// <summary>
        /// True only when the work order is loaded, is not Proposed, and has a labor entry for the
        /// logged-in technician that is still clocked in. Example: one clocked-in labor of that
        /// technician shows Clock Out.
        /// </summary>
        public bool IsClockOutVisible
        {
            get
            {
                var isClockOutVisible = false;
                if (WorkOrderData is not null && WorkOrderData.StatusFlag != "Proposed")
                {
                    isClockOutVisible = WorkOrderData.Labors != null && WorkOrderData.Labors.Any(labor =>
                        labor.TechnicianCode == AppSettingService.LoggedInTechnicianCode && labor.IsClockedIn);
                }
                return isClockOutVisible;
            }
        }

        /// <summary>
        /// Proposed or unloaded work orders show neither button.
        /// </summary>
        public bool IsClockInVisible
        {
            get
            {
                // if CLOCK OUT is NOT visible then CLOCK IN is visible
                return WorkOrderData is not null && WorkOrderData.StatusFlag != "Proposed" && !IsClockOutVisible;
            }
        }

        public bool CanEditStatus
        {
            get
            {
                // Proposed workorders cannot change status
                return WorkOrderData is not null && WorkOrderData.StatusFlag != "Proposed";
            }
        }

        public ISystemDateTimeService SystemDateTimeService { get; set; }

        /// <summary>
        /// Falls back to the 24-hour format when no date/time service is set.
        /// </summary>
        private string TimeFormat
        {
            get
            {
                return SystemDateTimeService != null && SystemDateTimeService.CheckIsTwelveTimeFormat()
                    ? WorkOrderLocalization.TwelveHour_TimeFormat
                    : WorkOrderLocalization.TwentyFourHour_TimeFormat;
            }
        }

        /// <summary>
        /// Example: a count of 1 gives "1" plus the singular word; 0 or 2 use the plural.
        /// </summary>
        public string NoteTileInfo
        {
            get
            {
                return $"{NotesCount} {(NotesCount == 1 ? WorkOrderLocalization.Notes_Singular : IxroTraLocalization.Notes)}";
            }
        }

        /// <summary>
        /// Filled by the background task started in Initialize, so it is null until that task
        /// finishes.
        /// </summary>
        private LinkedList<AssignmentWorkOrderNode> OrderedAssignmentsList { get; set; }

        private bool _isClockInOutPopupOpened;
        private Labor? _laborToClockout;

        /// <summary>
        /// Also async void. It runs the base logic first, then handles selection results and sync
        /// status, then the return navigation refresh, and always ends by reloading the work order
        /// in the background.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            _navParameters = parameters;
            // Results of a selection list opened from this page (WorkOrderDetailViewModel.SelectionResults.cs).
            await OnNavigatedToAsync(parameters);

            CanNavigate = true;

            // The snackbar only appears while the initial sync is running and below 100 percent.
            if (AppSettingService.IsInitialSyncInProgress && AppSettingService.SyncProgressPercentage < 100)
            {
                ShowSyncStatusSnackBar();
            }
            // Return navigation branch: flags that depend on connectivity, permissions or the
            // loaded work order are recomputed here, not in Initialize.
            if (!IsNewNavigation(parameters))
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
                });
                CanShowOfflineResyncBanner = !ConnectionService.IsOnline() && AppSettingService.SyncProgressPercentage != 100;
                CanShowPaymentTotal = ConnectionService.IsOnline() && UserPermission is not null &&
                                      UserPermission.CanViewPricing;
                // Site equipment needs the view equipment permission and is hidden for job work
                // orders.
                CanViewSiteEquipment = UserPermission is not null && WorkOrderData is not null && UserPermission.CanViewEquipment && !WorkOrderData.JobWorkOrder;
                // Example: a work order in cost center "10" passes the first test when the
                // technician's centers include "10", and also when it has no cost center at all.
                // The permission check and a non-Proposed status must also hold.
                CanEditCustomer = (string.IsNullOrEmpty(WorkOrderData?.CostCenter) || _technicianCostCenters.Exists(tcc => tcc.CostCenterCode == WorkOrderData.CostCenter)) && UserPermission != null && WorkOrderData != null && UserPermission.CanEditCustomer && WorkOrderData?.StatusFlag != "Proposed";
                // Removing the earlier subscription first keeps one deletion handler per page,
                // since the handler is held by a strong reference.
                if (_workOrderDeletedSubscriptionToken is not null)
                {
                    EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(_workOrderDeletedSubscriptionToken);
                }
                _workOrderDeletedSubscriptionToken = EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread,
                    true,
                    (deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && this.CanRaisePopup));
                // Awaited before the background reload below, so the work order is refreshed
                // first.
                await UpdateWorkOrder();

            }
            try
            {
                // Awaited, so only OperationCanceledException, including TaskCanceledException
                // which derives from it, is caught below. Any other exception leaves this async
                // void method.
                await Task.Run(async () =>
                {
                    var cancellationTokenSource = new CancellationTokenSource();
                    if (!CancellationTokens.ContainsKey(WorkOrderId))
                    {
                        CancellationTokens.Add(WorkOrderId, cancellationTokenSource);
                    }

                    
                        // Set before loading begins; this method never resets it.
                        IsFetchingData = true;
                    
                    // Runs on every navigation, new or return, with the token of the source
                    // created just above.
                    await InitializeWorkOrder(WorkOrderId, CurrentAssignmentId, cancellationTokenSource.Token, true, false);
                    if (IsNewNavigation(parameters) && DefaultPhaseForLabor is null)
                    {
                        // For a new navigation the default labor phase is looked up again here,
                        // after InitializeWorkOrder has run, so WorkOrderData.JobCode is
                        // available; the lookup in Initialize may run before WorkOrderData is set
                        // and then skips its lookup.
                        var phasesForJob =
                            await PhaseCostTypeService.GetPhasesForJob(WorkOrderData?.JobCode, AppSettingService.CurrentAuthorities?.DefaultLaborCostType);
                        DefaultPhaseForLabor = phasesForJob?.FirstOrDefault();
                        CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                        CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                    }
                });
            }
            catch (OperationCanceledException e) { Logger.Log($"Task cancelled on {nameof(WorkOrderDetailViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}"); }
        }
    }
}
