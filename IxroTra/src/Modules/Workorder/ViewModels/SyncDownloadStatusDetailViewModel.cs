/*
 * Shows the per-entity status of the initial download sync and lets the user retry entities that
 * failed. The list rows are the SyncStatus entries stored in
 * AppSettingService.InitialSyncEntities, and a "LOADED: n%" text comes from the stored progress
 * percentage. Initialize reads navigation flags, subscribes to connectivity changes, loads the
 * list, derives the page flags through InitializePage and then retries failed entities.
 * Connectivity changes, percentage and failure events, and sync state changes re-run that flag
 * logic, which marks Pending entities as Failed while offline. Retrying maps an entity name to a
 * typed background pull on SyncManager and puts the stored entry back to Pending.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class SyncDownloadStatusDetailViewModel : ItemListViewModelBase<SyncStatus, SyncStatus, ITeamNavigationService>
    {
        /// <summary>
        /// Formatted from AppSettingService.SyncProgressPercentage, so a stored value of 40 shows
        /// as "LOADED: 40%". It is set in Initialize and again on every percentage-changed event.
        /// </summary>
        [ObservableProperty] public string loadedPercentage;

        /// <summary>
        /// Taken from the navigation parameter of the same name, and only on a new navigation;
        /// otherwise it keeps its earlier value.
        /// </summary>
        [ObservableProperty] public bool isLoadingOpenAssignments;

        [ObservableProperty] public bool isNavigatingFromAssignmentsList;
        /// <summary>
        /// True only while online with a failed entity; InitializePage makes it and
        /// IsOfflineWithFailures mutually exclusive, and both are cleared before any retry.
        /// </summary>
        [ObservableProperty] public bool anyEntityDownloadFailed;
        [ObservableProperty] public bool isOfflineWithFailures;
        /// <summary>
        /// True only when the cached connectivity is on and at least one entity is Pending;
        /// ResyncEntityItem also sets it directly after queuing a pull.
        /// </summary>
        [ObservableProperty] public bool isSyncInProgress;

        /// <summary>
        /// Cached copy of HasNetworkAccess, refreshed in Initialize and at the start of every
        /// InitializePage; the connectivity handler relies on that refresh before reading it.
        /// </summary>
        private bool _isConnectivityExists { get; set; }

        /// <summary>
        /// Supplies the technician's local work orders, whose ids are sent with work-order child
        /// pulls; cleared to null in Dispose.
        /// </summary>
        public IWorkOrderService WorkOrderService { get; set; }

        /// <summary>
        /// Shared services go to the base class; the connectivity service is stored in an inherited
        /// property.
        /// </summary>
        public SyncDownloadStatusDetailViewModel(IAppSettingService appSettingService,
             INetworkConnectivityService networkConnectivityService,
            ISyncManager syncManager,
             IWorkOrderService workOrderService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
             ILogger logger,
             IAlertPopupService alertPopupService)
             : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService,syncManager)
        {
            NetworkConnectivityService = networkConnectivityService;
            WorkOrderService = workOrderService;
        }

        /// <summary>
        /// Passed to UpdateListAsync so each list refresh is tagged with the SyncStatus type.
        /// </summary>
        protected override Type SyncingContentType => typeof(SyncStatus);
        /// <summary>
        /// Order matters here: the list is loaded before InitializePage, which may rewrite Pending
        /// entries while offline, and the retry runs last so it sees the failures that pass
        /// produced.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;
            if (IsNewNavigation(parameters))
            {
                // Checking the key first means a missing parameter leaves the property unchanged
                // instead of reading a default.
                if (parameters.Any(p => p.Key == nameof(IsNavigatingFromAssignmentsList)))
                {
                    IsNavigatingFromAssignmentsList = parameters.GetParameter<bool>(nameof(IsNavigatingFromAssignmentsList));
                }

                if (parameters.Any(p => p.Key == nameof(IsLoadingOpenAssignments)))
                {
                    IsLoadingOpenAssignments = parameters.GetParameter<bool>(nameof(IsLoadingOpenAssignments));
                }
            }

            // Attaching goes through the main thread, as does detaching in OnNavigatedFrom, so
            // both run on the same thread in the order they were queued.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
            });

            _isConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            LoadedPercentage = $"LOADED: {AppSettingService.SyncProgressPercentage}%";
            // After ConfigureAwait(false) the rest of Initialize, including InitializePage and the
            // retry, may continue on a thread pool thread.
            await UpdateListAsync("Initial fetch", SyncingContentType).ConfigureAwait(false);
            InitializePage();

            // Online, this retries every Failed entry; offline, it only re-runs InitializePage.
            await ResyncAllEntities();
        }

        /// <summary>
        /// Detaching stops a page that is no longer shown from re-deriving flags and starting pulls
        /// when connectivity changes.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged;
            });
        }

        /// <summary>
        /// InitializePage refreshes _isConnectivityExists first, so the check below sees the new
        /// state. On losing the network, Pending entries become Failed with "Offline". On regaining
        /// it, those entries are retried together with any other failures.
        /// </summary>
        private async void Current_ConnectivityChanged(object sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e)
        {
            InitializePage();
            if (_isConnectivityExists)
            {
                await ResyncAllEntities();
            }
        }

        /// <summary>
        /// A percentage change reloads the text and the list, then the flags; a failure event only
        /// re-derives the flags without reloading the list.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<InitialSyncPercentageChanged>(async () =>
            {
                await UpdateInitialSyncPercentage();
            });
            subscriber.Subscribe<InitialSyncFailedForAnEntity>(() =>
            {
                InitializePage();
            });
        }

        /// <summary>
        /// Example: online with one entry where IsEntityFailed is set, AnyEntityDownloadFailed
        /// becomes true. Offline with one Pending entry, IsOfflineWithFailures becomes true, the
        /// entry turns Failed with "Offline", and IsSyncInProgress ends false.
        /// </summary>
        private void InitializePage()
        {
            _isConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            // This is read before the offline pass below, so while offline the Pending entities
            // that pass marks as failed are counted here as well. Callers such as
            // connectivity changes, percentage updates and failure events keep it running
            // repeatedly.
            var anyEntityWasFailed = AppSettingService.InitialSyncEntities.Any(s => s.IsEntityFailed || (!_isConnectivityExists && s.Status == SyncResult.Pending));
            // At most one of the two banner flags can be true, chosen by the current connectivity.
            AnyEntityDownloadFailed = _isConnectivityExists && anyEntityWasFailed;
            IsOfflineWithFailures = !_isConnectivityExists && anyEntityWasFailed;
            if (!_isConnectivityExists)
            {
                // A snapshot is taken because the loop reassigns InitialSyncEntities on each pass.
                var inProgressEntities = AppSettingService.InitialSyncEntities.Where(s => s.Status == SyncResult.Pending).ToList();
                foreach (var entity in inProgressEntities)
                {
                    // Each pass re-reads the stored list, updates the first entry with a matching
                    // EntityName, writes it back at its index and reassigns the whole list to the
                    // setting. With duplicate names, only the first match is changed.
                    var syncEntity = AppSettingService.InitialSyncEntities;
                    var index = syncEntity.IndexOf(syncEntity.Where(s => s.EntityName == entity.EntityName)
                                                       .FirstOrDefault());
                    var value = syncEntity.Where(s => s.EntityName == entity.EntityName)
                                                       .FirstOrDefault();
                    value.Status = SyncResult.Failed;
                    value.IsEntityFailed = true;
                    value.EntityFailureMessage = "Offline";
                    syncEntity[index] = value;
                    AppSettingService.InitialSyncEntities = syncEntity;
                }
            }
            // Computed after the offline pass, so while offline it is always false.
            IsSyncInProgress = _isConnectivityExists && AppSettingService.InitialSyncEntities.Any(s => s.Status == SyncResult.Pending);
        }

        /// <summary>
        /// Rows bind straight to the SyncStatus entries, so no separate item view model is built.
        /// </summary>
        protected override SyncStatus CreateItemViewModel(SyncStatus item)
        {
            return item;
        }

        /// <summary>
        /// Returns a copy of the stored entries; the cancellation token is not consulted.
        /// </summary>
        protected override async Task<List<SyncStatus>> GetCurrentItems(CancellationToken ct)
        {
            return AppSettingService.InitialSyncEntities.ToList();
        }

        /// <summary>
        /// Rows are matched by EntityName, so a refresh updates the existing row for each entity
        /// name.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(SyncStatus vmItem, SyncStatus entity)
        {
            return vmItem.EntityName == entity.EntityName;
        }

        /// <summary>
        /// Status rows have no detail page; any attempt to open one throws.
        /// </summary>
        protected override Task<SyncStatus> NavigateToDetailAsync(SyncStatus itemDetail)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Re-evaluated on every sync state change from the stored statuses and the cached
        /// connectivity, without calling InitializePage.
        /// </summary>
        protected override void OnSyncChanged(SyncStateChanged syncStateChange)
        {
            base.OnSyncChanged(syncStateChange);
            IsSyncInProgress = _isConnectivityExists && AppSettingService.InitialSyncEntities.Any(s => s.Status == SyncResult.Pending);
        }
        /// <summary>
        /// Same sequence as the end of Initialize: text, then list reload, then flag derivation,
        /// with the last step possibly on a thread pool thread.
        /// </summary>
        private async Task UpdateInitialSyncPercentage()
        {
            LoadedPercentage = $"LOADED: {AppSettingService.SyncProgressPercentage}%";
            await UpdateListAsync("Percentage updated", SyncingContentType).ConfigureAwait(false);
            InitializePage();
        }

        /// <summary>
        /// Row command for a single entity. Both banners are hidden straight away, and the
        /// technician's local work order ids are loaded as strings for child pulls.
        /// </summary>
        [RelayCommand]
        private async Task ResyncEntity(SyncStatus syncStatus)
        {
            IsOfflineWithFailures = false;
            AnyEntityDownloadFailed = false;
            var entityName = syncStatus.EntityName;
            var localWorkOrders = await WorkOrderService.GetWorkOrdersForTechnician(AppSettingService.LoggedInTechnicianCode);
            var localWorkOrderIds = localWorkOrders.Select(w => w.Id.ToString()).ToList();
            await ResyncEntityItem(entityName, localWorkOrderIds);
        }

        /// <summary>
        /// Both banners are cleared first; if offline, InitializePage derives them again from the
        /// stored entries.
        /// </summary>
        [RelayCommand]
        private async Task ResyncAllEntities()
        {
            IsOfflineWithFailures = false;
            AnyEntityDownloadFailed = false;
            if (NetworkConnectivityService.HasNetworkAccess) //Proper internet connection to PULL/SYNC the failed entities
            {
                // A snapshot of the Failed entries is taken before looping, because each
                // ResyncEntityItem call sets its entry back to Pending and reassigns the list.
                var failedEntities = AppSettingService.InitialSyncEntities.Where(s => s.Status == SyncResult.Failed).ToList();
                // Work orders are loaded once and shared by every retried entity.
                var localWorkOrders = await WorkOrderService.GetWorkOrdersForTechnician(AppSettingService.LoggedInTechnicianCode);
                var localWorkOrderIds = localWorkOrders.Select(w => w.Id.ToString()).ToList();
                foreach (var entity in failedEntities)
                {
                    await ResyncEntityItem(entity.EntityName, localWorkOrderIds);
                }
            }
            else
            {
                InitializePage();
            }
        }

        /// <summary>
        /// The name is compared against the enum member names of SyncKey, WorkOrderSyncKey and
        /// SiteSyncKey, and the first match starts one typed background pull. The pull calls are
        /// not awaited, so this returns once they are started. A name with no match starts nothing,
        /// but it is still set to Pending below if it is listed.
        /// </summary>
        private async Task ResyncEntityItem(string entityName, List<string> localWorkOrderIds)
        {
            // An enum member's ToString is its name, so WorkOrderSyncKey.WorkOrder matches the
            // entry named "WorkOrder".
            if (entityName == WorkOrderSyncKey.WorkOrder.ToString()) //WorkOrder
            {
                var workOrderIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder };
                SyncManager.StartBackgroundPull<IxroTra.Models.WorkOrder>(true, workOrderIdentifier);
            }
            else if (entityName == SyncKey.Site.ToString()) //Site
            {
                var siteIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Site };
                SyncManager.StartBackgroundPull<IxroTra.Models.Site>(true, siteIdentifier);
            }
            else if (entityName == SyncKey.Customer.ToString()) //Customer
            {
                var customerIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Customer };
                SyncManager.StartBackgroundPull<IxroTra.Models.Customer>(true, customerIdentifier);
            }
            else if (entityName == SyncKey.Status.ToString()) //Status
            {
                var statusIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Status };
                SyncManager.StartBackgroundPull<IxroTra.Models.Status>(true, statusIdentifier);
            }
            else if (entityName == SyncKey.Technician.ToString()) //Technician
            {
                var technicianIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Technician };
                SyncManager.StartBackgroundPull<IxroTra.Models.Technician>(true, technicianIdentifier);
            }
            else if (entityName == SyncKey.WorkOrderType.ToString()) //WorkOrderType
            {
                var technicianIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderType };
                SyncManager.StartBackgroundPull<IxroTra.Models.WorkOrderType>(true, technicianIdentifier);
            }
            else if (entityName == SyncKey.BillingCode.ToString()) //BillingCode
            {
                var billingCodeIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.BillingCode };
                SyncManager.StartBackgroundPull<IxroTra.Models.BillingCode>(true, billingCodeIdentifier);
            }
            else if (entityName == SyncKey.PayType.ToString()) //PayType
            {
                var payTypeIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.PayType };
                SyncManager.StartBackgroundPull<IxroTra.Models.PayType>(true, payTypeIdentifier);
            }
            else if (entityName == SyncKey.Warehouse.ToString()) //Warehouse
            {
                var warehouseIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Warehouse };
                SyncManager.StartBackgroundPull<IxroTra.Models.Warehouse>(true, warehouseIdentifier);
            }
            else if (entityName == SyncKey.Vendor.ToString()) //Vendor
            {
                var vendorIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Vendor };
                SyncManager.StartBackgroundPull<IxroTra.Models.Vendor>(true, vendorIdentifier);
            }
            else if (entityName == SyncKey.CompanyEquipment.ToString()) //CompanyEquipment
            {
                var companyEquipmentIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.CompanyEquipment };
                SyncManager.StartBackgroundPull<IxroTra.Models.CompanyEquipmentItem>(true, companyEquipmentIdentifier);
            }
            else if (entityName == SyncKey.TaskType.ToString()) //Task
            {
                var taskIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.Task };
                SyncManager.StartBackgroundPull<IxroTra.Models.TaskItem>(true, taskIdentifier);
            }
            else if (entityName == SyncKey.CustomItemTemplate.ToString()) //CustomItemTemplate
            {
                var customItemTemplateIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.CustomItemTemplate };
                SyncManager.StartBackgroundPull<IxroTra.Models.CustomItemTemplate>(true, customItemTemplateIdentifier);
            }
            else if (entityName == SyncKey.OtherChargeItem.ToString()) //OtherChargeItem
            {
                var otherChargeItemIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.OtherChargeItem };
                SyncManager.StartBackgroundPull<IxroTra.Models.OtherChargeItem>(true, otherChargeItemIdentifier);
            }
            else if (entityName == SyncKey.SiteEquipmentMake.ToString()) //SiteEquipmentMake
            {
                var siteEquipmentMakeIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.EquipmentMake };
                SyncManager.StartBackgroundPull<IxroTra.Models.SiteEquipmentMake>(true, siteEquipmentMakeIdentifier);
            }
            else if (entityName == SyncKey.SiteEquipmentType.ToString()) //SiteEquipmentType
            {
                var siteEquipmentTypeIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.EquipmentType };
                SyncManager.StartBackgroundPull<IxroTra.Models.SiteEquipmentType>(true, siteEquipmentTypeIdentifier);
            }
            /****************
            *Work Order
            ***************/
            else if (entityName == WorkOrderSyncKey.Labor.ToString()) //WorkOrder - Labor
            {
                // Work-order children carry ParentItemType WorkOrder and send the local work order
                // ids as the request body.
                var laborIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Labor,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.Labor>(true, laborIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == WorkOrderSyncKey.Note.ToString()) //WorkOrder - Note
            {
                var noteIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Note,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.Note>(true, noteIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == WorkOrderSyncKey.Attachment.ToString()) //WorkOrder - Attachment
            {
                var attachmentIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Attachment,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.Document>(true, attachmentIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == WorkOrderSyncKey.Material.ToString()) //WorkOrder - Material
            {
                var materialIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Material,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.Material>(true, materialIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == WorkOrderSyncKey.PurchaseOrder.ToString()) //WorkOrder - PurchaseOrder
            {
                var purchaseOrderIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.PurchaseOrder,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.PurchaseOrder>(true, purchaseOrderIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == WorkOrderSyncKey.OtherCharge.ToString()) //WorkOrder - OtherCharge
            {
                var otherChargeIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.OtherCharge,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.OtherCharge>(true, otherChargeIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == WorkOrderSyncKey.WorkOrderTask.ToString()) //WorkOrder - WorkOrderTask
            {
                var workOrderTaskIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrderTask,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.WorkOrderTask>(true, workOrderTaskIdentifier, requestBody: localWorkOrderIds);

            }
            else if (entityName == WorkOrderSyncKey.CustomItem.ToString()) //WorkOrder - CustomItem
            {
                var customItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.CustomItem,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.CustomItem>(true, customItemIdentifier, requestBody: localWorkOrderIds);
            }
            /****************
            *Site
            ***************/
            else if (entityName == SiteSyncKey.SiteEquipments.ToString()) //Site Equipment
            {
                // Site children carry ParentItemType Site but send no request body.
                var siteEquipmentsIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.SiteEquipment,
                    ParentItemType = EntityItemType.Site
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.SiteEquipment>(true, siteEquipmentsIdentifier);
            }
            else if (entityName == SiteSyncKey.SiteContacts.ToString()) //Site Contacts
            {
                var siteContactsIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.SiteContact,
                    ParentItemType = EntityItemType.Site
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.SiteContacts>(true, siteContactsIdentifier);
            }
            else if (entityName == SiteSyncKey.WorkOrderHistory.ToString()) //Work Order History
            {
                var workOrderHistoryIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrderHistory,
                    ParentItemType = EntityItemType.Site
                };
                // History uses the separate history pull with the WorkOrder model.
                SyncManager.StartHistoryBackgroundPull<IxroTra.Models.WorkOrder>(true, workOrderHistoryIdentifier);
            }

            /****************
            *Others
            ***************/
            else if (entityName == SyncKey.DefaultWarehouse.ToString()) //DefaultWarehouse
            {
                // Only this identifier carries a ParentId, the stored default warehouse code, and
                // it uses the overload that takes the identifier type as a second type argument
                // and no boolean.
                var defaultWarehouseIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.DefaultWarehouse,
                    ParentItemType = EntityItemType.Warehouse,
                    ParentId = AppSettingService.DefaultWarehouseCode
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.Warehouse, EntityItemIdentifier>(defaultWarehouseIdentifier);
            }
            else if (entityName == SyncKey.Forms.ToString()) //Forms
            {
                var formsIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Form,
                    ParentItemType = EntityItemType.Site,
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.FormTemplate>(true, formsIdentifier);
            }
            else if (entityName == WorkOrderSyncKey.Payments.ToString()) //WorkOrder - Payments
            {
                // Although listed under Others, payments follow the work-order child pattern and
                // send the local ids.
                var paymentIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Payments,
                    ParentItemType = EntityItemType.WorkOrder
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.Payment>(true, paymentIdentifier, requestBody: localWorkOrderIds);
            }
            else if (entityName == SiteSyncKey.AgreementAssets.ToString()) //Agreement Assets
            {
                var siteServiceContractIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.AgreementAssets,
                    ParentItemType = EntityItemType.Site
                };
                SyncManager.StartBackgroundPull<IxroTra.Models.SiteServiceContract>(true, siteServiceContractIdentifier);
            }

            //Update progress bar
            if (AppSettingService.InitialSyncEntities.Any(s => s.EntityName == entityName))
            {
                var syncEntity = AppSettingService.InitialSyncEntities;
                var index = syncEntity.IndexOf(syncEntity.Where(s => s.EntityName == entityName)
                                                       .FirstOrDefault());
                var value = syncEntity.Where(s => s.EntityName == entityName)
                                                       .FirstOrDefault();
                value.Status = SyncResult.Pending;
                value.IsEntityFailed = false;
                value.EntityFailureMessage = string.Empty;
                syncEntity[index] = value;
                AppSettingService.InitialSyncEntities = syncEntity;
                IsSyncInProgress = true;
            }
        }

        /// <summary>
        /// The base is disposed first, then the work order service reference is dropped.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            WorkOrderService = null;
        }
    }
}
