/*
 * Shows the purchase orders of one work order as a list, using the shared list base, which calls
 * GetCurrentItems, CreateItemViewModel, IsEntityEqualToEntityViewModel and DidItemUpdate whenever
 * UpdateListAsync runs. Initialize reads the work order from the navigation parameters, decides
 * whether a new purchase order may be added, and starts a background pull. That pull is keyed by
 * job site in history mode and by work order otherwise, and the list is refreshed right after it
 * starts. OnNavigatedTo repeats the pull and refresh on back navigation, and the sync and post
 * events wired in AddEventSubscriptions refresh the list again when their payload concerns this
 * work order or job site. The commands open purchase order details, item details or the vendor
 * picker for a new order.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Interfaces;
using Prism.Navigation;
using Prism.Events;
using IxroTra.Commons.Interface;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Models;
using IxroTra.Commons.Enums;
using IxroTra.Models;
using System.Windows.Input;
using Prism.Commands;
using IxroTra.Strings;
using IxroTra.Services;
using IxroTra.Commons.Extensions;
using System.Linq;
namespace IxroTra.Modules.PurchaseOrders.ViewModels
{
    public partial class PurchaseOrderLandingViewModel : ItemListViewModelBase<PurchaseOrder, PurchaseOrderLandingItemCellViewModel, ITeamNavigationService>
    {
        public ISyncInfoService SyncInfoService { get; set; }
        public IPurchaseOrderService PurchaseOrderService { get; set; }
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        public IConnectionService ConnectionService { get; set; }
        public INetworkConnectivityService NetworkConnectivityService { get; set; }
        /// <summary>
        /// Each observable field gets a generated property (WorkOrderCode, WorkOrderId and so on),
        /// and the code sets those properties so that bound views are notified.
        /// </summary>
        [ObservableProperty] public string workOrderCode;
        [ObservableProperty] public Guid workOrderId;
        [ObservableProperty] public string workOrderNumber;
        [ObservableProperty] public string workOrderStatusFlag;
        [ObservableProperty] public bool isJobWorkOrder;
        [ObservableProperty] public bool isJobWorkOrderWithNoPO;
        [ObservableProperty] public bool isPurchaseOrderSynced;
        [ObservableProperty] public string emptyPurchaseOrdersText;
        /// <summary>
        /// Starts true, so adding stays enabled until Initialize works out the real rule on a new
        /// navigation.
        /// </summary>
        [ObservableProperty] public bool canAddPO = true;
        [ObservableProperty] public WorkOrder workOrder;
        [ObservableProperty] public bool historyNavigation;
        private ICommand _addPurchaseOrderCommand;

        public ICommand AddPurchaseOrderCommand
        {
            get
            {
                // Created on first access and then reused, so every binding gets the same command
                // instance.
                return _addPurchaseOrderCommand ??= new DelegateCommand(async () => await AddPurchaseOrder());
            }
        }

        private DelegateCommand<PurchaseOrderItem> _openItemDetailsCommand;
        /// <summary>
        /// Takes the tapped PurchaseOrderItem and passes it to NavigateToItemDetails.
        /// </summary>
        public DelegateCommand<PurchaseOrderItem> OpenItemDetailsCommand =>
            _openItemDetailsCommand ??= new DelegateCommand<PurchaseOrderItem>(async (poItem) => await NavigateToItemDetails(poItem));

        /// <summary>
        /// Navigation, events, logging, settings, popups and sync go to the base class, and the
        /// purchase-order-specific services are kept here.
        /// </summary>
        public PurchaseOrderLandingViewModel(ISyncInfoService syncInfoService, IPurchaseOrderService purchaseOrderService, IWorkOrderRepository workOrderRepository, IConnectionService connectionService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INetworkConnectivityService networkConnectivityService, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            SyncInfoService = syncInfoService;
            PurchaseOrderService = purchaseOrderService;
            WorkOrderRepository = workOrderRepository;
            ConnectionService = connectionService;
            NetworkConnectivityService = networkConnectivityService;
        }

        /// <summary>
        /// Tells the base which entity type this list tracks, and is passed to every
        /// UpdateListAsync call.
        /// </summary>
        protected override Type SyncingContentType => typeof(PurchaseOrder);

        /// <summary>
        /// Only OperationCanceledException is caught and logged; the whole load runs on a pool
        /// thread inside Task.Run.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;
            // The filter reads WorkOrderId when the event fires, not when it subscribes, so it
            // matches the id set further down even though the subscription is made first. The
            // popup is raised only for this work order and only while CanRaisePopup is true.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

           
            try
            {
                await Task.Run(async () =>
                {
                    // Parameters are read only on a new navigation; otherwise the WorkOrderId,
                    // WorkOrder and HistoryNavigation already held are reused for the pull below.
                    if (IsNewNavigation(parameters) && parameters != null)
                    {
                        var workOrderLabel = WorkOrderLocalization.WorkOrder;
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

                        // The label is set only when a code was passed, so for code "A1"
                        // WorkOrderNumber becomes the localized label followed by ": A1".
                        if (WorkOrderCode != null)
                        {
                            WorkOrderNumber = workOrderLabel + ": " + WorkOrderCode;
                        }

                        // The "ItemId" parameter carries the work order id that keys every lookup
                        // and sync context in this class.
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        var purchaseOrderJobWorkOrderResponse = await PurchaseOrderService.IsJobWorkOrder(WorkOrderId);
                        IsJobWorkOrder = purchaseOrderJobWorkOrderResponse;
                        var workOrder = await WorkOrderRepository.Read(WorkOrderId);
                        WorkOrder = workOrder;
                        HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
                        // Adding is allowed only when every condition holds: not a job work order,
                        // not history mode, a permission object that grants CanAddPO, and a work
                        // order that was found and is neither excluded nor complete. For example,
                        // a complete work order gives false even when the user has the permission.
                        CanAddPO = !IsJobWorkOrder && !HistoryNavigation && UserPermission is not null && UserPermission.CanAddPO && WorkOrder is not null && !WorkOrder.Excluded && !WorkOrder.Complete;
                    }
                    if (HistoryNavigation)
                    {
                        // History pulls are keyed by job site, so ParentId is null when the work
                        // order was not found. The request body still carries the work order id.
                        var historyPoSyncContext = new EntityItemIdentifier()
                        {
                            ParentId = WorkOrder?.JobSiteId,
                            ParentItemType = EntityItemType.JobSite,
                            ItemType = EntityItemType.PurchaseOrderHistory
                        };
                        SyncManager.StartHistoryBackgroundPull<PurchaseOrder>(false, historyPoSyncContext, requestBody: new List<string> { WorkOrderId.ToString() });
                    }
                    else
                    {
                        // The regular pull is keyed by the work order id as a string, and the same
                        // string is sent as the request body.
                        var poSyncContext = new EntityItemIdentifier()
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.PurchaseOrder
                        };
                        SyncManager.StartBackgroundPull<PurchaseOrder>(false, poSyncContext, requestBody: new List<string> { poSyncContext.ParentId });
                    }

                    // Refreshes from what is already stored locally. Results that arrive from the
                    // pull come back through the sync events handled below.
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                    Console.WriteLine("empty PO:" + EmptyPurchaseOrdersText);
                });
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(PurchaseOrderLandingViewModel)} - {nameof(Initialize)} - {e.Message}");
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Only back navigation is handled here, because a new navigation is loaded by
            // Initialize.
            if (parameters != null && IsBackNavigation(parameters))
            {
                CanNavigate = true;
                // Subscribes again because OnNavigatedFrom removed the subscription when the page
                // was left.
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

                try
                {
                    await Task.Run(async () =>
                    {
                        if (HistoryNavigation)
                        {
                            var historyPoSyncContext = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrder?.JobSiteId,
                                ParentItemType = EntityItemType.JobSite,
                                ItemType = EntityItemType.PurchaseOrderHistory
                            };
                            SyncManager.StartHistoryBackgroundPull<PurchaseOrder>(false, historyPoSyncContext, requestBody: new List<string> { WorkOrderId.ToString() });
                        }
                        else
                        {
                            var poSyncContext = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = EntityItemType.WorkOrder,
                                ItemType = EntityItemType.PurchaseOrder
                            };
                            SyncManager.StartBackgroundPull<PurchaseOrder>(false, poSyncContext, requestBody: new List<string> { poSyncContext.ParentId });

                        }
                        await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                    });
                }
                catch (OperationCanceledException e)
                {
                    Logger.Log($"Task cancelled on {nameof(PurchaseOrderLandingViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
                }
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Removes the deleted-work-order subscription made in Initialize or OnNavigatedTo, so
            // the popup is not raised while another page is in front.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }


        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // Three triggers refresh the list: the work order purchase order sync, any successful
            // entity post, and the history sync.
            subscriber.Subscribe<PurchaseOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await TryUpdateFromSyncSuccess(syncPayload));
            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async (postState) => await TryUpdateFromPostSyncSuccess(postState));
            subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async (syncPayload) => await TryUpdateFromSuccessfulSync(syncPayload));
        }

        private async Task TryUpdateFromSyncSuccess(WorkOrderSyncPayload syncPayload)
        {
            // Accepts a payload for this work order or one whose id is Guid.Empty, so a payload
            // without a specific work order also refreshes this list.
            if (syncPayload.SyncKey == WorkOrderSyncKey.PurchaseOrders && (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty))
            {
                await UpdateListAsync("PurchaseOrders Sync Completed", SyncingContentType, Cts.Token);
            }
        }

        private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
        {
            if (syncPayload.SyncKey == SiteSyncKey.PurchaseOrders)
            {
                // Refreshes when the payload names no site or names this work order's job site.
                // With no WorkOrder loaded, only a null or empty id matches.
                if (string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == WorkOrder?.JobSiteId)
                {
                    await UpdateListAsync($"History PurchaseOrders Sync finished", SyncingContentType, Cts.Token);
                }
            }
        }

        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            // Refreshes only after a purchase order post has finished without error. The post is
            // not checked against this work order.
            if (!postState.HasError && !postState.IsPosting && postState.ItemIdentifier.ItemType == EntityItemType.PurchaseOrder)
            {
                await UpdateListAsync("Post Sync Completed", SyncingContentType, Cts.Token);
            }
        }

        /// <summary>
        /// The second argument is false in history mode, so history cells are built with that flag
        /// off.
        /// </summary>
        protected override PurchaseOrderLandingItemCellViewModel CreateItemViewModel(PurchaseOrder item) => new (item, !HistoryNavigation);

        /// <summary>
        /// Loads this work order's purchase orders, and when there are none it also chooses the
        /// empty-state message.
        /// </summary>
        protected override async Task<List<PurchaseOrder>> GetCurrentItems(CancellationToken ct)
        {
            var purchaseOrders = await PurchaseOrderService.GetPurchaseOrdersAsync(WorkOrderId, ct);
            if (purchaseOrders.IsNullOrEmpty())
            {
                var workOrderPOSyncContext = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.PurchaseOrder,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                // True once any purchase order sync for this work order has been recorded, which
                // is read from its last synced time.
                IsPurchaseOrderSynced = await SyncInfoService.GetLastSyncedTimeForEntity(workOrderPOSyncContext) != null;
                // The normal empty text is shown when the device is online, in demo mode, or
                // already synced. For example, offline, not in demo and never synced gives the
                // incomplete-download text, because the list may only look empty.
                EmptyPurchaseOrdersText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsPurchaseOrderSynced ? PurchaseOrderLocalization.EmptyPurchadeOrdersText : IxroTraLocalization.IncompleteDataDownload;
            }

            // True only for a job work order whose list came back empty.
            IsJobWorkOrderWithNoPO = IsJobWorkOrder && purchaseOrders.Count == 0;
            return purchaseOrders;
        }

        protected override bool IsEntityEqualToEntityViewModel(PurchaseOrderLandingItemCellViewModel vmItem,
            PurchaseOrder entity)
        {
            // Items are matched by purchase order id; a null entity compares against a null id.
            return vmItem.PurchaseOrderId == entity?.Id;
        }

        protected override bool DidItemUpdate(PurchaseOrderLandingItemCellViewModel oldViewModel, PurchaseOrderLandingItemCellViewModel newViewModel, PurchaseOrder newEntity)

        {
            // Different ids are separate items, not an update of one another.
            if (oldViewModel.PurchaseOrderId != newViewModel.PurchaseOrderId)
            {
                return false;
            }

            // Any change in a header field counts as an update, as does any change in the lines.
            // The lines are compared by count and then by checking that every old line has a new
            // line with the same code, description, quantity and unit. For example, same count but
            // one quantity changed from 5 to 6 leaves that old line unmatched and returns true.
            // Reordered lines are not an update.
            if (oldViewModel.VendorName != newViewModel.VendorName
                || oldViewModel.POOrderDate != newViewModel.POOrderDate
                || oldViewModel.POStatus != newViewModel.POStatus
                || oldViewModel.PurchaseOrderCode != newViewModel.PurchaseOrderCode
                || oldViewModel.IsPurchaseOrerHasNotes != newViewModel.IsPurchaseOrerHasNotes
                || oldViewModel.Items?.Count != newViewModel.Items?.Count
                || oldViewModel.Items.Any(p => !newViewModel.Items.Any(po => po.ItemCode == p.ItemCode && po.ItemDescription == p.ItemDescription && po.QuantityOrdered == p.QuantityOrdered && po.UnitOfMeasure == p.UnitOfMeasure))
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// In history mode no page is opened, but the entity is still returned to the base.
        /// </summary>
        protected override async Task<PurchaseOrder> NavigateToDetailAsync(PurchaseOrderLandingItemCellViewModel itemDetail)
        {
            if (!HistoryNavigation)
            {
                // CanEditPO uses the same work order rules as CanAddPO, without the permission and
                // history checks.
                var navigationParameters = new NavigationParameters
                {
                    { "ParentItemId", WorkOrderId },
                    { "ItemId", itemDetail.PurchaseOrderId },
                    {"IsJobWorkOrder", IsJobWorkOrder },
                    {"CanEditPO", WorkOrder is not null && !WorkOrder.Excluded && !WorkOrder.Complete && !IsJobWorkOrder }
                };
                await TeamNavigationService.PushEditPurchaseOrderDetailsPage(navigationParameters);
            }

            return itemDetail.PurchaseOrder;
        }

        private async Task NavigateToItemDetails(PurchaseOrderItem poItem)
        {
            // Item details are not opened in history mode.
            if (!HistoryNavigation)
            {
                var navigationParameters = new NavigationParameters
                {
                    { "ParentItemId", WorkOrderId },
                    {"PurchaseOrderId", poItem.PurchaseOrderId },
                    {"PurchaseOrderItemCode", poItem.ItemCode }
                };

                await TeamNavigationService.ViewPurchaseOrderItemDetailsPage(navigationParameters);
            }
        }

        private async Task AddPurchaseOrder()
        {
            // CanNavigate is cleared before pushing the modal so repeated taps open only one
            // picker. It is set true again by Initialize, and by OnNavigatedTo on back navigation.
            if (CanNavigate)
            {
                CanNavigate = false;
                var parameters = new NavigationParameters();
                // Single-select vendor list with nothing preselected.
                var vendorListParameters = new SelectionListParameters
                {
                    SelectionListType = SelectionListType.Vendor,
                    InitialSelectedItems = new List<Vendor>(),
                    IsMultiSelect = false
                };
                parameters.Add("WorkOrderId", WorkOrderId);
                parameters.Add("WorkOrderCode", WorkOrderCode);
                parameters.Add("ListParameter", vendorListParameters);
                // The current company code from the app settings goes to the picker together with
                // the work order id and code.
                parameters.Add("CompanyCode", AppSettingService.CurrentCompanyCode);
                await TeamNavigationService.PushSelectionListModal(parameters, false);
            }
        }

        /// <summary>
        /// Clears the work order and service references after the base has disposed its own state.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            WorkOrder = null;
            SyncInfoService = null;
            PurchaseOrderService = null;
            WorkOrderRepository = null;
            ConnectionService = null;
            NetworkConnectivityService = null;
        }
    }
}
