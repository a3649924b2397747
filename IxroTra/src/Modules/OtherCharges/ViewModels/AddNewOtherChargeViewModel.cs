/*
 * Lets the user pick one or more other-charge items from the company's catalog and record them as
 * new charges on a work order. Initialize reads the work order arguments, starts a background pull
 * and loads the list through the base class's UpdateListAsync, whose overrides here supply the
 * items and their row view models; a sync-success event reloads the list later. Rows are toggled
 * by code, and for a job work order a phase and cost type must also be picked in a selection modal
 * whose result arrives in OnNavigatedTo. UpdateCanSave joins these into CanSave, which gates the
 * navigation bar's Save button and the unsaved-changes prompt on close. Saving stores one
 * OtherCharge per selected row, starts a background push and goes back, with CanNavigate shared by
 * save, close and the modal push to keep them from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.OtherCharges.ViewModels
{
    /// <summary>
    /// Rows are AddNewOtherChargeItemViewModel wrappers over OtherChargeItem entities; ItemList,
    /// SyncManager, NavigationToken, Cts and UpdateListAsync used below come from the base type.
    /// </summary>
    public class AddNewOtherChargeViewModel : ItemListViewModelBase<OtherChargeItem, AddNewOtherChargeItemViewModel, ITeamNavigationService>
    {
        #region Services

        private IOtherChargesService _otherChargesService;

        public IOtherChargesService OtherChargesService
        {
            get => _otherChargesService;
            set
            {
                // Setters in this class return early on an equal value, so change notifications
                // fire only on a real change; strings compare ordinally, so a difference in case
                // counts as a change.
                if (Equals(_otherChargesService, value))
                {
                    return;
                }

                _otherChargesService = value;
                RaisePropertyChanged(nameof(OtherChargesService));
            }
        }

        private ISyncInfoService _syncInfoService;

        public ISyncInfoService SyncInfoService
        {
            get => _syncInfoService;
            set
            {
                if (Equals(_syncInfoService, value))
                {
                    return;
                }

                _syncInfoService = value;
                RaisePropertyChanged(nameof(SyncInfoService));
            }
        }

        private IWorkOrderRepository _workOrderRepository;

        public IWorkOrderRepository WorkOrderRepository
        {
            get => _workOrderRepository;
            set
            {
                if (Equals(_workOrderRepository, value))
                {
                    return;
                }

                _workOrderRepository = value;
                RaisePropertyChanged(nameof(WorkOrderRepository));
            }
        }

        #endregion

        /// <summary>
        /// Set once in the constructor; read only by GetCurrentItems to choose the empty-list
        /// message.
        /// </summary>
        public IConnectionService ConnectionService { get; }

        /// <summary>
        /// Passed as the loaded type to both UpdateListAsync calls in this class.
        /// </summary>
        protected override Type SyncingContentType => typeof(OtherChargeItem);

        private Guid _workOrderId;
        public Guid WorkOrderId
        {
            get => _workOrderId;
            set
            {
                if (_workOrderId == value)
                {
                    return;
                }

                _workOrderId = value;
                RaisePropertyChanged(nameof(WorkOrderId));
            }
        }

        private string _workOrderCode;
        public string WorkOrderCode
        {
            get => _workOrderCode;
            set
            {
                if (string.Equals(_workOrderCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _workOrderCode = value;
                RaisePropertyChanged(nameof(WorkOrderCode));
            }
        }

        private string _workOrderNumber;
        public string WorkOrderNumber
        { 
            get => _workOrderNumber;
            set
            {
                if (string.Equals(_workOrderNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _workOrderNumber = value;
                RaisePropertyChanged(nameof(WorkOrderNumber));
            }
        }

        private bool _isOtherChargeItemsSynced;
        /// <summary>
        /// Set by GetCurrentItems only when the list comes back empty: true when the other-charge
        /// item type has a recorded last sync time.
        /// </summary>
        public bool IsOtherChargeItemsSynced
        {
            get => _isOtherChargeItemsSynced;
            set
            {
                if (_isOtherChargeItemsSynced == value)
                {
                    return;
                }

                _isOtherChargeItemsSynced = value;
                RaisePropertyChanged(nameof(IsOtherChargeItemsSynced));
            }
        }

        private string _emptyOtherChargeItemsText;
        /// <summary>
        /// Chosen in GetCurrentItems only for an empty list; it keeps its last value after items
        /// appear.
        /// </summary>
        public string EmptyOtherChargeItemsText
        {
            get => _emptyOtherChargeItemsText;
            set
            {
                if (string.Equals(_emptyOtherChargeItemsText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _emptyOtherChargeItemsText = value;
                RaisePropertyChanged(nameof(EmptyOtherChargeItemsText));
            }
        }

        #region Commands

        private ICommand _refreshingCommand;
        public ICommand RefreshingCommand
        {
            // Each command is created on first read and cached, so bindings always get the same
            // instance.
            get => _refreshingCommand ?? (_refreshingCommand = new DelegateCommand(() => DoRefreshList()));
        }

        private ICommand _selectNewChargeCommand;
        public ICommand SelectNewChargeCommand
        {
            // Takes the tapped row view model as its parameter and hands it to DoSelectNewCharge.
            get => _selectNewChargeCommand ??
                   (_selectNewChargeCommand = new DelegateCommand<AddNewOtherChargeItemViewModel>(vm => DoSelectNewCharge(vm)));
        }

        private ICommand _closeCommand;
        public ICommand CloseCommand
        {
            get => _closeCommand ?? (_closeCommand = new DelegateCommand(async () => await ExitPage()));
        }

        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get => _saveCommand ?? (_saveCommand = new DelegateCommand(async () => await AddOtherCharge()));
        }

        private ICommand _phaseCostTypeTappedCommand;
        public ICommand PhaseCostTypeTappedCommand
        {
            // Runs NavigateToPhaseCostTypeSelectionList, which ignores taps while CanNavigate is
            // false.
            get => _phaseCostTypeTappedCommand ?? (_phaseCostTypeTappedCommand = new DelegateCommand(async () => await NavigateToPhaseCostTypeSelectionList()));
        }

        #endregion

        #region Completed Form Data

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value)
                {
                    return;
                }

                _isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        private bool _canSave;
        /// <summary>
        /// Written only by UpdateCanSave; read by CanExecuteRightButton and by ExitPage to decide
        /// whether to prompt.
        /// </summary>
        public bool CanSave 
        { 
            get => _canSave;
            set
            {
                if (_canSave == value)
                {
                    return;
                }

                _canSave = value;
                // Re-queries the navigation bar's Save command, whose CanExecuteRightButton
                // returns CanSave, so the button enables and disables with this value.
                RightButtonCommand.NotifyCanExecuteChanged();
                RaisePropertyChanged(nameof(CanSave));
            }
        }

        private bool _isJobWorkOrder;
        /// <summary>
        /// Set only in Initialize, and only to true; when true, saving needs PhaseCode and
        /// CostTypeCode and each new charge gets the phase and cost type fields.
        /// </summary>
        public bool IsJobWorkOrder
        {
            get => _isJobWorkOrder;
            set
            {
                if (_isJobWorkOrder == value)
                {
                    return;
                }

                _isJobWorkOrder = value;
                RaisePropertyChanged(nameof(IsJobWorkOrder));
            }
        }

        private string _jobCode;
        /// <summary>
        /// Read from the work order in Initialize; scopes the phase modal and goes into its initial
        /// selection.
        /// </summary>
        public string JobCode
        {
            get => _jobCode;
            set
            {
                if (string.Equals(_jobCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _jobCode = value;
                RaisePropertyChanged(nameof(JobCode));
            }
        }

        /// <summary>
        /// Example: with no CostTypeCode the not-selected text is shown; with CostTypeCode "L" and
        /// no PhaseCode the format gets the cost type code and description; with PhaseCode "100"
        /// and no PhaseDescription it gets "100" and "L"; otherwise phase code, phase description
        /// and cost type code.
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                string detail;
                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    detail = IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                else if (string.IsNullOrEmpty(PhaseCode))
                {
                    detail = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
                }
                else
                {
                    if (string.IsNullOrEmpty(PhaseDescription))
                    {
                        detail = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
                    }
                    else
                    {
                        detail = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
                    }
                }

                return detail;
            }
        }

        private string _costTypeCode;
        public string CostTypeCode
        {
            get => _costTypeCode;
            set
            {
                if (string.Equals(_costTypeCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _costTypeCode = value;

                // The derived text is raised along with the field so the bound label refreshes;
                // UpdateCanSave then re-checks the job work order rule, which needs both PhaseCode
                // and CostTypeCode.
                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(CostTypeCode));
                UpdateCanSave();
            }
        }

        private string _phaseCode;
        public string PhaseCode
        { 
            get => _phaseCode;
            set
            {
                if (string.Equals(_phaseCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phaseCode = value;

                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(PhaseCode));
                UpdateCanSave();
            }
        }

        private string _phaseDescription;
        public string PhaseDescription
        {
            get => _phaseDescription;
            set
            {
                if (string.Equals(_phaseDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phaseDescription = value;

                RaisePropertyChanged(nameof(PhaseCostTypeDetail));
                RaisePropertyChanged(nameof(PhaseDescription));
                UpdateCanSave();
            }
        }

        private string _costTypeDescription;
        public string CostTypeDescription
        {
            get => _costTypeDescription;
            set
            {
                if (string.Equals(_costTypeDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _costTypeDescription = value;

                RaisePropertyChanged(nameof(CostTypeDescription));
                // Re-evaluates CanSave like the other three phase and cost type setters, although
                // this field itself is not part of the rule.
                UpdateCanSave();
            }
        }

        #endregion

        public AddNewOtherChargeViewModel(INavigationService navigationService, 
                                         ITeamNavigationService teamNavigationService,
                                         IEventAggregator eventAggregator,
                                         INavigationMenuViewModel navigationMenuViewModel,  
                                         ILogger logger,
                                         IAppSettingService appSettingService,
                                         IAlertPopupService alertPopupService,
                                         ISyncManager syncManager,
                                         IOtherChargesService otherChargesService,
                                         ISyncInfoService syncInfoService,
                                         IWorkOrderRepository workOrderRepository,
                                         IConnectionService connectionService)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            // The first three services go through their notifying setters; ConnectionService is
            // get-only and can be set only here.
            OtherChargesService = otherChargesService;
            SyncInfoService = syncInfoService;
            WorkOrderRepository = workOrderRepository;
            ConnectionService = connectionService;
        }

        /// <summary>
        /// A new navigation reads the work order arguments, then loads the list. A return from the
        /// phase selection modal is handled in OnNavigatedTo.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Taps are allowed from the start; only a save or the modal push clears this again.
            CanNavigate = true;
            try
            {
                // NavigationToken is handed to Task.Run: if it is already cancelled when the work
                // would start, the await throws TaskCanceledException, which the catch below logs.
                await Task.Run(async () =>
                {
                    // Argument reading runs only on a new navigation; a return to this page keeps
                    // the values read the first time.
                    if (IsNewNavigation(parameters) && parameters != null)
                    {
                        var workOrderText = WorkOrderLocalization.Workorder_NavigationBar_Title;
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        if (WorkOrderCode != null)
                        {
                            // Example: code "1234" gives the localized work order title, a space,
                            // then "1234"; a null code leaves WorkOrderNumber unset.
                            WorkOrderNumber = $@"{workOrderText} {WorkOrderCode}";
                        }

                        WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                        // A missing or false IsJobWorkOrder argument leaves IsJobWorkOrder false
                        // and JobCode unset.
                        if (parameters.TryGetValue("IsJobWorkOrder", out bool isJobWorkOrder) && isJobWorkOrder)
                        {
                            IsJobWorkOrder = isJobWorkOrder;

                            var workOrder = await WorkOrderRepository.Read(WorkOrderId);
                            // If the repository finds no work order for the id, JobCode becomes
                            // null.
                            JobCode = workOrder?.JobCode;
                        }
                    }

                    // The pull is started without awaiting it, so the list fetch below reads
                    // stored items at once; items the pull brings in reach the list through the
                    // sync-success subscription.
                    Task.Run(() => 
                    {
                        var syncKey = new EntityItemIdentifier() { ItemType = EntityItemType.OtherChargeItems };
                        SyncManager.StartBackgroundPull<OtherChargeItem>(false, syncKey);
                    });
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                    // Set only after the first fetch returns, which OnDisappearing checks before
                    // cancelling.
                    IsInitialFetchDone = true;
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException exception)
            {
                Logger.Log($"Task cancelled on AddNewOtherChargeViewModel - OnNavigatingTo - {exception.Message}");
            }
        }

        /// <summary>
        /// A return from the phase selection modal reads the chosen Phase. Initialize runs only
        /// when the page is first opened, so the result is read here.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // A non-new navigation with parameters is a return from the phase selection modal; a
            // return without parameters changes nothing here.
            if (parameters != null && parameters.Count > 0 && !IsNewNavigation(parameters))
            {
                // NavigateToPhaseCostTypeSelectionList leaves CanNavigate false. Coming back to
                // this page is what re-enables taps.
                CanNavigate = true;
                // Both casts use "as", so a missing list parameter or a selection that is not a
                // Phase yields null and leaves the current choice unchanged.
                var listParam = parameters[SelectionListNavParams.ListParameter] as SelectionListParameters;
                var phaseCostType = listParam?.SelectedListItemsForBack as Phase;

                if (phaseCostType != null)
                {
                    // Update selected phase cost type container
                    if (phaseCostType != null)
                    {
                        // Each setter re-runs UpdateCanSave, so Save reflects the new choice as
                        // soon as it is applied.
                        CostTypeCode = phaseCostType.CostTypeCode;
                        PhaseDescription = phaseCostType.Description;
                        PhaseCode = phaseCostType.PhaseCode;
                        CostTypeDescription = phaseCostType.CostTypeDescription;
                    }
                }
            }
        }

        /// <summary>
        /// Called by the page when it leaves the screen: an initial fetch still running is
        /// cancelled, as the page will not show its result.
        /// </summary>
        private bool IsInitialFetchDone { get; set; }

        public void OnDisappearing()
        {
            // Cancels only while the first fetch is unfinished and the token is not already
            // cancelled; once IsInitialFetchDone is true, leaving the page cancels nothing.
            if (NavigationToken is { IsCancellationRequested: false } && !IsInitialFetchDone)
            {
                NavigationToken.Cancel();
            }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // Any successful other-charge sync reloads the list, including the pulls started by
            // Initialize and DoRefreshList.
            subscriber.Subscribe<OtherChargesItemSyncSuccessfulEvent, SyncKey>(async syncKey => await TryUpdateFromSyncSuccess(syncKey));
        }

        async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
        {
            // Events carrying any other key are ignored.
            if (syncKey == SyncKey.OtherChargeItems)
            {
                await UpdateListAsync("Other Charges Items Sync Completed", SyncingContentType, Cts.Token
                    );
            }
        }

        protected override async Task<OtherChargeItem> NavigateToDetailAsync(AddNewOtherChargeItemViewModel itemDetail)
        {
            // No page is pushed; the row's entity is returned as an already completed task.
            return await Task.FromResult(itemDetail.OtherChargeItem);
        }

        protected override bool IsEntityEqualToEntityViewModel(AddNewOtherChargeItemViewModel vmItem,
                                                               OtherChargeItem entity)
        {
            // Rows and entities are matched by OtherCostItemCode alone, so two entities with the
            // same code count as the same row.
            return vmItem.OtherCostItemCode == entity.OtherCostItemCode;
        }

        protected override AddNewOtherChargeItemViewModel CreateItemViewModel(OtherChargeItem item)
        {
            // Carries the selection over from an existing row with the same code, so a reload
            // after a sync keeps the user's picks. Example: if row "10" is selected, the new view
            // model for "10" starts selected; a code not on the list starts unselected.
            var existingVm = ItemList.FirstOrDefault(i => i.OtherCostItemCode == item.OtherCostItemCode);
            return new AddNewOtherChargeItemViewModel(item, existingVm?.IsSelected == true);
        }

        protected override async Task<List<OtherChargeItem>> GetCurrentItems(CancellationToken ct)
        {
            // Items are read for the current company only, from what the service returns.
            var otherChargeItems = await OtherChargesService.GetOtherChargeItemsAsync(AppSettingService.CurrentCompanyCode, ct);

            if (otherChargeItems.IsNullOrEmpty())
            {
                var syncKey = new EntityItemIdentifier() { ItemType = EntityItemType.OtherChargeItems };
                // The last sync time tells whether this item type was ever synced; a null time
                // means it never was.
                var lastSyncedTime = await SyncInfoService.GetLastSyncedTimeForEntity(syncKey);
                IsOtherChargeItemsSynced = lastSyncedTime != null;
                // No_Values is shown when the device is online, the app is in demo mode or the
                // items were synced before; otherwise the no-network text says the other charge
                // items could not be fetched.
                EmptyOtherChargeItemsText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || IsOtherChargeItemsSynced
                    ? WorkOrderLocalization.No_Values
                    : string.Format(IxroTraLocalization.NoValuesNoNetwork, "other charge items");
            }

            // Codes are ordered with the commons StringsAsNumbersComparer rather than the default
            // string ordering.
            return otherChargeItems
                   .OrderBy(o => o.OtherCostItemCode, new IxroTra.Commons.Helpers.StringsAsNumbersComparer())
                   .ToList();
        }

        void DoRefreshList()
        {
            // IsRefreshing is cleared as soon as StartBackgroundPull returns, so the
            // pull-to-refresh indicator does not wait for the data; new items arrive through the
            // sync-success subscription.
            IsRefreshing = true;
            var syncKey = new EntityItemIdentifier { ItemType = EntityItemType.OtherChargeItems };
            SyncManager.StartBackgroundPull<OtherChargeItem>(true, syncKey);
            IsRefreshing = false;
        }

        void DoSelectNewCharge(AddNewOtherChargeItemViewModel viewModel)
        {
            // The toggle runs on the main thread because ItemList and each row's IsSelected are
            // bound to the UI.
            IxroTra.Helpers.MainThreadHelper.InvokeOnMainThreadAsync(() =>
            {
                var index = ItemList.IndexOf(i => i.OtherCostItemCode == viewModel.OtherCostItemCode);
                // A code not found in the list gives -1 and toggles nothing, but CanSave is still
                // recomputed.
                if (index >= 0)
                {
                    ItemList[index].IsSelected = !ItemList[index].IsSelected;
                }

                UpdateCanSave();
            });
        }

        /// <summary>
        /// The navigation bar's Save and close buttons run these.
        /// </summary>
        public override async Task RightButton()
        {
            // Save on the navigation bar runs the same path as SaveCommand.
            await AddOtherCharge();
        }

        /// <summary>
        /// Read by the right button command each time CanSave raises NotifyCanExecuteChanged.
        /// </summary>
        public override bool CanExecuteRightButton() => CanSave;

        public override async Task CloseImageClicked()
        {
            await ExitPage();
        }

        async Task ExitPage()
        {
            // A save or modal push in progress has cleared CanNavigate, so close taps are ignored
            // until it is restored.
            if (!CanNavigate)
            {
                return;
            }

            // A prompt appears only when the current selection could be saved; a selection that is
            // incomplete for a job work order leaves without asking.
            if (CanSave)
            {
                var alertButtons = new List<AlertButton>()
                {
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = async action => await AlertAction(action),
                        ButtonType = AlertButtonType.Ok
                    },
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = async action => await AlertAction(action),
                        ButtonType = AlertButtonType.Cancel
                    }
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                    IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtons);
            }
            else
            {
                await GoBack();
            }
        }

        async Task AlertAction(string action)
        {
            // The tapped button is matched by its localized name: the Save text saves, and any
            // other name, including Discard, goes back without saving.
            if (action == IxroTraLocalization.Save)
            {
                await AddOtherCharge();
            }
            else
            {
                await GoBack();
            }
        }

        void UpdateCanSave()
        {
            // Example: one selected row on a non-job work order gives true; on a job work order
            // with PhaseCode "100" but no CostTypeCode it gives false; no selected rows always
            // gives false.
            CanSave = ItemList.Any(i => i.IsSelected) && (!IsJobWorkOrder || (!string.IsNullOrEmpty(PhaseCode) && !string.IsNullOrEmpty(CostTypeCode)));
        }

        async Task AddOtherCharge()
        {
            // Clearing CanNavigate before the first await keeps a second Save tap or a close tap
            // from running while charges are stored.
            if (CanNavigate)
            {
                CanNavigate = false;

                // One new charge is built for each selected row, in list order.
                var newCharges = ItemList
                                 .Where(x => x.IsSelected)
                                 .Select(CreateNewOtherCharge)
                                 .ToList();

                // The charges are stored before the push is started, so the push can find them.
                await OtherChargesService.AddNewOtherCharges(newCharges);

                // Push added cost items  
                Task.Run(() => { SyncManager.StartBackgroundPush(true); }).ConfigureAwait(false);
                // The push started just above is not awaited, so the page leaves without waiting
                // for the upload; taps are re-enabled before going back.
                CanNavigate = true;
                await GoBack();
            }
        }

        OtherCharge CreateNewOtherCharge(AddNewOtherChargeItemViewModel selectedItem)
        {
            var newCharge = new OtherCharge();
            // Each call gets a fresh id, so every selected row becomes its own record even when
            // codes repeat across saves.
            newCharge.Id = Guid.NewGuid();
            newCharge.CompanyCode = AppSettingService.CurrentCompanyCode;
            newCharge.OtherCostItemCode = selectedItem.OtherCostItemCode;
            newCharge.OtherChargeItem = selectedItem.OtherChargeItem;
            newCharge.WorkOrderId = WorkOrderId;
            // The UTC modification time, IsSynced false and MarkForSending are set on every new
            // charge before it is stored.
            newCharge.LastModified = DateTime.UtcNow;
            newCharge.IsSynced = false;
            newCharge.MarkForSending();

            // Phase and cost type are copied only for a job work order; other charges leave those
            // fields unset.
            if (IsJobWorkOrder)
            {
                newCharge.PhaseCode = PhaseCode;
                newCharge.PhaseDescription = PhaseDescription;
                newCharge.CostTypeCode = CostTypeCode;
                newCharge.CostTypeDescription = CostTypeDescription;
            }

            return newCharge;
        }

        async Task NavigateToPhaseCostTypeSelectionList()
        {
            if (CanNavigate)
            {
                // Cleared to block a second tap while the modal opens; OnNavigatedTo sets it back
                // when the modal returns to this page.
                CanNavigate = false;
                var navParams = new NavigationParameters();
                // The current pick, when complete, is passed as the initial selection so the
                // single-select list can start from it.
                var listParameters = new SelectionListParameters
                {
                    SelectionListType = SelectionListType.PhaseCostType,
                    InitialSelectedItems = PopulateInitialSelectedItems(),
                    IsMultiSelect = false  
                };
                navParams.Add(SelectionListNavParams.ListParameter, listParameters);
                navParams.Add(SelectionListNavParams.CompanyCode, AppSettingService.CurrentCompanyCode);
                navParams.Add(SelectionListNavParams.JobCode, JobCode);
                navParams.Add(SelectionListNavParams.WorkOrderId, WorkOrderId);

                // A single-select cost type list, then its phase list, scoped to the current
                // company, job and work order; the phase list goes back past both to this page.
                await TeamNavigationService.PushSelectionListModal(navParams);
            }
        }

        List<Phase> PopulateInitialSelectedItems()
        {
            // An initial selection needs both PhaseCode and CostTypeCode; otherwise null is passed
            // and the list opens with nothing selected.
            if (!string.IsNullOrEmpty(PhaseCode) && !string.IsNullOrEmpty(CostTypeCode))
            {
                return new List<Phase>()
                {
                    new Phase()
                    {
                        // The Phase is built from the current fields plus JobCode, mirroring what
                        // OnNavigatedTo reads back from the selected Phase.
                        CostTypeCode = CostTypeCode,
                        PhaseCode = PhaseCode,
                        Description = PhaseDescription,
                        CostTypeDescription = CostTypeDescription,
                        JobCode = JobCode
                    },
                };
            }

            return null;
        }
    }
}
