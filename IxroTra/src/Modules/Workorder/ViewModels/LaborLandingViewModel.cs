/*
 * Lists the technicians on one work order with their labor records, and lets the user clock a
 * technician in or out, add technicians and pick a phase and cost type. Initialize reads the
 * navigation parameters and loads the work order and a default phase on a background task.
 * OnNavigatedTo waits for that task, applies any selection-list result returned on back
 * navigation, starts background pulls and refreshes the list; GetCurrentItems and
 * CreateItemViewModel supply the rows. Clocking goes through a location lookup, the location
 * service, a background push and a refresh, and job work orders first ask for a phase in a slide
 * menu. State such as WorkOrder, PhaseDetail and the labor chosen for clock-out is kept on the
 * instance between these steps.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class LaborLandingViewModel : ItemListViewModelBase<Technician, LaborLandingItemCellViewModel, ITeamNavigationService>
    {
        /// <summary>
        /// Read from the "WorkOrderCode" navigation parameter and passed on to the
        /// single-technician labor page.
        /// </summary>
        [ObservableProperty]
        public string workOrderCode;

        /// <summary>
        /// The key for every service call, sync filter and deleted-work-order check on this page.
        /// </summary>
        [ObservableProperty]
        public Guid workOrderId;

        /// <summary>
        /// When true, labor cannot be edited, technicians cannot be added, tapping a row does not
        /// navigate, and background sync pulls history by job site.
        /// </summary>
        [ObservableProperty]
        public bool historyNavigation;

        /// <summary>
        /// Recomputed as ItemsCount &gt; 0 by LaborLandingViewModel_PropertyChanged; starts as true
        /// until the first count arrives.
        /// </summary>
        [ObservableProperty]
        public bool isAssignedToOtherTechs = true;

        /// <summary>
        /// Set to true to show the phase and cost type menu for job work orders, and set back to
        /// false once the clock action is confirmed.
        /// </summary>
        [ObservableProperty]
        public bool showSlideMenu;

        /// <summary>
        /// The row the slide menu is acting for; it is cleared after the confirmed clock-in or
        /// clock-out finishes.
        /// </summary>
        [ObservableProperty]
        public LaborLandingItemCellViewModel currentTechForClockInOut;

        /// <summary>
        /// Holds the localized ClockIn or ClockOut text; HandleJobWorkorderClockInOut compares
        /// against these texts to choose the action.
        /// </summary>
        [ObservableProperty]
        public string laborAction;

        /// <summary>
        /// Gates the slide menu's confirm action and is only recomputed by the PhaseDetail setter
        /// through UpdateClockInOutEnabled.
        /// </summary>
        [ObservableProperty]
        public bool clockInOutEnabled;

        /// <summary>
        /// Sum of CalculatedBilledHours across all labors of the work order, set on each list
        /// fetch.
        /// </summary>
        [ObservableProperty]
        public double hoursBilled;

        [ObservableProperty]
        public double hoursWorked;

        /// <summary>
        /// Recomputed from UserPermission.CanAddTech and the work order state after loading, after
        /// a profile sync and after a work order sync.
        /// </summary>
        [ObservableProperty]
        public bool canAddNewTechnician = true;

        /// <summary>
        /// Backing field for PhaseDetail, the phase chosen in the selection list.
        /// </summary>
        private Phase _phaseDetail;
        /// <summary>
        /// The generated setter also raises a change for PhaseCostTypeDetail, so the summary text
        /// follows the cost type.
        /// </summary>
        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        [ObservableProperty]
        public string costTypeCode;

        [NotifyPropertyChangedFor(nameof(PhaseCostTypeDetail))]
        [ObservableProperty]
        public string costTypeDescription;
        /// <summary>
        /// Clocked-in labor found by HandleClockOut; it may receive the phase picked in the slide
        /// menu, is handed to LocationService.ClockOut, and DoClockOut sets it back to null.
        /// </summary>
        private Labor _laborToClockout;

        /// <summary>
        /// Setting it raises a change for PhaseCostTypeDetail only and recomputes
        /// ClockInOutEnabled, so the confirm action follows the chosen phase.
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
        /// Chooses one of four texts. Without a cost type it shows the not-selected text whatever
        /// the phase. With cost type "L" and no phase code it shows the cost type code and
        /// description. With a phase code but no description it shows phase code and cost type.
        /// Otherwise it shows phase code, description and cost type.
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    return IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                if (string.IsNullOrEmpty(PhaseDetail?.PhaseCode))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
                }
                if (string.IsNullOrEmpty(PhaseDetail?.Description))
                {
                    return string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseDetail?.PhaseCode, CostTypeCode);
                }
                return string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseDetail?.PhaseCode, PhaseDetail?.Description, CostTypeCode);
            }
        }

        /// <summary>
        /// First phase found for the job under the default labor cost type. Initialize loads it
        /// once while it is null, and the slide menu resets the cost type from it.
        /// </summary>
        public Phase DefaultPhaseForLabor { get; set; }
        
        public WorkOrder WorkOrder { get; set; }

        public string WorkOrderNumber { get; set; }

        public Technician LoggedInTechnician { get; set; }

        public List<Technician> AssignedTechnicians { get; set; }

        public IWorkOrderService WorkOrderService { get; set; }

        public ILaborService LaborService { get; set; }

        public IAssignmentService AssignmentService { get; set; }

        /// <summary>
        /// Replaced by a new collection on every fetch; CreateItemViewModel filters it per
        /// technician.
        /// </summary>
        public ObservableCollection<IxroTra.Models.Labor> Labors { get; set; } = new();

        public IGeoService GeoService { get; set; }

        public ILocationService LocationService { get; set; }

        public IPhaseCostTypeService PhaseCostTypeService { get; set; }

        private DelegateCommand<LaborLandingItemCellViewModel> _clockInCommand;

        /// <summary>
        /// Created on first read and cached. The lambda awaits HandleClockIn, which ignores a
        /// second tap while a request for that row is pending.
        /// </summary>
        public DelegateCommand<LaborLandingItemCellViewModel> ClockInCommand =>
            _clockInCommand ??= new DelegateCommand<LaborLandingItemCellViewModel>(async (viewModel) => await HandleClockIn(viewModel));

        private DelegateCommand<LaborLandingItemCellViewModel> _clockOutCommand;

        /// <summary>
        /// Created on first read and cached; it runs HandleClockOut for the tapped row.
        /// </summary>
        public DelegateCommand<LaborLandingItemCellViewModel> ClockOutCommand => 
            _clockOutCommand ??= new DelegateCommand<LaborLandingItemCellViewModel>(async (viewModel) => await HandleClockOut(viewModel));

        private DelegateCommand<LaborLandingItemCellViewModel> _clockInOutJobWorkOrderCommand;

        /// <summary>
        /// Created on first read and cached; it runs the confirm step of the job work order slide
        /// menu.
        /// </summary>
        public DelegateCommand<LaborLandingItemCellViewModel> ClockInOutJobWorkOrderCommand =>
            _clockInOutJobWorkOrderCommand ??= new DelegateCommand<LaborLandingItemCellViewModel>(async (viewModel) => await HandleJobWorkorderClockInOut(viewModel));

        /// <summary>
        /// Tells the base list which content type the initial and refresh fetches concern.
        /// </summary>
        protected override Type SyncingContentType => typeof(Labor);

        // The parameters Initialize reads in the background; OnNavigatedTo waits for them.
        private Task _initializing = Task.CompletedTask;

        /// <summary>
        /// Keeps the work-order-specific services on public properties; the shared services go to
        /// the base class.
        /// </summary>
        public LaborLandingViewModel(IAppSettingService appSettingService, ISyncManager syncManager, IWorkOrderService workOrderService, ILaborService laborService, IAssignmentService assignmentService, 
            IGeoService geoService, ILocationService locationService, IPhaseCostTypeService phaseCostTypeService, INavigationService navigationService, 
            ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IAlertPopupService alertPopupService)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            WorkOrderService = workOrderService;
            LaborService = laborService;
            AssignmentService = assignmentService;
            GeoService = geoService;
            LocationService = locationService;
            PhaseCostTypeService = phaseCostTypeService;
        }

        /// <summary>
        /// Declared async void, so the caller does not wait. The task kept in _initializing is what
        /// lets OnNavigatedTo wait for the parameters.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            PropertyChanged += LaborLandingViewModel_PropertyChanged;
            // The filter passes only a deletion of this work order while CanRaisePopup is true,
            // and the popup is raised on the UI thread.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            try
            {
                // The task is assigned before it is awaited, so OnNavigatedTo, which can start
                // while this is still running, awaits the same work. Cancellation through
                // NavigationToken ends up in the catch below.
                await (_initializing = Task.Run(async () =>
                {
                    // Parameters and the default phase are read only on a fresh navigation, not
                    // when returning to this page.
                    if (IsNewNavigation(parameters))
                    {
                        if (parameters != null)
                        {
                            var workOrder = IxroTra.Strings.WorkOrderLocalization.WorkOrder_ShortForm;
                            WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                            if (WorkOrderCode != null)
                            {
                                // Produces "<short form>: <code>", for example a code of 1234
                                // gives the short form followed by ": 1234".
                                WorkOrderNumber = string.Format("{0}: {1}", workOrder, WorkOrderCode);
                            }

                            WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                            
                            // Read only when present, so HistoryNavigation otherwise keeps its
                            // false default.
                            if (parameters.Any(p => p.Key == "HistoryNavigation"))
                            {
                                HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
                            }

                            WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                            // Adding is allowed only with the CanAddTech permission, outside
                            // history, with the work order loaded and not proposed, excluded or
                            // complete.
                            CanAddNewTechnician = UserPermission != null && UserPermission.CanAddTech && !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete;
                        }

                        // Looked up only while no default is set, so a default chosen on back
                        // navigation is kept.
                        if (DefaultPhaseForLabor == null)
                        {
                            // Asks for the job's phases under the default labor cost type; with no
                            // work order, a null job code is passed.
                            var phases = await PhaseCostTypeService.GetPhasesForJob(WorkOrder?.JobCode, AppSettingService.CurrentAuthorities?.DefaultLaborCostType);

                            DefaultPhaseForLabor = phases?.FirstOrDefault();
                            CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                            CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                        }
                    }
                }, NavigationToken.Token));
            }
            catch (TaskCanceledException taskException)
            {
                Logger.Log($"Task cancelled on {nameof(LaborLandingViewModel)} - {nameof(Initialize)} - {taskException.Message}");
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Re-enables AddTechnician and PhaseCostTypeTapped, which set it to false to block
            // repeated taps while a modal is opening.
            CanNavigate = true;

            try
            {
                await Task.Run(async () =>
                {
                    // Waits for Initialize so WorkOrderId and HistoryNavigation are set before
                    // they are used below.
                    await _initializing;
                    // Reloaded on every arrival so changes made on other pages are reflected.
                    WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);

                    // On return, the handlers removed in OnNavigatedFrom are attached again.
                    if(parameters != null && IsBackNavigation(parameters))
                    {
                        PropertyChanged += LaborLandingViewModel_PropertyChanged;

                        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

                        // "ListParameter" carries the result of the selection list pushed by
                        // AddTechnician or PhaseCostTypeTapped.
                        parameters.TryGetValue("ListParameter", out SelectionListParameters selectionListParameters);

                        if(selectionListParameters != null)
                        {
                            if (selectionListParameters.SelectionListType == SelectionListType.Technician && selectionListParameters?.SelectedListItemsForBack is List<object> selectedTechnicians)
                            {
                                // Each returned object is cast to Technician; an item of another
                                // type would throw here.
                                List<Technician> assignedTechnicians = new List<Technician>(selectedTechnicians.Select(t => (Technician)t));
                                // The new assignment is saved locally, and the refresh at the end
                                // of this method shows the added rows.
                                await WorkOrderService.UpdateWorkOrderWithNewAssignment(WorkOrderId, assignedTechnicians);
                            }
                            else if(selectionListParameters.SelectionListType == SelectionListType.Phase || selectionListParameters.SelectionListType == SelectionListType.LaborCostType)
                            {
                                if(selectionListParameters?.SelectedListItemsForBack != null)
                                {
                                    // A picked phase becomes PhaseDetail, and its cost type
                                    // becomes the current one.
                                    PhaseDetail = selectionListParameters?.SelectedListItemsForBack != null ? selectionListParameters.SelectedListItemsForBack as Phase : PhaseDetail;
                                    CostTypeCode = PhaseDetail?.CostTypeCode;
                                    CostTypeDescription = PhaseDetail?.CostTypeDescription;
                                }
                                else
                                {
                                    // With no pick and no initial selection, the choice was
                                    // cleared. The default becomes a Phase without a cost type, so
                                    // later clock-ins start with no cost type.
                                    if (selectionListParameters.InitialSelectedItems == null || selectionListParameters.InitialSelectedItems.Count == 0)
                                    {
                                        PhaseDetail = null;
                                        DefaultPhaseForLabor = new Phase { CostTypeCode = null };
                                        CostTypeCode = null;
                                        CostTypeDescription = null;
                                    }
                                    else
                                    {
                                        // Nothing new was picked, but the initial item came back.
                                        // If it is the default labor cost type without a phase
                                        // code, it becomes the new default.
                                        PhaseDetail = selectionListParameters.InitialSelectedItems[0] as Phase;
                                        if (PhaseDetail.CostTypeCode == AppSettingService.CurrentAuthorities?.DefaultLaborCostType && string.IsNullOrEmpty(PhaseDetail.PhaseCode))
                                        {
                                            DefaultPhaseForLabor = new Phase { CostTypeCode = PhaseDetail?.CostTypeCode, CostTypeDescription = PhaseDetail?.CostTypeDescription };
                                            CostTypeCode = PhaseDetail?.CostTypeCode;
                                            CostTypeDescription = PhaseDetail?.CostTypeDescription;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Started without being awaited, so the pulls run alongside the local refresh
                    // below; their results come back through the sync events.
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        // In history mode, labor history is pulled by job site and filtered to
                        // this work order's id.
                        if(HistoryNavigation)
                        {
                            EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrder?.JobSiteId,
                                ParentItemType = EntityItemType.JobSite,
                                ItemType = EntityItemType.History
                            };

                            SyncManager.StartHistoryBackgroundPull<Labor>(false, entityItemIdentifier, true, new List<string>(new[] { WorkOrderId.ToString() }));
                        }
                        else
                        {
                            EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier()
                            {
                                ItemId = WorkOrderId.ToString(),
                                ItemType = EntityItemType.WorkOrder
                            };

                            // Outside history, the work order itself is pulled, then its labors
                            // with the work order id as parent.
                            SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(entityItemIdentifier);

                            EntityItemIdentifier entityItemIdentifier1 = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = Commons.Enums.EntityItemType.WorkOrder,
                                ItemType = EntityItemType.Labor
                            };

                            SyncManager.StartBackgroundPull<Labor>(false, entityItemIdentifier1, true, new List<string>(new[] { entityItemIdentifier1.ParentId }));
                        }
                    });

                    // Refreshes from local data right away instead of waiting for the pulls to
                    // finish.
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException taskException)
            {
                Logger.Log($"Task cancelled on {nameof(LaborLandingViewModel)} - {nameof(OnNavigatedTo)} - {taskException.Message}");
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Detaches the handlers before leaving; OnNavigatedTo attaches them again on back
            // navigation.
            PropertyChanged -= LaborLandingViewModel_PropertyChanged;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
            base.OnNavigatedFrom(parameters);
        }

        private void LaborLandingViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Keeps IsAssignedToOtherTechs in step with the list count.
            if (e.PropertyName == nameof(ItemsCount))
            {
                IsAssignedToOtherTechs = ItemsCount > 0;
            }
        }

        /// <summary>
        /// Builds one row per technician from the labors already fetched by GetCurrentItems.
        /// </summary>
        protected override LaborLandingItemCellViewModel CreateItemViewModel(Technician item)
        {
            // Rebuilt from the current authorities on every row, so a permission change shows on
            // the next refresh.
            UserPermission = new UserPermission(AppSettingService.CurrentAuthorities);
            var labors = Labors.Where(l => l.TechnicianCode == item.TechnicianCode).ToList();
            
            // The logged-in technician may edit their own labor when the work order is loaded,
            // editable, assignments are loaded and this is not history. Any other technician must
            // also be in AssignedTechnicians, and the user needs CanEditOtherTechs; for example, a
            // technician missing from AssignedTechnicians gets false even with that permission.
            var canEditLabor = item.TechnicianCode == AppSettingService.LoggedInTechnicianCode ? 
                WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete && AssignedTechnicians != null && !HistoryNavigation
                : WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete && AssignedTechnicians != null && !HistoryNavigation && AssignedTechnicians.Any(t => t.TechnicianCode == item.TechnicianCode)
                && UserPermission.CanEditOtherTechs;

            // The last two arguments tell the row whether it is the logged-in technician and
            // whether this is not a history view.
            return new LaborLandingItemCellViewModel(item, labors, canEditLabor, item.TechnicianCode == AppSettingService.LoggedInTechnicianCode, !HistoryNavigation);
        }

        protected override async Task<List<Technician>> GetCurrentItems(CancellationToken ct)
        {
            // Labors are loaded first, newest first, so Labors is filled before rows are built
            // from it.
            List<Labor> labors = await LaborService.GetLaborsAsync(WorkOrderId, SortOption.DateDesc, cancellationToken: ct);
            Labors = new ObservableCollection<Labor>(labors);

            // For example, two labors billed at 2.5 and 1.5 hours give HoursBilled 4.
            this.HoursBilled = Labors.Sum(l => l.CalculatedBilledHours);
            this.HoursWorked = Labors.Sum(l => l.HoursWorked);

            // The displayed technicians come from one call, while AssignedTechnicians comes from a
            // second list used for edit rights and as ExistingTechs.
            var allTechnicians = await AssignmentService.GetAllAssignedTechniciansAsync(WorkOrderId, ct);
            AssignedTechnicians = await AssignmentService.GetAllTechniciansWithAssignmentAsync(WorkOrderId);

            // Null when the logged-in technician is not among them, in which case AddTechnician
            // passes a null CompanyCode.
            LoggedInTechnician = allTechnicians.FirstOrDefault(technician => technician.TechnicianCode == AppSettingService.LoggedInTechnicianCode);

            return allTechnicians;
        }

        protected override bool IsEntityEqualToEntityViewModel(LaborLandingItemCellViewModel vmItem, Technician entity)
        {
            // A row and a technician match by TechnicianCode alone.
            return vmItem.TechnicianCode == entity.TechnicianCode;
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            
            // Work order and labor syncs share one handler and history syncs use its
            // SiteSyncPayload overload; finished posts go to TryUpdateFromPostSyncSuccess.
            subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await TryUpdateFromSuccessfulSync(syncPayload));
            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await TryUpdateFromSuccessfulSync(syncPayload));
            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async postState => await TryUpdateFromPostSyncSuccess(postState));
            subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async (syncPayload) => await TryUpdateFromSuccessfulSync(syncPayload));
        }

        protected override bool DidItemUpdate(LaborLandingItemCellViewModel oldViewModel, LaborLandingItemCellViewModel newViewModel, Technician newEntity)
        {
            // Only the same technician counts, and only when a shown field differs. Hours are
            // compared as text, so two values that print the same count as unchanged.
            return oldViewModel.TechnicianCode == newViewModel.TechnicianCode
                    && (oldViewModel.StartDate != newViewModel.StartDate
                    || oldViewModel.EndDate != newViewModel.EndDate
                    || oldViewModel.IsClockedIn != newViewModel.IsClockedIn
                    || oldViewModel.CanEditLabor != newViewModel.CanEditLabor
                    || oldViewModel.DaysWorked != newViewModel.DaysWorked
                    || oldViewModel.TotalHoursWorked.ToString() != newViewModel.TotalHoursWorked.ToString()
                    || oldViewModel.TechnicianName != newViewModel.TechnicianName
                    || oldViewModel.IsLaborExists != newViewModel.IsLaborExists);
        }

        protected override async Task<Technician> NavigateToDetailAsync(LaborLandingItemCellViewModel itemDetail)
        {
            // In history mode no page is pushed, but the technician is still returned to the base
            // class.
            if (!HistoryNavigation)
            {
                var entityItemIdentifier = new EntityItemIdentifier { ItemId = WorkOrderId.ToString(), ItemType = EntityItemType.WorkOrder };

                var navigationParameters = new NavigationParameters
                {
                    { "WorkOrderCode", WorkOrderCode },
                    { "TechnicianCode", itemDetail.TechnicianCode},
                    { "TechnicianName", itemDetail.TechnicianName},
                };

                await TeamNavigationService.PushSingleTechLaborPage(entityItemIdentifier, navigationParameters);
            }
            return itemDetail.Technician;
        }

        private async Task DoClockInAndUpdateList(string technicianCode, Microsoft.Maui.Devices.Sensors.Location location = null)
        {
            // The clock-in is recorded with the current PhaseDetail and a location that may be
            // null, pushed in the background, then the list is refreshed.
            await LocationService.ClockIn(WorkOrderId, technicianCode, location, PhaseDetail);
            SyncManager.StartBackgroundPush();
            await UpdateListAsync("Work Order clocked in", typeof(Labor), Cts.Token).ConfigureAwait(false);
        }

        private async Task DoClockOutAndUpdateList(string technicianCode, Microsoft.Maui.Devices.Sensors.Location location = null)
        {
            // Clocks out with _laborToClockout, which holds any phase picked in the slide menu.
            await LocationService.ClockOut(WorkOrderId, technicianCode, location, _laborToClockout);
            SyncManager.StartBackgroundPush();
            await UpdateListAsync("Work Order clocked out", typeof(Labor), Cts.Token).ConfigureAwait(false);
        }

        [RelayCommand]
        private async Task AddTechnician()
        {
            // CanNavigate stays false until OnNavigatedTo runs again, so repeated taps open only
            // one modal.
            if (CanNavigate)
            {
                CanNavigate = false;
                var navigationParameters = new NavigationParameters();

                // Multi-select with an empty initial selection; the chosen technicians come back
                // through the Technician branch of OnNavigatedTo.
                var parameter = new SelectionListParameters { SelectionListType = SelectionListType.Technician, IsMultiSelect = true, InitialSelectedItems = new List<Technician>() };
                navigationParameters.Add("ListParameter", parameter);
                navigationParameters.Add("CompanyCode", LoggedInTechnician?.CompanyCode);
                // Loads the assignments only if no fetch has set them yet.
                if (AssignedTechnicians == null)
                {
                    AssignedTechnicians = await AssignmentService.GetAllTechniciansWithAssignmentAsync(WorkOrderId);
                }

                navigationParameters.Add("ExistingTechs", AssignedTechnicians);

                await TeamNavigationService.PushSelectionListModal(navigationParameters, true, true);
            }
        }

        [RelayCommand]
        private async Task HandleClockIn(LaborLandingItemCellViewModel viewModel)
        {
            // IsClockInRequested keeps a second tap from starting another clock-in for the same
            // row.
            if (viewModel.IsClockInRequested == false)
            {
                // Job work orders need a phase first. The slide menu opens with PhaseDetail
                // cleared, which keeps confirm disabled until a phase is picked, and with the
                // default cost type.
                if (WorkOrder.JobWorkOrder)
                {
                    LaborAction = WorkOrderLocalization.ClockIn;
                    CurrentTechForClockInOut = viewModel;
                    PhaseDetail = null;
                    CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                    CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                    ShowSlideMenu = true;
                }
                else
                {
                    // Other work orders clock in at once, and the flag is reset after DoClockIn
                    // returns, since that method logs its own errors.
                    viewModel.IsClockInRequested = true;
                    await DoClockIn(viewModel);
                    viewModel.IsClockInRequested = false;
                }
            }
        }

        private async Task DoClockIn(LaborLandingItemCellViewModel viewModel)
        {
            // Default accuracy, with a timeout taken from WorkOrderConstants.
            var geoRequest = new Microsoft.Maui.Devices.Sensors.GeolocationRequest(Microsoft.Maui.Devices.Sensors.GeolocationAccuracy.Default, TimeSpan.FromMilliseconds(WorkOrderConstants.LocationTimeOutMilliSeconds));
            try
            {
                // The callback runs on a location error and decides through
                // ContinueClockInOutOnLocationException whether to clock in without a location.
                var location = await GeoService.GetLocationAsync(geoRequest, async actionName => 
                        await ContinueClockInOutOnLocationException(isClockIn: true, viewModel.Technician.TechnicianCode, actionName));

                await DoClockInAndUpdateList(viewModel.TechnicianCode, location);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller can always reset its request
                // flag.
                Logger.Log($" {nameof(LaborLandingViewModel)} - {nameof(DoClockIn)} - {ex.Message}");
            }
        }

        private async Task HandleJobWorkorderClockInOut(LaborLandingItemCellViewModel viewModel)
        {
            // Runs only while ClockInOutEnabled is true, meaning PhaseDetail has both a phase code
            // and a cost type.
            if (viewModel != null && ClockInOutEnabled == true)
            {
                // Clock-in path: the menu is hidden, then the technician is clocked in with the
                // chosen PhaseDetail, and the method returns before the clock-out check.
                if (LaborAction == WorkOrderLocalization.ClockIn  && viewModel != null && !viewModel.IsClockInRequested)
                {
                    viewModel.IsClockInRequested = true;
                    ShowSlideMenu = false;
                    await DoClockIn(viewModel);
                    CurrentTechForClockInOut = null;
                    viewModel.IsClockInRequested = false;
                    return;
                }
                if (LaborAction == WorkOrderLocalization.ClockOut && !viewModel.IsClockOutRequested)
                {
                    viewModel.IsClockOutRequested = true;
                    ShowSlideMenu = false;

                    // The chosen phase and cost type are copied onto the clocked-in labor before
                    // DoClockOut passes it to the location service.
                    if(PhaseDetail != null && _laborToClockout != null)
                    {
                        _laborToClockout.PhaseCode = PhaseDetail.PhaseCode;
                        _laborToClockout.PhaseDescription = PhaseDetail.Description;
                        _laborToClockout.CostTypeCode = PhaseDetail.CostTypeCode;
                        _laborToClockout.CostTypeDescription = PhaseDetail.CostTypeDescription;
                    }

                    await DoClockOut(viewModel);
                    CurrentTechForClockInOut = null;
                    viewModel.IsClockOutRequested = false;
                }
            }
        }

        private async Task HandleClockOut(LaborLandingItemCellViewModel viewModel)
        {
            if (!viewModel.IsClockOutRequested)
            {
                // Reloaded so the clocked-in labor found below is current.
                WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, CancellationToken.None);

                if (WorkOrder.JobWorkOrder)
                {
                    // Takes the first of this technician's labors that is still clocked in.
                    _laborToClockout = WorkOrder.Labors.FirstOrDefault(l => l.TechnicianCode == viewModel.TechnicianCode && l.IsClockedIn);
                    // A labor that already has a phase and a cost type is clocked out at once;
                    // otherwise the slide menu asks for them.
                    if (_laborToClockout != null && !string.IsNullOrEmpty(_laborToClockout.PhaseCode) && !string.IsNullOrEmpty(_laborToClockout.CostTypeCode))
                    {
                        viewModel.IsClockOutRequested = true;

                        await DoClockOut(viewModel);
                        viewModel.IsClockOutRequested = false;
                    }
                    else
                    {
                        CostTypeCode = DefaultPhaseForLabor?.CostTypeCode;
                        CostTypeDescription = DefaultPhaseForLabor?.CostTypeDescription;
                        CurrentTechForClockInOut = viewModel;
                        LaborAction = WorkOrderLocalization.ClockOut;
                        ShowSlideMenu = true;
                        // Cleared last so ClockInOutEnabled is false until a phase is picked for
                        // this clock-out.
                        PhaseDetail = null;
                    }
                }
                else
                {
                    viewModel.IsClockOutRequested = true;
                    await DoClockOut(viewModel);
                    viewModel.IsClockOutRequested = false;
                }
            }
        }

        private async Task DoClockOut(LaborLandingItemCellViewModel viewModel)
        {
            // Same request as DoClockIn, with the same timeout.
            var geoRequest = new Microsoft.Maui.Devices.Sensors.GeolocationRequest(Microsoft.Maui.Devices.Sensors.GeolocationAccuracy.Default, TimeSpan.FromMilliseconds(WorkOrderConstants.LocationTimeOutMilliSeconds));
            try
            {
                var location = await GeoService.GetLocationAsync(geoRequest, async actionName => 
                        await ContinueClockInOutOnLocationException(isClockIn: false, viewModel.Technician.TechnicianCode, actionName));
                await DoClockOutAndUpdateList(viewModel.TechnicianCode, location);
            }
            catch (Exception ex)
            {
                Logger.Log($" {nameof(LaborLandingViewModel)} - {nameof(DoClockOut)} - {ex.Message}");
            }
            // Cleared after success or a logged failure, so the next clock-out looks up its labor
            // again.
            _laborToClockout = null;
        }
        

        /// <summary>
        /// Handles a location error through HandleLocationException. Unless the chosen action is
        /// Open_Settings, it clocks in or out with no location, for example after the user
        /// dismisses the prompt.
        /// </summary>
        private async Task ContinueClockInOutOnLocationException(bool isClockIn, string technicianCode, string actionName)
        {
            await HandleLocationException(actionName);
            if (actionName != IxroTraLocalization.Open_Settings)
            {
                if(isClockIn)
                {
                    await DoClockInAndUpdateList(technicianCode, null);
                }
                else
                {
                    await DoClockOutAndUpdateList(technicianCode, null);
                }
                
            }
        }

        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            // Only the profile sync matters here, since it can change the add-technician
            // permission.
            if (syncKey != SyncKey.Profile) return;

            await base.OnProfileSyncCompleted(syncKey);
            CanAddNewTechnician = UserPermission != null && UserPermission.CanAddTech && !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete;
        }

        private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
        {
            if (syncPayload.SyncKey == WorkOrderSyncKey.WorkOrder || syncPayload.SyncKey == WorkOrderSyncKey.Labor)
            {
                // An empty id applies to every work order; any other id must match this one.
                if (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                {
                    // The refresh is tagged WorkOrder or Labor after the sync key.
                    var typeOfSyncData = syncPayload.SyncKey == WorkOrderSyncKey.WorkOrder ? typeof(WorkOrder) : typeof(Labor);
                    if (syncPayload.SyncKey == WorkOrderSyncKey.WorkOrder)
                    {
                        // After a work order sync, the work order is reloaded and the add
                        // permission recomputed before the list refresh.
                        WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, CancellationToken.None);
                        CanAddNewTechnician = UserPermission != null && UserPermission.CanAddTech && !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete;
                    }
                    await UpdateListAsync("Labors post sync finished", typeOfSyncData, Cts.Token, false);
                }
            }
        }

        private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
        {
            if (syncPayload.SyncKey == SiteSyncKey.EntireHistory)
            {
                // An empty id or this work order's job site id triggers a refresh.
                if(string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == WorkOrder?.JobSiteId)
                {
                    await UpdateListAsync("Labors post sync finished", typeof(Labor), Cts.Token, false);
                }
            }
        }

        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            // Only finished, error-free posts of labor items refresh the list, and the refresh is
            // not tied to Cts.
            if (!postState.HasError && !postState.IsPosting && postState.ItemIdentifier.ItemType == EntityItemType.Labor)
            {
                await UpdateListAsync("Labors post sync finished", typeof(Labor), CancellationToken.None, false);
            }
        }

        [RelayCommand]
        private async Task PhaseCostTypeTapped()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                var navigationParameters = new NavigationParameters();
                // The initial selection mirrors the current cost type and phase, or is null when
                // no cost type is set; the pick returns through the Phase/LaborCostType branch of
                // OnNavigatedTo.
                var parameter = new SelectionListParameters { SelectionListType = SelectionListType.LaborCostType, InitialSelectedItems = string.IsNullOrEmpty(CostTypeCode) ? null : new List<Phase> { new() {  CostTypeCode = CostTypeCode, PhaseCode = PhaseDetail?.PhaseCode, Description = PhaseDetail?.Description,
                    CostTypeDescription = CostTypeDescription, JobCode = WorkOrder?.JobCode } }, IsMultiSelect = false, };
                navigationParameters.Add("ListParameter", parameter);
                navigationParameters.Add("CompanyCode", WorkOrder?.CompanyCode);
                navigationParameters.Add("JobCode", WorkOrder?.JobCode);
                navigationParameters.Add("WorkOrderId", WorkOrderId);
                navigationParameters.Add("isNewRecordForSelectionList", true);
                navigationParameters.Add("DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultLaborCostType);

                await TeamNavigationService.PushSelectionListModal(navigationParameters);
            }
        }

        private void UpdateClockInOutEnabled()
        {
            // Both values are needed; a cost type with an empty phase code gives false.
            ClockInOutEnabled = !string.IsNullOrEmpty(PhaseDetail?.CostTypeCode) && !string.IsNullOrEmpty(PhaseDetail?.PhaseCode);
        }

        public override void Dispose()
        {
            // Base cleanup runs first, then references are dropped. Setting PhaseDetail to null
            // still raises its change notifications.
            base.Dispose();

            CurrentTechForClockInOut = null;

            PhaseDetail = null;
            DefaultPhaseForLabor = null;

            Labors = null;

            WorkOrder = null;
            WorkOrderNumber = null;
            LoggedInTechnician = null;
            AssignedTechnicians = null;

            WorkOrderService = null;
            LaborService = null;
            AssignmentService = null;
            GeoService = null;
            LocationService = null;
            PhaseCostTypeService = null;

            _laborToClockout = null;
        }
    }
}
