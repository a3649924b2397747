/*
 * Drives a page that adds a task to a work order or edits an existing one, choosing add mode when
 * no item id arrives in the navigation parameters. Initialize loads the work order, sets the price
 * permission flags, picks up any task item chosen on the previous page and then copies either a
 * new or a fetched WorkOrderTask into the bound properties. Each editable setter calls
 * UpdateCanSave, which compares the edited values with that WorkOrderTask and so enables the save
 * button and decides whether closing asks about unsaved changes. Saving writes the values back to
 * the task, adds or updates it through TaskService, starts a background push and navigates back.
 * The shared CanNavigate flag blocks a second save or navigation while one is in progress, and
 * OnNavigatedTo resets it when the site equipment selection page returns its choice.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using System.ComponentModel;
using System.Windows.Input;

namespace IxroTra.Modules.Tasks.ViewModels
{
    public partial class AddOrEditTaskViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>, IDisposable
    {
        /// <summary>
        /// Its token is passed to TaskService.GetTaskAsync when an existing task is loaded.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private string? _siteEquipmentCode;
        private string? _siteEquipmentDescription;
        private decimal _quantity;
        private decimal _price;
        private decimal _sellPrice;
        private bool _isTakeCompleted;
        private bool _isServiceContractAvailable;
        private string _contractNumber;
        /// <summary>
        /// Guid.Empty here means the page is adding a new task rather than editing one.
        /// </summary>
        private Guid _taskId;
        /// <summary>
        /// Kept so that the relative back navigation after adding a task can pass the same
        /// parameters on.
        /// </summary>
        private INavigationParameters _navigationParameters;
        private bool isAddTask;
        private Dictionary<string, object> navParams = new Dictionary<string, object>();

        /// <summary>
        /// Raising the command's can-execute change lets the save button enable or disable as soon
        /// as UpdateCanSave changes this value.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RightButtonCommand))]
        public bool canSave;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PageTitle))]
        public string taskCode;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PageTitle))]
        public string taskDescription;

        [ObservableProperty]
        public string taskNote;

        [ObservableProperty]
        public Guid workOrderId;

        [ObservableProperty]
        public bool isDeleted;

        /// <summary>
        /// The dependent properties are computed from the work order's service contract, so
        /// bindings to them refresh whenever a new work order is assigned.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsServiceContractAvailable))]
        [NotifyPropertyChangedFor(nameof(ShowServiceContractSelection))]
        public WorkOrder workOrder;

        [ObservableProperty]
        public bool isJobWorkOrder;

        [ObservableProperty]
        public bool isPriceInEditMode;

        [ObservableProperty]
        public bool canEditPrice;

        [ObservableProperty]
        public bool isProposedWorkOrder;

        /// <summary>
        /// Set before InitializeProperties runs, because CreateNewTask takes the task item and its
        /// price from it.
        /// </summary>
        [ObservableProperty]
        private TaskItem selectedTaskItem;

        [ObservableProperty]
        public bool canShowPrice;

        [ObservableProperty]
        public SiteEquipment siteEquipment;

        private ICommand _deleteCommand;
        private ICommand _changeSiteEquipmentCommand;
        private ICommand _closeCommand;

        public AddOrEditTaskViewModel(IAlertPopupService alertPopupService,
                                      ITaskService taskService,
                                      IPageDialogService pageDialogService,
                                      IWorkOrderRepository workOrderRepository,
                                      INavigationService navigationService,
                                      ITeamNavigationService teamNavigationService,
                                      IEventAggregator eventAggregator,
                                      INavigationMenuViewModel navigationMenuViewModel,
                                      ILogger logger,
                                      IAppSettingService appSettingService,
                                      ISyncManager syncManager,
                                      IKeyBoardHelper keyBoardHelper)
             : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            TaskService = taskService;
            WorkOrderRepository = workOrderRepository;
            PageDialogService = pageDialogService;
            KeyBoardHelper = keyBoardHelper;
        }

        public SelectionListParameters NavigationParameters { get; set; }

        public ITaskService TaskService { get; }
        public IWorkOrderRepository WorkOrderRepository { get; }

        public IPageDialogService PageDialogService { get; }

        public IKeyBoardHelper KeyBoardHelper { get; set; }

        /// <summary>
        /// The setter refreshes the title, subtitle and save state because all of them depend on
        /// the add or edit mode.
        /// </summary>
        public bool IsAddTask
        {
            get { return isAddTask; }
            private set
            {
                isAddTask = value;
                OnPropertyChanged(nameof(PageTitle));
                OnPropertyChanged(nameof(PageSubTitle));
                OnPropertyChanged(nameof(CanSave));
                OnPropertyChanged(nameof(WorkOrderTask));
                OnPropertyChanged(nameof(IsAddTask));
            }
        }

        /// <summary>
        /// In add mode, code T1 with description Paint gives "T1-Paint", or just "T1" when the
        /// description is empty; in edit mode only the description is shown.
        /// </summary>
        public string PageTitle
        {
            get
            {
                return IsAddTask ?
                       string.IsNullOrEmpty(TaskDescription) ? TaskCode : $"{TaskCode}-{TaskDescription}"
                       : TaskDescription;
            }
        }

        public string PageSubTitle
        {
            get
            {
                return IsAddTask ?
                      string.Empty : IxroTraLocalization.Tasks;
            }
        }

        public WorkOrderTask? WorkOrderTask { get; set; }

        /// <summary>
        /// Display text for the chosen equipment: nothing selected when the code is empty,
        /// otherwise the loaded SiteEquipment's own code and description, then the stored
        /// description, then the bare code.
        /// </summary>
        public string SiteEquipmentDetail
        {
            get
            {
                var siteEquipMentDtl = string.Empty;
                if (string.IsNullOrEmpty(SiteEquipmentCode))
                {
                    siteEquipMentDtl = TaskLocalization.NotSelected;
                }
                else if (SiteEquipment != null && !string.IsNullOrEmpty(SiteEquipment.Description))
                {
                    siteEquipMentDtl = $"{SiteEquipment.SiteEquipmentCode} - {SiteEquipment.Description}";
                }
                else if (!string.IsNullOrEmpty(SiteEquipmentDescription))
                {
                    siteEquipMentDtl = $"{SiteEquipmentCode} - {SiteEquipmentDescription}";
                }
                else
                {
                    siteEquipMentDtl = $"{SiteEquipmentCode}";
                }
                return siteEquipMentDtl;
            }
        }

        public decimal Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(Quantity));
            }
        }

        public decimal SellPrice
        {
            get { return _sellPrice; }
            set
            {
                _sellPrice = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(SellPrice));
            }
        }

        public decimal Price
        {
            get { return _price; }
            set
            {
                _price = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(Price));
            }
        }

        public bool IsTaskCompleted
        {
            get { return _isTakeCompleted; }
            set
            {
                _isTakeCompleted = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(IsTaskCompleted));
            }
        }

        /// <summary>
        /// Turning this on keeps any existing contract number or falls back to the work order's
        /// service contract code; turning it off clears the number to string.Empty. Both paths go
        /// through ContractNumber's setter, so the save state is recalculated.
        /// </summary>
        public bool IsServiceContractAvailable
        {
            get { return _isServiceContractAvailable; }
            set
            {
                _isServiceContractAvailable = value;

                ContractNumber = _isServiceContractAvailable ? string.IsNullOrEmpty(ContractNumber) ? WorkOrder?.ServiceContract?.ServiceContractCode
                                                                                                                : ContractNumber
                                                                     : string.Empty;

                OnPropertyChanged(nameof(IsServiceContractAvailable));
                OnPropertyChanged(nameof(ContractNumber));
            }
        }

        public string ContractNumber
        {
            get { return _contractNumber; }
            set
            {
                _contractNumber = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(ContractNumber));
            }
        }

        /// <summary>
        /// False when there is no work order or its service contract code is blank, so the contract
        /// choice is offered only when a contract exists.
        /// </summary>
        public bool ShowServiceContractSelection
        {
            get
            {
                return WorkOrder != null ? !string.IsNullOrWhiteSpace(WorkOrder.ServiceContract?.ServiceContractCode) : false;
            }
        }

        public string? SiteEquipmentCode
        {
            get { return _siteEquipmentCode; }
            set
            {
                _siteEquipmentCode = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(SiteEquipmentCode));
                OnPropertyChanged(nameof(SiteEquipmentDetail));
            }
        }

        public string? SiteEquipmentDescription
        {
            get { return _siteEquipmentDescription; }
            set
            {
                _siteEquipmentDescription = value;
                UpdateCanSave();
                OnPropertyChanged(nameof(SiteEquipmentDetail));
            }
        }

        /// <summary>
        /// Each command is created once on first access and reused afterwards.
        /// </summary>
        public ICommand DeleteCommand => _deleteCommand ??= new Command(async () => await DeleteTask());

        public ICommand ChangeSiteEquipmentCommand => _changeSiteEquipmentCommand ??= new Command(async () => await 
                                                            NavigateToSiteEquipmentSelectionList());

        public ICommand CloseCommand => _closeCommand ??= new Command(async () => await ExitEditTaskPage());

        /// <summary>
        /// Only TaskCanceledException is caught here; the rest of the setup runs only on a new
        /// navigation, not on a return from another page.
        /// </summary>
        public async override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;
            try
            {
                // The filter reads WorkOrderId when the event is raised, so the deleted-work-order
                // popup appears only for this page's work order and only while CanRaisePopup is
                // true.
                EventAggregator.GetEvent<WorkOrderDeletedEvent>()
                               .Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                                          deletedWorkOrder =>
                                          {
                                              return deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup;
                                          });

                if (IsNewNavigation(parameters))
                {
                    _navigationParameters = parameters;
                    _taskId = parameters.GetParameter<Guid>("ItemId");
                    WorkOrderId = parameters.GetParameter<Guid>("ParentItemId");
                    // An empty ItemId means add mode; setting IsAddTask refreshes the title,
                    // subtitle and save state bindings.
                    IsAddTask = (_taskId == Guid.Empty);

                    WorkOrder = await WorkOrderRepository.Read(WorkOrderId);
                    if (WorkOrder != null)
                    {
                        IsJobWorkOrder = WorkOrder.JobWorkOrder;
                        IsProposedWorkOrder = WorkOrder.Proposed;

                    }

                    // Demo mode grants both price flags; otherwise they require a permission
                    // object that allows them, and a null one leaves both false.
                    CanEditPrice = AppSettingService.AppInDemoMode || (UserPermission != null && UserPermission.CanEditTaskPrice);
                    CanShowPrice = AppSettingService.AppInDemoMode || (UserPermission != null && UserPermission.CanViewPricing);

                    // In add mode the task item picked on the selection list arrives here and must
                    // be stored before InitializeProperties calls CreateNewTask.
                    if (IsAddTask && parameters.TryGetValue<SelectionListParameters>("ListParameter", out var selectionListParameters))
                    {
                        if (selectionListParameters.SelectedListItemsForBack is TaskItem selectedProductItem)
                        {
                            SelectedTaskItem = selectionListParameters.SelectedListItemsForBack as TaskItem;
                        }
                    }
                    await InitializeProperties();
                    // Loading the fields runs every setter and UpdateCanSave; for example a null
                    // stored contract number becomes string.Empty and would look like an edit, so
                    // the save state is reset here to true only for a new task.
                    CanSave = IsAddTask;
                }
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"{nameof(Task)} cancelled on {nameof(AddOrEditTaskViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Handles the return from the site equipment selection page, which
        /// NavigateToSiteEquipmentSelectionList opened after setting CanNavigate to false.
        /// </summary>
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters != null && IsBackNavigation(parameters))
            {
                _navigationParameters = parameters;
                // Re-enables navigation and saving, which stayed blocked while the selection page
                // was open.
                CanNavigate = true;
                EventAggregator.GetEvent<WorkOrderDeletedEvent>()
                               .Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                                          deletedWorkOrder =>
                                          {
                                              return deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup;
                                          });
                try
                {
                    if (parameters.Any(p => p.Key == "SelectedSiteEquipment"))
                    {
                        SiteEquipmentCode = parameters.GetParameter<string>("SelectedSiteEquipment");
                    }
                    // A missing or null description leaves the current description unchanged,
                    // while the code is replaced whenever its key is present.
                    if (parameters.Any(p => p.Key == "SelectedSiteEquipmentDescription") && parameters.TryGetValue<string>("SelectedSiteEquipmentDescription", out var description) && description != null)
                    {
                        SiteEquipmentDescription = parameters.GetParameter<string>("SelectedSiteEquipmentDescription");
                    }
                }
                catch (TaskCanceledException ex)
                {
                    Logger.Log($"{nameof(Task)} cancelled on {nameof(AddOrEditTaskViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }

        }
        /// <summary>
        /// Copies either a freshly built task or the stored one into the bound properties; a null
        /// result means no task exists for the id, and the page is marked deleted instead.
        /// </summary>
        private async Task InitializeProperties()
        {
            // The await resumes on the calling context, so the property assignments below run on the UI thread.
            WorkOrderTask = IsAddTask ? CreateNewTask() : await TaskService.GetTaskAsync(_taskId, _cts.Token);
            if (WorkOrderTask != null)
            {
                if (WorkOrderTask.TaskItem != null)
                {
                    TaskCode = WorkOrderTask.TaskItem.TaskCode;
                    TaskDescription = WorkOrderTask.TaskItem.TaskDescription;
                    TaskNote = WorkOrderTask.TaskItem.TaskNotes;
                }

                SiteEquipment = WorkOrderTask.SiteEquipment;
                // A null stored code is shown as string.Empty, which UpdateCanSave treats the same
                // as null, so it does not count as an edit.
                SiteEquipmentCode = WorkOrderTask.SiteEquipmentCode != null ? WorkOrderTask.SiteEquipmentCode : string.Empty;
                SiteEquipmentDescription = WorkOrderTask.SiteEquipmentDescription;
                ContractNumber = WorkOrderTask.ContractNumber;
                // Must follow the ContractNumber assignment so the setter keeps the task's own
                // number; a blank number switches the option off and clears it to string.Empty.
                IsServiceContractAvailable = !string.IsNullOrWhiteSpace(ContractNumber);
                Price = WorkOrderTask.TotalPrice;
                Quantity = WorkOrderTask.Quantity;
                SellPrice = WorkOrderTask.SellPrice;
                IsTaskCompleted = WorkOrderTask.IsTaskCompleted;
                IsPriceInEditMode = false;
            }
            else
            {
                IsDeleted = true;
            }
        }

        /// <summary>
        /// A new task starts with quantity 1 and takes its total price from the chosen task item,
        /// or zero when no item was chosen.
        /// </summary>
        private WorkOrderTask CreateNewTask()
        {
            WorkOrderTask task = new WorkOrderTask
            {
                Id = Guid.NewGuid(),
                CompanyCode = AppSettingService.CurrentCompanyCode,
                WorkOrderId = WorkOrderId,
                TaskItem = SelectedTaskItem,
                TotalPrice = SelectedTaskItem != null ? SelectedTaskItem.TaskPrice : Decimal.Zero,
                Quantity = Decimal.One,
                IsBilled = false,
                IsTaskCompleted = false,
                IsSynced = false
            };
            return task;
        }

        /// <summary>
        /// Used by both the save button and the Save choice in the unsaved-changes popup; the
        /// CanNavigate check stops a second tap from saving twice.
        /// </summary>
        private async Task UpdateTask()
        {
            if (!CanNavigate)
                return;

            CanNavigate = false;
            if (WorkOrderTask != null)
            {
                // The change flags are computed before the new values are copied over, because
                // after the copy the stored and edited values would always match.
                WorkOrderTask.IsPriceUpdate = (WorkOrderTask.SellPrice != SellPrice);
                WorkOrderTask.IsTaskCompletedUpdate = (WorkOrderTask.IsTaskCompleted != IsTaskCompleted);
                WorkOrderTask.Quantity = Quantity;
                // The total is sell price times quantity, for example 12.50 times 2 gives 25.00,
                // whatever the task's previous total was.
                WorkOrderTask.TotalPrice = SellPrice * Quantity;
                WorkOrderTask.IsTaskCompleted = IsTaskCompleted;
                WorkOrderTask.SiteEquipmentCode = SiteEquipmentCode;
                WorkOrderTask.SiteEquipmentDescription = SiteEquipmentDescription;
                WorkOrderTask.ContractNumber = ContractNumber;

                if (IsAddTask)
                {
                    await TaskService.AddTask(WorkOrderTask);
                }
                else
                {
                    await TaskService.UpdateTask(WorkOrderTask);
                }

                // The push is started without awaiting it, so the page can navigate back without
                // waiting for it.
                Task.Run(async () => { SyncManager.StartBackgroundPush(true); }).ConfigureAwait(false);

                CanNavigate = true;
                if (IsAddTask)
                {
                    // After adding, the page goes back two levels with the original parameters,
                    // the same route GoBack takes in add mode.
                    await TeamNavigationService.RelativeBackNavigate($"../../", _navigationParameters, false, animated: false);
                }
                else
                {
                    await base.GoBack();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; on iOS the buttons use normal-case labels and the message
        /// gains an extra line.
        /// </summary>
        private async Task DeleteTask()
        {
            var deleteMessage = IxroTraLocalization.DeleteRecordConfirmation;
            var cancelButtonText = IxroTraLocalization.Cancel_AllCaps;
            var deleteButtonText = IxroTraLocalization.Delete_ALLCAPS;
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                cancelButtonText = IxroTraLocalization.Cancel;
                deleteButtonText = IxroTraLocalization.Delete;
                deleteMessage = $"{deleteMessage}{Environment.NewLine}{IxroTraLocalization.DeleteRecordMessage}";
            }

            var response = await PageDialogService.DisplayActionSheetAsync(deleteMessage, cancelButtonText, deleteButtonText);

            // The answer is compared case-insensitively with the delete label, so Cancel or a
            // dismissed sheet, which can return null, deletes nothing.
            if (response?.ToLower() == deleteButtonText.ToLower() && WorkOrderTask != null)
            {
                await TaskService.DeleteTask(WorkOrderTask);

                Task.Run(() => { SyncManager.StartBackgroundPush(true); }).ConfigureAwait(false);

                await TeamNavigationService.Pop();
            }
        }

        /// <summary>
        /// With unsaved changes the user chooses between saving and discarding; since CanSave is
        /// always true in add mode, closing a new task always asks.
        /// </summary>
        private async Task ExitEditTaskPage()
        {
            if (!CanNavigate)
                return;

            if (CanSave)
            {
                var alertButtons = new List<AlertButton>
                {
                    //Save Button
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = async (action) => await AlertAction(action),
                        ButtonType = Commons.Enums.AlertButtonType.PositiveButton
                    },
                    //Discard Button
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = async (action) => await AlertAction(action),
                        ButtonType = Commons.Enums.AlertButtonType.NagativeButton
                    }
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                                                         IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message,
                                                         alertButtons);
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Receives the name of the pressed button: the Save label saves and navigates, and any
        /// other value discards the changes and goes back.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Save)
            {
                await UpdateTask();
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Add mode goes back two levels relative to this page, while edit mode uses the base
        /// navigation.
        /// </summary>
        protected async override Task GoBack()
        {
            if (IsAddTask)
            {
                await TeamNavigationService.RelativeBackNavigate("../../", _navigationParameters, false, animated: false);
            }
            else
            {
                await base.GoBack();
            }
        }

        /// <summary>
        /// Add mode can always be saved. When editing, changes to the equipment code, quantity,
        /// sell price, completion state or contract number count; a stored null code against an
        /// empty current code is no change, but a stored code A1 against an empty one is.
        /// </summary>
        private void UpdateCanSave()
        {
            CanSave = IsAddTask ||
                      (WorkOrderTask != null && ((string.IsNullOrEmpty(WorkOrderTask.SiteEquipmentCode) ? string.IsNullOrEmpty(WorkOrderTask.SiteEquipmentCode) != string.IsNullOrEmpty(SiteEquipmentCode) :
                                                 WorkOrderTask.SiteEquipmentCode != SiteEquipmentCode) ||
                                                 WorkOrderTask.Quantity != Quantity ||
                                                 WorkOrderTask.SellPrice != SellPrice ||
                                                 WorkOrderTask.IsTaskCompleted != IsTaskCompleted ||
                                                 WorkOrderTask.ContractNumber != ContractNumber));
        }

        /// <summary>
        /// Works as a toggle: when equipment is selected it only clears the code, description and
        /// loaded equipment; otherwise it opens the selection page with the work order's details,
        /// and null values are passed if the work order is missing.
        /// </summary>
        private async Task NavigateToSiteEquipmentSelectionList()
        {
            if (!string.IsNullOrEmpty(SiteEquipmentCode))
            {
                SiteEquipmentCode = string.Empty;
                SiteEquipmentDescription = string.Empty;
                SiteEquipment = null;
            }
            else if (CanNavigate)
            {
                // Stays false until OnNavigatedTo handles the return, so repeated taps cannot open
                // the page twice.
                CanNavigate = false;
                var navigationParameter = new NavigationParameters
                {
                    { "SiteCode", WorkOrder?.JobSiteId },
                    {"WorkOrderId",WorkOrder?.Id },
                    {"WorkOrderCode", WorkOrder?.WorkOrderCode },
                    {"WorkorderStatusFlag", WorkOrder?.StatusFlag },
                    { "SelectedSiteEquipment", SiteEquipmentCode ?? string.Empty }
                };

                await TeamNavigationService.PushSiteEquipmentSelectionPage(navigationParameter);
            }
        }
        /// <summary>
        /// The close icon follows the same unsaved-changes check as the close command.
        /// </summary>
        public async override Task CloseImageClicked()
        {
            await ExitEditTaskPage();
        }

        public async override Task RightButton()
        {
            await UpdateTask();
        }

        /// <summary>
        /// Bound through the CanSave notification, so the button is enabled exactly when
        /// UpdateCanSave or the add mode allows a save.
        /// </summary>
        public override bool CanExecuteRightButton()
        {
            return CanSave;
        }

        /// <summary>
        /// Frees the cancellation source and drops the references to the task, work order and
        /// keyboard helper when the page goes away.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _cts.Dispose();
            WorkOrderTask = null;
            WorkOrder = null;
            KeyBoardHelper = null;
        }
    }
}
