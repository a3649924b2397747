/*
 * View model for a page that shows, creates, edits and deletes one site equipment record.
 * Initialize reads the navigation parameters and loads the record through LoadSiteEquipment. For
 * an existing record it then pulls that site's equipment and starts a background history pull, and
 * later sync-success events either reload the record or refresh the history count. Each editable
 * property setter calls UpdateCanSave, which compares the fields with the loaded SiteEquipment;
 * CanSave then enables the right (save) button. Tapping a picker field pushes a selection-list
 * modal, and when the user returns, UpdateSelectionListItemsOnSiteEquipment applies the chosen
 * item. Saving copies the fields back into SiteEquipment, creates or updates it, starts a
 * background push and goes back.
 */
namespace IxroTra.Modules.SiteEquipments.ViewModels
{
    using System.Collections;
    using System.Windows.Input;
    using CommunityToolkit.Mvvm.ComponentModel;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Internals;
    using Prism.Events;
    using Prism.Navigation;
    using Prism.Services;
    using IxroTra.Commons.Enums;
    using IxroTra.Commons.Interface;
    using IxroTra.Commons.Interface.Logger;
    using IxroTra.Commons.Models;
    using IxroTra.Commons.PubSubEvents;
    using IxroTra.Interfaces;
    using IxroTra.Models;
    using IxroTra.MVVM.ViewModels.Base;
    using IxroTra.MVVM.Views.Base;
    using IxroTra.Services;

    public partial class ViewSiteEquipmentViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>, IDisposable
    {
        [ObservableProperty]
        public string equipment;

        [ObservableProperty]
        public string equipmentType;

        [ObservableProperty]
        public int year;

        [ObservableProperty]
        public string currentContract;

        [ObservableProperty]
        public string currentContractCode;

        [ObservableProperty]
        public string expiration;

        /// <summary>
        /// Guid.Empty means a new record. Changing the id re-raises the title, the subtitle and
        /// IsAddSiteEquipment because all three are computed from it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(NavigationTitle))]
        [NotifyPropertyChangedFor(nameof(NavigationSubTitle))]
        [NotifyPropertyChangedFor(nameof(IsAddSiteEquipment))]
        public Guid siteEquipmentId;

        /// <summary>
        /// Set in Initialize, and true only for an existing record when the user's permission
        /// allows viewing history.
        /// </summary>
        [ObservableProperty]
        public bool canShowHistory;

        public Guid WorkOrderId { get; set; }

        public string SiteCode { get; set; }

        public string WorkOrderStatusFlag { get; set; }

        public IKeyBoardHelper KeyBoardHelper { get; set; }

        public ISyncProcessor<SiteEquipment> SiteEquipmentSyncProcessor { get; set; }

        /// <summary>
        /// Holds the parameters from the latest Initialize or back navigation.
        /// UpdateSelectionListItemsOnSiteEquipment reads the selection-list result from here.
        /// </summary>
        public INavigationParameters _navParameters;
        private bool _canSave;
        /// <summary>
        /// Its token is passed to the site equipment pull in Initialize; Dispose disposes it.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// True when the record has no contract that is active today. NavigateToSelectionList
        /// refuses the contract list while this is false.
        /// </summary>
        [ObservableProperty]
        public bool isContractSelectionVisible;
        public string WorkOrderCode { get; set; } = string.Empty;

        private string _siteEquipmentCode;
        private string _description;
        private string _serial;
        private string _equipmentTypeCode;
        private string _make;
        private string _model;
        private string _location;
        private string _yearDisplay;
        private string _contractComment;

        /// <summary>
        /// Working copy of the record's service contracts. Save writes it back to the record, and
        /// UpdateCanSave compares its count and contract codes with the record's own list.
        /// </summary>
        private List<ServiceContract> ContractList;

        /// <summary>
        /// Number of history work orders for this site, work order and equipment code. It is
        /// refreshed on each load and on each history sync event.
        /// </summary>
        [ObservableProperty]
        public int historyCount;

        public ViewSiteEquipmentViewModel(
            ISiteEquipmentService siteEquipmentService,
            IWorkOrderRepository workOrderRepository,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IKeyBoardHelper keyBoardHelper,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager,
            IPageDialogService pageDialogService)
            : base(
                  navigationService,
                  teamNavigationService,
                  eventAggregator,
                  navigationMenuViewModel,
                  logger,
                  appSettingService,
                  alertPopupService,
                  syncManager)
        {
            // Only the services this class uses directly are kept here; the base class receives
            // the rest.
            SiteEquipmentService = siteEquipmentService;
            WorkOrderRepository = workOrderRepository;
            PageDialogService = pageDialogService;
            KeyBoardHelper = keyBoardHelper;
        }

