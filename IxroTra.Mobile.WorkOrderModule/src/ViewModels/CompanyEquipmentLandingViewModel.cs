/*
 * Drives the company equipment screen for one work order. On navigation it reads the work order
 * code and id, loads the work order, and decides whether entries can be added or edited. It then
 * starts a background pull of this work order's Labor records and refreshes the list from local
 * data. The list overrides group entries by item code and description, keep each group's expanded
 * state across refreshes, and decide which groups changed. Sync-success events trigger another
 * refresh, and the add and edit commands push pages only while CanNavigate is true.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using WorkOrderLocalization = IxroTra.Strings.WorkOrderLocalization;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class CompanyEquipmentLandingViewModel : ItemListBaseViewModel<CompanyEquipmentGroup, CompanyEquipmentListItemCellViewModel, IWorkOrderNavigationService>
    {
        #region Properties

        /// <summary>
        /// Typed as ILaborService but used to fetch this work order's company equipment entries in
        /// GetCurrentItems. Unity sets it through [Dependency] property injection after
        /// construction, so it is not available inside the constructor.
        /// </summary>
        private ILaborService _companyEquipmentService;
        [Dependency]
        public ILaborService CompanyEquipmentService
        {
            get => _companyEquipmentService;
            set
            {
                if (Equals(_companyEquipmentService, value))
                    return;

                _companyEquipmentService = value;
                RaisePropertyChanged(nameof(CompanyEquipmentService));
            }
        }

        private IWorkOrderService _workOrderService;
        [Dependency]
        public IWorkOrderService WorkOrderService
        {
            get => _workOrderService;
            set
            {
                if (Equals(_workOrderService, value))
                    return;

                _workOrderService = value;
                RaisePropertyChanged(nameof(WorkOrderService));
            }
        }

        /// <summary>
        /// Consulted only when the list comes back empty, to tell "no entries" apart from "data
        /// never downloaded".
        /// </summary>
        private ISyncInfoService _syncInfoService;
        [Dependency]
        public ISyncInfoService SyncInfoService
        {
            get => _syncInfoService;
            set
            {
                if (Equals(_syncInfoService, value))
                    return;

                _syncInfoService = value;
                RaisePropertyChanged(nameof(SyncInfoService));
            }
        }

        /// <summary>
        /// True when a last-sync time exists for this work order's company equipment. Only
        /// GetCurrentItems sets it, and only when the list is empty.
        /// </summary>
        private bool _isCompanyEquipmentSynced;
        public bool IsCompanyEquipmentSynced
        {
            get => _isCompanyEquipmentSynced;
            set
            {
                if (_isCompanyEquipmentSynced == value) return;

                _isCompanyEquipmentSynced = value;
                RaisePropertyChanged(nameof(IsCompanyEquipmentSynced));
            }
        }

        private string _emptyCompanyEquipmentText;
        public string EmptyCompanyEquipmentText
        {
            get => _emptyCompanyEquipmentText;
            set
            {
                if (string.Equals(_emptyCompanyEquipmentText, value, StringComparison.Ordinal))
                    return;

                _emptyCompanyEquipmentText = value;
                RaisePropertyChanged(nameof(EmptyCompanyEquipmentText));
            }
        }

        /// <summary>
        /// Raw code from the "WorkOrderCode" parameter. WorkOrderNumber holds the display form: the
        /// localized work order label, a colon, then this code.
        /// </summary>
        private string _workOrderCode;
        public string WorkOrderCode
        {
            get => _workOrderCode;
            set
            {
                if (string.Equals(_workOrderCode, value, StringComparison.Ordinal))
                    return;
                _workOrderCode = value;
                RaisePropertyChanged(nameof(WorkOrderCode));
            }
        }

        /// <summary>
        /// Parent id for the sync identifiers and the value that deletion and sync events are
        /// filtered against.
        /// </summary>
        private Guid _workOrderId;
        public Guid WorkOrderId
        {
            get => _workOrderId;
            set
            {
                if (_workOrderId == value) return;

                _workOrderId = value;
                RaisePropertyChanged(nameof(WorkOrderId));
            }
        }

        private string _workOrderNumber;
        public string WorkOrderNumber
        {
            get => _workOrderNumber;
            set
            {
                if (string.Equals(_workOrderNumber, value, StringComparison.Ordinal))
                    return;
                _workOrderNumber = value;
                RaisePropertyChanged(nameof(WorkOrderNumber));
            }
        }

        /// <summary>
        /// Recalculated on every GetCurrentItems call as the sum of CompanyEquipmentHours over all
        /// entries; zero when there are none.
        /// </summary>
        private decimal _totalCEHours;
        public decimal TotalCEHours
        {
            get => _totalCEHours;
            set
            {
                if (decimal.Equals(_totalCEHours, value))
                    return;
                _totalCEHours = value;
                RaisePropertyChanged(nameof(TotalCEHours));
            }
        }

        /// <summary>
        /// Read from an optional parameter. When true, both adding and opening details are
        /// disabled.
        /// </summary>
        private bool _historyNavigation;
        public bool HistoryNavigation
        {
            get => _historyNavigation;
            set
            {
                if (_historyNavigation == value) return;

                _historyNavigation = value;
                RaisePropertyChanged(nameof(HistoryNavigation));
            }
        }

        private WorkOrder _workOrder;
        public WorkOrder WorkOrder
        {
            get => _workOrder;
            set
            {
                if (Equals(_workOrder, value))
                    return;

                _workOrder = value;
                RaisePropertyChanged(nameof(WorkOrder));
            }
        }

        /// <summary>
        /// True only when not in history mode and the work order exists and is not proposed.
        /// OnEditCompanyEquipment also requires it.
        /// </summary>
        private bool _canNavigateToDetails;
        public bool CanNavigateToDetails
        {
            get => _canNavigateToDetails;
            set
            {
                if (_canNavigateToDetails == value) return;

                _canNavigateToDetails = value;
                RaisePropertyChanged(nameof(CanNavigateToDetails));
            }
        }

        /// <summary>
        /// Stricter than CanNavigateToDetails: the work order must also not be excluded and not
        /// complete.
        /// </summary>
        private bool _canAddCompanyEquipment;
        public bool CanAddCompanyEquipment
        {
            get => _canAddCompanyEquipment;
            set
            {
                if (_canAddCompanyEquipment == value) return;

                _canAddCompanyEquipment = value;
                RaisePropertyChanged(nameof(CanAddCompanyEquipment));
            }
        }

        /// <summary>
        /// Descriptions passed back from the add page. Each matching group is created expanded
        /// once, and its description is removed when consumed.
        /// </summary>
        private List<string> _addedCompanyEquipmentDescriptionList;
        public List<string> AddedCompanyEquipmentDescriptionList
        {
            get => _addedCompanyEquipmentDescriptionList;
            set
            {
                if (Equals(_addedCompanyEquipmentDescriptionList, value))
                    return;

                _addedCompanyEquipmentDescriptionList = value;
                RaisePropertyChanged(nameof(AddedCompanyEquipmentDescriptionList));
            }
        }

        private decimal _hoursUsed;
        public decimal HoursUsed
        {
            get => _hoursUsed;
            set
            {
                if (decimal.Equals(_hoursUsed, value))
                    return;

                _hoursUsed = value;
                RaisePropertyChanged(nameof(HoursUsed));
            }
        }

        private DateTime _workDate;
        public DateTime WorkDate
        {
            get => _workDate;
            set
            {
                if (DateTime.Equals(_workDate, value))
                    return;

                _workDate = value;
                RaisePropertyChanged(nameof(WorkDate));
            }
        }

        #endregion

        #region Commands

        private DelegateCommand _addCompanyEquipmentCommand;
        /// <summary>
        /// Created on first access and cached, so bindings always receive the same command
        /// instance.
        /// </summary>
        public DelegateCommand AddCompanyEquipmentCommand => _addCompanyEquipmentCommand ?? (_addCompanyEquipmentCommand = new DelegateCommand(async () => await OnAddCompanyEquipment()));

        private DelegateCommand<Labor> _editCompanyEquipmentCommand;
        /// <summary>
        /// The parameter is the tapped Labor entry, forwarded to OnEditCompanyEquipment.
        /// </summary>
        public DelegateCommand<Labor> EditCompanyEquipmentCommand => _editCompanyEquipmentCommand ?? (_editCompanyEquipmentCommand = new DelegateCommand<Labor>(async (Labor labor) => await OnEditCompanyEquipment(labor)));

        #endregion

        #region Constructor

        public CompanyEquipmentLandingViewModel(INavigationService navigationService, IWorkOrderNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger) :
            base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, false)
        {
        }

        #endregion

        #region Base View Model Methods
        /// <summary>
        /// Declared async void because it overrides a void navigation callback. Only
        /// OperationCanceledException is caught here.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            CanNavigate = true;

            // The filter lets the popup fire only for deletion of this work order while
            // CanRaisePopup is true. The third argument keeps a strong reference, so
            // OnNavigatedFrom must unsubscribe.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            try
            {
                // Everything below runs on a thread-pool thread, so these property setters raise
                // PropertyChanged off the UI thread.
                await Task.Run(async () =>
                {
                    // Check if the page is being shown for the first time
                    if (IsNewNavigation(parameters))
                    {
                        if (parameters != null)
                        {
                            // Get data that has been passed in
                            string workOrderInfoText = WorkOrderLocalization.WorkOrder;
                            WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                            if (WorkOrderCode != null)
                                WorkOrderNumber = $"{workOrderInfoText}: {WorkOrderCode}";
                            WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                            // If no work order is found this stays null, and both
                            // CanAddCompanyEquipment and CanNavigateToDetails become false.
                            WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                            
                            // Checked by key, so a missing parameter leaves HistoryNavigation at
                            // its current value (false on a fresh instance).
                            if (parameters.Any(p => p.Key == "HistoryNavigation"))
                            {
                                HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
                            }

                            CanAddCompanyEquipment = !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed && !WorkOrder.Excluded && !WorkOrder.Complete;
                            CanNavigateToDetails = !HistoryNavigation && (WorkOrder != null && !WorkOrder.Proposed);
                        }
                    }

                    // Check if the companyEquipmentDescription was passed back in
                    else if (IsBackNavigation(parameters))
                    {
                        // Back navigation from the add page may carry the descriptions of groups
                        // that just gained entries.
                        if (parameters.TryGetValue("AddedCompanyEquipmentDescriptionList", out List<string> companyEquipmentDescriptionList))
                        {
                            AddedCompanyEquipmentDescriptionList = companyEquipmentDescriptionList;
                        }
                    }

                    // Scopes the sync to company equipment whose parent is this work order.
                    EntityItemIdentifier companyEquipmentIdentifier = new EntityItemIdentifier()
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.CompanyEquipments
                    };
                    // Runs on both new and back navigation, so every return to the page requests
                    // fresh data for this work order id.
                    SyncManager.StartBackgroundPull<Labor>(false, companyEquipmentIdentifier, true, new List<string> { companyEquipmentIdentifier.ParentId });

                    // Refreshes from local data without waiting for the pull. Pull completion
                    // arrives later as a LaborSyncSuccessfulEvent and triggers another refresh.
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                });
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Task cancelled on CompanyEquipmentLandingViewModel - OnNavigatingTo - {e.Message}");
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Pairs with the subscription made in OnNavigatingTo; without it the strongly held
            // handler would outlive the page.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // Registered through the base subscriber, so every labor sync success reaches the id
            // filter in TryUpdateFromSyncSuccess.
            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await TryUpdateFromSyncSuccess(syncPayload));
        }

        /// <summary>
        /// A payload with Guid.Empty is treated as affecting every work order. For example, a
        /// LaborSync payload with an empty id refreshes this page, while one carrying another work
        /// order's id is ignored.
        /// </summary>
        private async Task TryUpdateFromSyncSuccess(WorkOrderSyncPayload syncPayload)
        {
            // Checking if the CompanyEquipment Sync successfully completed and the Id matches this WorkOrderId
            if (syncPayload.SyncKey == WorkOrderSyncKey.LaborSync && (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty))
            {
                // Refresh CompanyEquipments Collection
                await UpdateListAsync("CompanyEquipments Sync Completed", SyncingContentType, Cts.Token);
            }
        }

        /// <summary>
        /// Labor is the entity type this page syncs and lists.
        /// </summary>
        protected override Type SyncingContentType => typeof(Labor);

        #endregion

        #region List Methods

        /// <summary>
        /// Example: after adding an entry to "12 - Loader", that description arrives in
        /// AddedCompanyEquipmentDescriptionList. The group is built expanded and the description is
        /// removed, so the next refresh falls back to the prior-state rule.
        /// </summary>
        protected override CompanyEquipmentListItemCellViewModel CreateItemViewModel(CompanyEquipmentGroup item)
        {
            bool isExpanded = false;
            if (!AddedCompanyEquipmentDescriptionList.IsNullOrEmpty() && AddedCompanyEquipmentDescriptionList.Contains(item.Description))
            {
                // Expand if in the list
                isExpanded = true;

                // Remove the Description so the next one added will contract
                AddedCompanyEquipmentDescriptionList.Remove(item.Description);
            }
            else
            {
                // Get matching, original item 
                CompanyEquipmentListItemCellViewModel matchingItemCellVm = ItemList.FirstOrDefault(i => i.CompanyEquipmentGroup.Description == item.Description);

                // On the first load (ItemList empty) every group is expanded. Afterwards a group
                // keeps the expanded state of the existing cell with the same description, and a
                // brand-new group starts collapsed.
                isExpanded = ItemList.Count == 0 || matchingItemCellVm?.IsExpanded == true;
            }

            CompanyEquipmentListItemCellViewModel x = new CompanyEquipmentListItemCellViewModel(item, isExpanded);
            return x;
        }

        protected override async Task<List<CompanyEquipmentGroup>> GetCurrentItems(CancellationToken ct)
        {
            // Returns the flat list of entries for this work order. The token lets a refresh be
            // cancelled.
            var companyEquipments = await CompanyEquipmentService.GetCompanyEquipmentsAsync(WorkOrderId, ct);

            // The group key joins code and description. Code "12" with description "Loader" gives
            // "12 - Loader"; a null CompanyEquipmentItem gives "12 - ".
            var companyEquipmentGroupList = companyEquipments
                .GroupBy(i => (i.CompanyEquipmentItemCode + " - " + i.CompanyEquipmentItem?.Description))
                .ToList();
              
            if (companyEquipmentGroupList.IsNullOrEmpty())
            {
                var entityIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.CompanyEquipments,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };

                var lastSyncTime = await SyncInfoService.GetLastSyncedTimeForEntity(entityIdentifier);
                IsCompanyEquipmentSynced = lastSyncTime != null;
                // The normal empty message is shown if the device is online, the app is in demo
                // mode, or this data was synced before. Otherwise the incomplete-download message
                // is shown.
                EmptyCompanyEquipmentText = (ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || IsCompanyEquipmentSynced) ? CompanyEquipmentLocalization.EmptyCompanyEquipmentText : IxroTraLocalization.IncompleteDataDownload;
            }

            // Summed over the flat list, so the total covers every group.
            TotalCEHours = companyEquipments.Sum(l => l.CompanyEquipmentHours);

            // Groups are sorted by description with StringsAsNumbersComparer before being
            // returned.
            var item = companyEquipmentGroupList
                .Select(i => new CompanyEquipmentGroup(i))
                .OrderBy(i => i.Description, new StringsAsNumbersComparer())
                .ToList();
            return item;
        }

        /// <summary>
        /// Group identity is the description alone, so two refreshes that produce the same
        /// description map to the same cell.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(CompanyEquipmentListItemCellViewModel vmItem, CompanyEquipmentGroup entity)
        {
            return vmItem.ItemDescription == entity.Description;
        }

        /// <summary>
        /// Returns true only when descriptions match and the entries differ: different counts, or
        /// an entry in either list with no counterpart having the same WorkDate and hours. Example:
        /// old [(Mon, 2)] and new [(Mon, 3)] have equal counts, but (Mon, 3) has no match, so the
        /// result is true. Changes to other fields are not detected.
        /// </summary>
        protected override bool DidItemUpdate(CompanyEquipmentListItemCellViewModel oldViewModel, CompanyEquipmentListItemCellViewModel newViewModel, CompanyEquipmentGroup newEntity)
        {
            return newViewModel.ItemDescription == oldViewModel.ItemDescription && ((newViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Count != oldViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Count ||
                                              newViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(c => !oldViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(ce => ce.WorkDate == c.WorkDate && ce.CompanyEquipmentHours == c.CompanyEquipmentHours))) ||
                                             oldViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(c => !newViewModel.CompanyEquipmentGroup.CompanyEquipmentsList.Any(ce => ce.WorkDate == c.WorkDate && ce.CompanyEquipmentHours == c.CompanyEquipmentHours)));
        }

        /// <summary>
        /// Navigates nowhere; it returns the cell's group synchronously, since there is no await.
        /// </summary>
        protected override async Task<CompanyEquipmentGroup> NavigateToDetailAsync(CompanyEquipmentListItemCellViewModel itemDetail)
        {
            return itemDetail.CompanyEquipmentGroup;
        }

        #endregion

        #region Command Methods

        private async Task OnAddCompanyEquipment()
        {
            // CanNavigate is cleared before pushing so repeated taps push only one page.
            // OnNavigatingTo sets it back to true.
            if (CanNavigate)
            {
                CanNavigate = false;

                var navigationParameters = new NavigationParameters
                {
                    {"WorkOrderId", WorkOrderId},
                    {"WorkOrderCode", WorkOrderCode}
                };

                await TeamNavigationService.PushAddCompanyEquipmentPage(navigationParameters);
            }
        }

        private async Task OnEditCompanyEquipment(Labor labor)
        {
            // Billed entries cannot be opened, and neither can any entry when CanNavigateToDetails
            // is false (history mode, missing work order, or a proposed work order).
            if (CanNavigate && !labor.IsBilled && CanNavigateToDetails)
            {
                CanNavigate = false;
                var navigationParameters = new NavigationParameters
                {
                    {"ItemId", labor.Id},
                    {"SelectedPayType", labor.PayType}
                };

                await TeamNavigationService.PushEditCompanyEquipmentPage(navigationParameters);
            }
        }
        #endregion
    }
}
