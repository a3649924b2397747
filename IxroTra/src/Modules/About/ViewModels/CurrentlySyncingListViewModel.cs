/*
 * Shows the entities that the sync manager is still pushing or that failed to push, and lets the
 * user start a push again or throw away a pending local change. On first navigation, Initialize
 * subscribes to connectivity changes, checks that the portal can be reached and loads the list
 * through the base class. That load calls GetCurrentItems, which also works out whether resync is
 * allowed. Post-response and background-post events reload the list or update the flags. A discard
 * goes from DiscardCommand to DiscardSyncItem, through an optional confirmation alert, to
 * PerformDiscardAction, which finds repositories and sync processors by searching the registered
 * services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Networking;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Entityframework.Repositories;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Models.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.About.ViewModels
{
    public partial class CurrentlySyncingListViewModel : ItemListViewModelBase<SyncingEntity, CurrentlySyncingListItemCellViewModel, ITeamNavigationService>
    {
        #region Public Properties
        /// <summary>
        /// Set in the constructor and cleared in Dispose; used to resolve repositories and sync
        /// processors.
        /// </summary>
        public IDependencyResolver DependencyResolver { get; set; }

        /// <summary>
        /// Gives the portal reachability check behind IsConnectivityExists.
        /// </summary>
        public IConnectionService TeamConnectionService { get; set; }

        /// <summary>
        /// Raises ConnectivityChanged; this view model subscribes in Initialize and unsubscribes in
        /// OnNavigatedFrom.
        /// </summary>
        public INetworkConnectivityService InternetConnectivityService { get; set; }

        /// <summary>
        /// Changed only by background post events that the user did not request; it is one of the
        /// inputs to IsResyncEnabled.
        /// </summary>
        [ObservableProperty]
        public bool isSyncing;

        /// <summary>
        /// Starts as true, so the right button can run before the first list load; GetCurrentItems
        /// and OnPostSateChanged then recompute it.
        /// </summary>
        [ObservableProperty]
        public bool isResyncEnabled = true;

        /// <summary>
        /// Holds the result of the portal connection check, not just whether the device has a
        /// network.
        /// </summary>
        [ObservableProperty]
        public bool isConnectivityExists;

        /// <summary>
        /// True when the last list fetched from the sync manager had at least one entry.
        /// </summary>
        [ObservableProperty]
        public bool isSyncingItemsAvailable;

        /// <summary>
        /// Set to true only while RefreshSyncingItems is waiting on the list reload.
        /// </summary>
        [ObservableProperty]
        public bool isRefreshing;

        /// <summary>
        /// Created on first access and cached in _discardCommand; it passes the tapped cell to
        /// DiscardSyncItem.
        /// </summary>
        public DelegateCommand<CurrentlySyncingListItemCellViewModel> DiscardCommand => _discardCommand ??
            (_discardCommand = new DelegateCommand<CurrentlySyncingListItemCellViewModel>
            (async (viewModel) =>
            {
                await DiscardSyncItem(viewModel);
            }));
        #endregion

        #region Private Properties

        /// <summary>
        /// Keeps the cell being discarded between DiscardSyncItem and the alert callback, because
        /// the alert button action only receives the button text. Only one discard can be pending;
        /// a later tap replaces it.
        /// </summary>
        private CurrentlySyncingListItemCellViewModel temperoryCellViewmodel;
        #endregion

        #region Command
        private DelegateCommand<CurrentlySyncingListItemCellViewModel> _discardCommand;
        #endregion

        #region Override Properties
        /// <summary>
        /// Starts the background push without waiting for it, so the returned task is already
        /// complete.
        /// </summary>
        public override Task RightButton()
        {
            ReSyncItems();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The right button can run only while resync is enabled: the portal is reachable, items
        /// exist and no background sync is busy.
        /// </summary>
        public override bool CanExecuteRightButton()
        {
            return IsResyncEnabled;
        }

        #endregion

        #region Protected Override Properties
        /// <summary>
        /// Passed to UpdateListAsync on the first load; later reloads pass null.
        /// </summary>
        protected override Type SyncingContentType => typeof(SyncingEntity);
        #endregion

        #region Constructor

        public CurrentlySyncingListViewModel(IConnectionService connectionService, INetworkConnectivityService internetConnectivityService, IDependencyResolver dependencyResolver, INavigationService navigationService,
        ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger, IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            TeamConnectionService = connectionService;
            InternetConnectivityService = internetConnectivityService;
            DependencyResolver = dependencyResolver;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Async void override: the base runs first, then setup happens only on a new navigation,
        /// so coming back to the page does not subscribe twice or reload here.
        /// </summary>
        public async override void Initialize(INavigationParameters parameters)
        {   //this will fetch the syncing items from the pending table and display
            base.Initialize(parameters);
            if (!IsNewNavigation(parameters))
            {
                return;
            }
            // Subscription is posted to the main thread, as is the matching unsubscription in
            // OnNavigatedFrom.
            MainThreadHelper.BeginInvokeOnMainThread(() => { InternetConnectivityService.ConnectivityChanged += Current_ConnectivityChanged; });
            // Connectivity is checked before the list loads, so GetCurrentItems computes
            // IsResyncEnabled from the current value.
            IsConnectivityExists = await TeamConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
            await UpdateListAsync("Fetch Syncing Items", SyncingContentType, Cts.Token).ConfigureAwait(false);
        }


        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Stops reacting to connectivity changes once the page is left; Dispose does not
            // detach this handler.
            MainThreadHelper.BeginInvokeOnMainThread(() => { InternetConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged; });
        }

        /// <summary>
        /// Ignores the event arguments and asks the portal again. It reloads the list, which
        /// recomputes the flags, and starts a push on its own when the portal can be reached.
        /// </summary>
        private async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {   //this is used to change the connectivity indicator
            IsConnectivityExists = await TeamConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
            await RefreshSyncingItems();
            if (IsConnectivityExists)
                ReSyncItems();
        }

        /// <summary>
        /// Any entity post response reloads the whole list; background post state changes only
        /// update the flags.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async (postState) =>
            {
                await UpdateListAsync("Sync Completed", null, Cts.Token);
            });

            subscriber.Subscribe<BackgroundPostStateChangedEvent, SyncStateChanged>(OnPostSateChanged);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// State changes from a user-requested sync leave IsSyncing as it was. For example, IsBusy
        /// true with IsUserRequested false makes IsSyncing true, which makes IsResyncEnabled false.
        /// The formula matches the one in GetCurrentItems.
        /// </summary>
        private void OnPostSateChanged(SyncStateChanged syncStateChange)
        {
            IsSyncing = syncStateChange.IsUserRequested ? IsSyncing : syncStateChange.IsBusy;
            IsResyncEnabled = IsConnectivityExists && IsSyncingItemsAvailable && !IsSyncing;
        }

        /// <summary>
        /// The RelayCommand attribute generates a command for pull-to-refresh. The method is also
        /// called directly after connectivity changes and after a discard.
        /// </summary>
        [RelayCommand]
        private async Task RefreshSyncingItems()
        {
            IsRefreshing = true;
            await UpdateListAsync("Refresh SyncingItems", null, Cts.Token);
            IsRefreshing = false;
        }

        /// <summary>
        /// Fire-and-forget: the push's result is not observed here, and the list only updates when
        /// the post events arrive.
        /// </summary>
        private void ReSyncItems()
        {   //this will process the unsynced local changes to portal
            SyncManager.StartBackgroundPush(true);
        }

        /// <summary>
        /// Both alert buttons send their name here. Only the OK text, compared case-insensitively,
        /// goes on to the discard; Cancel does nothing and leaves temperoryCellViewmodel set.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action.ToLower() == IxroTraLocalization.Ok_AllCaps.ToLower())
            {
                await PerformDiscardAction();
            }
        }

        /// <summary>
        /// Does nothing when there is no stored cell or it has no entity. Any exception is logged
        /// and swallowed, and the list refresh at the end is then skipped.
        /// </summary>
        private async Task PerformDiscardAction()
        {
            try
            {
                if (temperoryCellViewmodel != null && temperoryCellViewmodel.SyncingEntity != null)
                {
                    var syncingEntity = temperoryCellViewmodel.SyncingEntity;
                    var entityId = syncingEntity.EntityId;

                    // Most branches follow one pattern. A Create action exists only locally, so
                    // the record is deleted; any other action discards the local changes and then
                    // pulls fresh server data to restore the record. Entity types without a case
                    // only get the list refresh.
                    switch (syncingEntity.EntityType)
                    {
                        case SyncableEntityType.WorkOrder:
                            var workOrderRepository = GetRepositoryByModel<WorkOrder>();
                            if (workOrderRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await workOrderRepository.Delete<WorkOrder>(Guid.Parse(entityId));
                                else
                                {
                                    // The work order is pulled by its own id with PullItem, not
                                    // through a parent. The lastModified value is one minute
                                    // before the server's last-modified time, so 10:30 becomes
                                    // 10:29.
                                    await workOrderRepository.DiscardLocalChanges<WorkOrder>(Guid.Parse(entityId));

                                    var workOrderSyncProcessor = GetSyncProcessorByModel<WorkOrder>() as IWorkOrderSyncProcessor;
                                    var pullParameter = new EntityItemIdentifier { ItemId = entityId, ItemType = EntityItemType.WorkOrder };
                                    await workOrderSyncProcessor.PullItem(pullParameter, true, CancellationToken.None, lastModified: syncingEntity.ServerLastModified.Value.AddMinutes(-1));
                                }
                            }
                            break;
                        case SyncableEntityType.WorkOrderTimeTicket:
                            var labourRepository = GetRepositoryByModel<Labor>();
                            if (labourRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await labourRepository.Delete<Labor>(Guid.Parse(entityId));
                                else
                                {
                                    await labourRepository.DiscardLocalChanges<Labor>(Guid.Parse(entityId));

                                    // Child records are pulled through their parent work order:
                                    // its id is the only entry in requestBody and also the
                                    // ParentId of the identifier.
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTimeTicket, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                    var syncTimeTicketProcessor = GetSyncProcessorByModel<Labor>();
                                    var ids = new List<string> { parameter.ParentId };
                                    await syncTimeTicketProcessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: syncingEntity.ServerLastModified.Value.AddMinutes(-1));
                                }
                            }
                            break;
                        // Notes have no Create branch: local changes are always discarded,
                        // whatever the action. The pull runs even when no note repository was
                        // found.
                        case SyncableEntityType.WorkOrderNote:
                            var noteRepository = GetRepositoryByModel<Note>();
                            if (noteRepository != null)
                            {
                                await noteRepository.DiscardLocalChanges<Note>(Guid.Parse(entityId));
                            }
                            var syncParameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderNote, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                            var syncNoteProcessor = GetSyncProcessorByModel<Note>();
                            var idParams = new List<string> { syncParameter.ParentId };
                            await syncNoteProcessor.Pull(true, syncParameter, CancellationToken.None, requestBody: idParams, lastModified: syncingEntity.ServerLastModified.Value.AddMinutes(-1));

                            break;
                        case SyncableEntityType.WorkOrderDocument:
                            var docRepository = GetRepositoryByModel<Document>();
                            if (docRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await docRepository.Delete<Document>(Guid.Parse(entityId));
                                else
                                {
                                    await docRepository.DiscardLocalChanges<Document>(Guid.Parse(entityId));
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderDocument, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                    var docProcessor = GetSyncProcessorByModel<Document>();
                                    var ids = new List<string> { parameter.ParentId };
                                    await docProcessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: syncingEntity.ServerLastModified.Value.AddMinutes(-1));
                                }
                            }
                            break;
                        // Only created signatures are removed; for any other action the local
                        // signature is left as it is and nothing is pulled.
                        case SyncableEntityType.WorkOrderSignature:
                            var signRepository = GetRepositoryByModel<Signature>();
                            if (signRepository != null && syncingEntity.Action == SyncAction.Create)
                            {
                                await signRepository.Delete<Signature>(Guid.Parse(entityId));
                            }
                            break;
                        case SyncableEntityType.WorkOrderMaterial:
                            var materialRepository = GetRepositoryByModel<Material>();
                            if (materialRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await materialRepository.Delete<Material>(Guid.Parse(entityId));
                                else
                                {
                                    await materialRepository.DiscardLocalChanges<Material>(Guid.Parse(entityId));
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderMaterial, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                    var materialProcessor = GetSyncProcessorByModel<Material>();
                                    var ids = new List<string> { parameter.ParentId };
                                    await materialProcessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: syncingEntity.ServerLastModified.Value.AddMinutes(-1));
                                }
                            }
                            break;
                        case SyncableEntityType.PurchaseOrder:
                            var purchaseRepository = GetRepositoryByModel<PurchaseOrder>();
                            if (purchaseRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await purchaseRepository.Delete<PurchaseOrder>(Guid.Parse(entityId));
                                else
                                {
                                    await purchaseRepository.DiscardLocalChanges<PurchaseOrder>(Guid.Parse(entityId));
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderPurchaseOrder, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                    var purchaseProcessor = GetSyncProcessorByModel<PurchaseOrder>();
                                    var ids = new List<string> { parameter.ParentId };
                                    // Purchase orders, other charges, tasks, custom items and
                                    // equipment pass this fixed timestamp instead of one taken
                                    // from the entity's ServerLastModified.
                                    await purchaseProcessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero));
                                }
                            }
                            break;
                        case SyncableEntityType.OtherCharge:
                            var chargeRepository = GetRepositoryByModel<OtherCharge>();
                            if (chargeRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await chargeRepository.Delete<OtherCharge>(Guid.Parse(entityId));
                                else
                                {
                                    await chargeRepository.DiscardLocalChanges<OtherCharge>(Guid.Parse(entityId));
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderOtherCharge, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                    var chargeProcessor = GetSyncProcessorByModel<OtherCharge>();
                                    var ids = new List<string> { parameter.ParentId };
                                    await chargeProcessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero));
                                }
                            }
                            break;
                        case SyncableEntityType.WorkOrderTask:
                            var workOrderTaskRepository = GetRepositoryByModel<WorkOrderTask>();
                            if (workOrderTaskRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await workOrderTaskRepository.Delete<WorkOrderTask>(Guid.Parse(entityId));
                                else
                                {
                                    await workOrderTaskRepository.DiscardLocalChanges<WorkOrderTask>(Guid.Parse(entityId));
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTask, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                    var woTaskProcessor = GetSyncProcessorByModel<WorkOrderTask>();
                                    var ids = new List<string> { parameter.ParentId };
                                    await woTaskProcessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero));
                                }
                            }

                            break;

                        case SyncableEntityType.WorkOrderCustomItem:
                            // Needs the concrete CustomItemRepository, and discards using the
                            // entity object rather than a parsed id. Every action, Create
                            // included, takes the discard-and-pull path.
                            if (GetRepositoryByModel<CustomItem>() is CustomItemRepository customItemRepository)
                            {
                                await customItemRepository.DiscardLocalChanges(syncingEntity.Entity as CustomItem);
                                var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderAdHocItem, ParentId = syncingEntity.ParentId.ToString(), ParentItemType = EntityItemType.WorkOrder };
                                var processor = GetSyncProcessorByModel<CustomItem>();
                                var ids = new List<string> { parameter.ParentId };
                                await processor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero));
                            }

                            break;

                        case SyncableEntityType.WorkOrderEquipment:
                            var equipmentRepository = GetRepositoryByModel<SiteEquipment>();
                            if (equipmentRepository != null)
                            {
                                if (syncingEntity.Action == SyncAction.Create)
                                    await equipmentRepository.Delete<SiteEquipment>(Guid.Parse(entityId));
                                else
                                {
                                    await equipmentRepository.DiscardLocalChanges<SiteEquipment>(Guid.Parse(entityId));
                                    // Equipment belongs to a site, so the parent comes from
                                    // ParentIdString with Site as the parent type, not WorkOrder.
                                    var parameter = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderSiteEquipment, ParentId = syncingEntity.ParentIdString, ParentItemType = EntityItemType.Site };
                                    var siteEquipmentprocessor = GetSyncProcessorByModel<SiteEquipment>();
                                    var ids = new List<string> { parameter.ParentId };
                                    await siteEquipmentprocessor.Pull(true, parameter, CancellationToken.None, requestBody: ids, lastModified: new DateTimeOffset(1967, 1, 1, 0, 0, 0, TimeSpan.Zero));
                                }
                            }
                            break;
                    }

                    // Reloads the list so the discarded entry drops out and the flags are
                    // recomputed.
                    await RefreshSyncingItems();
                }


            }
            catch (Exception ex)
            {
                Logger?.Log("Error in PerformDiscardAction method in CurrentlySyncingListViewModel class: \n Message: " + ex.Message);
            }
        }

        /// <summary>
        /// When the cell's discard button already shows the OK text, the discard runs at once
        /// without confirmation. Otherwise an alert asks first, and both of its buttons go through
        /// AlertAction.
        /// </summary>
        private async Task DiscardSyncItem(CurrentlySyncingListItemCellViewModel cellViewmodel)
        {
            temperoryCellViewmodel = cellViewmodel;
            if (cellViewmodel.DiscardButtonText == IxroTraLocalization.Ok_AllCaps)
            {
                await PerformDiscardAction();
            }
            else
            {
                var buttons = new List<AlertButton>
                {
                    new AlertButton{ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonAction =  async (action)=> await AlertAction(action), ButtonType= AlertButtonType.Positive},
                    new AlertButton{ButtonName = IxroTraLocalization.Cancel, ButtonAction =  async (action)=> await AlertAction(action), ButtonType= AlertButtonType.Negative}
                };
                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.DiscardSyncChanges, IxroTraLocalization.Alert_Dialog_Delete_Permanent_Changes, buttons);
            }

        }

        /// <summary>
        /// Looks in RegisteredServices for the one service type assignable to IRepository of the
        /// model and resolves it. SingleOrDefault throws if more than one matches, and in
        /// PerformDiscardAction that is caught and logged.
        /// </summary>
        private IRepository<TModel> GetRepositoryByModel<TModel>() where TModel : OfflineModelBase
        {
            IRepository<TModel> repositoryService = null;

            var mapping = RegisteredServices.ServiceCollections.SingleOrDefault(s => typeof(IRepository<TModel>).IsAssignableFrom(s.ServiceType));
            // A match is recognized by a non-null ServiceType; with no match, the method logs and
            // returns null, and callers then skip their repository step.
            if (mapping.ServiceType != null)
            {
                return DependencyResolver.GetService(mapping.ServiceType) as IRepository<TModel>;
            }
            Logger.Log($@"GetRepositoryByModel - Not Registered '{typeof(IRepository<TModel>)}'");
            return repositoryService;
        }

        private ISyncProcessor<TSyncableModel> GetSyncProcessorByModel<TSyncableModel>() where TSyncableModel : ISyncableModel
        {
            ISyncProcessor<TSyncableModel> processorService = null;

            // Same lookup as GetRepositoryByModel, but for ISyncProcessor of the model; with no
            // match, it logs and returns null.
            var mapping = RegisteredServices.ServiceCollections.SingleOrDefault(s => typeof(ISyncProcessor<TSyncableModel>).IsAssignableFrom(s.ServiceType));
            if (mapping.ServiceType != null)
            {
                processorService = DependencyResolver.GetService(mapping.ServiceType) as ISyncProcessor<TSyncableModel>;
            }
            else
            {
                Logger.Log("[PULLPROCESSOR] GetSyncProcessorByModel Not Registered '" + typeof(ISyncProcessor<TSyncableModel>).Name + "'");
            }
            return processorService;
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Each cell wraps one SyncingEntity; the cell supplies the discard button text that
        /// DiscardSyncItem checks.
        /// </summary>
        protected override CurrentlySyncingListItemCellViewModel CreateItemViewModel(SyncingEntity item)
        {
            return new CurrentlySyncingListItemCellViewModel(item);
        }

        /// <summary>
        /// Gets both entities still being pushed and entities that failed. As a side effect it
        /// updates the flags: two items, a reachable portal and no background sync enable resync,
        /// while an empty list disables it.
        /// </summary>
        protected async override Task<List<SyncingEntity>> GetCurrentItems(CancellationToken ct)
        {

            var listOfMessage = await SyncManager.GetAllCurrentlyPushingAndErroredEntities();
            IsSyncingItemsAvailable = listOfMessage.Count > 0;
            IsResyncEnabled = IsSyncingItemsAvailable && IsConnectivityExists && !IsSyncing;
            return listOfMessage;
        }

        /// <summary>
        /// Used when matching fetched entities to existing cells. Apart from custom items, an
        /// entity matches a cell on EntityId alone.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(CurrentlySyncingListItemCellViewModel vmItem, SyncingEntity entity)
        {
            if (entity.EntityType == SyncableEntityType.WorkOrderCustomItem)
            {
                return vmItem.SyncingEntity?.EntityId == entity.EntityId && vmItem.SyncingEntity?.ParentId == entity.ParentId; //The EntityId will remain the same for subsequent Quantity/Describe changes. Hence checking ParentId also to find unique Entity and not to replace with existing VMItem
            }
            else
                return vmItem.SyncingEntity?.EntityId == entity.EntityId; 
        }

        /// <summary>
        /// Entries in this list have no detail page, so the base detail navigation is refused.
        /// </summary>
        protected override Task<SyncingEntity> NavigateToDetailAsync(CurrentlySyncingListItemCellViewModel itemDetail)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Drops the injected services and the pending discard cell after the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            TeamConnectionService = null;
            InternetConnectivityService = null;
            DependencyResolver = null;
            temperoryCellViewmodel = null;
        }
        #endregion
    }
}
