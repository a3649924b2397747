/*
 * Lists the unbilled materials of one work order on the signature screen and shows their invoiced
 * amounts and an invoice total. Work order id, code, status and the pricing flag arrive as
 * navigation parameters on first navigation. Entering the page starts background pulls of the
 * billing header and the materials, then refreshes the list through the base class. Sync and post
 * events update the stored billing header or refresh again. Two fields, the last signature
 * information and the last billing header, are shared between item creation and the total.
 * Connectivity changes re-check the portal connection, which decides whether pricing can be shown.
 */
using System;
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
using Prism.Events;
using Prism.Navigation;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Reflection.PortableExecutable;
using Microsoft.Maui.Networking;
using IxroTra.Commons.Constants;

namespace IxroTra.Modules.Signatures.ViewModels
{
    public partial class SignatureMaterialListViewModel :
        ItemListViewModelBase<Material, SignatureMaterialListItemCellViewModel, ITeamNavigationService>
    {
        #region Constructors

        public SignatureMaterialListViewModel(
            IAppSettingService appSettingService,
            ISyncManager syncManager,
            INetworkConnectivityService networkConnectivityService,
            IConnectionService connectionService,
            ISignatureService signatureService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAlertPopupService alertPopupService) : base(navigationService, teamNavigationService,
            eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            // The base constructor receives the same services; they are also stored here for this
            // class's own calls.
            SignatureService = signatureService;
            SyncManager = syncManager;
            NetworkConnectivityService = networkConnectivityService;
            ConnectionService = connectionService;
            AppSettingService = appSettingService;
        }

        #endregion

        #region Properties

        public ISignatureService SignatureService { get; set; }
        [ObservableProperty]
        public string workOrderCode;
        [ObservableProperty]
        public Guid workOrderId;
        [ObservableProperty]
        public string workOrderStatusFlag;
        [ObservableProperty]
        public bool showPricingLocal;
        [ObservableProperty] 
        public bool isConnectivityExists;
        [ObservableProperty]
        public bool canShowPricing;
        [ObservableProperty]
        public double totalInvoiceAmount;
        public IConnectionService ConnectionService { get; set; }
        [ObservableProperty]
        public bool canAddMaterial = true;
        /// <summary>
        /// Last result of GetSignatureInformation; CalculateMaterialInvoiceTotal reads its unbilled
        /// materials.
        /// </summary>
        SignatureInformation _signatureInformation = null;
        /// <summary>
        /// Set only by the billing sync event; until then rows get an empty BillingDetail and the
        /// total stays 0.
        /// </summary>
        BillingHeader _billingHeader = null;
        public List<Material> UnBilledMaterials { get; set; }
        protected override Type SyncingContentType => typeof(Material);

        #endregion

        #region Events

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Runs only when returning to an existing page; first-time setup happens in
            // Initialize. The handler removed in OnNavigatedFrom is added again here.
            if(parameters is not null && !IsNewNavigation(parameters))
            {
                // Reopens the AddMaterial guard, which is closed before pushing another page.
                CanNavigate = true;
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    // Subscribed on the main thread, matching the unsubscribe in OnNavigatedFrom.
                    NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
                });
                IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;

