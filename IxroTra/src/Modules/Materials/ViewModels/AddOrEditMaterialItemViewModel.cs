/*
 * Backs a page that either adds a new non-stock material line to a work order or edits an existing
 * material line. Initialize reads the work order and picks a markup table from the work order's
 * code or, failing that, the app setting's code. It then creates a new non-stock Material or loads
 * the existing one by id, and LoadMaterial copies that Material into the bindable properties.
 * Every editable setter calls UpdateCanSave, which compares the bound values with the Material and
 * drives the save button's can-execute state through CanSave. UpdateMaterial writes the values
 * back, upserts the Material and starts a background push. The phase/cost type picker is a modal
 * selection list whose result comes back through OnNavigatedTo on back navigation.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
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
using IxroTra.Strings;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace IxroTra.Modules.Materials.ViewModels
{
    [SuppressMessage("CommunityToolkit.Mvvm.SourceGeneration.ObservablePropertyGenerator", "MVVMTK0045", Justification = "Placeholder due to UWP compatibilty issue")]
    public partial class AddOrEditMaterialItemViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        /// <summary>
        /// Backing fields for the hand-written properties below, whose setters raise their own
        /// notifications and then call UpdateCanSave instead of using generated observable
        /// properties.
        /// </summary>
        private string _costTypeCode;
        private string _phaseDescription;
        private string _costTypeDescription;
        private string _phaseCode;
        private string _itemCode;
        private string _itemDescription;
        private string _unitOfMeasure;
        private decimal _unitCost;
        private decimal _unitPrice;
        private decimal _quantity;
        private bool _extraWork;
        private string _warehouse;
        /// <summary>
        /// Holds the parameters from Initialize or from the latest back navigation;
        /// UpdateSelectionListItemsOnMaterials reads the returned selection list from here.
        /// </summary>
        private INavigationParameters _navParameters;

        #region public properties

        [ObservableProperty]
        public string workOrderCode;

        [ObservableProperty]
        public string workOrderNumber;

        [ObservableProperty]
        public Guid workOrderId;

        [ObservableProperty]
        public bool isUnitPriceInEditMode;

        [ObservableProperty]
        public bool isUnitCostInEditMode;

        /// <summary>
        /// Setting the work order re-raises the five permission flags, because each one reads its
        /// Proposed, Excluded and Complete state.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsFieldsNotEditable))]
        [NotifyPropertyChangedFor(nameof(CanEditPrimaryFields))]
        [NotifyPropertyChangedFor(nameof(CanEditSavedUnitCost))]
        [NotifyPropertyChangedFor(nameof(IsUnitPriceEditable))]
        [NotifyPropertyChangedFor(nameof(CanDelete))]
        public WorkOrder workOrder;

        [ObservableProperty]
        public bool isJobWorkOrder;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanEditSavedUnitCost))]
        public Material material;

        [ObservableProperty]
        public MaterialMarkup materialMarkup;

        [ObservableProperty]
        public bool displayExtraWork;

        /// <summary>
        /// True only when the page was opened with NewNonStockItem set to true, which marks
        /// creation of a new item rather than editing of an existing one.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanEditPrimaryFields))]
        [NotifyPropertyChangedFor(nameof(CanDelete))]
        public bool isAddNonStockItem;

        /// <summary>
        /// Copied from Material.Billed in LoadMaterial; a billed item turns off editing, deleting
        /// and saving.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsFieldsNotEditable))]
        [NotifyPropertyChangedFor(nameof(CanEditPrimaryFields))]
        [NotifyPropertyChangedFor(nameof(CanEditSavedUnitCost))]
        [NotifyPropertyChangedFor(nameof(IsUnitPriceEditable))]
        [NotifyPropertyChangedFor(nameof(CanDelete))]
        public bool isBilled;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsFieldsNotEditable))]
        [NotifyPropertyChangedFor(nameof(IsUnitPriceEditable))]
        [NotifyPropertyChangedFor(nameof(CanDelete))]
        public bool isEditable;


        [ObservableProperty]//vertical title
        public string category;

        [ObservableProperty]//vertical title
        public string wareHouse;

        [ObservableProperty]//vertical title
        public string vendorPartNo;

        [ObservableProperty]//vertical title
        public string vendorName;

        /// <summary>
        /// Set in Initialize to true only for non-stock materials on non-job work orders; while it
        /// is true, IsUnitPriceEditable is false, and UpdateMaterial derives the price from the
        /// cost through UpdateUnitCost for non-job work orders.
        /// </summary>
        [ObservableProperty]//vertical title
        [NotifyPropertyChangedFor(nameof(IsUnitPriceEditable))]
        public bool isUnitCostVisible;

        [ObservableProperty]
        public Guid materialId;

        [ObservableProperty]
        public string pageTitle;

        /// <summary>
        /// Plain backing field rather than a generated property, so that the IsNonStockMaterial
        /// setter can also raise CanDisplayWareHouseMaterialFields.
        /// </summary>
        private bool isNonStockMaterial;

        public IWorkOrderRepository WorkOrderRepository { get; }
        public IMaterialMarkupRepository MaterialMarkupRepository { get; }
        public IMaterialService MaterialService { get; }
        public IPhaseCostTypeService PhaseCostTypeService { get; }

        public IPageDialogService PageDialogService { get; set; }


        public IKeyBoardHelper KeyBoardHelper { get; set; }

        private bool _canSave;

        /// <summary>
        /// Each assignment raises the right button's can-execute change on the main thread, even
        /// when the value does not change, because Initialize sets this from a Task.Run thread;
        /// CanExecuteRightButton returns this value.
        /// </summary>
        public bool CanSave
        {
            get { return _canSave; }
            set
            {
                _canSave = value;
                MainThreadHelper.InvokeOnMainThreadAsync(() =>
                {
                    RightButtonCommand.NotifyCanExecuteChanged();
                });
                OnPropertyChanged(nameof(CanSave));
            }
        }

        /// <summary>
        /// True when the item is billed, the work order is proposed, excluded or complete, or the
        /// item is not editable. For example, IsBilled false, IsEditable true and
        /// WorkOrder.Complete true gives true; a null WorkOrder does not by itself make this true.
        /// </summary>
        public bool IsFieldsNotEditable => IsBilled || (WorkOrder != null && (WorkOrder.Proposed || WorkOrder.Excluded || WorkOrder.Complete)) || !IsEditable;
        /// <summary>
        /// Only a new non-stock item on an unbilled work order that is neither proposed, excluded
        /// nor complete can edit its code, description and unit fields; a null WorkOrder gives
        /// false.
        /// </summary>
        public bool CanEditPrimaryFields => !IsBilled && IsAddNonStockItem && WorkOrder != null && (!WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete);
        public bool IsUnitPriceEditable => CanEditPrimaryFields && !IsUnitCostVisible;
        /// <summary>
        /// UpdateMaterial uses this to decide whether an existing item's unit cost is written back;
        /// it requires a Material flagged NonStock on an open, unbilled work order.
        /// </summary>
        public bool CanEditSavedUnitCost => !IsBilled && (Material != null) && Material.NonStock && (WorkOrder != null && (!WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete));
        /// <summary>
        /// Deleting is offered only for existing items (not add mode) that are editable and
        /// unbilled, on a work order that is neither proposed, excluded nor complete.
        /// </summary>
        public bool CanDelete => !IsBilled && !IsAddNonStockItem && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete && IsEditable;
        /// <summary>
        /// Hides the warehouse, category and vendor fields for new non-stock items and for
        /// non-stock materials; the change notification for this comes from the IsNonStockMaterial
        /// setter.
        /// </summary>
        public bool CanDisplayWareHouseMaterialFields => !CanEditPrimaryFields && !IsNonStockMaterial;

        /// <summary>
        /// Chooses one of four formats by checking the parts in this order: no cost type gives the
        /// "not selected" text; a cost type without a phase shows the cost type code and
        /// description; a phase without a description shows phase and cost type codes; otherwise
        /// all three. Example: CostTypeCode "M" with an empty PhaseCode takes the second format.
        /// The setters of CostTypeCode, PhaseCode and PhaseDescription raise this property.
        /// </summary>
        public string PhaseCostTypeDetail
        {
            get
            {
                string phaseCostTypeText;
                if (string.IsNullOrEmpty(CostTypeCode))
                {
                    phaseCostTypeText = IxroTraLocalization.PhaseCostTypeNotSelected;
                }
                else if (string.IsNullOrEmpty(this.PhaseCode))
                {
                    phaseCostTypeText = string.Format(IxroTraLocalization.PhaseCostDetailWithCostTypeWithoutPhaseCode_Format, CostTypeCode, CostTypeDescription);
                }
                else if (string.IsNullOrEmpty(PhaseDescription))
                {
                    phaseCostTypeText = string.Format(IxroTraLocalization.PhaseCostDetailWithoutPhaseDescription_Format, PhaseCode, CostTypeCode);
                }
                else
                {
                    phaseCostTypeText = string.Format(IxroTraLocalization.PhaseCostDetailWithPhaseDescription_Format, PhaseCode, PhaseDescription, CostTypeCode);
                }

                // notify button command to update canExecute state once this property value changed
                MainThreadHelper.InvokeOnMainThreadAsync(() =>
                {
                    RightButtonCommand.NotifyCanExecuteChanged();
                });


                return phaseCostTypeText;
            }
        }


        /// <summary>
        /// This setter and the next five follow one pattern: store the value, raise its
        /// notification, then recompute CanSave, so each edit re-checks whether the form differs
        /// from the stored Material.
        /// </summary>
        public string ItemCode
        {
            get { return _itemCode; }
            set
            {
                _itemCode = value;
                OnPropertyChanged(nameof(ItemCode));
                UpdateCanSave();
            }
        }
        public string ItemDescription
        {
            get { return _itemDescription; }
            set
            {
                _itemDescription = value;
                OnPropertyChanged(nameof(ItemDescription));
                UpdateCanSave();

            }
        }
        public string UnitOfMeasure
        {
            get { return _unitOfMeasure; }
            set
            {
                _unitOfMeasure = value;
                OnPropertyChanged(nameof(UnitOfMeasure));
                UpdateCanSave();
            }
        }
        public decimal UnitCost
        {
            get { return _unitCost; }
            set
            {
                _unitCost = value;
                OnPropertyChanged(nameof(UnitCost));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Sets UnitPrice from UnitCost using the markup table. This happens only when a markup is
        /// loaded and the work order's effective date lies inside the markup's start and end dates,
        /// both ends included; otherwise the price becomes 0. WorkOrder must be non-null whenever
        /// MaterialMarkup is set, because its EffectiveDate is read without a check. A zero cost,
        /// or a negative cost with markup type "P", gives a price of 0.
        /// </summary>
        public void UpdateUnitCost()
        {
            if (MaterialMarkup != null && WorkOrder.EffectiveDate != null && MaterialMarkup.StartDate != null && MaterialMarkup.EndDate != null && WorkOrder.EffectiveDate >= MaterialMarkup.StartDate && WorkOrder.EffectiveDate <= MaterialMarkup.EndDate)
            {
                if (UnitCost == 0.00m || (MaterialMarkup.MarkupType == "P" && UnitCost < 0.00m))
                {
                    UnitPrice = 0.00m;
                    return;
                }
                // Unit of measure "C" or "M", in either case, means the cost is per hundred or per
                // thousand, so it is scaled to a per-unit cost before the tier lookup. Example:
                // UnitCost 250 with "C" gives 2.50.
                decimal materialUnitCost = UnitCost;
                if (!string.IsNullOrEmpty(UnitOfMeasure))
                {
                    if (UnitOfMeasure.ToLower() == "c")
                    {
                        materialUnitCost = UnitCost / 100;
                    }
                    else if (UnitOfMeasure.ToLower() == "m")
                    {
                        materialUnitCost = UnitCost / 1000;
                    }
                }
                // Tiers are checked from highest to lowest. Tier N is chosen when its maximum is
                // above 0 and the per-unit cost exceeds tier N-1's maximum, and tier 1 is chosen
                // when its maximum is above 0. The chosen tier's own maximum is never checked.
                // Example: level 1 max 10, level 2 max 50, higher levels 0; a cost of 20 or 80
                // takes MarkupValue2 and a cost of 5 takes MarkupValue1. If every maximum is 0,
                // the markup stays 0.
                decimal markupValue = 0.00m;

                if (MaterialMarkup.MaximumCostLevel10 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel9)
                {
                    markupValue = MaterialMarkup.MarkupValue10;
                }
                else if (MaterialMarkup.MaximumCostLevel9 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel8)
                {
                    markupValue = MaterialMarkup.MarkupValue9;
                }
                else if (MaterialMarkup.MaximumCostLevel8 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel7)
                {
                    markupValue = MaterialMarkup.MarkupValue8;
                }
                else if (MaterialMarkup.MaximumCostLevel7 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel6)
                {
                    markupValue = MaterialMarkup.MarkupValue7;
                }
                else if (MaterialMarkup.MaximumCostLevel6 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel5)
                {
                    markupValue = MaterialMarkup.MarkupValue6;
                }
                else if (MaterialMarkup.MaximumCostLevel5 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel4)
                {
                    markupValue = MaterialMarkup.MarkupValue5;
                }
                else if (MaterialMarkup.MaximumCostLevel4 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel3)
                {
                    markupValue = MaterialMarkup.MarkupValue4;
                }
                else if (MaterialMarkup.MaximumCostLevel3 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel2)
                {
                    markupValue = MaterialMarkup.MarkupValue3;
                }
                else if (MaterialMarkup.MaximumCostLevel2 > 0 && materialUnitCost > MaterialMarkup.MaximumCostLevel1)
                {
                    markupValue = MaterialMarkup.MarkupValue2;
                }
                else if (MaterialMarkup.MaximumCostLevel1 > 0)
                {
                    markupValue = MaterialMarkup.MarkupValue1;
                }
                // A markup of 0 or less leaves UnitPrice at whatever value it held before, not at
                // the cost. The scaling below applies only to a newly calculated price.
                if (markupValue > 0.00m)
                {
                    // Type "A" adds the markup as a fixed amount; any other type treats it as a
                    // percentage. Example: per-unit 2.50 with 20 percent gives 2.50 + 0.20 × 2.50
                    // = 3.00.
                    if (MaterialMarkup.MarkupType == "A")
                    {
                        UnitPrice = materialUnitCost + markupValue;
                    }
                    else
                    {
                        UnitPrice = materialUnitCost + ((markupValue / 100) * materialUnitCost);
                    }
                }

                // Scales the per-unit price back into the per-hundred or per-thousand unit, so
                // UnitPrice has the same unit as UnitCost. Continuing the example, 3.00 with "C"
                // becomes 300.00.
                if (markupValue > 0.00m && !string.IsNullOrEmpty(UnitOfMeasure))
                {
                    if (UnitOfMeasure.ToLower() == "c")
                    {
                        UnitPrice *= 100;
                    }
                    else if (UnitOfMeasure.ToLower() == "m")
                    {
                        UnitPrice *= 1000;
                    }
                }

                return;
            }
            // Reached when there is no markup, no effective date or start or end date, or the
            // effective date lies outside the markup's range.
            UnitPrice = 0.00m;
        }

        public decimal UnitPrice
        {
            get { return _unitPrice; }
            set
            {
                _unitPrice = value;
                OnPropertyChanged(nameof(UnitPrice));
                UpdateCanSave();
            }
        }
        public decimal Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                OnPropertyChanged(nameof(Quantity));
                UpdateCanSave();
            }
        }
        /// <summary>
        /// Raises PhaseCostTypeDetail rather than CostTypeCode, because the view shows the combined
        /// detail text; the PhaseCode and PhaseDescription setters below do the same.
        /// </summary>
        public string CostTypeCode
        {
            get { return _costTypeCode; }
            set
            {
                _costTypeCode = value;
                OnPropertyChanged(nameof(PhaseCostTypeDetail));
                UpdateCanSave();
            }
        }
        public string PhaseCode
        {
            get { return _phaseCode; }
            set
            {
                _phaseCode = value;
                OnPropertyChanged(nameof(PhaseCostTypeDetail));
                UpdateCanSave();
            }
        }
        public string PhaseDescription
        {
            get { return _phaseDescription; }
            set
            {
                _phaseDescription = value;
                OnPropertyChanged(nameof(PhaseCostTypeDetail));
                UpdateCanSave();
            }
        }
        /// <summary>
        /// Only recomputes CanSave and raises no notification of its own; the detail text picks up
        /// this value the next time one of the other three phase/cost setters raises
        /// PhaseCostTypeDetail.
        /// </summary>
        public string CostTypeDescription
        {
            get { return _costTypeDescription; }
            set
            {
                _costTypeDescription = value;
                UpdateCanSave();
            }
        }
        /// <summary>
        /// Maps to Material.BillCustomer; UpdateCanSave counts a change to it only when
        /// DisplayExtraWork is true.
        /// </summary>
        public bool ExtraWork
        {
            get { return _extraWork; }
            set
            {
                _extraWork = value;
                OnPropertyChanged(nameof(ExtraWork));
                UpdateCanSave();
            }
        }

        /// <summary>
        /// Also raises CanDisplayWareHouseMaterialFields, which reads this flag.
        /// </summary>
        public bool IsNonStockMaterial
        {
            get { return isNonStockMaterial; }
            set
            {
                isNonStockMaterial = value;
                OnPropertyChanged(nameof(IsNonStockMaterial));
                OnPropertyChanged(nameof(CanDisplayWareHouseMaterialFields));
            }
        }

        private IRelayCommand _phaseCostTypeTappedCommand;
        /// <summary>
        /// Created on the first read and then cached; the command starts the async navigation
        /// without the caller awaiting it. The delete command below works the same way.
        /// </summary>
        public IRelayCommand PhaseCostTypeTappedCommand => _phaseCostTypeTappedCommand ?? (_phaseCostTypeTappedCommand = new RelayCommand(async () => await NavigateToPhaseSelectionList()));

        private IRelayCommand _deleteCommand;
        public IRelayCommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new RelayCommand(async () => await DeleteMaterial()));

        [ObservableProperty]
        public bool isDeleted;

        /// <summary>
        /// Starts true; LoadMaterial recalculates it from the platform, the work order type and the
        /// unit price.
        /// </summary>
        [ObservableProperty]
        public bool canShowUnitPriceLabel = true;

        #endregion

        #region cTor

        /// <summary>
        /// Passes the shared services to the base class and keeps the material-specific
        /// repositories and services; AlertPopupService is also assigned here.
        /// </summary>
        public AddOrEditMaterialItemViewModel(IWorkOrderRepository workOrderRepository, IMaterialMarkupRepository materialMarkupRepository,
            IMaterialService materialService, IPhaseCostTypeService phaseCostTypeService, IKeyBoardHelper keyBoardHelper,
            IAlertPopupService alertPopupService, INavigationService navigationService, ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IPageDialogService pageDialogService, IAppSettingService appSettingService, ISyncManager syncManager) : base(
            navigationService,
            teamNavigationService,
            eventAggregator,
            navigationMenuViewModel,
            logger,
            appSettingService,
            alertPopupService,
            syncManager)
        {
            WorkOrderRepository = workOrderRepository;
            MaterialMarkupRepository = materialMarkupRepository;
            MaterialService = materialService;
            PhaseCostTypeService = phaseCostTypeService;
            AlertPopupService = alertPopupService;
            PageDialogService = pageDialogService;
            KeyBoardHelper = keyBoardHelper;
        }

        #endregion

        #region public functions

        /// <summary>
        /// Loads the page on a background task tied to NavigationToken; a cancellation is logged
        /// and not rethrown. The order matters: the work order must be read before the markup and
        /// job flags, IsNonStockMaterial must be set before IsUnitCostVisible, and LoadMaterial
        /// runs last so that its setters compare against the loaded Material.
        /// WorkOrder.MaterialMarkupCode is read without a null check, so the work order id must
        /// resolve.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            CanNavigate = true;
            _navParameters = parameters;
            try
            {
                await Task.Run(async () =>
                {
                    // Keeps the save button disabled while loading.
                    CanSave = false;
                    string workOrderText = WorkOrderLocalization.Workorder_NavigationBar_Title;
                    WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    if (WorkOrderCode != null)
                    {
                        WorkOrderNumber = $"{workOrderText} {WorkOrderCode}";
                    }

                    WorkOrder = await WorkOrderRepository.Read(WorkOrderId);

                    // The work order's own markup code takes precedence over the company-level
                    // code from the app settings; when neither is set, MaterialMarkup stays null
                    // and UpdateUnitCost yields a price of 0.
                    if (!string.IsNullOrEmpty(WorkOrder.MaterialMarkupCode))
                    {
                        MaterialMarkup = await MaterialMarkupRepository.GetMaterialMarkup(WorkOrder.MaterialMarkupCode);
                    }
                    //Try fetching from companyconfig appsetting service
                    else if (!string.IsNullOrEmpty(AppSettingService.MaterialMarkupCode))
                    {
                        MaterialMarkup = await MaterialMarkupRepository.GetMaterialMarkup(AppSettingService.MaterialMarkupCode);
                    }


                    IsJobWorkOrder = WorkOrder?.JobWorkOrder ?? false;
                    // The extra-work option applies only to non-job work orders with price type
                    // "F".
                    DisplayExtraWork = (WorkOrder?.PriceType == "F" && !IsJobWorkOrder);

                    bool isNewMaterialItemAdded;

                    // A new non-stock item takes its default cost type from the first phase
                    // returned for the job and the default material cost type; when none is
                    // returned, both cost type values passed in are null.
                    if (parameters.TryGetValue("NewNonStockItem", out isNewMaterialItemAdded) && isNewMaterialItemAdded)
                    {
                        IsAddNonStockItem = isNewMaterialItemAdded;
                        var phases = await PhaseCostTypeService.GetPhasesForJob(WorkOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultMaterialCostType);
                        var phase = phases?.FirstOrDefault();
                        Material = Material.CreateNonStockMaterial(AppSettingService.CurrentCompanyCode, 1, WorkOrderId, IsJobWorkOrder, phase?.CostTypeCode, phase?.CostTypeDescription);
                        IsNonStockMaterial = true;
                    }
                    else
                    {
                        // Existing item path: after loading, a background pull of the material's
                        // warehouse is started. The WarehouseItemSyncSuccessfulEvent handler then
                        // reloads the material when a sync for that warehouse code succeeds.
                        MaterialId = parameters.GetParameter<Guid>("ItemId");

                        if (MaterialId != null)
                        {
                            Material = await MaterialService.GetMaterialAsync(MaterialId);

                            //lazily pull down warehouse with item
                            if (Material != null)
                            {
                                var itemIdentifierForSync = new EntityItemIdentifier { ItemType = EntityItemType.WarehouseItem, ParentItemType = EntityItemType.Warehouse, ParentId = Material.WarehouseCode };
                                SyncManager.StartBackgroundPull<Warehouse, EntityItemIdentifier>(itemIdentifierForSync);

                                IsNonStockMaterial = Material.NonStock;

                            }
                        }
                    }

                    PageTitle = IsAddNonStockItem ? MaterialLocalization.AddNonStockItem_PageTitle : IxroTraLocalization.Materials;

                    //adding a background pull to stock materials as well to handle the warningtext here at ixrotra repo
                    var materialMarkupIdentifierForSync = new EntityItemIdentifier { ItemType = EntityItemType.WarehouseItemMarkup };

                    // Pulls the material markups in the background for stock materials as well as
                    // non-stock ones.
                    SyncManager.StartBackgroundPull<MaterialMarkup>(true, materialMarkupIdentifierForSync, requestBody: null);

                    // Depends on IsNonStockMaterial and IsJobWorkOrder, which both have been set
                    // above.
                    IsUnitCostVisible = IsNonStockMaterial && !IsJobWorkOrder;

                    await LoadMaterial();

                    IsUnitPriceInEditMode = false;
                    isUnitCostInEditMode = false;
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(AddOrEditMaterialItemViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }

        }

        /// <summary>
        /// Only back navigation (for example, returning from the phase selection list) is handled
        /// here; it re-enables navigation and applies the returned selection. First arrival is
        /// handled by Initialize.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters != null && IsBackNavigation(parameters))
            {
                CanNavigate = true;
                _navParameters = parameters;

                try
                {
                    await Task.Run(async () =>
                    {
                        UpdateSelectionListItemsOnMaterials();
                    }, NavigationToken.Token);
                }
                catch (TaskCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(AddOrEditMaterialItemViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }

        /// <summary>
        /// Listens for warehouse item syncs so that the lazily pulled warehouse data can refresh
        /// the open item.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber
                .Subscribe<WarehouseItemSyncSuccessfulEvent, string>(async warehouseId => await TryUpdateFromSyncSuccess(warehouseId));
        }


        /// <summary>
        /// Acts only when the synced warehouse matches the material's warehouse code. It re-reads
        /// the material by id and reloads every bound field through LoadMaterial, so values typed
        /// but not yet saved are replaced by the stored ones.
        /// </summary>
        private async Task TryUpdateFromSyncSuccess(string warehouseId)
        {
            if (warehouseId == Material?.WarehouseCode)
            {
                Material = await MaterialService.GetMaterialAsync(Material.Id);

                await LoadMaterial();
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// Copies the Material into the bound properties. A null Material marks the page as
        /// deleted. Warehouse, category and vendor fields are filled only for stock materials, and
        /// phase/cost type fields only for job work orders. Each setter call also recomputes
        /// CanSave against the same Material, so it ends false.
        /// </summary>
        private async Task LoadMaterial()
        {
            if (Material != null)
            {
                ItemCode = Material.ItemCode;
                ItemDescription = Material.ItemDescription;
                UnitOfMeasure = Material.UnitOfMeasure;
                UnitCost = Material.UnitCost;
                UnitPrice = Material.UnitPrice;
                Quantity = Material.Quantity;
                ExtraWork = Material.BillCustomer;
                IsBilled = Material.Billed;
                IsEditable = Material.Editable;
                if (!IsNonStockMaterial)
                {
                    // Falls back from the material's warehouse description, to the linked
                    // Warehouse's description, to the placeholder text.
                    WareHouse = !string.IsNullOrEmpty(Material.WarehouseDescription) ? Material.WarehouseDescription : !string.IsNullOrEmpty(Material.Warehouse?.Description) ? Material.Warehouse?.Description : WorkOrderLocalization.DefaultBillingCodePlaceHolder;
                    Category = Material.ItemCategory;
                    if (Material.WareHouseItem != null)
                    {
                        // Prefers the vendor data of the linked warehouse item and falls back to
                        // the material's own vendor fields; the placeholder is used for any empty
                        // value.
                        VendorName = !string.IsNullOrEmpty(Material.WareHouseItem.PrimaryVendor) ? Material.WareHouseItem.PrimaryVendor : WorkOrderLocalization.DefaultBillingCodePlaceHolder;
                        VendorPartNo = !string.IsNullOrEmpty(Material.WareHouseItem.VendorPartNumber) ? Material.WareHouseItem.VendorPartNumber : WorkOrderLocalization.DefaultBillingCodePlaceHolder;
                    }
                    else
                    {
                        VendorName = !string.IsNullOrEmpty(Material.PrimaryVendor) ? Material.PrimaryVendor : WorkOrderLocalization.DefaultBillingCodePlaceHolder;
                        VendorPartNo = !string.IsNullOrEmpty(Material.VendorPartNumber) ? Material.VendorPartNumber : WorkOrderLocalization.DefaultBillingCodePlaceHolder;
                    }
                }


                if (IsJobWorkOrder)
                {
                    PhaseCode = Material.PhaseCode;
                    CostTypeCode = Material.CostTypeCode;
                    PhaseDescription = Material.PhaseDescription;
                    CostTypeDescription = Material.CostTypeDescription;
                }
            }
            else
            {
                IsDeleted = true;
            }

            // On Android with a job work order, the label is hidden only when the unit price is
            // editable; otherwise it keeps its earlier value. Elsewhere, a zero price on a non-job
            // work order hides it, and all other cases show it. Example: iOS, non-job, UnitPrice 0
            // gives false.
            if (DeviceInfo.Platform == DevicePlatform.Android && IsJobWorkOrder)
            {
                if (IsUnitPriceEditable)
                {
                    CanShowUnitPriceLabel = false;
                }
            }
            else if (UnitPrice == 0.00m && !IsJobWorkOrder)
            {
                CanShowUnitPriceLabel = false;
            }
            else
            {
                CanShowUnitPriceLabel = true;
            }
        }

        /// <summary>
        /// CanNavigate blocks repeated taps while the modal opens; it is set back to true in
        /// OnNavigatedTo on back navigation. The current phase/cost type is passed as the initial
        /// selection only when CostTypeCode is not null.
        /// </summary>
        private async Task NavigateToPhaseSelectionList()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                IList selectedItems = null;

                if (CostTypeCode != null)
                {
                    selectedItems = new List<Phase> { new Phase { CostTypeCode = CostTypeCode, PhaseCode = PhaseCode, Description = PhaseDescription, CostTypeDescription = CostTypeDescription, JobCode = WorkOrder?.JobCode } };
                }

                var navParameters = new NavigationParameters();
                var listParameters = new SelectionListParameters()
                {
                    SelectionListType = SelectionListType.PhaseSelectionList,
                    InitialSelectedItems = selectedItems,
                    IsMultiSelect = false
                };

                navParameters.Add("ListParameter", listParameters);
                navParameters.Add("CompanyCode", WorkOrder?.CompanyCode);
                navParameters.Add("JobCode", WorkOrder?.JobCode);
                navParameters.Add("WorkOrderId", WorkOrderId);
                navParameters.Add("isNewRecordForSelectionList", IsAddNonStockItem);
                navParameters.Add("DefaultCostType", AppSettingService.CurrentAuthorities?.DefaultMaterialCostType);

                await TeamNavigationService.PushSelectionListModal(navParameters);
            }
        }

        /// <summary>
        /// Applies the selection list result in three cases. If an item came back, its phase and
        /// cost type are copied. If nothing came back and there was no initial selection, the four
        /// fields are cleared. If nothing came back but there was an initial selection, the phase
        /// fields are cleared, and the cost type is kept, only when that initial item is the
        /// default material cost type with no phase code; any other case leaves the fields
        /// unchanged.
        /// </summary>
        private void UpdateSelectionListItemsOnMaterials()
        {
            if (_navParameters != null)
            {
                if (_navParameters.Any(p => p.Key == "ListParameter"))
                {
                    _navParameters.TryGetValue("ListParameter", out SelectionListParameters listParameters);

                    if (listParameters != null)
                    {
                        if (listParameters.SelectedListItemsForBack != null)
                        {
                            if (listParameters.SelectionListType == SelectionListType.PhaseSelectionList || listParameters.SelectionListType == SelectionListType.CostTypeSelectionList)
                            {

                                {
                                    var material = listParameters.SelectedListItemsForBack as Phase;

                                    if (material != null)
                                    {
                                        CostTypeCode = material.CostTypeCode;
                                        PhaseDescription = material.Description;
                                        PhaseCode = material.PhaseCode;
                                        CostTypeDescription = material.CostTypeDescription;
                                    }
                                }
                            }
                        }
                        else if (listParameters.InitialSelectedItems == null || listParameters.InitialSelectedItems.Count == 0)
                        {

                            if (listParameters.SelectionListType == SelectionListType.PhaseSelectionList || listParameters.SelectionListType == SelectionListType.CostTypeSelectionList)
                            {
                                CostTypeCode = null;
                                CostTypeDescription = null;
                                PhaseDescription = null;
                                PhaseCode = null;
                            }
                        }
                        else
                        {
                            var initialSelectedPhaseCostType = listParameters.InitialSelectedItems[0] as Phase;
                            if (listParameters.SelectionListType == SelectionListType.PhaseSelectionList)
                            {
                                if (initialSelectedPhaseCostType.CostTypeCode == AppSettingService.CurrentAuthorities?.DefaultMaterialCostType && string.IsNullOrEmpty(initialSelectedPhaseCostType.PhaseCode))
                                {
                                    CostTypeCode = initialSelectedPhaseCostType.CostTypeCode;
                                    CostTypeDescription = initialSelectedPhaseCostType.CostTypeDescription;
                                    PhaseDescription = null;
                                    PhaseCode = null;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables saving only when a Material exists, the item is unbilled, ItemCode is not blank,
        /// and at least one compared field differs from the Material. Example: Material.Quantity 1
        /// and Quantity 2 gives true; setting Quantity back to 1 gives false. UnitCost is not
        /// compared. With a null Material, CanSave keeps its previous value.
        /// </summary>
        private void UpdateCanSave()
        {
            if (Material != null)
            {
                if (!IsBilled && (!string.IsNullOrWhiteSpace(ItemCode)) &&
                    (Material.ItemCode != ItemCode ||
                    Material.ItemDescription != ItemDescription ||
                    Material.UnitOfMeasure != UnitOfMeasure ||
                    Material.UnitPrice != UnitPrice ||
                    Material.Quantity != Quantity ||
                    (DisplayExtraWork && Material.BillCustomer != ExtraWork) ||
                    (IsJobWorkOrder && (Material.PhaseCode != PhaseCode ||
                    Material.CostTypeCode != CostTypeCode ||
                    Material.CostTypeDescription != CostTypeDescription ||
                    Material.PhaseDescription != PhaseDescription))))
                {
                    CanSave = true;
                }
                else
                {
                    CanSave = false;
                }
            }
        }

        /// <summary>
        /// The chosen button's name is compared with the Save text; any other button, such as
        /// Discard, leaves the page without saving.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Save)
            {
                await UpdateMaterial();
            }
            else
            {
                await TeamNavigationService.Pop();
            }
        }

        /// <summary>
        /// Ignored while a navigation or save is in progress. When there are unsaved changes, the
        /// user is asked to save or discard; otherwise the page closes.
        /// </summary>
        private async Task ExitPage()
        {
            if (!CanNavigate)
            {
                return;
            }

            if (CanSave)
            {
                List<AlertButton> alertButtons = new List<AlertButton>
                {
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = async (action) => await AlertAction(action),
                        ButtonType = AlertButtonType.Primary
                    },
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = async (action) => await AlertAction(action),
                        ButtonType = AlertButtonType.Destroy
                    }
                };
                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtons);

            }
            else
            {
                await TeamNavigationService.Pop();
            }
        }

        /// <summary>
        /// iOS uses mixed-case button labels and adds a second message line. The choice is compared
        /// with the delete label ignoring case, so cancelling, or a null result from dismissing the
        /// sheet, does nothing. A confirmed delete removes the material locally, starts a
        /// background push and closes the page.
        /// </summary>
        private async Task DeleteMaterial()
        {
            string deleteConfirmationText = IxroTraLocalization.DeleteRecordConfirmation;
            string cancelButtonText = IxroTraLocalization.Cancel_AllCaps;
            string deleteButtonText = IxroTraLocalization.Delete_ALLCAPS;

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                cancelButtonText = IxroTraLocalization.Cancel;
                deleteButtonText = IxroTraLocalization.Delete;
                deleteConfirmationText += Environment.NewLine + IxroTraLocalization.DeleteRecordMessage;
            }

            switch (await PageDialogService.DisplayActionSheetAsync(deleteConfirmationText, cancelButtonText, deleteButtonText))
            {
                case var action when action != null && action.ToLower() == deleteButtonText.ToLower():
                    await MaterialService.DeleteMaterial(Material);
                    SyncManager.StartBackgroundPush();
                    await TeamNavigationService.Pop();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CanNavigate guards against a double save. For non-job work orders, the price is first
        /// recomputed from the markup, which replaces any typed price. The bound values are then
        /// written into the Material, the unit of measure is upper-cased, the Material is upserted,
        /// and the page navigates back.
        /// </summary>
        private async Task UpdateMaterial()
        {
            if (CanNavigate)
            {
                CanNavigate = false;

                if (!IsJobWorkOrder)
                {
                    UpdateUnitCost();
                }

                if (Material != null)
                {
                    Material.ItemCode = ItemCode;
                    Material.ItemDescription = ItemDescription;

                    if (UnitOfMeasure != null)
                    {
                        Material.UnitOfMeasure = UnitOfMeasure.ToUpper();
                    }
                    else
                    {
                        Material.UnitOfMeasure = UnitOfMeasure;
                    }

                    Material.UnitPrice = UnitPrice;
                    Material.Quantity = Quantity;
                    Material.BillCustomer = ExtraWork;

                    if (IsJobWorkOrder)
                    {
                        Material.CostTypeCode = CostTypeCode;
                        Material.CostTypeDescription = CostTypeDescription;
                        Material.PhaseCode = PhaseCode;
                        Material.PhaseDescription = PhaseDescription;
                    }

                    // The cost is written back only for new items or editable non-stock items. Job
                    // work orders store the unit price as the cost; for example, a price of 12
                    // sets UnitCost to 12. Other work orders store the typed UnitCost.
                    if (IsAddNonStockItem || CanEditSavedUnitCost)
                    {
                        if (IsJobWorkOrder)
                        {
                            Material.UnitCost = UnitPrice;
                        }
                        else
                        {
                            Material.UnitCost = UnitCost;
                        }
                    }

                    if (IsAddNonStockItem)
                    {
                        // New non-stock items are stored with "!" in front of the entered code;
                        // this runs after ItemCode has been copied, so the prefix is added exactly
                        // once per save.
                        Material.ItemCode = "!" + Material.ItemCode;
                    }

                    await MaterialService.UpsertMaterial(Material);
                    // The push runs without being awaited, so returning to the previous page is
                    // not delayed by sync.
                    Task.Run(() =>
                    {
                        SyncManager.StartBackgroundPush();
                    }).ConfigureAwait(false);

                    CanNavigate = true;

                    // Newly added items go two levels back through relative navigation; edited
                    // items use the normal back navigation.
                    if (IsAddNonStockItem)
                    {
                        await TeamNavigationService.RelativeBackNavigate("../../");
                    }
                    else
                    {
                        await GoBack();
                    }
                }
            }
        }

        #endregion

        #region command

        [RelayCommand]
        public void DecreaseQuantity()
        {
            // Goes through the Quantity setter, so CanSave is recomputed on each step;
            // IncreaseQuantity below does the same.
            Quantity--;
        }

        [RelayCommand]
        public void IncreaseQuantity()
        {
            Quantity++;
        }

        #endregion

        /// <summary>
        /// The close button goes through ExitPage, so unsaved changes prompt before the page
        /// closes.
        /// </summary>
        public override async Task CloseImageClicked()
        {
            await ExitPage();
        }

        /// <summary>
        /// The right button saves; its enabled state comes from CanExecuteRightButton, which
        /// returns CanSave.
        /// </summary>
        public async override Task RightButton()
        {
            await UpdateMaterial();
        }

        public override bool CanExecuteRightButton()
        {
            return CanSave;
        }

        /// <summary>
        /// Clears the markup and material references after the base cleanup; clearing Material also
        /// raises CanEditSavedUnitCost.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            MaterialMarkup = null;
            Material = null;
        }
    }
}