        public SiteEquipment SiteEquipment { get; set; }
        public WorkOrder WorkOrder { get; set; }

        public bool IsDeleted { get; set; } = false;
        /// <summary>
        /// Create mode: LoadSiteEquipment builds a blank record instead of fetching one, the sync
        /// pull in Initialize is skipped, and saving calls CreateSiteEquipment instead of
        /// UpdateSiteEquipment.
        /// </summary>
        public bool IsAddSiteEquipment { get => SiteEquipmentId == Guid.Empty; }

        /// <summary>
        /// The model picker stays inert until a make is set; the Make setter raises a change for
        /// this property so the view re-reads it.
        /// </summary>
        public bool IsModelSelectionEnabled => !string.IsNullOrEmpty(Make);

        /// <summary>
        /// Drives CanExecuteRightButton. Setter calls can come from the Task.Run inside Initialize,
        /// so the command's CanExecute refresh is marshalled to the main thread.
        /// </summary>
        public bool CanSave
        {
            get => _canSave;
            private set
            {
                SetProperty(ref _canSave, value);
                IxroTra.Helpers.MainThreadHelper.InvokeOnMainThreadAsync(() => RightButtonCommand.NotifyCanExecuteChanged());
            }
        }

        /// <summary>
        /// An existing record shows its own code as the title with a subtitle; a new record shows
        /// the localized "add new" text and an empty subtitle.
        /// </summary>
        public string NavigationTitle => SiteEquipmentId != Guid.Empty ? SiteEquipmentCode : Strings.SiteEquipmentLocalization.AddNewEquipment;
        public string NavigationSubTitle => SiteEquipmentId != Guid.Empty ? Strings.SiteEquipmentLocalization.SiteEquipment : string.Empty;

        #region Properties
        /// <summary>
        /// Like every editable property below, the setter stores the value, raises its change
        /// notification and then re-runs UpdateCanSave, so a field loaded from the record also
        /// triggers the check. This one additionally refreshes the title.
        /// </summary>
        public string SiteEquipmentCode
        {
            get => _siteEquipmentCode;
            set
            {
                _siteEquipmentCode = value;
                OnPropertyChanged(nameof(SiteEquipmentCode));
                OnPropertyChanged(nameof(NavigationTitle));
                UpdateCanSave();
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged(nameof(Description));
                UpdateCanSave();
            }
        }

