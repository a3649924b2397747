/*
 * Shows the labor entries that one technician has on one work order, for a single selected work
 * date, and lets the user add labor, pick a date, pick a phase and cost type, and clock out. On a
 * new navigation, Initialize loads the work order and starts background pulls. It then lets
 * LoadLaborForTechnician choose SelectedWorkDate, and UpdateListAsync fills the list through
 * GetCurrentItems. OnNavigatedTo acts only on back navigation: it applies what a selection list or
 * the detail page handed back, then pulls and refreshes. Sync and post events refresh the list,
 * and a PropertyChanged handler recomputes totals and clocked-in state whenever the items change.
 * Clock-out runs from HandleClockOut or HandleJobWorkorderClockOut through DoClockOut to
 * LocationService.ClockOut, with IsClockOutRequested and _laborToClockout shared across those
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Constants;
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
using Microsoft.Maui.Devices.Sensors;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class SingleTechLaborViewModel : ItemListViewModelBase<Labor, SingleTechLaborItemViewModel, ITeamNavigationService>
    {
        #region Properties

        /// <summary>
        /// Message for a date with no labors. GetCurrentItems sets it only when the fetch comes
        /// back empty.
        /// </summary>
        [ObservableProperty]
        private string emptyLaborsText;

        /// <summary>
        /// The date whose labors the list shows. LoadLaborForTechnician defaults it to the newest
        /// date that has labor, or sets it to null when the technician has no labor.
        /// </summary>
        [ObservableProperty]
        private DateTime? selectedWorkDate;

        /// <summary>
        /// Re-fetched on navigation, on work order sync and before each clock-out. Changing it
        /// re-notifies CanEditLabor, which reads its Proposed, Excluded and Complete flags.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanEditLabor))]
        private WorkOrder workOrder;

        /// <summary>
        /// Set by RefreshLabors: true when the list for the selected date holds at least one item.
        /// </summary>
        [ObservableProperty]
        private bool isLaborExists;

        /// <summary>
        /// Set by LoadLaborForTechnician: true when the technician's labors fall on more than one
        /// distinct work date.
        /// </summary>
        [ObservableProperty]
        private bool isLaborWithMultipleDatesExists;

        /// <summary>
        /// Sum of BillingHours over the items shown, so it covers only the selected date.
        /// </summary>
        [ObservableProperty]
        private double hoursBilled;

        /// <summary>
        /// Sum of HoursWorked over the items shown for the selected date.
        /// </summary>
        [ObservableProperty]
        private double hoursWorked;

        [ObservableProperty]
        private string technicianName;

        /// <summary>
        /// True when any of the technician's labors on the selected date is clocked in.
        /// RefreshLabors computes it from Labors, not from the displayed items.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsClockOutVisible))]
        private bool isClockedIn;

        /// <summary>
        /// HandleClockOut opens it when a job work order's clocked-in labor lacks a phase or cost
        /// type, so the user can choose one. HandleJobWorkorderClockOut closes it when the
        /// clock-out starts.
        /// </summary>
        [ObservableProperty]
        private bool showSlideMenu;

        /// <summary>
        /// Shown through PhaseCostTypeDetail and preset into the phase selection list. It comes
        /// from DefaultPhaseForLabor or from a phase the user picked, and is null when the choice
        /// is cleared.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        private string costTypeCode;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        private string costTypeDescription;

        /// <summary>
        /// Gates HandleJobWorkorderClockOut. UpdateClockInOutEnabled keeps it true only while
        /// PhaseDetail has both a cost type code and a phase code.
        /// </summary>
        [ObservableProperty]
        private bool clockInOutEnabled;

        /// <summary>
        /// Phase picked in the selection list. HandleJobWorkorderClockOut copies it onto the labor
        /// being clocked out.
        /// </summary>
        private Phase _phaseDetail;

        /// <summary>
        /// First phase found for the job under the default labor cost type. Initialize looks it up
        /// only while it is null, so a value set on back navigation survives. HandleClockOut uses
        /// it to reset the cost type fields before the slide menu opens.
        /// </summary>
        public Phase DefaultPhaseForLabor { get; set; }

        /// <summary>
        /// The hand-written setter makes every assignment, including Dispose, re-raise
        /// PhaseCostTypeDetail and recompute ClockInOutEnabled.
        /// </summary>
        public Phase PhaseDetail
        {
            get => _phaseDetail;
            set
            {
                _phaseDetail = value;
                OnPropertyChanged(nameof(PhaseCostTypeDetail));
                UpdateClockInOutEnabled();
            }
        }

        /// <summary>
        /// Set on first navigation from AssignmentService for this technician and work order.
        /// Without an assignment, CanAddLabor stays false.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanAddLabor))]
        private bool isTechnicianHasAssignments;

        public IConnectionService ConnectionService { get; set; }

        /// <summary>
        /// The clock-out control shows only for a clocked-in technician whose labor may be edited.
        /// </summary>
        public bool IsClockOutVisible => IsClockedIn && CanEditLabor;

        /// <summary>
        /// False when the work order is missing, proposed, excluded or complete. Otherwise true for
        /// the logged-in technician's own labor, or for any technician's labor when the user has
        /// CanEditOtherTechs. For example, a complete work order gives false whatever the
        /// permissions.
        /// </summary>
        public bool CanEditLabor => (WorkOrder != null
                                     && !WorkOrder.Proposed
                                     && !WorkOrder.Excluded
                                     && !WorkOrder.Complete)
                                    && (TechnicianCode == AppSettingService.LoggedInTechnicianCode
                                        || (UserPermission != null
                                            && UserPermission.CanEditOtherTechs));

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanAddLabor))]
        private string technicianCode;

        /// <summary>
        /// Adding labor needs a technician code, an assignment on this work order and edit rights.
        /// </summary>
        public bool CanAddLabor => !string.IsNullOrEmpty(TechnicianCode)
                                   && IsTechnicianHasAssignments
                                   && CanEditLabor;

        public bool CanViewAndEditLaborBillCode => UserPermission != null
                                                   && UserPermission.CanViewAndEditLaborBillCode;

        #endregion

        public ISystemDateTimeService SystemDateTimeService { get; set; }
        /// <summary>
        /// Passed into every item view model. It falls back to the 24-hour format when no
        /// SystemDateTimeService is set.
        /// </summary>
        private string TimeFormat => (SystemDateTimeService != null && SystemDateTimeService.CheckIsTwelveTimeFormat())
                   ? WorkOrderLocalization.TwelveHour_TimeFormat
                   : WorkOrderLocalization.TwentyFourHour_TimeFormat;

        /// <summary>
        /// Picks one of four texts, in this order. With no cost type it shows the "not selected"
        /// text. With a cost type but no phase code it shows code and description. With a phase
        /// code but no description it shows phase code and cost type. Otherwise it shows phase
        /// code, description and cost type. For example, CostTypeCode "L" with a phase whose code
        /// is "100" and whose description is empty gives the without-description format filled with
        /// "100" and "L".
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                string pcType;

                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    pcType = IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                else if (string.IsNullOrEmpty(PhaseDetail?.PhaseCode))
                {
                    pcType = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
                }
                else if (string.IsNullOrEmpty(PhaseDetail?.Description))
                {
                    pcType = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format,
                                                    PhaseDetail?.PhaseCode,
                                                    CostTypeCode);
                }
                else
                {
                    pcType = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format,
                                                    PhaseDetail?.PhaseCode,
                                                    PhaseDetail?.Description,
                                                    CostTypeCode);
                }
                return pcType;
            }
        }

        /// <summary>
        /// All of this technician's labors on the work order, across every date. It drives date
        /// grouping and clocked-in state, while ItemList holds only the selected date.
        /// </summary>
        public List<Labor> Labors { get; set; }

        /// <summary>
        /// Re-entry guard. It is set while a clock-out runs, so repeated taps do nothing until the
        /// current one finishes.
        /// </summary>
        public bool IsClockOutRequested { get; set; }

        #region Labor Sync

        /// <summary>
        /// Set in GetCurrentItems from whether the labor list of this work order has a recorded
        /// sync time.
        /// </summary>
        public bool IsLaborSynced { get; set; }

        #endregion

        /// <summary>
        /// The clocked-in labor that HandleClockOut finds on a job work order.
        /// HandleJobWorkorderClockOut fills in its phase fields, it is handed to
        /// LocationService.ClockOut, and DoClockOut clears it afterwards.
        /// </summary>
        private Labor _laborToClockout;

        #region Services

        public string WorkOrderCode { get; set; }

        /// <summary>
        /// Key for every work order and labor lookup. It also filters the deletion events so only
        /// this work order raises the popup.
        /// </summary>
        public Guid WorkOrderId { get; set; }

        public SelectionListParameters SelectionListParameters { get; set; }

        public IWorkOrderService WorkOrderService { get; set; }

        public IAssignmentService AssignmentService { get; set; }

        public ILaborService LaborService { get; set; }

        public ISyncInfoService SyncInfoService { get; set; }

        public IGeoService GeoService { get; set; }

        public ILocationService LocationService { get; set; }

        public IPhaseCostTypeService PhaseService { get; set; }

        public IBillingCodeService BillingCodeService { get; set; }

        #endregion

        #region DelegateCommand

        private DelegateCommand _clockOutCommand;
        /// <summary>
        /// Created on first access and reused. It runs HandleClockOut.
        /// </summary>
        public DelegateCommand ClockOutCommand =>
            _clockOutCommand ?? (_clockOutCommand = new DelegateCommand(async () => await HandleClockOut()));

        private DelegateCommand _clockOutJobWorkOrderCommand;
        /// <summary>
        /// Created on first access and reused. It runs the second, phase-completing step of a job
        /// work order clock-out.
        /// </summary>
        public DelegateCommand ClockOutJobWorkOrderCommand =>
            _clockOutJobWorkOrderCommand ?? (_clockOutJobWorkOrderCommand = new DelegateCommand(async () => await HandleJobWorkorderClockOut()));

        #endregion

        /// <summary>
        /// Stores the services for later use. UserPermission is built here once from the
        /// authorities current at construction, and CanEditLabor, IsClockOutVisible and
        /// CanViewAndEditLaborBillCode read it.
        /// </summary>
        public SingleTechLaborViewModel(
            IAppSettingService appSettingService,
            ISyncManager syncManager,
            IWorkOrderService workOrderService,
            IAssignmentService assignmentService,
            ISystemDateTimeService systemDateTimeService,
            ILaborService laborService,
            ISyncInfoService syncInfoService,
            IGeoService geoService,
            ILocationService locationService,
            IConnectionService connectionService,
            INetworkConnectivityService networkConnectivityService,
            IPhaseCostTypeService phaseService,
            IBillingCodeService billingCodeService,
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
            AssignmentService = assignmentService;
            SyncInfoService = syncInfoService;
            LaborService = laborService;
            GeoService = geoService;
            LocationService = locationService;
            ConnectionService = connectionService;
            PhaseService = phaseService;
            BillingCodeService = billingCodeService;
            SystemDateTimeService = systemDateTimeService;
            NetworkConnectivityService = networkConnectivityService;

            UserPermission = new UserPermission(AppSettingService.CurrentAuthorities);
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Shows the deleted-work-order popup only for this work order and only while
            // CanRaisePopup holds. OnNavigatedFrom removes this subscription and the
            // PropertyChanged hook below, and OnNavigatedTo adds both back on back navigation.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            PropertyChanged += SingleTechLaborViewModel_PropertyChanged;

            try
            {
                // The whole load runs on a thread pool thread under NavigationToken. If that token
                // is cancelled, the TaskCanceledException is caught and logged below.
                await Task.Run(async () =>
                {
                    //Start background job on thread pool thread
                    _ = Task.Run(() =>
                    {
                        // These billing code and pay type pulls are not awaited. Their completion
                        // events trigger list refreshes through AddEventSubscriptions.
                        SyncManager.StartBackgroundPull<BillingCode>(false, new EntityItemIdentifier { ItemType = EntityItemType.BillingCode });
                        SyncManager.StartBackgroundPull<PayType>(false, new EntityItemIdentifier { ItemType = EntityItemType.PayType });
                    });

                    // Only initialize on new navigations, refresh methods should handle themselves
                    // Specifically params != null is probably not sufficient to identify new navigation
                    if (IsNewNavigation(parameters))
                    {
                        if (parameters is not null)
                        {
                            // WorkOrder is a special case, for now we need to do the first fetch here
                            WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                            WorkOrderId = parameters.GetParameter<Guid>("ItemId");

                            // The work order must be loaded before the default phase lookup below,
                            // which needs its JobCode.
                            WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);

                            EntityItemIdentifier entityItemIdentifier = new()
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = EntityItemType.WorkOrder,
                                ItemType = EntityItemType.Labor
                            };

                            // Initial sync
                            SyncManager.StartBackgroundPull<Labor>(false, entityItemIdentifier, requestBody: new List<string> { entityItemIdentifier.ParentId }); // initial sync allows recently synced items

                            TechnicianCode = parameters.GetParameter<string>("TechnicianCode");
                            TechnicianName = parameters.GetParameter<string>("TechnicianName");

                            IsTechnicianHasAssignments = AssignmentService.IsTechnicianHasAssignment(TechnicianCode, WorkOrderId);

                            // If the navigation carries a ListParameter, UpdateLaborDate loads
                            // labor and applies the date handed back. Otherwise the plain load
                            // picks the newest date.
                            if (parameters.Any(p => p.Key == "ListParameter"))
                            {
                                await UpdateLaborDate(parameters);
                            }
                            else
                            {
                                await LoadLaborForTechnician(false);
                            }

                            if (DefaultPhaseForLabor is null)
                            {
                                // Looks up the job's phases filtered by the default labor cost
                                // type. The first one becomes the default, and its cost type seeds
                                // CostTypeCode and CostTypeDescription. An empty or null result
                                // leaves them null.
                                var phase = await PhaseService.GetPhasesForJob(WorkOrder?.JobCode, AppSettingService.CurrentAuthorities?.DefaultLaborCostType);

                                DefaultPhaseForLabor = phase != null ? phase.FirstOrDefault() : null;

                                CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                                CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                            }
                        }
                        else
                        {
                            // A new navigation without parameters reloads using the WorkOrderId
                            // and TechnicianCode already held.
                            await LoadLaborForTechnician(false);
                        }
                    }

                    // Runs for both new and repeat navigations. It fills the list through
                    // GetCurrentItems for the current SelectedWorkDate.
                    await UpdateListAsync("Initial Fetch", SyncingContentType, token: Cts.Token);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException tce)
            {
                //let the user know that the task was cancelled
                Logger.Log($"Task cancelled on {nameof(SingleTechLaborViewModel)} - {nameof(Initialize)} - {tce.Message}");
            }
        }

        /// <summary>
        /// Detaches what Initialize and OnNavigatedTo attach, so returning to this page does not
        /// register the handlers twice.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            PropertyChanged -= SingleTechLaborViewModel_PropertyChanged;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Resets CanNavigate, which the tap handlers set to false before pushing a page. Forward
        /// navigations stop here because Initialize handles them.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            CanNavigate = true;
            // Cleared so that a later tap on an existing item opens its detail without the
            // NewLabor parameter.
            _isAddLabor = false;

            bool isBack = IsBackNavigation(parameters);

            if (!isBack)
            {
                return;
            }

            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            PropertyChanged += SingleTechLaborViewModel_PropertyChanged;

            //Start background job on thread pool thread
            try
            {
                await Task.Run(async () =>
                {
                    if (parameters != null && IsBackNavigation(parameters))
                    {
                        WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);

                        if (parameters.Any(p => p.Key == "ListParameter"))
                        {
                            // One of three kinds of result is handled: a phase or cost type pick,
                            // a date pick, or a return from adding labor.
                            parameters.TryGetValue("ListParameter", out SelectionListParameters selectionListParameters);

                            // The phase list that follows the cost type list hands back a Phase too.
                            if (selectionListParameters.SelectionListType == SelectionListType.PhaseCostTypeLabor
                                || selectionListParameters.SelectionListType == SelectionListType.PhaseCostType
                                || selectionListParameters.SelectionListType == SelectionListType.PhaseCode)
                            {
                                // A phase was picked. It becomes PhaseDetail and supplies the cost
                                // type fields.
                                if (selectionListParameters.SelectedListItemsForBack != null)
                                {
                                    PhaseDetail = selectionListParameters.SelectedListItemsForBack != null ? selectionListParameters.SelectedListItemsForBack as Phase : PhaseDetail;
                                    CostTypeCode = PhaseDetail?.CostTypeCode;
                                    CostTypeDescription = PhaseDetail?.CostTypeDescription;
                                }
                                else if (selectionListParameters.InitialSelectedItems == null || selectionListParameters.InitialSelectedItems.Count == 0)
                                {
                                    PhaseDetail = null;
                                    DefaultPhaseForLabor = new Phase { CostTypeCode = null };
                                    CostTypeCode = null;
                                    CostTypeDescription = null;
                                }
                                else
                                {
                                    // Nothing new was picked, so the initial selection is
                                    // restored. If it is the default labor cost type with no phase
                                    // code, it also replaces DefaultPhaseForLabor and the cost
                                    // type fields.
                                    PhaseDetail = selectionListParameters.InitialSelectedItems[0] as Phase;
                                    if (PhaseDetail.CostTypeCode == AppSettingService.CurrentAuthorities?.DefaultLaborCostType && string.IsNullOrEmpty(PhaseDetail.PhaseCode))
                                    {
                                        DefaultPhaseForLabor = new Phase { CostTypeCode = this.PhaseDetail?.CostTypeCode, CostTypeDescription = this.PhaseDetail?.CostTypeDescription };
                                        CostTypeCode = PhaseDetail?.CostTypeCode;
                                        CostTypeDescription = PhaseDetail?.CostTypeDescription;
                                    }
                                }
                            }
                            else if (selectionListParameters is { SelectionListType: SelectionListType.MultiDateTime })
                            {
                                // The date picker returned. UpdateLaborDate reloads the labors and
                                // moves the list to the picked labor's date.
                                await UpdateLaborDate(parameters);
                            }
                            else if (parameters.Any(p => p.Key == "NewLabor"))
                            {
                                // Back from the detail page of a labor being added: the list jumps
                                // to that labor's work date.
                                if (selectionListParameters.SelectedListItemsForBack != null)
                                {
                                    Labor labor = selectionListParameters.SelectedListItemsForBack as Labor;
                                    SelectedWorkDate = labor.WorkDate;
                                }
                            }
                        }
                        else if (parameters.Any(p => p.Key == NavigationParamsKeys.LaborDeleted))
                        {
                            parameters.TryGetValue(NavigationParamsKeys.LaborDeleted, out bool isLaborDeleted);

                            // If the deleted labor was the only item on the selected date, the
                            // date is reset and reloaded. DateTime.MinValue matches no date group,
                            // so LoadLaborForTechnician moves to the newest remaining date, or to
                            // null if none remain. Otherwise only Labors is refreshed and the date
                            // stays.
                            if (isLaborDeleted && ItemList?.Where(l => l.WorkDate?.Date == SelectedWorkDate?.Date)?.Count() == 1)
                            {
                                SelectedWorkDate = DateTime.MinValue;
                                await LoadLaborForTechnician(false);
                            }
                            else
                            {
                                Labors = await LaborService.GetLaborsForTechnicianAsync(WorkOrderId, TechnicianCode);
                            }
                        }
                    }

                    EntityItemIdentifier entityItemIdentifier = new()
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.Labor
                    };

                    // Initial sync
                    SyncManager.StartBackgroundPull<Labor>(false, entityItemIdentifier, requestBody: new List<string> { entityItemIdentifier.ParentId }); // initial sync allows recently synced items

                    await UpdateListAsync("Initial Fetch", SyncingContentType, token: Cts.Token);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException tce)
            {
                //let the user know that the task was cancelled
                Logger.Log($"Task cancelled on {nameof(SingleTechLaborViewModel)} - {nameof(OnNavigatedTo)} - {tce.Message}");
            }
        }

        #region Navigation

        private async Task UpdateLaborDate(INavigationParameters parameters)
        {
            // Acts only when the selection list handed back an item.
            parameters.TryGetValue("ListParameter", out SelectionListParameters selectionListParameters);

            if (selectionListParameters?.SelectedListItemsForBack != null)
            {
                Labor selectedLabor = selectionListParameters.SelectedListItemsForBack as Labor;

                if (selectedLabor != null)
                {
                    // Labors are loaded before the date is set, because loading may overwrite
                    // SelectedWorkDate. Setting it afterwards keeps the date the user picked,
                    // taking only its date part.
                    await LoadLaborForTechnician(false);

                    SelectedWorkDate = selectedLabor.WorkDate?.Date;
                }

                // When the parameters also mark a newly added labor, the load runs again with
                // isLaborAdded set, which skips defaulting a null date.
                parameters.TryGetValue("NewLabor", out bool isLaborAdded);

                if (isLaborAdded)
                {
                    await LoadLaborForTechnician(isLaborAdded);
                }
            }
        }

        #endregion

        #region AddLabor

        private bool _isAddLabor;

        [RelayCommand]
        private async Task AddLabor()
        {
            // CanNavigate blocks double taps until OnNavigatedTo sets it back to true.
            if (CanNavigate)
            {
                CanNavigate = false;

                string laborBillingCode = string.Empty;
                string billingCodeDescription = string.Empty;

                // A new labor is always dated today, and the selected date moves to today as well.
                SelectedWorkDate = DateTime.Now.Date;

                if (WorkOrder == null)
                {
                    WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                }

                Phase phase = null;
                // A non-job work order gets the default labor billing code, with its description,
                // only for the logged-in technician or in demo mode. A job work order gets no
                // billing code but gets the first phase under the default labor cost type.
                if (!WorkOrder.JobWorkOrder)
                {
                    laborBillingCode = TechnicianCode == AppSettingService.LoggedInTechnicianCode || AppSettingService.AppInDemoMode
                                        ? AppSettingService.DefaultLaborBillingCode
                                        : string.Empty;

                    billingCodeDescription = string.Empty;

                    if (!string.IsNullOrEmpty(laborBillingCode))
                    {
                        billingCodeDescription = await BillingCodeService.GetBillingCodeDescriptionAsync(laborBillingCode, AppSettingService.CurrentCompanyCode);
                    }
                }
                else
                {
                    var phaseList = await PhaseService.GetPhasesForJob(WorkOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultLaborCostType);
                    phase = phaseList != null
                        ? phaseList.FirstOrDefault()
                        : null;
                }

                // The labor is created only in memory here and handed to the detail page to be
                // completed.
                Labor labor = Labor.CreateLabor(
                 AppSettingService.CurrentCompanyCode,
                 TechnicianCode,
                 SelectedWorkDate,
                 "R",
                 laborBillingCode,
                 billingCodeDescription,
                 WorkOrder,
                 phase);

                var itemDetail = new SingleTechLaborItemViewModel(labor, TimeFormat, CanEditLabor, CanViewAndEditLaborBillCode);

                // Tells NavigateToDetailAsync to pass the labor as NewLabor. OnNavigatedTo clears
                // it again.
                _isAddLabor = true;

                await NavigateToDetailAsync(itemDetail);
            }
        }

        #endregion

        #region Labor Date Selection Tapped

        [RelayCommand]
        private async Task LaborDateSelectionTapped()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                NavigationParameters parameters = new NavigationParameters();

                // Single-select date list, seeded with the labor of the first displayed item. Its
                // result returns through OnNavigatedTo as a MultiDateTime list type.
                SelectionListParameters selectionListParameters = new SelectionListParameters()
                {
                    SelectionListType = SelectionListType.MultiDateTime,
                    IsMultiSelect = false,
                    InitialSelectedItems = new List<Labor>
                    {
                        ItemList?.FirstOrDefault()?.Labor
                    },
                };

                parameters.Add("ListParameter", selectionListParameters);
                parameters.Add("ItemId", WorkOrderId);
                parameters.Add("TechnicianCode", TechnicianCode);

                await TeamNavigationService.PushSelectionListModal(parameters);
            }
        }

        #endregion

        /// <summary>
        /// Turns current page into labors and work only for the current technician 
        /// </summary>
        /// <returns></returns>
        private async Task LoadLaborForTechnician(bool isLaborAdded = false)
        {
            // Loads every labor of the technician on this work order and groups them by date,
            // newest first. Labors without a WorkDate group under a null key, which sorts last in
            // descending order. For example, labors on the 3rd, the 5th and the 5th give groups
            // [5th, 3rd]. IsLaborWithMultipleDatesExists becomes true, and a null SelectedWorkDate
            // becomes the 5th.
            Labors = await LaborService.GetLaborsForTechnicianAsync(WorkOrderId, TechnicianCode);

            var laborsList = Labors?.OrderByDescending(x => x.WorkDate?.Date).GroupBy(x => x.WorkDate?.Date).ToList();

            if (laborsList != null)
            {
                IsLaborWithMultipleDatesExists = laborsList.Count > 1;
                // When a labor was just added, a null date is not defaulted here.
                if (laborsList.Count > 0 && !isLaborAdded)
                {
                    if (SelectedWorkDate == null)
                    {
                        SelectedWorkDate = laborsList.FirstOrDefault().ElementAt(0).WorkDate?.Date; //Setting top of the list as selected date
                    }
                }

                // A selected date kept only if some group has exactly that key. Otherwise it moves
                // to the newest date, or to null when no labor exists.
                if (SelectedWorkDate != null && !laborsList.Any(l => l.Key == SelectedWorkDate))
                {
                    if (laborsList.Count > 0)
                    {
                        SelectedWorkDate = laborsList.FirstOrDefault().ElementAt(0).WorkDate?.Date; //Setting top of the list as selected date
                    }
                    else
                    {
                        SelectedWorkDate = null;
                    }
                }
            }
        }

        protected override Type SyncingContentType => typeof(Labor);

        /// <summary>
        /// Each item captures the time format and permission flags current at the moment it is
        /// created.
        /// </summary>
        protected override SingleTechLaborItemViewModel CreateItemViewModel(Labor item)
            => new SingleTechLaborItemViewModel(item, TimeFormat, CanEditLabor, CanViewAndEditLaborBillCode);

        protected override async Task<List<Labor>> GetCurrentItems(CancellationToken ct)
        {
            // Reloads all labors first, so SelectedWorkDate points at a date that still has labor
            // before that date's labors are fetched.
            await LoadLaborForTechnician();

            List<Labor> labors = await LaborService.GetLaborsForTechnicianByDateAsync(WorkOrderId, TechnicianCode, SelectedWorkDate, ct);

            // With no labors for the date, the empty text depends on whether data could have
            // arrived. For example, offline, not in demo mode and never synced gives the
            // incomplete-download text. Any of the three conditions being true gives the normal
            // empty text.
            if (labors.IsNullOrEmpty())
            {
                // Check for the last sync time
                EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Labor,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };

                DateTimeOffset? lastSyncedTime = await SyncInfoService.GetLastSyncedTimeForEntity(entityItemIdentifier);
                IsLaborSynced = lastSyncedTime != null;
                EmptyLaborsText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsLaborSynced
                                    ? WorkOrderLocalization.EmptyLaborsText
                                    : IxroTraLocalization.IncompleteDataDownload;
            }

            return labors;
        }

        #region Events

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            //Labor Events
            subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
            {
                await RefreshPageAfterLaborSync(syncPayload);
            });

            // Refreshes the list once the billing code pull started in Initialize has finished.
            subscriber.Subscribe<BillingCodeSyncSuccessfulEvent, SyncKey>(async key =>
            {
                await UpdateListAsync("Billing Code Sync Completed", token: Cts.Token);
            });

            // Refreshes the list once the pay type pull started in Initialize has finished.
            subscriber.Subscribe<PayTypeSyncSuccessfulEvent, SyncKey>(async key =>
            {
                await UpdateListAsync("Pay Type Sync Completed", token: Cts.Token);
            });

            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
            {
                await RefreshPageAfterLaborSync(syncPayload);
            });

            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async postState =>
            {
                await TryUpdateFromPostSyncSuccess(postState);
            });
        }

        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            // Only a labor post that has finished without error refreshes the list. Posts still in
            // progress, failed posts and other entity types are ignored.
            if (!postState.HasError && !postState.IsPosting)
            {
                if (postState.ItemIdentifier.ItemType == EntityItemType.Labor)
                {
                    await UpdateListAsync("Labors post sync finished", typeof(Labor), token: Cts.Token);
                }
            }
        }

        #endregion

        /// <summary>
        /// Items and entities are matched by labor Id alone.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(SingleTechLaborItemViewModel vmItem, Labor entity)
            => vmItem?.Labor != null && entity != null && vmItem.Labor.Id == entity.Id;

        /// <summary>
        /// Returns the labor that was opened, or null for a null item. New labors also carry the
        /// NewLabor parameter so the detail page receives the unsaved labor.
        /// </summary>
        protected override async Task<Labor> NavigateToDetailAsync(SingleTechLaborItemViewModel itemDetail)
        {
            if (itemDetail is null)
            {
                return null;
            }

            Labor labor = itemDetail.Labor;
            EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier(labor);
            if (_isAddLabor)
            {
                INavigationParameters parameters = new NavigationParameters()
                {
                    { "NewLabor", itemDetail.Labor },
                };

                await TeamNavigationService.PushLaborDetail(entityItemIdentifier, parameters);
            }
            else
            {
                await TeamNavigationService.PushLaborDetail(entityItemIdentifier);
            }

            return labor;
        }



        #region Private Methods

        void SingleTechLaborViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The totals and clocked-in state follow the list, so they are recomputed whenever the
            // items or their count change.
            if (e.PropertyName == nameof(ItemsCount) || e.PropertyName == nameof(ItemList))
            {
                RefreshLabors();
            }
        }

        void RefreshLabors()
        {
            // Hours come from the displayed items, so they cover the selected date only.
            HoursBilled = ItemList.Sum(item => item.BillingHours);
            HoursWorked = ItemList.Sum(item => item.HoursWorked);

            // A labor counts as clocked in only when it belongs to this technician, is dated on
            // the selected date and is marked clocked in. For example, a clocked-in labor from
            // yesterday leaves IsClockedIn false while today is selected.
            IsClockedIn = this.Labors != null && this.Labors.Any(labor => labor.TechnicianCode == this.TechnicianCode && labor.WorkDate.HasValue && this.SelectedWorkDate.HasValue && labor.WorkDate.Value.Date == this.SelectedWorkDate.Value && labor.IsClockedIn);
            IsLaborExists = ItemsCount > 0;
        }

        private async Task RefreshPageAfterLaborSync(WorkOrderSyncPayload syncPayload)
        {
            // I am making sure that this is a Sync Mutation Result and that the item updated with this information is this Work Order
            if (syncPayload.SyncKey == WorkOrderSyncKey.ItemsSyncedByParent || syncPayload.SyncKey == WorkOrderSyncKey.WorkOrderSynced)
            {
                if (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                {
                    if (syncPayload.SyncKey == WorkOrderSyncKey.WorkOrderSynced)
                    {
                        // Only a work order sync reloads the work order itself. A labor sync keeps
                        // the one already held.
                        WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                    }

                    // Reload the labors list for clocked in/clocked out statuses etc.
                    await LoadLaborForTechnician(false);

                    await UpdateListAsync("Labor Sync Completed", token: Cts.Token);
                }
            }
        }

        #endregion

        #region Clock In Out

        private async Task HandleJobWorkorderClockOut()
        {
            // Second step of a job work order clock-out, run from the slide menu. It needs a
            // complete phase pick, which ClockInOutEnabled reflects, and no clock-out already
            // running.
            if (IsClockOutRequested == false && ClockInOutEnabled)
            {
                IsClockOutRequested = true;

                ShowSlideMenu = false;

                // Copies the picked phase and cost type onto the clocked-in labor before it is
                // clocked out.
                if (PhaseDetail != null && _laborToClockout != null)
                {
                    _laborToClockout.PhaseCode = this.PhaseDetail.PhaseCode;
                    _laborToClockout.PhaseDescription = this.PhaseDetail.Description;
                    _laborToClockout.CostTypeCode = this.PhaseDetail.CostTypeCode;
                    _laborToClockout.CostTypeDescription = this.PhaseDetail.CostTypeDescription;
                }

                await DoClockOut();

                IsClockOutRequested = false;
            }
        }

        private async Task HandleClockOut()
        {
            if (IsClockOutRequested == false)
            {
                // The work order is re-fetched so the job flag and the labor list checked below
                // are current.
                WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                if (WorkOrder.JobWorkOrder)
                {
                    // Looks in the work order's own labor list for the technician's first
                    // clocked-in labor.
                    _laborToClockout = WorkOrder.Labors.FirstOrDefault(l => l.TechnicianCode == TechnicianCode && l.IsClockedIn);

                    // A job labor that already has both a phase and a cost type is clocked out at
                    // once. Otherwise the user must choose first: the fields reset to the default
                    // cost type, the phase clears, and the slide menu opens.
                    if (_laborToClockout is not null && !string.IsNullOrEmpty(_laborToClockout.PhaseCode) && !string.IsNullOrEmpty(_laborToClockout.CostTypeCode))
                    {
                        IsClockOutRequested = true;
                        await DoClockOut();
                        IsClockOutRequested = false;
                    }
                    else
                    {
                        CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                        CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                        PhaseDetail = null;

                        ShowSlideMenu = true;
                    }
                }
                else
                {
                    // Non-job work orders clock out directly without any phase.
                    IsClockOutRequested = true;
                    await DoClockOut();
                    IsClockOutRequested = false;
                }
            }
        }

        private async Task DoClockOut()
        {
            // Asks for a default-accuracy location with a one-second timeout.
            const  GeolocationAccuracy accuracy = GeolocationAccuracy.Default;
            const int locationTimeInterval = 1000;

            GeolocationRequest request = new GeolocationRequest(accuracy, TimeSpan.FromMilliseconds(locationTimeInterval));

            try
            {
                // If the location cannot be obtained, GeoService runs the callback with the user's
                // chosen action instead of returning a location.
                Location location = await GeoService.GetLocationAsync(request, async actionName => await ContinueClockOutOnLocationException(TechnicianCode, actionName));
                await DoClockOutAndUpdateList(location);
            }
            catch (Exception ex)
            {
                Logger.Log($" {nameof(SingleTechLaborViewModel)} - {nameof(HandleClockOut)} - {ex.Message}");
            }

            // Cleared whether the clock-out succeeded or threw, so a later clock-out starts
            // without a stale labor.
            _laborToClockout = null;
        }

        private async Task DoClockOutAndUpdateList(Location location)
        {
            // Order matters: the clock-out is recorded, a push sync starts, then Labors is
            // reloaded before the list update so the clocked-in state is read from fresh data.
            await LocationService.ClockOut(WorkOrderId, TechnicianCode, location, _laborToClockout);

            SyncManager.StartBackgroundPush(true);

            Labors = await LaborService.GetLaborsForTechnicianAsync(WorkOrderId, TechnicianCode);

            // Update our items to reflect new clocked out state
            await UpdateListAsync("Clocked Out", typeof(Labor), token: Cts.Token);

            // Called directly because reloading Labors alone does not raise the ItemList or
            // ItemsCount changes that the PropertyChanged handler reacts to.
            RefreshLabors();
        }

        private async Task ContinueClockOutOnLocationException(string technicianCode, string actionName)
        {
            await HandleLocationException(actionName);
            // Unless the user chose to open settings, the clock-out continues with no location.
            if (actionName != IxroTraLocalization.Open_Settings)
            {
                await DoClockOutAndUpdateList(null);
            }
        }

        [RelayCommand]
        private async Task PhaseCostTypeTapped()
        {
            if (CanNavigate)
            {
                CanNavigate = false;

                NavigationParameters parameters = new NavigationParameters();

                // The list is preset with the current cost type and phase, or with nothing when no
                // cost type is set. The pick comes back through the phase branch of OnNavigatedTo.
                SelectionListParameters selectionListParameters = new SelectionListParameters()
                {
                    SelectionListType = SelectionListType.PhaseCostTypeLabor,
                    InitialSelectedItems = string.IsNullOrEmpty(CostTypeCode) ? null : new List<Phase>
                    {
                        new Phase
                        {
                            CostTypeCode = this.CostTypeCode,
                            PhaseCode = this.PhaseDetail?.PhaseCode,
                            Description = this.PhaseDetail?.Description,
                            CostTypeDescription = this.CostTypeDescription,
                            JobCode = WorkOrder?.JobCode
                        }},
                    IsMultiSelect = false,
                };

                parameters.Add("ListParameter", selectionListParameters);
                parameters.Add("CompanyCode", WorkOrder?.CompanyCode);
                parameters.Add("JobCode", WorkOrder?.JobCode);
                parameters.Add("WorkOrderId", WorkOrderId);
                parameters.Add("isNewRecordForSelectionList", true);
                // The default labor cost type and the job identifiers go to the selection list so
                // it can list the job's phases.
                parameters.Add("DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultLaborCostType);

                await TeamNavigationService.PushSelectionListModal(parameters, false, false);
            }
        }

        private void UpdateClockInOutEnabled()
        {
            // Clock-out on a job work order needs both a cost type and a phase code on the picked
            // phase.
            ClockInOutEnabled = !string.IsNullOrEmpty(PhaseDetail?.CostTypeCode) && !string.IsNullOrEmpty(PhaseDetail?.PhaseCode);
        }

        #endregion

        /// <summary>
        /// Clears the held work order, phases, labors and the pending clock-out labor after base
        /// disposal. PhaseDetail goes through its setter, so its notifications still fire.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            WorkOrder = null;
            PhaseDetail = null;
            DefaultPhaseForLabor = null;
            Labors = null;
            SelectionListParameters = null;
            _laborToClockout = null;
        }
    }
}
