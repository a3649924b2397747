/*
 * Drives the technician's assignment list screen, in either open or other mode. It loads and
 * filters assignments through the base list class and reloads them on sync, post and profile
 * events. It also runs clock in and clock out, phase and cost type selection, sorting, filtering
 * and the initial-sync snackbar. Every reload and every done toggle waits on one static semaphore,
 * so they never overlap, even across instances. For job work orders, HandleClockIn or
 * HandleClockOut first stores CurrentAssignmentViewModel and LaborAction and opens the slide menu.
 * The chosen phase comes back through OnNavigatedTo, and HandleJobWorkorderClockInOut then
 * finishes the action. A labor record held in _laborToClockout carries the phase into DoClockOut,
 * which clears it afterwards.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Prism.Commands;
using Prism.Events;
using Prism.Ioc;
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
using IxroTra.Strings;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using static IxroTra.Modules.Workorder.ViewModels.AssignmentLandingViewModel;
using static IxroTra.Strings.IxroTraLocalization;
using Microsoft.Maui.ApplicationModel.Communication;

namespace IxroTra.Modules.Workorder.ViewModels
{
    /// <summary>
    /// Handles the logic for the Assignment List Screens
    /// </summary>
    public partial class AssignmentLandingViewModel : ItemListViewModelBase<Assignment, AssignmentListItemCellViewModel, ITeamNavigationService>
    {
        /// <summary>
        /// Static with a count of one, so all instances share a single gate. UpdateListAsync and
        /// UpdateAssignment each take it and release it in a finally block. It is not reentrant, so
        /// code that already holds it must not call either method again.
        /// </summary>
        private static readonly SemaphoreSlim UpdateListSemaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// This field and the other command fields below are created lazily on first read of their
        /// property, and the same instance is returned after that.
        /// </summary>
        private DelegateCommand _refreshingCommand;
        private ICommand _changeFilterCommand;
        private ICommand _changeSortCommand;
        private DelegateCommand<AssignmentListItemCellViewModel> _clockInCommand;
        private DelegateCommand<AssignmentListItemCellViewModel> _clockOutCommand;
        private DelegateCommand _openIsDoneInfoCommand;
        private DelegateCommand<string> _openDialerCommand;
        private DelegateCommand _viewSyncingItemsCommand;
        private DelegateCommand _resyncCommand;
        /// <summary>
        /// Guards GoToFilterPage against pushing the filter page twice. It is reset in
        /// OnNavigatedTo and in Destroy.
        /// </summary>
        private bool _isFilterPageVisible;
        private DelegateCommand<WorkOrder> _openMapsCommand;
        private ICommand _sortCommand;
        /// <summary>
        /// Set when ShowSyncStatusSnackBar puts up the snackbar and cleared by
        /// CloseSyncstatusSnackBar. While it is set, UpdateInitialSyncPercentage updates the
        /// existing snackbar's text instead of showing a new one.
        /// </summary>
        private bool _isInitialSyncUpdateSnackbarDisplayed = false;
        /// <summary>
        /// Set by the hamburger-open event and also by the clock flows when they open the slide
        /// menu. ShowSyncStatusSnackBar stays silent while it is true.
        /// </summary>
        private bool _isHamburgerMenuOpened = false;
        [ObservableProperty] private string navigationBarTitle;
        private string _emptyFilterResultsText;
        [ObservableProperty] private string assignmentListSummary;
        /// <summary>
        /// Recomputed on every GetCurrentItems call from the saved filter. Changes also reach
        /// AssignmentListViewModel_PropertyChanged, which refreshes the summary and the
        /// empty-filter state.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsEmptyAssignmentsVisible))]
        private bool isFilterActive = false;
        /// <summary>
        /// Backing field for ReSync. It is true when the list needs a recovery pull, as decided by
        /// ValidateReSync.
        /// </summary>
        private bool _reSync = false;
        private bool _isEmptyFilterAssignmentsVisible;
        private string _noAssignmentsText;
        [ObservableProperty] private string searchBarText;
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsListRefreshing))]
        private bool _isRefreshing;
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasSyncErrorNoEmptyFilters))]
        private bool _hasSyncError = false;
        /// <summary>
        /// Cached result of !ReSync &amp;&amp; !IsEmptyFilterAssignmentsVisible.
        /// UpdateNoResyncNoEmptyFilters recomputes it from both of those setters, so nothing else
        /// should write it.
        /// </summary>
        private bool _noResyncNoEmptyFilters = false;
        [ObservableProperty] private bool _canNavigateToDetail = false;
        [ObservableProperty] public bool showSlideMenu = false;
        [ObservableProperty] public string laborAction;
        [ObservableProperty] private bool isEmptySearchResults = false;
        /// <summary>
        /// The logged-in technician's clocked-in labor record, chosen by HandleClockOut.
        /// HandleJobWorkorderClockInOut may stamp the chosen phase onto it. DoClockOut hands it to
        /// LocationService.ClockOut and then sets it back to null.
        /// </summary>
        private Labor _laborToClockout;
        /// <summary>
        /// The cell whose clock action is waiting while the slide menu is open.
        /// NavigateToPhaseSelectionList reads its work order, and it is cleared once the action
        /// completes.
        /// </summary>
        [ObservableProperty] public AssignmentListItemCellViewModel currentAssignmentViewModel;
        private DelegateCommand<AssignmentListItemCellViewModel> _clockInOutJobWorkOrderCommand;
        private ICommand _phaseCostTypeTappedCommand;
        private Phase _phase;
        /// <summary>
        /// Recomputed by UpdateClockInOutEnabled whenever Phase is set.
        /// HandleJobWorkorderClockInOut does nothing while it is false.
        /// </summary>
        [ObservableProperty] public bool clockInOutEnabled = false;
        [ObservableProperty,
              NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        public string costTypeCode;
        [ObservableProperty,
              NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        public string costTypeDescription;
        /// <summary>
        /// Read by PageModeInAssignmentListPage and NavBarBackgroundColor. ChangeSort sets it to
        /// true.
        /// </summary>
        [ObservableProperty] private bool isPickingSort;
        private bool _isDescendingSort;
        private SortOption _currentSort;
        [ObservableProperty] public AssignmentListFilter currentFilter;

        public PageMode PageModeInAssignmentListPage { get { return (this.IsPickingSort == false) ? PageMode.Filtering : PageMode.Picking; } }
        public Color NavBarBackgroundColor { get { return (this.IsPickingSort == false) ? Colors.White : Colors.Black; } }
        public IKeyBoardHelper KeyBoardHelper { get; set; }
        /// <summary>
        /// Selects between the open-assignments list and the other-assignments list. Every set
        /// raises all the dependent notifications and rebuilds both empty-state texts, even when
        /// the value is unchanged.
        /// </summary>
        public bool IsLoadingOpenAssignments
        {
            get => _isLoadingOpenAssignments;
            set
            {
                _isLoadingOpenAssignments = value;
                OnPropertyChanged(nameof(EmptyFilterResultsText));
                OnPropertyChanged(nameof(NoAssignmentsText));
                OnPropertyChanged(nameof(IsEmptyAssignmentsVisible));
                OnPropertyChanged(nameof(IsLoadingOpenAssignments));
                UpdateNoAssignmentsText();
            }
        }
        public string EmptyFilterResultsText
        {
            get => _emptyFilterResultsText;
            set
            {
                _emptyFilterResultsText = value;
                OnPropertyChanged(nameof(EmptyFilterResultsText));
            }
        }

        /// <summary>
        /// Every set raises notifications for the visibility properties that depend on ReSync and
        /// recomputes NoResyncNoEmptyFilters.
        /// </summary>
        public bool ReSync
        {
            get { return _reSync; }
            set
            {
                _reSync = value;
                OnPropertyChanged(nameof(ReSync));
                OnPropertyChanged(nameof(IsEmptyFilterAssignmentsVisible));
                OnPropertyChanged(nameof(IsEmptyAssignmentsVisible));
                OnPropertyChanged(nameof(NoResyncNoEmptyFilters));
                UpdateNoResyncNoEmptyFilters();
            }
        }

        /// <summary>
        /// For example, an open list with a filter active gives (!true || !true) = false, so the
        /// generic empty view stays hidden and the filtered-empty view can show instead. An
        /// other-assignments list gives true unless ReSync is set.
        /// </summary>
        public bool IsEmptyAssignmentsVisible => (!IsLoadingOpenAssignments || !IsFilterActive) && !ReSync;

        /// <summary>
        /// Written by AssignmentListViewModel_PropertyChanged and UpdateAssignmentListSummary. Each
        /// set re-raises the combined flags and recomputes NoResyncNoEmptyFilters.
        /// </summary>
        public bool IsEmptyFilterAssignmentsVisible
        {
            get { return _isEmptyFilterAssignmentsVisible; }
            set
            {
                _isEmptyFilterAssignmentsVisible = value;
                OnPropertyChanged(nameof(NoResyncNoEmptyFilters));
                OnPropertyChanged(nameof(HasSyncErrorNoEmptyFilters));
                OnPropertyChanged(nameof(IsEmptyFilterAssignmentsVisible));
                UpdateNoResyncNoEmptyFilters();
            }
        }

        public string NoAssignmentsText
        {
            get => _noAssignmentsText;
            set
            {
                _noAssignmentsText = value;
                OnPropertyChanged(nameof(NoAssignmentsText));
            }
        }

        public ISystemDateTimeService SystemDateTimeService { get; set; }
        /// <summary>
        /// Defaults to open-assignments mode. Initialize changes it only when the navigation
        /// parameters carry this key.
        /// </summary>
        private bool _isLoadingOpenAssignments = true;
        /// <summary>
        /// Sync types that are currently busy and were not started by the user, kept without
        /// duplicates by OnSyncChanged. It is cleared on leaving the page and set to null in
        /// Dispose.
        /// </summary>
        public List<Type> CurrentlySyncingTypes { get; set; } = new List<Type>();

        /// <summary>
        /// The base class receives the shared services. This class keeps the remaining ones in
        /// public settable properties, which Dispose later sets to null.
        /// </summary>
        public AssignmentLandingViewModel(INavigationService navigationService,
                                          ITeamNavigationService teamNavigationService,
                                          IEventAggregator eventAggregator,
                                          INavigationMenuViewModel navigationMenuViewModel,
                                          ILogger logger,
                                          IAppSettingService appSettingService,
                                          IAlertPopupService alertPopupService,
                                          ISyncManager syncManager,
                                          IAuthenticationService authenticationService,
                                          ILocalNotificationService localNotificationService,
                                          ILocationService locationService,
                                          IAssignmentService assignmentService,
                                          IWorkOrderService workOrderService,
                                          IGeoService geoService,
                                          ISyncInfoService syncInfoService,
                                          IPhaseCostTypeService phaseCostTypeService,
                                          ISystemDateTimeService systemDateTimeService,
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
            this.LocalNotificationService = localNotificationService;
            this.AssignmentService = assignmentService;
            this.WorkOrderService = workOrderService;
            this.GeoService = geoService;
            this.SyncInfoService = syncInfoService;
            this.LocationService = locationService;
            this.PhaseCostTypeService = phaseCostTypeService;
            this.SystemDateTimeService = systemDateTimeService;
            this.KeyBoardHelper = keyBoardHelper;
        }

        public ILocalNotificationService LocalNotificationService { get; set; }

        public IAssignmentService AssignmentService { get; set; }

        public IWorkOrderService WorkOrderService { get; set; }

        public IGeoService GeoService { get; set; }

        public ISyncInfoService SyncInfoService { get; set; }

        /// <summary>
        /// Service for white labeled geo location.
        /// </summary>
        public ILocationService LocationService { get; set; }

        public IPhaseCostTypeService PhaseCostTypeService { get; set; }

        /// <summary>
        /// Used as the sync type for the initial reload and for the loading-state notice in
        /// ReSyncOnSyncFailure.
        /// </summary>
        protected override Type SyncingContentType => typeof(WorkOrder);

        public bool IsListRefreshing => IsRefreshing;

        /// <summary>
        /// The sync-error banner is suppressed while the filtered-empty view is showing.
        /// </summary>
        public bool HasSyncErrorNoEmptyFilters => HasSyncError && !IsEmptyFilterAssignmentsVisible;

        public bool NoResyncNoEmptyFilters
        {
            get { return _noResyncNoEmptyFilters; }
            set
            {
                _noResyncNoEmptyFilters = value;
                OnPropertyChanged(nameof(NoResyncNoEmptyFilters));
            }
        }

        public string SearchPredicate { get; set; }

        public DelegateCommand ResyncCommand
        {
            // Starts the same recovery path that pull to refresh uses when ReSync is set.
            get { return _resyncCommand ??= new DelegateCommand(async () => await ReSyncOnSyncFailure()); }
        }

        public DelegateCommand ViewSyncingItemsCommand
        {
            get { return _viewSyncingItemsCommand ??= new DelegateCommand(async () => await HandleViewSyncingItems()); }
        }

        public DelegateCommand OpenIsDoneInfoCommand
        {
            get { return _openIsDoneInfoCommand ??= new DelegateCommand(async () => await ShowIsDoneInfo()); }
        }

        /// <summary>
        /// Command to open dailer app with provided contact number/entry.
        /// </summary>
        public DelegateCommand<string> OpenDialerCommand
        {
            // Unlike the other commands, this one runs DoOpenDialer synchronously.
            get { return _openDialerCommand ??= new DelegateCommand<string>(DoOpenDialer); }
        }

        /// <summary>
        /// Command to clock in into assignment.
        /// </summary>
        public DelegateCommand<AssignmentListItemCellViewModel> ClockInCommand
        {
            // The cell is passed in, so HandleClockIn can check and set its IsClockInRequested
            // flag to block repeated taps.
            get { return _clockInCommand ??= new DelegateCommand<AssignmentListItemCellViewModel>(async (itemViewModel) => await HandleClockIn(itemViewModel)); }
        }

        /// <summary>
        /// Command to clock out into assignment.
        /// </summary>
        public DelegateCommand<AssignmentListItemCellViewModel> ClockOutCommand
        {
            get { return _clockOutCommand ??= new DelegateCommand<AssignmentListItemCellViewModel>(async (itemViewModel) => await HandleClockOut(itemViewModel)); }
        }

        public DelegateCommand<AssignmentListItemCellViewModel> ClockInOutJobWorkOrderCommand
        {
            // Confirm action of the slide menu. It acts only after the phase chosen there has
            // enabled ClockInOutEnabled.
            get { return _clockInOutJobWorkOrderCommand ??= new DelegateCommand<AssignmentListItemCellViewModel>(async (viewModel) => await HandleJobWorkorderClockInOut(viewModel)); }
        }

        /// <summary>
        /// Commmand for to open device maps application.
        /// </summary>
        public DelegateCommand<WorkOrder> OpenMapsCommand
        {
            // HandleOpenMaps prefers the job address for job work orders and otherwise uses the
            // site address.
            get { return _openMapsCommand ??= new DelegateCommand<WorkOrder>(async (WorkOrder workOrder) => await HandleOpenMaps(workOrder)); }
        }

        /// <summary>
        /// Command for pull to refresh
        /// </summary>
        public DelegateCommand RefreshingCommand
        {
            // Starts a refresh pull; see DoRefreshList for how IsRefreshing is set and cleared.
            get { return _refreshingCommand ??= new DelegateCommand(async () => await DoRefreshList()); }
        }

        public ICommand PhaseCostTypeTappedCommand
        {
            // Opens the phase selection modal for the cell waiting on the slide menu. The chosen
            // phase returns through OnNavigatedTo.
            get { return _phaseCostTypeTappedCommand ??= new DelegateCommand(async () => await NavigateToPhaseSelectionList()); }
        }

        /// <summary>
        /// Setting it refreshes the detail text and recomputes ClockInOutEnabled, so assigning null
        /// also disables the slide menu's confirm action.
        /// </summary>
        public Phase Phase
        {
            get => _phase;
            set
            {
                _phase = value;
                OnPropertyChanged(nameof(PhaseCostTypeDetail));
                UpdateClockInOutEnabled();
            }
        }

        /// <summary>
        /// Falls back to the 24-hour format when no date-time service is set.
        /// </summary>
        private string TimeFormat
        {
            get
            {
                return (this.SystemDateTimeService is not null && this.SystemDateTimeService.CheckIsTwelveTimeFormat())
                    ? WorkOrderLocalization.TwelveHour_TimeFormat
                    : WorkOrderLocalization.TwentyFourHour_TimeFormat;
            }
        }

        public Phase DefaultPhaseForJob { get; set; }  


        /// <summary>
        /// Checks run in order: no cost type code, then no phase code, then no phase description.
        /// When a cost type code is present but Phase is null, the second branch formats the code
        /// together with a null description. That branch reads the description from Phase rather
        /// than from the CostTypeDescription property.
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {

                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    return IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                else if (string.IsNullOrEmpty(Phase?.PhaseCode))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, Phase?.CostTypeDescription);
                }
                else if (string.IsNullOrEmpty(Phase?.Description))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, Phase?.PhaseCode, CostTypeCode);
                }
                else
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, Phase?.PhaseCode, Phase?.Description, CostTypeCode);
                }
            }
        }

        /// <summary>
        /// Both texts depend only on IsLoadingOpenAssignments, which calls this method on every
        /// set.
        /// </summary>
        private void UpdateNoAssignmentsText()
        {
            NoAssignmentsText = IsLoadingOpenAssignments
                ? IxroTraLocalization.EmptyOpenAssignmentsText
                : IxroTraLocalization.EmptyOtherAssignmentsText;

            EmptyFilterResultsText = IsLoadingOpenAssignments
                ? IxroTraLocalization.NoOpenAssignmentsFilteredResultText
                : IxroTraLocalization.NoOtherAssignmentsFilteredResultText;
        }

        private void UpdateNoResyncNoEmptyFilters()
        {
            NoResyncNoEmptyFilters = !ReSync && !IsEmptyFilterAssignmentsVisible;
        }

        /// <summary>
        /// Both the cost type code and the phase code must be present on Phase. For example, a
        /// phase with only a cost type leaves the confirm action disabled.
        /// </summary>
        private void UpdateClockInOutEnabled()
        {
            ClockInOutEnabled = !string.IsNullOrEmpty(Phase?.CostTypeCode) && !string.IsNullOrEmpty(Phase?.PhaseCode);
        }

        /// <summary>
        /// The handler is removed so that list and filter changes stop driving the summary while
        /// another page is on top. The syncing list is cleared because no sync events are tracked
        /// here until the page is shown again.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            this.PropertyChanged -= AssignmentListViewModel_PropertyChanged;
            base.OnNavigatedFrom(parameters);
            this.CurrentlySyncingTypes.Clear();
            CloseSyncstatusSnackBar();
            _isHamburgerMenuOpened = false;
        }

        /// <summary>
        /// Subscribes to its own PropertyChanged on every visit, matching the removal in
        /// OnNavigatedFrom. When IsNewNavigation reports true it stops here; Initialize runs the
        /// same pull, resync check and reload.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            PropertyChanged += AssignmentListViewModel_PropertyChanged;
            base.OnNavigatedTo(parameters);
            CanNavigate = true;
            _isFilterPageVisible = false;

            if (IsNewNavigation(parameters))
            {
                return;
            }

            try
            {
                if (AppSettingService.IsInitialSyncInProgress && AppSettingService.SyncProgressPercentage < 100)
                {
                    ShowSyncStatusSnackBar();
                }
                // Navigation to details opens only after the initial sync reaches 100 percent.
                CanNavigateToDetail = AppSettingService.SyncProgressPercentage == 100;
                // Filled when the phase selection modal returns, using the same key that
                // NavigateToPhaseSelectionList sends. Three cases follow: a returned selection is
                // applied, an empty initial selection clears everything, and otherwise the initial
                // item is restored.
                parameters.TryGetValue("ListParameter", out SelectionListParameters listprameter);
                if (listprameter != null)
                {
                    if (listprameter.SelectedListItemsForBack != null)
                    {
                        if (listprameter.SelectionListType == SelectionListType.PHASE ||
                               listprameter.SelectionListType == SelectionListType.COST_TYPE)
                        {
                            // The as cast gives a null Phase when the returned item is not a
                            // Phase. The cost type fields below are then set to null as well.
                            this.Phase = listprameter.SelectedListItemsForBack != null ?
                                            listprameter.SelectedListItemsForBack as Phase : this.Phase;
                            CostTypeCode = Phase?.CostTypeCode;
                            CostTypeDescription = Phase?.CostTypeDescription;
                        }
                    }
                    else if(listprameter.InitialSelectedItems == null || listprameter.InitialSelectedItems.Count == 0)
                    {
                        if (listprameter.SelectionListType == SelectionListType.PHASE ||
                               listprameter.SelectionListType == SelectionListType.COST_TYPE)
                        {
                            // The modal came back with nothing chosen and no prior choice, so the
                            // phase, the default phase's cost type and the displayed cost type are
                            // all cleared.
                            this.Phase=null;
                            DefaultPhaseForJob = new Phase
                            {
                                CostTypeCode = null,
                            };
                            CostTypeCode = null;
                            CostTypeDescription = null;
                        }
                    }
                    else
                    {
                        // The first initial item restores the earlier choice. DefaultPhaseForJob
                        // and the displayed cost type are refreshed only when that item carries
                        // the default labor cost type and has no phase code.
                        this.Phase = listprameter.InitialSelectedItems[0] as Phase;
                        if (this.Phase.CostTypeCode == AppSettingService.CurrentAuthorities?.DefaultLaborCostType && string.IsNullOrEmpty(this.Phase.PhaseCode))
                        {
                            DefaultPhaseForJob = new Phase
                            {
                                CostTypeCode = Phase?.CostTypeCode,
                                CostTypeDescription = Phase?.CostTypeDescription
                            };
                            CostTypeCode =Phase?.CostTypeCode;
                            CostTypeDescription = Phase?.CostTypeDescription;
                        }
                    }
                }


                // ValidateReSync must run before the ReSync check because it is what sets ReSync.
                // The error flag is then refreshed, and the list reloads last.
                SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
                await ValidateReSync();
                if (ReSync)
                {
                    await ReSyncOnSyncFailure();
                }
                bool isAnyFailed = await SyncManager.CheckIfAnyFailed();
                // Demo mode never shows the sync-error banner, whatever the sync manager reports.
                HasSyncError = isAnyFailed && !AppSettingService.AppInDemoMode;
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
            }
            catch (OperationCanceledException e)
            {
                // Only cancellation is caught and logged here; any other exception leaves this
                // async void method.
                Logger.Log($"Task cancelled on {nameof(AssignmentLandingViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
            }
        }


        /// <summary>
        /// When the initial sync is still running, the snackbar is shown after a 2000 ms delay on
        /// Android and a 100 ms delay on other platforms. ShowSyncStatusSnackBar itself moves the
        /// UI call onto the main thread.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (AppSettingService.IsInitialSyncInProgress && AppSettingService.SyncProgressPercentage < 100)
            {
                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    await Task.Delay(2000).ContinueWith((task) => ShowSyncStatusSnackBar());
                }
                else
                {
                    await Task.Delay(100).ContinueWith((task) => ShowSyncStatusSnackBar());
                }
            }
            CanNavigateToDetail = AppSettingService.SyncProgressPercentage == 100;
            IsDescendingSort = true;
            try
            {
                // The flag is applied only when the caller passed it; otherwise the default open
                // mode stays.
                if (parameters.Any(p => p.Key == nameof(IsLoadingOpenAssignments)))
                {
                    parameters.TryGetValue(nameof(IsLoadingOpenAssignments), out bool isLoadingOpenAssignments);
                    IsLoadingOpenAssignments = isLoadingOpenAssignments;
                }
                // The title also selects the matching entry in the navigation menu.
                this.NavigationBarTitle = IsLoadingOpenAssignments ? IxroTraLocalization.HamburgerMenu_OpenAssignments : IxroTraLocalization.HamburgerMenu_OtherAssignments;
                this.NavigationMenuViewModel.SelectedMenu = this.NavigationBarTitle;
                // Sort choices are restored from settings. MergeResults compares against them to
                // decide between a merge and a full rebuild.
                CurrentSort = AppSettingService.AssignmentListSortOption.CurrentSort;
                IsDescendingSort = AppSettingService.AssignmentListSortOption.IsDescendingSort;
                // The pull, resync check and reload run off the UI thread. The navigation token
                // can only stop the work before it starts; after that, Cts.Token governs the
                // reload.
                await Task.Run(async () =>
                {
                    SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
                    await ValidateReSync();
                    if (ReSync)
                    {
                        await ReSyncOnSyncFailure();
                    }
                    bool isAnyFailed = await SyncManager.CheckIfAnyFailed();
                    HasSyncError = isAnyFailed && !AppSettingService.AppInDemoMode;
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(AssignmentLandingViewModel)} - {nameof(Initialize)} - {e.Message}");
            }
        }

        /// <summary>
        /// A mismatch between the local sort and the saved sort means the order has changed, so the
        /// list is rebuilt from the results in their new order instead of merged. The new choice is
        /// then saved. For example, if the saved order is descending and the user picks ascending,
        /// the list is rebuilt and ascending is saved. The next reload matches and uses the base
        /// merge.
        /// </summary>
        protected override void MergeResults(List<Assignment> results)
        {
            if (AppSettingService.AssignmentListSortOption.CurrentSort != CurrentSort
                || AppSettingService.AssignmentListSortOption.IsDescendingSort != IsDescendingSort)
            {
                List<AssignmentListItemCellViewModel> list =new List<AssignmentListItemCellViewModel>();
                foreach (Assignment item in results)
                {
                    list.Add(CreateItemViewModel(item));
                }
                ItemList = new ObservableCollection<AssignmentListItemCellViewModel>(list);
                OnPropertyChanged(nameof(ItemList));
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    // The count is written on the main thread because it drives bound UI and the
                    // property-changed handler.
                    ItemsCount = this.ItemList.Count;
                });

                SortInformation item1 = new SortInformation
                {
                    CurrentSort = this.CurrentSort,
                    IsDescendingSort = this.IsDescendingSort,
                };
                AppSettingService.AssignmentListSortOption = item1;
            }
            else
            {
                base.MergeResults(results);
            }

        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // Both successful work-order syncs and batch syncs go through TryUpdateFromSyncChange,
            // which filters on the sync key.
            subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await TryUpdateFromSyncChange(syncPayload.SyncKey));
            subscriber.Subscribe<BatchSyncSuccessfulEvent, WorkOrderSyncKey>(async (syncKey) => await TryUpdateFromSyncChange(syncKey));
            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async (postState) => await TryUpdateFromPostSyncSuccess(postState));
            subscriber.Subscribe<InitialSyncPercentageChanged>(async () => await UpdateInitialSyncPercentage());
            subscriber.Subscribe<HamburgerMenuOpened>(() => HamburgerMenuOpened());
            subscriber.Subscribe<HamburgerMenuClosed>(() => HamburgerMenuClosed());
        }

        /// <summary>
        /// Details become reachable only at 100 percent. A snackbar that is already showing gets
        /// its percentage updated; otherwise one is shown if the page can navigate. At 100 percent
        /// the initial-sync flag is cleared and the snackbar closes after 5 seconds.
        /// </summary>
        private async Task UpdateInitialSyncPercentage()
        {
            CanNavigateToDetail = AppSettingService.SyncProgressPercentage == 100;
            if (_isInitialSyncUpdateSnackbarDisplayed)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    LocalNotificationService?.UpdateSnackNotification(string.Format(IxroTraLocalization.FetchingLatestUpdates_Message, AppSettingService.SyncProgressPercentage), IxroTraLocalization.SyncStatus_Details_AllCaps, NavigateToSyncStatusPage);
                });
            }
            else if (CanNavigate)
            {
                ShowSyncStatusSnackBar();
            }
            // Wait for 5 seconds then close the snackbar
            if (CanNavigateToDetail)
            {

                AppSettingService.IsInitialSyncInProgress = false;
                await Task.Delay(5000);
                CloseSyncstatusSnackBar();
            }
        }
        /// <summary>
        /// Also called by the clock flows before they open the slide menu, so the snackbar does not
        /// cover it.
        /// </summary>
        public void HamburgerMenuOpened()
        {
            _isHamburgerMenuOpened = true;
            CloseSyncstatusSnackBar();
        }

        public void HamburgerMenuClosed()
        {
            _isHamburgerMenuOpened = false;
            // The returned task is not awaited, so the 5-second close delay does not hold up the
            // caller.
            UpdateInitialSyncPercentage();
        }

        /// <summary>
        /// The displayed flag is reset at once, even though the close itself is queued to the main
        /// thread.
        /// </summary>
        private void CloseSyncstatusSnackBar()
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                LocalNotificationService?.CloseSnackNotification();
            });
            _isInitialSyncUpdateSnackbarDisplayed = false;
        }

        /// <summary>
        /// Shows nothing while the hamburger menu or the slide menu is open, or once the sync has
        /// completed. The duration passed differs between Android and other platforms.
        /// </summary>
        private void ShowSyncStatusSnackBar()
        {
            if (!_isHamburgerMenuOpened && !ShowSlideMenu && AppSettingService.SyncProgressPercentage != 100)
            {
                int duration = Microsoft.Maui.Devices.DeviceInfo.Platform == DevicePlatform.Android ? -2 : 10000;

                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    LocalNotificationService.ShowSnackNotification(string.Format(IxroTraLocalization.FetchingLatestUpdates_Message, AppSettingService.SyncProgressPercentage), IxroTraLocalization.SyncStatus_Details_AllCaps, NavigateToSyncStatusPage, duration: duration, actionTextColor: ColorsHelper.BritetecOrange500);
                });

                _isInitialSyncUpdateSnackbarDisplayed = true;
            }
        }

        /// <summary>
        /// CanNavigate is cleared to block a second push from a repeated tap. OnNavigatedTo sets it
        /// back when the page returns.
        /// </summary>
        public void NavigateToSyncStatusPage()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                var parameters = new NavigationParameters();
                parameters.Add(nameof(IsLoadingOpenAssignments), IsLoadingOpenAssignments);
                parameters.Add("IsNavigatingFromAssignmentsList", true);
                this.TeamNavigationService.PushSyncStatusDetailPage(parameters);
            }
        }
        /// <summary>
        /// Network, conflict, server-error and timeout failures go to ValidateReSync, which may
        /// mark the list for recovery. Other work-order failures reload the list and refresh the
        /// error flag. Profile failures call ValidateReSync without an identifier, so only the
        /// technician-code and last-sync checks apply to them.
        /// </summary>
        protected override async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
        {
            await base.OnSyncFailed(syncIdentifier);

            switch (syncIdentifier.Result.ItemType)
            {
                case EntityItemType.WorkOrder:
                    if (syncIdentifier.Key == FailedSyncKey.Network ||
                        syncIdentifier.Key == FailedSyncKey.Conflict ||
                        syncIdentifier.Key == FailedSyncKey.ServerError ||
                        syncIdentifier.Key == FailedSyncKey.TimeOut)
                        await ValidateReSync(syncIdentifier);
                    else
                    {
                        await UpdateListAsync("[SYNC FAILURE] Resync work orders", typeof(WorkOrder), Cts.Token);
                        var isAnyFailed = await SyncManager.CheckIfAnyFailed();
                        HasSyncError = isAnyFailed && !AppSettingService.AppInDemoMode;
                    }
                    break;
                case EntityItemType.Profile:
                    if (syncIdentifier.Key == FailedSyncKey.Network ||
                        syncIdentifier.Key == FailedSyncKey.Conflict ||
                        syncIdentifier.Key == FailedSyncKey.ServerError ||
                        syncIdentifier.Key == FailedSyncKey.TimeOut)
                        await ValidateReSync();
                    break;
                default:
                    if (syncIdentifier.Key == FailedSyncKey.Network ||
                        syncIdentifier.Key == FailedSyncKey.Conflict ||
                        syncIdentifier.Key == FailedSyncKey.ServerError ||
                        syncIdentifier.Key == FailedSyncKey.TimeOut)
                        await ValidateReSync(syncIdentifier);
                    break;
            }

        }

        /// <summary>
        /// Does nothing in demo mode. ReSync becomes true when there is no technician code or no
        /// recorded work-order sync time. With a transient failure identifier, ReSync becomes true
        /// only when the stored assignment count is 0. A null AssignmentService makes that
        /// comparison false. Any other identifier leaves ReSync unchanged.
        /// </summary>
        private async Task ValidateReSync(object syncIdentifier = null)
        {
            if (!AppSettingService.AppInDemoMode)
            {
                if (string.IsNullOrEmpty(AppSettingService?.LoggedInTechnicianCode))
                {
                    ReSync = true;
                    return;
                }

                if (SyncInfoService is null || await SyncInfoService.GetLastSyncedTimeForKey(EntityItemType.WorkOrder.ToString()) is null)
                {
                    ReSync = true;
                    return;
                }

                if (syncIdentifier is not null)
                {
                    // Callers pass SyncIdentifier<EntityItemIdentifier>; any other type would
                    // throw InvalidCastException at this cast.
                    var identifier = (SyncIdentifier<EntityItemIdentifier>)syncIdentifier;
                    if (identifier.Key == FailedSyncKey.Network ||
                        identifier.Key == FailedSyncKey.TimeOut ||
                        identifier.Key == FailedSyncKey.ServerError ||
                        identifier.Key == FailedSyncKey.Conflict)
                        ReSync = AssignmentService?.GetAssignmentsCount(Cts.Token) == 0;
                }
            }
        }

        /// <summary>
        /// ReSync is cleared first so the recovery views hide. Without a technician code, the
        /// profile is pulled and awaited before the work-order pull starts. With one, work orders
        /// are pulled again only when they were never synced or no assignments are stored.
        /// </summary>
        private async Task ReSyncOnSyncFailure()
        {
            this.ReSync = false;
            if (string.IsNullOrEmpty(AppSettingService.LoggedInTechnicianCode))
            {
                Logger.Log("[SYNC FAILURE] LoggedInTech not found initiating InitialBackgroundPull");
                await NotifyLoadingStateOfSyncChange(new SyncStateChanged(true, SyncingContentType, false));

                ISyncProcessor<IxroTra.Models.Profile> profileSyncProcessor = SyncManager.GetSyncProcessorByModel<IxroTra.Models.Profile>();
                await profileSyncProcessor.Pull(false, new EntityItemIdentifier { ItemType = EntityItemType.Profile }, Cts.Token);

                SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
            }
            else
            {
                if (await SyncInfoService.GetLastSyncedTimeForKey(EntityItemType.WorkOrder.ToString()) is null
                    || AssignmentService.GetAssignmentsCount(Cts.Token) == 0)
                {
                    Logger.Log("[SYNC FAILURE] Resync work orders");
                    SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
                }
            }
        }

        /// <summary>
        /// The keyboard is hidden first so the alert is not covered. The single button is a
        /// cancel-type OK.
        /// </summary>
        private async Task ShowIsDoneInfo()
        {
            KeyBoardHelper.HideKeyboard();
            var buttons = new List<AlertButton>
            {
                new AlertButton
                {
                    ButtonName = IxroTraLocalization.Ok_AllCaps,
                    ButtonType = AlertButtonType.Cancel
                }
            };
            await this.AlertPopupService.DisplayAlertPoup(IxroTraLocalization.IsDone_Info, IxroTraLocalization.IsDone_Info_Message, buttons);
        }

        /// <summary>
        /// CanNavigate blocks a double push. The push runs on the main thread because it changes
        /// the navigation stack.
        /// </summary>
        private async Task HandleViewSyncingItems()
        {
            if (this.CanNavigate)
            {
                this.CanNavigate = false;
                await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
                {
                    await this.TeamNavigationService.PushCurrentlySyncingList();
                });
            }
        }

        /// <summary>
        /// Dialing is attempted only on Android and iOS; other platforms fall through the switch
        /// and do nothing. CanNavigate is restored at the end because the dialer does not change
        /// in-app navigation. Every exception is logged rather than thrown.
        /// </summary>
        private void DoOpenDialer(string contactNumber)
        {
            if (this.CanNavigate)
            {
                KeyBoardHelper.HideKeyboard();
                this.CanNavigate = false;
                switch (DeviceInfo.Platform)
                {
                    case DevicePlatform device when (device == DevicePlatform.Android || device == DevicePlatform.iOS):
                        try
                        {
                            PhoneDialer.Open(contactNumber);
                        }
                        catch (ArgumentNullException ex)
                        {
                            Logger.Log("Failed to call: " + ex.Message);
                        }
                        catch (FeatureNotSupportedException ex)
                        {
                            Logger.Log("Failed to call: " + ex.Message);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log("Failed to call: " + ex.Message);
                        }
                        break;
                }
                this.CanNavigate = true;
            }
        }

        /// <summary>
        /// The pulls are started without being awaited, so IsRefreshing drops back to false as soon
        /// as they are queued, not when they finish. With ReSync set, the recovery path replaces
        /// the normal work-order pull. Custom item templates are pulled in both cases.
        /// </summary>
        private async Task DoRefreshList()
        {
            IsRefreshing = true;
            Logger.Log("Pull to refresh initiated");
            if (this.ReSync)
            {
                await this.ReSyncOnSyncFailure();
            }
            else
            {
                SyncManager.StartBackgroundPull<WorkOrder>(true, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
                
            }

            EntityItemIdentifier itemIdentifier = new EntityItemIdentifier
            {
                ItemType = EntityItemType.CustomItemTemplate
            };
            SyncManager.StartBackgroundPull<IxroTra.Models.CustomItemTemplate>(true, itemIdentifier, false);
            IsRefreshing = false;
            // Raised explicitly because IsListRefreshing is a computed alias of IsRefreshing.
            OnPropertyChanged(nameof(IsListRefreshing));
        }

        /// <summary>
        /// Only a finished, error-free post of a work order triggers a reload and an error-flag
        /// refresh.
        /// </summary>
        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            if (!postState.HasError &&
                !postState.IsPosting &&
                postState.ItemIdentifier.ItemType == EntityItemType.WorkOrder)
            {
                await UpdateListAsync("Post Sync Completed", typeof(WorkOrder), Cts.Token);
                var isAnyFailed = await SyncManager.CheckIfAnyFailed();
                HasSyncError = isAnyFailed && !AppSettingService.AppInDemoMode;
            }
        }

        /// <summary>
        /// Intermediate profile sync keys are ignored; only the all-pulls completion reaches the
        /// base handler and the reload.
        /// </summary>
        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            if (syncKey != SyncKey.AllPulls)
                return;

            await base.OnProfileSyncCompleted(syncKey);

            await UpdateListAsync("Profile sync finished", typeof(IxroTra.Models.Profile), Cts.Token);
        }

        /// <summary>
        /// The error flag is refreshed for every key. Only work orders, labor lists and tasks cause
        /// a reload and an AssignmentListChanged event.
        /// </summary>
        private async Task TryUpdateFromSyncChange(WorkOrderSyncKey syncKey)
        {
            var isAnyFailed = await SyncManager.CheckIfAnyFailed();
            HasSyncError = isAnyFailed && !AppSettingService.AppInDemoMode;

            if (syncKey != WorkOrderSyncKey.WorkOrders &&
                syncKey != WorkOrderSyncKey.LaborList &&
                syncKey != WorkOrderSyncKey.Tasks)
                return;

            await UpdateListAsync("Work Orders sync finished", typeof(WorkOrder), Cts.Token);
            EventAggregator.GetEvent<AssignmentListChanged>().Publish();
        }

        /// <summary>
        /// Builds the detail parameters on a worker thread. A null search predicate becomes an
        /// empty string. The assignment is returned even when the cell or its assignment is null.
        /// </summary>
        protected override async Task<Assignment> NavigateToDetailAsync(AssignmentListItemCellViewModel itemViewModel)
        {
            var assignment = itemViewModel?.Assignment;
            await Task.Run(async () =>
            {
                EntityItemIdentifier identifier = new EntityItemIdentifier(assignment);
                var parameters = new NavigationParameters();
                parameters.Add("IsLoadingOpenAssignments", IsLoadingOpenAssignments);
                parameters.Add("IsNavigatingFromAssignmentsList", true);
                parameters.Add("WOSearchPredicate", string.IsNullOrEmpty(SearchPredicate) ? string.Empty : SearchPredicate);
                await this.TeamNavigationService.PushWorkOrderDetails(identifier, parameters);
            });
            return assignment;
        }

        /// <summary>
        /// Filtering is applied only in open mode; other mode passes no filter. The result is then
        /// narrowed to the logged-in technician, and listeners are told the list changed.
        /// </summary>
        protected override async Task<List<Assignment>> GetCurrentItems(CancellationToken ct)
        {
            Logger.Log("Fetching loggedinTech assignmentlist,LoggedInTech=" + AppSettingService.LoggedInTechnicianCode);
            CurrentFilter = AppSettingService.AssignmentListFilter;
            // For example, no statuses and no scheduled date give false. Either one present gives
            // true.
            IsFilterActive = CurrentFilter.Statuses.Count > 0 || CurrentFilter.ScheduledDate is not null;
            var assignments = await AssignmentService.GetAllAssignmentsAsync(IsLoadingOpenAssignments ? (AppSettingService.AssignmentListFilter ?? null) : null, CurrentSort, IsDescendingSort, IsLoadingOpenAssignments, ct);

            var loggedInTechAssignments = assignments.Where(a => a.Technician.TechnicianCode == AppSettingService.LoggedInTechnicianCode).ToList();
            Logger.Log($"LoggedInTechAssignment Count {loggedInTechAssignments.Count()}");
            EventAggregator.GetEvent<AssignmentListChanged>().Publish();
            return loggedInTechAssignments;
        }

        /// <summary>
        /// Labor is hidden when no permission object is loaded.
        /// </summary>
        protected override AssignmentListItemCellViewModel CreateItemViewModel(Assignment item)
        {
            var canViewLabor = UserPermission is not null && UserPermission.CanViewLabor;
            return new AssignmentListItemCellViewModel(item, AppSettingService.LoggedInTechnicianCode, TimeFormat, canViewLabor);
        }

        /// <summary>
        /// Cells match entities by assignment Id only. A null on either side never matches.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(AssignmentListItemCellViewModel vmItem, Assignment entity)
            => vmItem?.Assignment is not null && entity is not null && vmItem.Assignment.Id == entity.Id;

        /// <summary>
        /// User-requested syncs only drive IsRequestedRefresh. Background syncs are tracked by
        /// type. For example, WorkOrder busy, then Profile busy, then WorkOrder done leaves only
        /// Profile, so IsFetchingData stays true.
        /// </summary>
        protected override void OnSyncChanged(SyncStateChanged syncStateChange)
        {
            base.OnSyncChanged(syncStateChange);
            IsRequestedRefresh = syncStateChange.IsUserRequested ? syncStateChange.IsBusy : IsRequestedRefresh;

            if (!syncStateChange.IsUserRequested)
            {
                if (syncStateChange.IsBusy)
                {
                    if (!CurrentlySyncingTypes.Contains(syncStateChange.SyncType))
                    {
                        CurrentlySyncingTypes.Add(syncStateChange.SyncType);
                    }
                }
                else if (CurrentlySyncingTypes.Contains(syncStateChange.SyncType))
                {
                    CurrentlySyncingTypes.Remove(syncStateChange.SyncType);
                }
            }
            IsFetchingData = CurrentlySyncingTypes.Any();
        }

        /// <summary>
        /// A job work order that has a job opens the job address under the job description.
        /// Otherwise the site address opens under the site name. With neither, nothing opens.
        /// </summary>
        private async Task HandleOpenMaps(WorkOrder workOrder)
        {
            KeyBoardHelper.HideKeyboard();
            if (workOrder.JobWorkOrder && workOrder.Job is not null)
            {
                var jobLocation = new Placemark
                {
                    AdminArea = workOrder.Job.State,
                    Thoroughfare = workOrder.Job.Address1,
                    SubThoroughfare = workOrder.Job.Address2,
                    Locality = workOrder.Job.City,
                    PostalCode = workOrder.Job.ZipCode,
                };
                var mapsLaunchOptions = new MapLaunchOptions
                {
                    Name = workOrder.Job.JobDescription
                };
                await GeoService.OpenMapsAsync(jobLocation, mapsLaunchOptions);
            }
            else if (workOrder.Site is not null)
            {
                var siteLocation = new Placemark
                {
                    AdminArea = workOrder.Site.State,
                    Thoroughfare = workOrder.Site.Address1,
                    SubThoroughfare = workOrder.Site.Address2,
                    Locality = workOrder.Site.City,
                    PostalCode = workOrder.Site.ZipCode,
                };
                var mapsLaunchOptions = new MapLaunchOptions
                {
                    Name = workOrder.Site.SiteName
                };
                await GeoService.OpenMapsAsync(siteLocation, mapsLaunchOptions);
            }
        }

        /// <summary>
        /// With a search active, the summary is left to listeners of AssignmentListChanged;
        /// otherwise it is rebuilt here. The filtered-empty view shows only for an open list with a
        /// filter active, no items and no pending resync.
        /// </summary>
        private void AssignmentListViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(ItemsCount) or nameof(ItemList) or nameof(IsFilterActive))
            {
                if (!string.IsNullOrEmpty(SearchPredicate))
                    EventAggregator.GetEvent<AssignmentListChanged>().Publish();
                else
                    UpdateAssignmentListSummary();

                IsEmptyFilterAssignmentsVisible = IsLoadingOpenAssignments && IsFilterActive && ItemsCount == 0 && !ReSync;
            }
        }

        private void UpdateAssignmentListSummary()
        {
            if (IsLoadingOpenAssignments)
            {
                // A filter without a scheduled date is labelled as today's work, and one with a
                // date as all open work orders.
                var filterParam = CurrentFilter?.ScheduledDate is null ? IxroTraLocalization.TodaysWork : IxroTraLocalization.AllOpenWorkOrders;
                AssignmentListSummary = IsFilterActive ? string.Format(WorkOrderLocalization.AssignmentList_FilterSummary, filterParam, ItemsCount) : string.Format(WorkOrderLocalization.AssignmentListSummary, ItemsCount);
            }
            else
            {
                AssignmentListSummary = string.Format(WorkOrderLocalization.OtherAssignmentListSummary, ItemsCount);
            }
            //Update Filter empty page visibility after populating the list
            IsEmptyFilterAssignmentsVisible = IsLoadingOpenAssignments && IsFilterActive && ItemsCount == 0 && !ReSync;
        }


        /// <summary>
        /// Takes the shared gate so a done toggle never overlaps a list reload. Cancellation is
        /// checked only after the gate is acquired, and the gate is released in every case.
        /// </summary>
        public async Task UpdateAssignment(AssignmentListItemCellViewModel assignment, bool isassignmentDone, CancellationToken token = default)
        {
            try
            {
                await UpdateListSemaphoreSlim.WaitAsync();
                token.ThrowIfCancellationRequested();

                await AssignmentService.ChangeAssignmentDone(assignment?.Assignment, isassignmentDone, token);

            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                UpdateListSemaphoreSlim.Release();

            }
        }



        /// <summary>
        /// A cell that no longer belongs in this list is removed at once on the main thread, before
        /// the reload. For example, a cell marked done in the open list, or marked not done in the
        /// other list, is removed. The list then reloads and a background push starts. Cancellation
        /// at any point is logged.
        /// </summary>
        public async Task UpdateList(AssignmentListItemCellViewModel itemCellViewModel, CancellationToken token)
        {
            try
            {

                if (itemCellViewModel != null)
                {
                    token.ThrowIfCancellationRequested();
                    // Immediate list - vm list mismatch: remove shifting cell

                    if (((IsLoadingOpenAssignments) && (itemCellViewModel.IsAssignmentUpdatedDone)) || ((!IsLoadingOpenAssignments) && (!itemCellViewModel.IsAssignmentUpdatedDone)))

                    {

                        await MainThreadHelper.InvokeOnMainThreadAsync(() =>
                        {
                            token.ThrowIfCancellationRequested();

                            ItemList.Remove(itemCellViewModel);

                        });


                    }


                    token.ThrowIfCancellationRequested();
                    //call update List/ sync later 

                    await UpdateListAsync("Assignment Done toggled Workorder = " + itemCellViewModel.Title, typeof(WorkOrder), token);
                    token.ThrowIfCancellationRequested();
                    SyncManager.StartBackgroundPush();
                }

            }
            catch (OperationCanceledException ex)
            {
                Logger.Log("[Animation] - Workorder = " + itemCellViewModel.Title + " AssignmentListViewModel Done/Undone UpdateList Exception- " + ex.Message);

            }




        }

        /// <summary>
        /// Cells report for themselves whether a refresh may replace their contents.
        /// </summary>
        protected override bool CanItemUpdated(AssignmentListItemCellViewModel itemViewModel)
        {
            return itemViewModel.CanUpdateItemCell;
        }

        protected override async Task UpdateListAsync(string callerMessage, Type syncingContentType = null, CancellationToken token = default, bool willNavigate = false)
        {
            // The base reload runs inside the shared gate, so two reloads, or a reload and a done
            // toggle, never interleave. The release only happens once the base call returns or throws.
            await UpdateListSemaphoreSlim.WaitAsync();
            try
            {
                await base.UpdateListAsync(callerMessage, syncingContentType, token, willNavigate);
            }
            finally
            {
                UpdateListSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// A cell is replaced only when the Ids match, the old cell allows updates and
        /// IsCellTranslated is false. One of the displayed values must also differ. For example, a
        /// changed IsDone with everything else equal still counts as an update.
        /// </summary>
        protected override bool DidItemUpdate(AssignmentListItemCellViewModel oldViewModel, AssignmentListItemCellViewModel newViewModel, Assignment newEntity)
        {
            return oldViewModel.AssignmentId == newViewModel.AssignmentId
                && oldViewModel.CanUpdateItemCell
                && !oldViewModel.IsCellTranslated
               && (
                    oldViewModel.Title != newViewModel.Title ||
                    oldViewModel.AppointmentTime != newViewModel.AppointmentTime ||
                    oldViewModel.CanViewLabor != newViewModel.CanViewLabor ||
                    oldViewModel.IsClockInRequested != newViewModel.IsClockInRequested ||
                    oldViewModel.IsClockInVisible != newViewModel.IsClockInVisible ||
                    oldViewModel.IsClockOutRequested != newViewModel.IsClockOutRequested ||
                    oldViewModel.IsClockOutVisible != newViewModel.IsClockOutVisible ||
                    oldViewModel.CanCall != newViewModel.CanCall ||
                    oldViewModel.PriorityColor != newViewModel.PriorityColor ||
                    oldViewModel.PriorityDescription != newViewModel.PriorityDescription ||
                    oldViewModel.AddressHeader != newViewModel.AddressHeader ||
                    oldViewModel.MapAddress != newViewModel.MapAddress ||
                    oldViewModel.CustomerName != newViewModel.CustomerName ||
                    oldViewModel.ContactNumber != newViewModel.ContactNumber ||
                    oldViewModel.StatusFlag != newViewModel.StatusFlag ||
                    oldViewModel.WorkorderCustomerName != newViewModel.WorkorderCustomerName ||
                    oldViewModel.TaskSummary != newViewModel.TaskSummary ||
                    oldViewModel.IsDone != newViewModel.IsDone ||
                    oldViewModel.CanMarkAssignmentAsDone != newViewModel.CanMarkAssignmentAsDone
                  );
        }

        /// <summary>
        /// Ignored while a clock-in is already pending for the cell. A job work order first needs a
        /// phase: the default phases are looked up, the cost type is prefilled and Phase is
        /// cleared, which disables confirm until a phase is picked. Then the slide menu opens.
        /// Other work orders clock in directly, with the cell flag blocking repeated taps.
        /// </summary>
        private async Task HandleClockIn(AssignmentListItemCellViewModel itemCellViewModel)
        {
            if (itemCellViewModel != null && !itemCellViewModel.IsClockInRequested)
            {
                KeyBoardHelper.HideKeyboard();
                var assignment = itemCellViewModel.Assignment;
                if (assignment?.WorkOrder != null && assignment.WorkOrder.JobWorkOrder)
                {
                    //Check for phase
                    var defaultList = await PhaseCostTypeService.GetPhasesForJob(assignment.WorkOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultLaborCostType);
                    DefaultPhaseForJob =  defaultList?.FirstOrDefault();
                    CostTypeCode = DefaultPhaseForJob?.CostTypeCode;
                    CostTypeDescription = DefaultPhaseForJob?.CostTypeDescription;
                    CurrentAssignmentViewModel = itemCellViewModel;
                    LaborAction = WorkOrderLocalization.ClockIn;
                    Phase = null;
                    HamburgerMenuOpened();
                    ShowSlideMenu = true;
                }
                else
                {
                    itemCellViewModel.IsClockInRequested = true;
                    await this.DoClockIn(assignment);
                    itemCellViewModel.IsClockInRequested = false;
                }
            }
        }

        /// <summary>
        /// LaborAction decides the direction. A clock-out waits while a clock-in is pending on the
        /// same cell. For a clock-out, the chosen phase and cost type are copied onto the held
        /// labor record before DoClockOut sends it.
        /// </summary>
        private async Task HandleJobWorkorderClockInOut(AssignmentListItemCellViewModel viewModel)
        {
            if (viewModel != null && ClockInOutEnabled)
            {
                if (LaborAction == WorkOrderLocalization.ClockIn && !viewModel.IsClockInRequested)
                {
                    viewModel.IsClockInRequested = true;
                    ShowSlideMenu = false;
                    HamburgerMenuClosed();
                    await this.DoClockIn(viewModel.Assignment);
                    CurrentAssignmentViewModel = null;
                    viewModel.IsClockInRequested = false;
                }
                else if (LaborAction == WorkOrderLocalization.ClockOut && !viewModel.IsClockOutRequested && !viewModel.IsClockInRequested)
                {
                    viewModel.IsClockOutRequested = true;
                    ShowSlideMenu = false;
                    HamburgerMenuClosed();
                    if (Phase != null && _laborToClockout != null)
                    {
                        _laborToClockout.PhaseCode = Phase.PhaseCode;
                        _laborToClockout.PhaseDescription = Phase.Description;
                        _laborToClockout.CostTypeCode = Phase.CostTypeCode;
                        _laborToClockout.CostTypeDescription = Phase.CostTypeDescription;
                    }
                    await this.DoClockOut(viewModel.Assignment);
                    CurrentAssignmentViewModel = null;
                    viewModel.IsClockOutRequested = false;
                }
            }
        }

        /// <summary>
        /// The location request times out after 1 second. If getting the location fails, the
        /// callback can continue the clock-in without a location. Errors are logged, and a
        /// background push starts whether or not the clock-in succeeded.
        /// </summary>
        private async Task DoClockIn(Assignment assignment)
        {
            if (assignment != null)
            {
                GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.Default, new TimeSpan(0, 0, 1));
                try
                {
                    Location location = await GeoService.GetLocationAsync(request, async (actionName) => await ContinueClockInOutOnLocationException(true, assignment.WorkOrder.Id, actionName));
                    await LocationService.ClockIn(assignment.WorkOrder.Id, AppSettingService.LoggedInTechnicianCode, location, Phase);
                    await UpdateListAsync("Work Order clocked in", typeof(WorkOrder), Cts.Token);
                }
                catch (Exception e)
                {
                    Logger.Log($" {nameof(AssignmentLandingViewModel)} - {nameof(HandleClockIn)} - {e.Message}");
                }
                SyncManager.StartBackgroundPush();
            }
        }

        /// <summary>
        /// For a job work order, a clocked-in labor record that already has a phase and a cost type
        /// is clocked out directly. Otherwise the slide menu opens so a phase can be chosen first.
        /// Other work orders clock out directly, with the cell flag blocking repeated taps.
        /// </summary>
        private async Task HandleClockOut(AssignmentListItemCellViewModel itemCellViewModel)
        {
            if (!itemCellViewModel.IsClockOutRequested && !itemCellViewModel.IsClockInRequested)

            {
                KeyBoardHelper.HideKeyboard();
                var assignment = itemCellViewModel.Assignment;
                if (assignment?.WorkOrder != null && assignment.WorkOrder.JobWorkOrder)
                {
                    // Only the assignment technician's currently clocked-in labor is picked; if
                    // there are several, the first one is used.
                    _laborToClockout = assignment.WorkOrder.Labors.FirstOrDefault(l => l.TechnicianCode == assignment.TechnicianCode && l.IsClockedIn);

                    if (_laborToClockout != null && !string.IsNullOrEmpty(_laborToClockout.PhaseCode) && !string.IsNullOrEmpty(_laborToClockout.CostTypeCode))
                    {
                        itemCellViewModel.IsClockOutRequested = true;
                        await this.DoClockOut(assignment);
                    }
                    else
                    {
                        // Check for phase if LaborToClockOut phase is empty
                        var defaultList = await PhaseCostTypeService.GetPhasesForJob(assignment.WorkOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultLaborCostType);
                        DefaultPhaseForJob = defaultList?.FirstOrDefault();
                        CostTypeCode = DefaultPhaseForJob?.CostTypeCode;
                        CostTypeDescription = DefaultPhaseForJob?.CostTypeDescription;
                        CurrentAssignmentViewModel = itemCellViewModel;
                        LaborAction = WorkOrderLocalization.ClockOut;
                        Phase = null;
                        HamburgerMenuOpened();
                        ShowSlideMenu = true;
                    }
                }
                else
                {
                    itemCellViewModel.IsClockOutRequested = true;
                    await this.DoClockOut(assignment);
                    itemCellViewModel.IsClockOutRequested = false;
                }
            }
        }

        /// <summary>
        /// Uses the labor record held in _laborToClockout, which is null for non-job work orders.
        /// The record is cleared after the attempt, even a failed one, so a later clock-out cannot
        /// reuse it.
        /// </summary>
        private async Task DoClockOut(Assignment assignment)
        {
            GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.Default, new TimeSpan(0, 0, 1));
            Location location = null;
            try
            {
                location = await GeoService.GetLocationAsync(request, async (actionName) => await ContinueClockInOutOnLocationException(false, assignment.WorkOrder.Id, actionName));
                await LocationService.ClockOut(assignment.WorkOrder.Id, AppSettingService.LoggedInTechnicianCode, location, _laborToClockout);
                await UpdateListAsync("Work Order clocked out", typeof(WorkOrder), Cts.Token);
            }
            catch (Exception e)
            {
                Logger.Log($" {nameof(AssignmentLandingViewModel)} - {nameof(DoClockOut)} - {e.Message}");
            }

            _laborToClockout = null;
            SyncManager.StartBackgroundPush();
        }

        /// <summary>
        /// The shared location-error handling runs first. Unless the user chose to open settings,
        /// the clock action continues with a null location, the list reloads and a push starts. The
        /// clock-out reload uses the default token rather than Cts.Token.
        /// </summary>
        private async Task ContinueClockInOutOnLocationException(bool isClockIn, Guid workOrderId, string actionName)
        {
            await HandleLocationException(actionName);
            if (actionName != IxroTraLocalization.Open_Settings)
            {

                if (isClockIn)
                {
                    await LocationService.ClockIn(workOrderId, AppSettingService.LoggedInTechnicianCode, null, Phase);
                    await UpdateListAsync("Work Order clocked in", typeof(WorkOrder), Cts.Token);
                }
                else
                {
                    await LocationService.ClockOut(workOrderId, AppSettingService.LoggedInTechnicianCode, null, _laborToClockout);
                    await UpdateListAsync("Work Order clocked out", typeof(WorkOrder), default);
                }
                SyncManager.StartBackgroundPush();
            }
        }

        public void ShowSearchToastBar()
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                LocalNotificationService.ShowToastNotoficationAtTop("Please wait for data update to complete");
            });
        }

        /// <summary>
        /// The notifications are raised before the reload. The reload passes through MergeResults,
        /// which sees the changed sort and rebuilds the list.
        /// </summary>
        private async Task SortList()
        {
            OnPropertyChanged(nameof(CurrentSort));
            OnPropertyChanged(nameof(IsDescendingSort));
            KeyBoardHelper.HideKeyboard();
            await UpdateListAsync("Sort", typeof(WorkOrder), Cts.Token);
        }
        /// <summary>
        /// Switches the page into picking mode. The self-assignment and the explicit call both
        /// raise CurrentSort, so bound pickers refresh their selection.
        /// </summary>
        private void ChangeSort()
        {
            KeyBoardHelper.HideKeyboard();
            IsPickingSort = true;
            CurrentSort = CurrentSort; // Calling property change
            OnPropertyChanged(nameof(CurrentSort));
        }

        /// <summary>
        /// The visibility flag prevents a second push until the page is shown again or destroyed.
        /// </summary>
        private async Task GoToFilterPage()
        {
            if (!_isFilterPageVisible)
            {
                _isFilterPageVisible = true;
                await TeamNavigationService.PushAssignmentFilters(new NavigationParameters());
            }
        }

        public override void Destroy()
        {
            base.Destroy();
            _isFilterPageVisible = false;
        }
        /// <summary>
        /// Every set raises a change, even when the value is the same.
        /// </summary>
        public bool IsDescendingSort
        {
            get => _isDescendingSort;
            set
            {
                _isDescendingSort = value;
                OnPropertyChanged(nameof(IsDescendingSort));
            }
        }

        public SortOption CurrentSort
        {
            get => _currentSort;
            set
            {
                _currentSort = value;
                OnPropertyChanged(nameof(CurrentSort));
            }
        }

        public ICommand ChangeSortCommand
        {
            get
            {
                return _changeSortCommand ??= new Command(() => ChangeSort());
            }
        }

        public ICommand SortCommand
        {
            get
            {
                return _sortCommand ??= new Command(async () => await SortList());
            }
        }
        public ICommand ChangeFilterCommand
        {
            get
            {
                return _changeFilterCommand ??= new Command(async () => await GoToFilterPage());
            }
        }

        /// <summary>
        /// Requires navigation to be allowed and a cell waiting on the slide menu. The modal is
        /// seeded with the current cost type, or with nothing when none is set. The job, company,
        /// work order and default labor cost type are passed along with it.
        /// </summary>
        private async Task NavigateToPhaseSelectionList()
        {
            if (CanNavigate
            && CurrentAssignmentViewModel is not null
            && CurrentAssignmentViewModel.Assignment is not null)
            {
                CanNavigate = false;
                var navigationParams = new NavigationParameters();
                var listParameter = new SelectionListParameters
                {
                    SelectionListType = SelectionListType.PHASE,
                    InitialSelectedItems = string.IsNullOrEmpty(CostTypeCode) ? null : new List<Phase>() { new Phase { CostTypeCode = CostTypeCode, PhaseCode = Phase?.PhaseCode, Description = Phase?.Description, CostTypeDescription = CostTypeDescription, JobCode= CurrentAssignmentViewModel.Assignment.WorkOrder?.JobCode } },
                    IsMultiSelect = false
                };

                navigationParams.Add("ListParameter", listParameter);

                navigationParams.Add(nameof(Phase.CompanyCode), CurrentAssignmentViewModel.Assignment.WorkOrder?.CompanyCode);

                navigationParams.Add(nameof(Phase.JobCode), CurrentAssignmentViewModel.Assignment.WorkOrder?.JobCode);

                navigationParams.Add(nameof(IxroTra.Models.Labor.WorkOrderId), CurrentAssignmentViewModel.Assignment.WorkOrderId);

                navigationParams.Add("isNewRecordForSelectionList", true);
               
                navigationParams.Add(nameof(Phase.CostType), AppSettingService.CurrentAuthorities?.DefaultLaborCostType);
                await TeamNavigationService.PushSelectionListModal(navigationParams);
            }
        }
        /// <summary>
        /// References are dropped after the base cleanup. Setting Phase to null also raises its
        /// notifications and disables the clock confirm action. Any handler that runs after this
        /// would find these services null.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            //Nullify Objects
            this.CurrentlySyncingTypes = null;
            CurrentAssignmentViewModel = null;
            Phase = null;
            DefaultPhaseForJob = null;
            _laborToClockout = null;
            LocalNotificationService = null;
            AssignmentService = null;
            WorkOrderService = null;
            GeoService = null;
            SyncInfoService = null;
            LocationService = null;
            PhaseCostTypeService = null;
        }

        /// <summary>
        /// Pairs a list cell with the cancellation source for its done toggle. Both values are
        /// fixed when the object is created.
        /// </summary>
        public class AssignmentDoneParams
        {
            public AssignmentDoneParams(AssignmentListItemCellViewModel assignmentItemcellViewModel, CancellationTokenSource cancellationTokenSource)
            {
                ItemCellViewModel = assignmentItemcellViewModel;
                CancelTokenSource = cancellationTokenSource;
            }
            public AssignmentListItemCellViewModel ItemCellViewModel { get; private set; }
            public CancellationTokenSource CancelTokenSource { get; private set; }
        }
    }
}