        public string Serial
        {
            get => _serial;
            set
            {
                _serial = value;
                OnPropertyChanged(nameof(Serial));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Only the code is stored here. The display text in EquipmentType is assigned separately
        /// by the caller right after this setter, as LoadSiteEquipment and the selection-list
        /// return both do.
        /// </summary>
        public string EquipmentTypeCode
        {
            get => _equipmentTypeCode;
            set
            {
                _equipmentTypeCode = value;
                OnPropertyChanged(nameof(EquipmentTypeCode));
                OnPropertyChanged(nameof(EquipmentType));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Besides its own notification, this setter refreshes IsModelSelectionEnabled so the model
        /// picker enables or disables as soon as a make is set or cleared.
        /// </summary>
        public string Make
        {
            get => _make;
            set
            {
                _make = value;
                OnPropertyChanged(nameof(Make));
                OnPropertyChanged(nameof(IsModelSelectionEnabled));
                UpdateCanSave();
            }
        }

        public string Model
        {
            get => _model;
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
                UpdateCanSave();
            }
        }

        public string Location
        {
            get => _location;
            set
            {
                _location = value;
                OnPropertyChanged(nameof(Location));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// The year box's text; a number in it is the Year that the save check compares and save
        /// writes, a blank or other text is 0, "not set".
        /// </summary>
        public string YearDisplay
        {
            get => _yearDisplay;
            set
            {
                _yearDisplay = value;
                OnPropertyChanged(nameof(YearDisplay));
                // Year is updated before UpdateCanSave so the comparison sees the new number. For
                // example, "2015" gives 2015, while "" or "20a5" gives 0.
                Year = int.TryParse(value, out var year) ? year : 0;
                UpdateCanSave();
            }
        }

        public string ContractComment
        {
            get => _contractComment;
            set
            {
                _contractComment = value;
                OnPropertyChanged(nameof(ContractComment));
                UpdateCanSave();
            }
        }

        public ISiteEquipmentService SiteEquipmentService { get; }
        public IWorkOrderRepository WorkOrderRepository { get; }
        public IPageDialogService PageDialogService { get; }
        #endregion

        #region ICommands
        private ICommand _navigateRecordDetailsCommand;
        /// <summary>
        /// Each command is created on first access and then reused. Every picker command passes the
        /// field's current value so the list can preselect it.
        /// </summary>
        public ICommand NavigateRecordDetailsCommand => _navigateRecordDetailsCommand ??= new Command(async () => await NavigateToHistoryPage());

        private ICommand _equipmentTypeTappedCommand;
        public ICommand EquipmentTypeTappedCommand => _equipmentTypeTappedCommand ??= new Command(async () => await NavigateToSelectionList<SiteEquipmentType>(SelectionListType.SiteEquipmentType, EquipmentTypeCode));

        private ICommand _makeTappedCommand;
        public ICommand MakeTappedCommand => _makeTappedCommand ??= new Command(async () => await NavigateToSelectionList<SiteEquipmentMake>(SelectionListType.SiteEquipmentMakes, Make));

        private ICommand _modelTappedCommand;
        /// <summary>
        /// Uses the same item type as the make list. NavigateToSelectionList returns without
        /// navigating while no make is set.
        /// </summary>
        public ICommand ModelTappedCommand => _modelTappedCommand ??= new Command(async () => await NavigateToSelectionList<SiteEquipmentMake>(SelectionListType.SiteEquipmentMakeModels, Model));

        private ICommand _serviceContractTappedCommand;
        /// <summary>
        /// The current contract code is the initial selection. The list does not open while
        /// IsContractSelectionVisible is false.
        /// </summary>
        public ICommand ServiceContractTappedCommand => _serviceContractTappedCommand ??= new Command(async () => await NavigateToSelectionList<SiteServiceContract>(SelectionListType.SiteServiceContracts, CurrentContractCode));
        #endregion

        private ICommand _deleteCommand;
        public ICommand DeleteCommand => _deleteCommand ??= new Command(async () => await DeleteSiteEquipment());

        /// <summary>
        /// This override is async void, so callers cannot await it. The work runs on a background
        /// task tied to NavigationToken, and only a TaskCanceledException is caught and logged.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Reopens navigation so the taps guarded by CanNavigate work on the fresh page.
            CanNavigate = true;

            _navParameters = parameters;

            try
            {
                await Task.Run(async () =>
                {
                    // Parameters are read and the record is loaded only on a new forward
                    // navigation; other calls go straight to the sync pull for an existing record.
                    if (IsNewNavigation(parameters) && parameters is not null)
                    {
                        if (parameters.Any(p => p.Key == "ItemId"))
                        {
                            SiteEquipmentId = parameters.GetParameter<Guid>("ItemId");
                        }

                        if (parameters.Any(p => p.Key == "SiteEquipmentCode"))
                        {
                            SiteEquipmentCode = parameters.GetParameter<string>("SiteEquipmentCode");
                        }

                        WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        SiteCode = parameters.GetParameter<string>("SiteCode");
                        // Must run after SiteEquipmentId is set, because IsAddSiteEquipment is
                        // computed from that id.
                        CanShowHistory = !IsAddSiteEquipment && UserPermission is not null && UserPermission.CanViewHistory;

                        await LoadSiteEquipment();
                    }

                    // Only for an existing record: refreshes that site's equipment from the sync
                    // processor. A later SiteEquipmentSyncSuccessfulEvent for this site makes
                    // TryUpdateFromSyncSuccess reload the fields.
                    if (!IsAddSiteEquipment)
                    {
                        var entitySearchParameters = new EntityItemIdentifier
                        {
                            ParentId = SiteCode.ToString(),
                            ParentItemType = EntityItemType.Site,
                            ItemType = EntityItemType.SiteEquipment,
                        };

                        // The processor is resolved from SyncManager once and kept for later
                        // Initialize calls.
                        if (SiteEquipmentSyncProcessor is null)
                        {
                            SiteEquipmentSyncProcessor = SyncManager.GetSyncProcessorByModel<SiteEquipment>();
                        }

                        List<string> parentIds = new List<string>()
                        {
                            entitySearchParameters.ParentId
                        };

                        // Pulls for the single parent id, the site code, using the cancellation
                        // token owned by this view model.
                        await SiteEquipmentSyncProcessor.Pull(
                            true,
                            entitySearchParameters,
                           _cts.Token,
                           parentIds,
                           new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero));

                        var workOrderSearchParameters = new EntityItemIdentifier
                        {
                            ParentId = SiteCode,
                            ItemType = EntityItemType.SiteEquipmentHistory,
                        };

                        // Starts a history pull for the site without awaiting it; the work order
                        // id goes in as the only id in the list. HistorySyncSuccessfulEvent later
                        // updates HistoryCount.
                        SyncManager.StartHistoryBackgroundPull<WorkOrder>(false, workOrderSearchParameters, true, new List<string>() { WorkOrderId.ToString() });
                    }
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException taskEx)
            {
                Logger.Log($"Task cancelled on {nameof(ViewSiteEquipmentViewModel)} - {nameof(Initialize)} - {taskEx.Message}");
            }
        }

        /// <summary>
        /// Handles the return from a pushed page. On back navigation it reopens navigation and
        /// applies whatever the selection-list modal put into the parameters.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters is not null && IsBackNavigation(parameters))
            {
                CanNavigate = true;
                _navParameters = parameters;

                try
                {
                    UpdateSelectionListItemsOnSiteEquipment();
                }
                catch (TaskCanceledException taskEx)
                {
                    Logger.Log($"Task cancelled on {nameof(ViewSiteEquipmentViewModel)} - {nameof(OnNavigatedTo)} - {taskEx.Message}");
                }
            }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // Both sync-success events go to the same handler, which tells them apart by the
            // payload's SyncKey.
            subscriber.Subscribe<SiteEquipmentSyncSuccessfulEvent, SiteSyncPayload>(
                async (syncPayload) =>
                {
                    await TryUpdateFromSyncSuccess(syncPayload);
                });

            subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(
                async (syncPayload) =>
                {
                    await TryUpdateFromSyncSuccess(syncPayload);
                });
        }

        /// <summary>
        /// Acts only when the payload's Id is this site's code or an empty string. A History key
        /// recounts the history work orders. A SiteEquipment key fully reloads the record, which
        /// rewrites every field from the stored data, including any edits the user has not saved.
        /// </summary>
        private async Task TryUpdateFromSyncSuccess(SiteSyncPayload syncPayload)
        {
            if (syncPayload.Id == SiteCode || syncPayload.Id == string.Empty)
            {
                if (syncPayload.SyncKey == SiteSyncKey.History)
                {
                    List<WorkOrder> histories = WorkOrderRepository.GetHistoryWorkOrdersForJobSite(SiteEquipment?.SiteCode, WorkOrderId, SiteEquipmentCode).Result;
                    // Convert.ToInt32 of a null nullable count gives 0, so a null result shows as
                    // no history.
                    HistoryCount = Convert.ToInt32(histories?.Count);
                }
                else if (syncPayload.SyncKey == SiteSyncKey.SiteEquipment)
                {
                    await LoadSiteEquipment();
                }
            }
        }

        /// <summary>
        /// SiteEquipment is assigned before any field, so each setter's UpdateCanSave compares
        /// against the record that was just loaded. Once every field is copied, they all match the
        /// record, so CanSave ends false for an existing record; for a new one, the empty code
        /// keeps it false. A null result from the service marks the page IsDeleted.
        /// </summary>
        private async Task LoadSiteEquipment()
        {
            SiteEquipment = IsAddSiteEquipment
                ? new SiteEquipment
                {
                    CompanyCode = AppSettingService.CurrentCompanyCode,
                }
                : await SiteEquipmentService.GetSiteEquipmentAsync(SiteEquipmentId);

            if (SiteEquipment is not null)
            {
                SiteEquipmentCode = SiteEquipment.SiteEquipmentCode;
                Description = SiteEquipment.Description;
                EquipmentTypeCode = SiteEquipment.SystemType;
                // Display text for the equipment type. For example, code "HVAC" with description
                // "Heating" gives "HVAC - Heating", "HVAC" without a description gives "HVAC", and
                // an empty code gives an empty string.
                EquipmentType = string.IsNullOrEmpty(EquipmentTypeCode) ? string.Empty : string.IsNullOrEmpty(SiteEquipment.SiteEquipmentType?.SiteEquipmentDescription) ? EquipmentTypeCode : EquipmentTypeCode + " - " + SiteEquipment.SiteEquipmentType?.SiteEquipmentDescription;
                Serial = SiteEquipment.Serial;
                Year = SiteEquipment.YearInstalled;
                // A year of 0 shows as blank. The YearDisplay setter parses this text back into
                // Year, which leaves it at the same number.
                YearDisplay = Year == 0 ? string.Empty : Year.ToString();
                Make = SiteEquipment.Make;
                Model = SiteEquipment.Model;
                Location = SiteEquipment.Location;

                // Initialize ContractList based on whether ServiceContractList is null or has items
                ContractList = SiteEquipment.ServiceContractList != null
                    ? new List<ServiceContract>(SiteEquipment.ServiceContractList)
                    : new List<ServiceContract>();

                // A contract counts as active only when both dates are present and today falls
                // between them, inclusive. A contract missing either date is never active.
                var activeContracts = SiteEquipment.ServiceContractList?.Where(sc =>
                    (sc.BeginDate.HasValue && sc.BeginDate <= DateTime.Today) &&
                    (sc.EndDate.HasValue && sc.EndDate >= DateTime.Today));

                ContractComment = SiteEquipment.ContractComment;
                // Logic to determine if contract selection should be visible
                IsContractSelectionVisible = activeContracts == null || activeContracts.Count() == 0;

                // No active contract leaves the contract fields blank. Exactly one shows its code
                // and description and its end date. Two or more show "Multiple" with the latest
                // end date; for example, contracts ending in March and June show June.
                if (activeContracts == null || activeContracts.Count() == 0)
                {
                    CurrentContractCode = string.Empty;
                    CurrentContract = string.Empty;
                    Expiration = string.Empty;
                }
                else if (activeContracts.Count() == 1)
                {
                    ServiceContract currentContract = activeContracts.FirstOrDefault();

                    CurrentContractCode = currentContract.ServiceContractCode;
                    CurrentContract = string.IsNullOrEmpty(currentContract?.ServiceContractDescription) ? CurrentContractCode : CurrentContractCode + " - " + currentContract?.ServiceContractDescription;
                    Expiration = string.Format(Strings.SiteEquipmentLocalization.DateTimeFormat, activeContracts.FirstOrDefault().EndDate);
                }
                else
                {
                    CurrentContractCode = string.Empty;
                    CurrentContract = "Multiple";
                    Expiration = string.Format(Strings.SiteEquipmentLocalization.DateTimeFormat, activeContracts.Max(sc => sc.EndDate));
                }

                List<WorkOrder> histories = WorkOrderRepository.GetHistoryWorkOrdersForJobSite(SiteEquipment?.SiteCode, WorkOrderId, SiteEquipmentCode).Result;
                HistoryCount = Convert.ToInt32(histories?.Count);
            }
            else
            {
                IsDeleted = true;
            }
        }

        /// <summary>
        /// CanNavigate is turned off to stop a second tap from pushing another page. It is not
        /// turned back on here; OnNavigatedTo does that when the user returns.
        /// </summary>
        private async Task NavigateToHistoryPage()
        {
            if (CanNavigate)
            {
                CanNavigate = false;

                var entityItemIdentifier = new EntityItemIdentifier { ItemId = WorkOrderId.ToString(), ItemType = EntityItemType.WorkOrder };
                var navigationParameter = new NavigationParameters
                {
                    { "WorkOrderCode", WorkOrderCode },
                    { "WorkOrderId", WorkOrderId },
                    { "WorkorderStatusFlag", WorkOrderStatusFlag },
                    { "SiteCode", SiteCode },
                    { "SiteEquipmentCode", SiteEquipmentCode }
                };

                await TeamNavigationService.PushHistoryLandingPage(entityItemIdentifier, navigationParameter);
            }
        }

        /// <summary>
        /// Returns without navigating while another navigation is in progress, or while the
        /// requested list is gated. CanNavigate is off during the modal push and back on once the
        /// push completes.
        /// </summary>
        private async Task NavigateToSelectionList<T>(SelectionListType selectionListType, object currentSelection)
        {
            if (CanNavigate)
            {
                if (selectionListType == SelectionListType.SiteEquipmentMakeModels && !IsModelSelectionEnabled)
                {
                    return;
                }

                if (selectionListType == SelectionListType.SiteServiceContracts && !IsContractSelectionVisible)
                {
                    return;
                }

                CanNavigate = false;

                NavigationParameters parameters = new NavigationParameters();

                SelectionListParameters listParameter = new SelectionListParameters
                {
                    SelectionListType = selectionListType,
                    InitialSelectedItems = PopulateInitialSelectedItems<T>(currentSelection, selectionListType),
                    IsMultiSelect = false,
                };

                parameters.Add("ListParameter", listParameter);
                // Uses the company code of the loaded record, so SiteEquipment must already be set
                // when a picker is tapped.
                parameters.Add("CompanyCode", SiteEquipment.CompanyCode);

                // The make and model lists receive the current make and whether this is a new
                // record.
                if (selectionListType == SelectionListType.SiteEquipmentMakes || selectionListType == SelectionListType.SiteEquipmentMakeModels)
                {
                    parameters.Add("isNewRecordForSelectionList", IsAddSiteEquipment);
                    parameters.Add("Make", Make);
                }

                if (selectionListType == SelectionListType.SiteServiceContracts)
                {
                    parameters.Add("SiteId", SiteCode);
                }

                await TeamNavigationService.PushSelectionListModal(parameters);

                CanNavigate = true;
            }
        }

        /// <summary>
        /// Wraps the current value in a one-item list of the list's own item type so the list can
        /// preselect it. A null value returns null, and an empty string still builds an item. Make
        /// and model items carry both the make and the model plus the current company code. A type
        /// not handled below returns null.
        /// </summary>
        private IList PopulateInitialSelectedItems<T>(object currentSelection, SelectionListType listType)
        {
            if (currentSelection is null)
            {
                return null;
            }

            Type type = typeof(T);

            if (type == typeof(SiteEquipmentType))
            {
                return new List<SiteEquipmentType>
                    {
                        new SiteEquipmentType
                        {
                            SystemType = currentSelection.ToString()
                        }
                    };
            }
            else if (type == typeof(SiteServiceContract))
            {
                return new List<SiteServiceContract>
                    {
                        new SiteServiceContract
                        {
                            ServiceContractCode = currentSelection.ToString()
                        }
                    };
            }
            else if (type == typeof(SiteEquipmentMake))
            {
                if (listType == SelectionListType.SiteEquipmentMakes)
                {
                    return new List<SiteEquipmentMake>
                    {
                        new SiteEquipmentMake
                        {
                            Make = currentSelection.ToString(),
                            Model = Model,
                            CompanyCode = AppSettingService.CurrentCompanyCode
                        }
                    };
                }
                else if (listType == SelectionListType.SiteEquipmentMakeModels)
                {
                    return new List<SiteEquipmentMake>
                    {
                        new SiteEquipmentMake
                        {
                            Make = Make,
                            Model = currentSelection.ToString(),
                            CompanyCode = AppSettingService.CurrentCompanyCode
                        }
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Three cases. If the list returned a picked item, that item is applied to the matching
        /// fields. If it returned an empty initial selection, make and model are cleared. If it
        /// returned a non-empty initial selection, make and model are restored from its first
        /// entry.
        /// </summary>
        private void UpdateSelectionListItemsOnSiteEquipment()
        {
            if (_navParameters is not null && _navParameters.Any(p => p.Key == "ListParameter"))
            {
                _navParameters.TryGetValue("ListParameter", out SelectionListParameters selectedListParameter);
                if (selectedListParameter is not null)
                {
                    if (selectedListParameter.SelectedListItemsForBack is not null)
                    {
                        if (selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentType)
                        {
                            SiteEquipmentType selectedItem = selectedListParameter.SelectedListItemsForBack as SiteEquipmentType;
                            EquipmentTypeCode = selectedItem?.SystemType;
                            EquipmentType = string.IsNullOrEmpty(selectedItem?.SiteEquipmentDescription) ? EquipmentTypeCode : EquipmentTypeCode + " - " + selectedItem?.SiteEquipmentDescription;
                        }

                        if (selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentMakes || selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentMakeModels)
                        {
                            // Make and model both come from the returned item, so picking a make
                            // also sets the model to whatever that item carries.
                            Make = (selectedListParameter.SelectedListItemsForBack as SiteEquipmentMake)?.Make;
                            Model = (selectedListParameter.SelectedListItemsForBack as SiteEquipmentMake)?.Model;
                        }

                        if (selectedListParameter.SelectionListType == SelectionListType.SiteServiceContracts)
                        {
                            SiteServiceContract currentContract = selectedListParameter.SelectedListItemsForBack as SiteServiceContract;
                            if (currentContract != null)
                            {
                                CurrentContractCode = currentContract.ServiceContractCode;
                                CurrentContract = string.IsNullOrEmpty(currentContract?.ServiceContractDescription) ? CurrentContractCode : CurrentContractCode + " - " + currentContract?.ServiceContractDescription;

                                // Rebuilt from the record's own list each time, so repeated
                                // contract picks replace the pending addition instead of piling
                                // up.
                                ContractList = SiteEquipment.ServiceContractList != null
                                    ? new List<ServiceContract>(SiteEquipment.ServiceContractList)
                                    : new List<ServiceContract>();

                                ContractList.Add(currentContract.MapToSiteEquipment(SiteEquipment));

                                Expiration = string.Format(Strings.SiteEquipmentLocalization.DateTimeFormat, ContractList.FirstOrDefault().EndDate);

                                // ContractList has no setter that runs the check, so UpdateCanSave
                                // is called explicitly once the list changes.
                                UpdateCanSave();
                            }
                        }
                    }
                    else if (selectedListParameter.InitialSelectedItems?.Count == 0)
                    {
                        if (selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentMakes || selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentMakeModels)
                        {
                            Make = string.Empty;
                            Model = string.Empty;
                        }
                    }
                    else if (selectedListParameter.InitialSelectedItems is not null)
                    {
                        if (selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentMakes || selectedListParameter.SelectionListType == SelectionListType.SiteEquipmentMakeModels)
                        {
                            // The first entry must be a SiteEquipmentMake; any other item type
                            // results in null make and model.
                            SiteEquipmentMake selectedItem = selectedListParameter.InitialSelectedItems[0] as SiteEquipmentMake;
                            Make = (selectedListParameter.InitialSelectedItems[0] as SiteEquipmentMake)?.Make;
                            Model = (selectedListParameter.InitialSelectedItems[0] as SiteEquipmentMake)?.Model;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// False when the code is null, empty or whitespace, or the type code is empty. Otherwise
        /// it is true only when some field differs from SiteEquipment. For example, changing Serial
        /// from "A1" to "A2" gives true, and changing it back gives false. With SiteEquipment null,
        /// CanSave keeps its previous value.
        /// </summary>
        public void UpdateCanSave()
        {
            if (string.IsNullOrWhiteSpace(SiteEquipmentCode) || string.IsNullOrEmpty(EquipmentTypeCode))
            {
                CanSave = false;
            }
            else if (SiteEquipment is not null)
            {
                if (SiteEquipment.SiteEquipmentCode == SiteEquipmentCode &&
                    SiteEquipment.Description == Description &&
                    SiteEquipment.YearInstalled == Year &&
                    SiteEquipment.Serial == Serial &&
                    SiteEquipment.SystemType == EquipmentTypeCode &&
                    SiteEquipment.Make == Make &&
                    SiteEquipment.Model == Model &&
                    SiteEquipment.Location == Location &&
                    SiteEquipment.ContractComment == ContractComment &&
                    SiteEquipment.ServiceContractList?.Count == ContractList?.Count &&
                    (ContractList == null || !ContractList.Any(s => SiteEquipment.ServiceContractList != null && !SiteEquipment.ServiceContractList.Select(sl => sl.ServiceContractCode).Contains(s.ServiceContractCode))))
                {
                    CanSave = false;
                }
                else
                {
                    CanSave = true;
                }
            }
        }

        /// <summary>
        /// The CanNavigate check keeps a second save from starting while one is running. All fields
        /// are copied into SiteEquipment, then it is created or updated according to
        /// IsAddSiteEquipment.
        /// </summary>
        private async Task UpdateSiteEquipment()
        {
            if (!CanNavigate)
            {
                return;
            }

            CanNavigate = false;
            if (SiteEquipment is not null)
            {
                SiteEquipment.SiteEquipmentCode = SiteEquipmentCode;
                SiteEquipment.SiteCode = SiteCode;
                SiteEquipment.Description = Description;
                SiteEquipment.SystemType = EquipmentTypeCode;
                SiteEquipment.Serial = Serial;
                SiteEquipment.YearInstalled = Year;
                SiteEquipment.Make = Make;
                SiteEquipment.Model = Model;
                SiteEquipment.Location = Location;
                SiteEquipment.ContractComment = ContractComment;
                SiteEquipment.ServiceContractList = ContractList;

                if (IsAddSiteEquipment)
                {
                    await SiteEquipmentService.CreateSiteEquipment(SiteEquipment);
                }
                else
                {
                    await SiteEquipmentService.UpdateSiteEquipment(SiteEquipment);
                }

                // The push is started on the thread pool and not awaited, so leaving the page does
                // not wait for it.
                _ = Task.Run(async () =>
                {
                    SyncManager.StartBackgroundPush(true);
                }).ConfigureAwait(false);

                CanNavigate = true;
                await GoBack();
            }
        }

        /// <summary>
        /// Asks for confirmation in an action sheet. On iOS the buttons use mixed-case text and the
        /// message gets an extra line. The record is deleted only when the returned button text
        /// matches the delete text, ignoring case; cancelling or dismissing with a null response
        /// does nothing.
        /// </summary>
        private async Task DeleteSiteEquipment()
        {
            var deleteMessage = Strings.IxroTraLocalization.DeleteRecordConfirmation;
            var cancelButtonText = Strings.IxroTraLocalization.Cancel_AllCaps;
            var deleteButtonText = Strings.IxroTraLocalization.Delete_ALLCAPS;

            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
            {
                cancelButtonText = Strings.IxroTraLocalization.Cancel;
                deleteButtonText = Strings.IxroTraLocalization.Delete;
                deleteMessage += Environment.NewLine + Strings.IxroTraLocalization.DeleteRecordMessage;
            }

            if (await PageDialogService.DisplayActionSheetAsync(
                deleteMessage,
                cancelButtonText,
                deleteButtonText) is var pageDialogResponse && pageDialogResponse is not null &&
                    pageDialogResponse.ToLower() == deleteButtonText.ToLower() &&
                    SiteEquipment is not null)
            {
                await SiteEquipmentService.DeleteSiteEquipment(SiteEquipment);
                SyncManager.StartBackgroundPush(true);
                await GoBack();
            }
        }

        /// <summary>
        /// When CanSave is true, there are edits to keep, so a Save/Discard alert is shown;
        /// otherwise the page just goes back.
        /// </summary>
        private async Task ExitSiteEquipmentPage()
        {
            if (!CanNavigate)
            {
                return;
            }

            if (CanSave)
            {
                var alertButtons = new List<AlertButton>
                {
                    new AlertButton { ButtonName = Strings.IxroTraLocalization.Save, ButtonAction = async action => await AlertAction(action), ButtonType = AlertButtonType.Positive },
                    new AlertButton { ButtonName = Strings.IxroTraLocalization.Discard, ButtonAction = async action => await AlertAction(action), ButtonType = AlertButtonType.Neutral },
                };

                await AlertPopupService.DisplayAlertPoup(Strings.IxroTraLocalization.Alert_Dialog_Unsaved_Changes, Strings.IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtons);
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Compares the tapped button's name with the Save text; any other button discards the
        /// edits and goes back.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == Strings.IxroTraLocalization.Save)
            {
                await UpdateSiteEquipment();
            }
            else
            {
                await GoBack();
            }
        }

        #region Dispose & Override

        /// <summary>
        /// Disposes the cancellation source used by the sync pull and drops the references to the
        /// record, the work order and the contract list.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            _cts.Dispose();

            SiteEquipment = null;
            WorkOrder = null;
            ContractList = null;
        }

        /// <summary>
        /// The close button goes through the unsaved-changes check instead of leaving directly.
        /// </summary>
        public override async Task CloseImageClicked()
        {
            await ExitSiteEquipmentPage();
        }

        public override async Task RightButton()
        {
            await UpdateSiteEquipment();
        }

        /// <summary>
        /// The right button's CanSave setter calls NotifyCanExecuteChanged, which makes the view
        /// re-query this value.
        /// </summary>
        public override bool CanExecuteRightButton()
        {
            return CanSave;
        }

        #endregion
    }
}
