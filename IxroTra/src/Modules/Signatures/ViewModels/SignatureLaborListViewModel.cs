/*
 * Shows, for one work order, the technicians who have unbilled labor, with one cell per technician
 * holding that technician's labors and matching labor billing lines. Initialize runs on first
 * arrival, and OnNavigatedTo runs again on back navigation. Each subscribes to work-order deletion
 * and connectivity changes, starts background pulls of Labor and BillingHeader, and refreshes the
 * list. The refresh goes through the base UpdateListAsync, which here relies on GetCurrentItems
 * and CreateItemViewModel. GetCurrentItems also fills the shared UnBilledLabors, Technicians and
 * totals that CreateItemViewModel reads. Sync-success events replace the cached billing header and
 * trigger a fresh list, and OnNavigatedFrom removes the subscriptions.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Events;
using Prism.Navigation;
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

namespace IxroTra.Modules.Signatures.ViewModels
{
    public partial class SignatureLaborListViewModel : ItemListViewModelBase<Technician, SignatureLaborListItemCellViewModel, ITeamNavigationService>
    {
        /// <summary>
        /// Latest result from SignatureService, replaced on every fetch; GetCurrentItems reads its
        /// unbilled labors again when matching billing lines for the invoice total.
        /// </summary>
        private SignatureInformation _signatureInformation;
        /// <summary>
        /// Set only by the billing sync event, so until one arrives the invoice total is 0 and
        /// every cell gets an empty billing-detail list.
        /// </summary>
        private BillingHeader _billingHeader;
        [ObservableProperty]
        public string workOrderCode;
        [ObservableProperty]
        public Guid workOrderId;
        [ObservableProperty]
        public string workOrderStatusFlag;
        /// <summary>
        /// Comes from the "CanShowPricing" navigation parameter and is only one input to the
        /// computed CanShowPricing property.
        /// </summary>
        [ObservableProperty]
        public bool showPricingLocal;
        [ObservableProperty]
        public bool isConnectivityExists;
        [ObservableProperty]
        public bool canShowPricing;
        [ObservableProperty]
        public double totalBillingHours;
        [ObservableProperty]
        public double totalInvoiceAmount;
        public ISignatureService SignatureService { get; set; }
        public IConnectionService ConnectionService { get; set; }
        /// <summary>
        /// Filled by GetCurrentItems; CreateItemViewModel filters it per technician, so cells can
        /// only be built after a fetch that returned signature information.
        /// </summary>
        public List<Labor> UnBilledLabors { get; set; }
        public List<Technician> Technicians { get; set; }
        /// <summary>
        /// The list refreshes are tagged with Labor as the content type being synced.
        /// </summary>
        protected override Type SyncingContentType => typeof(Labor);
        public SignatureLaborListViewModel(IAppSettingService appSettingService,
                                           ISyncManager syncManager,
                                           INetworkConnectivityService networkConnectivityService,
                                           IConnectionService connectionService,
                                           ISignatureService signatureService,
                                           INavigationService navigationService,
                                           ITeamNavigationService teamNavigationService,
                                           IEventAggregator eventAggregator,
                                           INavigationMenuViewModel navigationMenuViewModel,
                                           Commons.Interface.Logger.ILogger logger,
                                           IAlertPopupService alertPopupService) :
         base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            SignatureService = signatureService;
            // NetworkConnectivityService is an inherited member, assigned here so the navigation
            // methods can hook its ConnectivityChanged event.
            NetworkConnectivityService = networkConnectivityService;
            ConnectionService = connectionService;
        }
        public async override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The filter lets the deletion popup fire only for this screen's work order and only
            // while CanRaisePopup is true; other work orders' deletions are ignored.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            // The handler is attached through the main thread, and OnNavigatedFrom detaches it the
            // same way.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged);
            // Device network state is the starting value until a connectivity change replaces it
            // with the portal check result.
            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            try
            {
                await Task.Run(async () =>
                {
                    CanNavigate = true;
                    // Parameters are read only on a new navigation; otherwise the work order code,
                    // id, status flag and pricing flag keep their earlier values.
                    if (IsNewNavigation(parameters) && parameters != null)
                    {
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        WorkOrderStatusFlag = parameters.GetParameter<string>("WorkorderStatusFlag");
                        ShowPricingLocal = parameters.GetParameter<bool>("CanShowPricing");
                    }
                    // This inner task is not awaited, so the pulls run alongside the list fetch
                    // below; their results arrive later through the sync-success events.
                    Task.Run(() =>
                    {
                        var entityItemIdentifier = new EntityItemIdentifier()
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.Labor
                        };
                        // The labor pull is scoped to this work order by passing its id as both
                        // the parent id and the single-item id list.
                        SyncManager.StartBackgroundPull<Labor>(false, entityItemIdentifier, true, new List<string> { entityItemIdentifier.ParentId });
                        var billingIdentifier = new EntityItemIdentifier()
                        {
                            ItemType = EntityItemType.BillingHeader,
                            ParentItemType = EntityItemType.WorkOrder,
                            ParentId = WorkOrderId.ToString()
                        };
                        SyncManager.StartBackgroundPull<BillingHeader>(false, billingIdentifier);

                    });
                    // The outer task observes NavigationToken, while the list fetch itself is
                    // cancelled through Cts.
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(SignatureLandingViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Only back navigation re-runs setup, because OnNavigatedFrom removed the
            // subscriptions; parameters are not re-read, so the earlier WorkOrderId is reused for
            // the pulls and fetch.
            if (parameters != null && IsBackNavigation(parameters))
            {
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged);
                IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
                try
                {
                    await Task.Run(async () =>
                    {
                        CanNavigate = true;
                        Task.Run(() =>
                        {
                            var entityItemIdentifier = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = EntityItemType.WorkOrder,
                                ItemType = EntityItemType.Labor
                            };
                            SyncManager.StartBackgroundPull<Labor>(false, entityItemIdentifier, true, new List<string> { entityItemIdentifier.ParentId });
                            var billingIdentifier = new EntityItemIdentifier()
                            {
                                ItemType = EntityItemType.BillingHeader,
                                ParentItemType = EntityItemType.WorkOrder,
                                ParentId = WorkOrderId.ToString()
                            };
                            SyncManager.StartBackgroundPull<BillingHeader>(false, billingIdentifier);

                        });
                        await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
                    }, NavigationToken.Token);
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(SignatureLandingViewModel)} - {nameof(Initialize)} - {ex.Message}");
                }
            }

        }
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Undoes the deletion and connectivity subscriptions made on arrival so they do not
            // stay active while another page is shown.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged);
        }
        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            await base.OnProfileSyncCompleted(syncKey);
            // In demo mode only the navigation flag counts; otherwise pricing needs connectivity,
            // a loaded permission with CanViewPricing, and the flag. For example, online with the
            // flag true but CanViewPricing false gives false.
            CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
        }
        /// <summary>
        /// The portal reachability check replaces the plain device network state. The list is then
        /// refreshed so pricing visibility is recomputed in GetCurrentItems.
        /// </summary>
        private async void Current_ConnectivityChanged(object sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e)
        {

            // Because of ConfigureAwait(false), the refresh after this await may continue off the
            // UI thread.
            IsConnectivityExists = await ConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
            await UpdateListAsync("Refresh List", SyncingContentType, Cts.Token);
        }
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // Billing sync delivers the new header, which is cached before refreshing so cells and
            // the invoice total see its details.
            subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(async (billingHeader) => { await UpdateBillingInformation(billingHeader); });
            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => { await TryUpdateFromSuccessfulSync(syncPayload); });
        }
        private async Task UpdateBillingInformation(BillingHeader billingHeader)
        {
            _billingHeader = billingHeader;
            await UpdateListAsync("Labor Sync Completed", typeof(Labor), Cts.Token);
        }
        private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
        {
            // Only SignatureBilling syncs refresh the list; an empty id is accepted as applying to
            // any work order, including this one.
            if (syncPayload.SyncKey == WorkOrderSyncKey.SignatureBilling && (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId))
                await UpdateListAsync("Signature Billing Sync Completed", typeof(Labor), Cts.Token);
        }
        protected override SignatureLaborListItemCellViewModel CreateItemViewModel(Technician item)
        {
            // Labors are grouped per technician by code. Billing details count only when typed
            // "labor" and their ServerId equals the Id of one of this technician's labors.
            var labors = UnBilledLabors.Where(l => l.TechnicianCode == item.TechnicianCode).ToList();
            var billingDetails = _billingHeader != null ? _billingHeader.BillingDetails.Where(b => b.Type == "labor" && labors.Any(l => l.Id == b.ServerId)).ToList() : new List<BillingDetail>();
            return new SignatureLaborListItemCellViewModel(item, labors, billingDetails);
        }
        protected override async Task<List<Technician>> GetCurrentItems(CancellationToken ct)
        {
            _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, ct);
            if (_signatureInformation != null)
            {
                UnBilledLabors = _signatureInformation.UnbilledLabors;
                // One entry per technician code; where several labors share a code, the first
                // labor's Technician object is kept, then entries are sorted by name.
                Technicians = UnBilledLabors.Select(l => l.Technician).DistinctBy(d => d.TechnicianCode).OrderBy(t => t.TechnicianName).ToList();

                // The logged-in technician is moved to the top. For example, [Ann, Bob, Cy] with
                // Cy logged in becomes [Cy, Ann, Bob]. An index of 0 or a missing technician
                // leaves the order unchanged.
                var technician = Technicians.FirstOrDefault(technician => technician.TechnicianCode == AppSettingService.LoggedInTechnicianCode);
                if (technician != null && Technicians.IndexOf(technician) > 0)
                {
                    Technicians.Remove(technician);
                    Technicians.Insert(0, technician);
                }
                // Hours are summed over all unbilled labors, not per technician.
                TotalBillingHours = UnBilledLabors.Sum(l => l.HoursBilled);
                // Each labor billing amount is rounded to 2 decimals away from zero before
                // summing. For example, 2.125 and 3.5 give 2.13 + 3.5 = 5.63, where rounding to
                // even would give 5.62.
                TotalInvoiceAmount = _billingHeader != null ? _billingHeader.BillingDetails.Where(b => b.Type == "labor" && _signatureInformation.UnbilledLabors.Any(l => l.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero)) : 0;
                // Same rule as in OnProfileSyncCompleted, recomputed here so a refresh after a
                // connectivity change updates pricing visibility.
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
            }
            // If no signature information comes back, the technicians from the previous fetch are
            // returned unchanged, or an empty list on the first fetch.
            return Technicians ?? new List<Technician>();
        }
        /// <summary>
        /// Technician code is the identity the base list uses to match existing cells with freshly
        /// fetched technicians.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(SignatureLaborListItemCellViewModel vmItem, Technician entity) => vmItem.TechnicianCode == entity.TechnicianCode;
        /// <summary>
        /// Opens the single-technician labor page for this work order, passing the technician and
        /// work order details as parameters. The tapped cell's technician is returned once the push
        /// completes.
        /// </summary>
        protected override async Task<Technician> NavigateToDetailAsync(SignatureLaborListItemCellViewModel itemDetail)
        {
            var entityItemIdentifier = new EntityItemIdentifier() { ItemId = WorkOrderId.ToString(), ItemType = EntityItemType.WorkOrder };
            var navigationParameters = new NavigationParameters
            {
                { "WorkOrderCode", WorkOrderCode },
                { "TechnicianCode", itemDetail.TechnicianCode },
                { "TechnicianName", itemDetail.TechnicianName },
                { "WorkorderStatusFlag", WorkOrderStatusFlag },
                { "HistoryNavigation", false }
            };
            await TeamNavigationService.PushSingleTechLaborPage(entityItemIdentifier, navigationParameters);
            return itemDetail.Technician;
        }
        public override void Dispose()
        {
            // Base cleanup runs first; the references below are then cleared so cached labors,
            // billing data and services can be released.
            base.Dispose();
            _signatureInformation = null;
            _billingHeader = null;
            UnBilledLabors = null;
            Technicians = null;
            SignatureService = null;
            ConnectionService = null;
        }
    }
}