                try
                {
                    await Task.Run(async () =>
                    {
                        var billingIdentifier = new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.BillingHeader,
                            ParentItemType = EntityItemType.WorkOrder,
                            ParentId = WorkOrderId.ToString()
                        };

                        // The billing pull's result arrives later through
                        // SignatureBillingSyncSuccessfulEvent, which stores the header and
                        // refreshes.
                        SyncManager.StartBackgroundPull<BillingHeader>(true, billingIdentifier);

                        // The material pull is started without awaiting, so the refresh below runs
                        // on local data at once; MaterialSyncSuccessfulEvent refreshes again when
                        // the pull finishes.
                        _ = Task.Run(() =>
                        {
                            var materialsIdentifier = new EntityItemIdentifier
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = EntityItemType.WorkOrder,
                                ItemType = EntityItemType.WorkOrderMaterial
                            };

                            SyncManager.StartBackgroundPull<Material>(false, materialsIdentifier, true, new List<string> { materialsIdentifier.ParentId });
                        });

                        // Cancelling NavigationToken stops the work and lands in the catch below,
                        // which only logs.
                        await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
                    }, NavigationToken.Token);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(SignatureMaterialListViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
            });
            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            try
            {
                await Task.Run(async () =>
                {
                    CanNavigate = true;
                    // Parameters are read only on new navigation, so returning keeps the work
                    // order already loaded.
                    if (IsNewNavigation(parameters))
                    {
                        if (parameters is not null)
                        {
                            WorkOrderId = parameters.GetParameter<Guid>(NavigationParamsKeys.ItemId);
                            WorkOrderCode = parameters.GetParameter<string>(NavigationParamsKeys.WorkOrderCode);
                            WorkOrderStatusFlag = parameters.GetParameter<string>(NavigationParamsKeys.WorkorderStatusFlag);
                            // Adding materials is allowed only when a status is present and it is
                            // not "Proposed"; an empty or missing status disables it.
                            CanAddMaterial = !string.IsNullOrEmpty(WorkOrderStatusFlag) && WorkOrderStatusFlag != "Proposed";
                            ShowPricingLocal = parameters.GetParameter<bool>(NavigationParamsKeys.CanShowPricing);
                        }

                        var billingIdentifier = new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.BillingHeader,
                            ParentItemType = EntityItemType.WorkOrder,
                            ParentId = WorkOrderId.ToString()
                        };

                        SyncManager.StartBackgroundPull<BillingHeader>(true, billingIdentifier);
                    }

                    // Unlike the billing pull, the material pull also runs when the navigation is
                    // not new.
                    _ = Task.Run(() =>
                    {
                        var materialsIdentifier = new EntityItemIdentifier
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.WorkOrderMaterial
                        };

                        SyncManager.StartBackgroundPull<Material>(false, materialsIdentifier, true, new List<string> { materialsIdentifier.ParentId });
                    });

                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(SignatureMaterialListViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged;
            });
        }

        /// <summary>
        /// Wires three events. Billing sync stores the header and refreshes. Material sync
        /// refreshes when it concerns this work order. A finished material post starts a fresh
        /// billing pull.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(async (billingHeader) =>
            {
                await UpdateBillingInformation(billingHeader);
            });

            subscriber.Subscribe<MaterialSyncSuccessfulEvent, WorkOrderSyncPayload>(
                async syncPayload => await TryUpdateFromSuccessfulSync(syncPayload)
            );

            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(
                async postState => await TryUpdateFromPostSyncSuccess(postState)
            );
        }

        private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
        {
            if (syncPayload.SyncKey == WorkOrderSyncKey.Materials)
            {
                // An empty id is accepted as well as this work order's id, so a sync not tied to
                // one work order still refreshes the list.
                if (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                    await UpdateListAsync("Material Sync Completed", typeof(Material), Cts.Token);
            }
        }

        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            // Only a completed, error-free post of a work order material triggers the pull, so
            // billing is fetched again after a material changes on the server.
            if (!postState.HasError && !postState.IsPosting
                && postState.ItemIdentifier.ItemType is EntityItemType.WorkOrderMaterial)
            {
                var billingIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.BillingHeader,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };

                SyncManager.StartBackgroundPull<BillingHeader>(true, billingIdentifier);
            }
        }

        #endregion

        #region Methods

        private async Task UpdateBillingInformation(BillingHeader billingHeader)
        {
            // The header is stored before refreshing so the new rows and the total see the new
            // billing details.
            _billingHeader = billingHeader;
            await UpdateListAsync("Signature Billing Sync Completed", typeof(Labor), Cts.Token);
        }

        protected override async Task<Material> NavigateToDetailAsync(SignatureMaterialListItemCellViewModel itemDetail)
        {
            // Opens the material in edit mode: NewNonStockItem is false and ItemId carries the
            // material's id.
            var navParams = new NavigationParameters
            {
                { NavigationParamsKeys.WorkOrderCode, WorkOrderCode },
                { NavigationParamsKeys.WorkOrderId, WorkOrderId },
                { NavigationParamsKeys.ItemId, itemDetail.Material.Id },
                { NavigationParamsKeys.NewNonStockItem, false }
            };

            await TeamNavigationService.PushAddOrEditMaterialItemPage(navParams);
            return itemDetail.Material;
        }

        protected override async Task<List<Material>> GetCurrentItems(CancellationToken ct)
        {
            _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, ct);
            if(_signatureInformation != null)
            {
                UnBilledMaterials = _signatureInformation.UnbilledMaterials;
                // In demo mode only the navigation flag counts. Otherwise pricing needs
                // connectivity, a loaded permission that allows viewing prices, and the flag.
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal :
                  IsConnectivityExists && UserPermission is not null && UserPermission.CanViewPricing && ShowPricingLocal;
                // The total is computed before the items are returned, from the header held at
                // this moment.
                TotalInvoiceAmount = CalculateMaterialInvoiceTotal();
                // Sorted by item code so the order stays stable across refreshes.
                return UnBilledMaterials
                .OrderBy(m => m.ItemCode)
                .ToList();
            }

            // When no signature information exists the list is emptied; UnBilledMaterials and the
            // total keep their previous values.
            return new List<Material>();
        }

        private double CalculateMaterialInvoiceTotal()
        {
            double totalInvoiceAmount = 0;
            // Returns 0 until both a billing header and signature information are present.
            if (_billingHeader is not null && _signatureInformation is not null)
            {
                // Keeps "material" billing details whose ServerId matches an unbilled material id.
                var materialBillingDetails = _billingHeader.BillingDetails.Where(b =>
                                b.Type == "material" && _signatureInformation.UnbilledMaterials.Any(l => l.Id == b.ServerId));

                foreach (var materialBillingDetail in materialBillingDetails)
                {
                    // Unbilled material ids must be unique, since SingleOrDefault throws on more
                    // than one match.
                    var material = _signatureInformation.UnbilledMaterials.SingleOrDefault(m => m.Id == materialBillingDetail.ServerId);
                    if (material != null)
                    {
                        // Same rule as the row's InvoiceAmount: each line is rounded to cents
                        // before summing. For example, 10 with factor 3 plus 5 with factor 0 gives
                        // 3.33 + 5 = 8.33.
                        totalInvoiceAmount += Math.Round(material.PricePerFactor.IsDecimalEquals(0)
                            ? Convert.ToDouble(materialBillingDetail.Amount) : Convert.ToDouble(materialBillingDetail.Amount / material.PricePerFactor),
                            2, MidpointRounding.AwayFromZero);
                    }
                }
            }
            return totalInvoiceAmount;
        }

        protected override SignatureMaterialListItemCellViewModel CreateItemViewModel(Material item)
        {
            // With a header, a material without a matching detail gets null and shows 0 and no
            // unit price. Without a header, an empty BillingDetail is passed instead.
            var billingDetail = _billingHeader != null ?
                _billingHeader.BillingDetails.FirstOrDefault(b => b.Type == "material" && b.ServerId == item.Id) : new BillingDetail();

            return new SignatureMaterialListItemCellViewModel(item, billingDetail);
        }

        protected override bool IsEntityEqualToEntityViewModel(SignatureMaterialListItemCellViewModel vmItem, Material entity)
        {
            // Rows are matched to entities by material Id alone.
            return vmItem.Material.Id == entity.Id;
        }

        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            await base.OnProfileSyncCompleted(syncKey);
            {
                // Recomputed after the profile sync, since UserPermission may have changed; uses
                // the same rule as GetCurrentItems.
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal :
                  IsConnectivityExists && UserPermission is not null && UserPermission.CanViewPricing && ShowPricingLocal;
            }
        }

        private async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // The portal connection is checked directly instead of trusting the event's state; the
            // event's arguments are not read.
            IsConnectivityExists = await ConnectionService.CheckConnectionForPortal(default).ConfigureAwait(false);
            // Refreshing lets GetCurrentItems reapply the pricing rule with the new connectivity
            // value.
            await UpdateListAsync("Refresh List", SyncingContentType, Cts.Token);
        }

        [RelayCommand]
        public async Task AddMaterial()
        {
            // CanNavigate blocks repeated taps: it is cleared before the push and set again in
            // Initialize or OnNavigatedTo.
            if (CanNavigate)
            {
                CanNavigate = false;
                INavigationParameters navParams = new NavigationParameters
                {
                    { NavigationParamsKeys.WorkOrderId, WorkOrderId },
                    { NavigationParamsKeys.WorkOrderCode, WorkOrderCode }
                };
                await TeamNavigationService.PushWarehousesListPage(navParams);
            }
        }
        #endregion
        /// <summary>
        /// Base cleanup runs first, then cached data and services are released.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            UnBilledMaterials = null;
            _signatureInformation = null;
            _billingHeader = null;
            SignatureService = null;
            ConnectionService = null;
        }
    }
}
