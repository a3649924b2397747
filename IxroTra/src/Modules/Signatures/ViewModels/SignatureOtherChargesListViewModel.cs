/*
 * Lists a work order's unbilled other charges during signing, each with its billing detail, and
 * keeps a total invoice amount and a pricing-visibility flag. Initialize reads the navigation
 * parameters on a new navigation and starts background pulls of billing headers and other charges.
 * OnNavigatedTo repeats the subscriptions and pulls on back navigation, and OnNavigatedFrom
 * removes them. Sync and post events from AddEventSubscriptions refresh the list through the base
 * class's UpdateListAsync, while GetCurrentItems and CreateItemViewModel supply the items and
 * cells. _billingHeader, stored by the billing sync handler, is the shared state those two
 * overrides read for amounts.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Modules.Signatures.ViewModels
{
    public partial class SignatureOtherChargesListViewModel : ItemListViewModelBase<OtherCharge, SignatureOtherChargesListItemCellViewModel, ITeamNavigationService>
    {
        /// <summary>
        /// Signature data from the last GetCurrentItems call; stays null when no signature record
        /// exists for the work order.
        /// </summary>
        private SignatureInformation _signatureInformation;
        /// <summary>
        /// Latest billing header passed in by the billing sync event; while null, the total is 0
        /// and each cell gets an empty BillingDetail.
        /// </summary>
        private BillingHeader _billingHeader;

        [ObservableProperty]
        public string workOrderCode;
        [ObservableProperty]
        public Guid workOrderId;
        /// <summary>
        /// Passed on to every cell and to the detail page, and drives CanAddOtherCharge.
        /// </summary>
        [ObservableProperty]
        public string workOrderStatusFlag;
        /// <summary>
        /// Raw "CanShowPricing" navigation value; CanShowPricing combines it with demo mode,
        /// connectivity and the user's permission.
        /// </summary>
        [ObservableProperty]
        public bool showPricingLocal;
        [ObservableProperty]
        public bool isJobWorkOrder;
        /// <summary>
        /// Set from network access on navigation and from the portal check on each connectivity
        /// change.
        /// </summary>
        [ObservableProperty]
        public bool isConnectivityExists;
        [ObservableProperty]
        public bool canShowPricing;
        [ObservableProperty]
        public double totalInvoiceAmount;
        /// <summary>
        /// False when the status flag is missing, empty or "Proposed"; any other non-empty flag
        /// gives true.
        /// </summary>
        [ObservableProperty]
        public bool canAddOtherCharge;
        public ISignatureService SignatureService { get; set; }
        public IConnectionService ConnectionService { get; set; }

        public IPageDialogService PageDialogService { get; set; }


        /// <summary>
        /// Content type handed to UpdateListAsync for most refreshes in this class.
        /// </summary>
        protected override Type SyncingContentType => typeof(OtherCharge);

        /// <summary>
        /// Unbilled charges copied from the signature information on each fetch; the list shows
        /// them sorted.
        /// </summary>
        public List<OtherCharge> UnBilledOtherCharge { get; set; }


        /// <summary>
        /// Stores the injected services in properties that later methods read; PageDialogService is
        /// used only by DeleteOtherCharge.
        /// </summary>
        public SignatureOtherChargesListViewModel(IAppSettingService appSettingService,
            ISyncManager syncManager,
            INetworkConnectivityService networkConnectivityService,
            IConnectionService connectionService,
            ISignatureService signatureService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAlertPopupService alertPopupService,
            IPageDialogService pageDialogService)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService,alertPopupService, syncManager)
        {
            SignatureService = signatureService;
            SyncManager = syncManager;
            NetworkConnectivityService = networkConnectivityService;
            ConnectionService = connectionService;
            AppSettingService = appSettingService;
            PageDialogService = pageDialogService;

        }
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);


            // The handler is attached on the main thread, the same thread OnNavigatedFrom uses to
            // detach it.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
            });

            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;


            // The filter reads WorkOrderId when the event is published, so it still matches
            // correctly even though WorkOrderId is assigned further down.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
              (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            try
            {
                // Work runs off the UI thread under NavigationToken; if that token is cancelled
                // first, the OperationCanceledException is caught and logged below.
                await Task.Run(async () =>
                {
                    // Re-opens the navigation guard that AddOtherCharge closes before pushing its
                    // page.
                    CanNavigate = true;

                    // Parameters are read only on a new navigation; otherwise the properties keep
                    // their values from the earlier visit.
                    if (parameters != null && IsNewNavigation(parameters))
                    {
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        IsJobWorkOrder = await SignatureService.IsJobWorkOrder(WorkOrderId);
                        WorkOrderStatusFlag = parameters.GetParameter<string>("WorkorderStatusFlag");
                        // For example, a null flag or "Proposed" disables adding, while any other
                        // non-empty flag enables it.
                        CanAddOtherCharge = !string.IsNullOrEmpty(WorkOrderStatusFlag) && WorkOrderStatusFlag != "Proposed";
                        ShowPricingLocal = parameters.GetParameter<bool>("CanShowPricing");

                        //Start billing information sync
                        var entityItemIdentifier = new EntityItemIdentifier() { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
                        // Refreshes billing; totals and cell amounts use a header only after
                        // UpdateBillingInformation stores one.
                        SyncManager.StartBackgroundPull<BillingHeader>(true, entityItemIdentifier);
                    }

                    // Not awaited, so the list below is built from local data without waiting for
                    // the other-charge pull.
                    Task.Run(() =>
                    {
                        var entityItemIdentifier = new EntityItemIdentifier()
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.OtherCharge
                        };
                        SyncManager.StartBackgroundPull<OtherCharge>(true, entityItemIdentifier, requestBody: new List<string> { entityItemIdentifier.ParentId });
                    });

                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);

                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ocex)
            {
                Logger.Log($"Task cancelled on {nameof(SignatureOtherChargesListViewModel)} - {nameof(Initialize)} - {ocex.Message}");
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Only back navigation is handled here; a new navigation goes through Initialize.
            if (parameters != null && IsBackNavigation(parameters))
            {
                // Re-attaches the handler that OnNavigatedFrom removed when the page was left.
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
                });

                IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                   (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

                try
                {
                    await Task.Run(async () =>
                    {
                        CanNavigate = true;

                        // Unlike Initialize, both the other-charge and billing pulls run inside
                        // this unawaited task.
                        Task.Run(() =>
                        {
                            var entityItemIdentifier = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = EntityItemType.WorkOrder,
                                ItemType = EntityItemType.OtherCharge
                            };
                            SyncManager.StartBackgroundPull<OtherCharge>(true, entityItemIdentifier, requestBody: new List<string> { entityItemIdentifier.ParentId });

                            //Start billing information sync
                            var entityItemIdentifi = new EntityItemIdentifier() { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
                            SyncManager.StartBackgroundPull<BillingHeader>(true, entityItemIdentifi);
                        });

                        // Rebuilds the list from local data, without waiting for the pulls started
                        // above.
                        await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);

                    }, NavigationToken.Token);
                }
                catch (OperationCanceledException ocex)
                {
                    Logger.Log($"Task cancelled on {nameof(SignatureOtherChargesListViewModel)} - {nameof(OnNavigatedTo)} - {ocex.Message}");
                }
            }
        }
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Stops deletion popups and connectivity refreshes while the page is not shown;
            // OnNavigatedTo adds them back on return.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged;
            });
        }
        /// <summary>
        /// Checks reachability of the portal rather than raw network access, then refreshes so
        /// GetCurrentItems recomputes CanShowPricing with the new value.
        /// </summary>
        private async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            IsConnectivityExists = await ConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
            await UpdateListAsync("Refresh List", SyncingContentType, Cts.Token);

        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // A received billing header is stored and triggers a list refresh so amounts and
            // totals use it.
            subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(async billingHeader =>
            {
            await UpdateBillingInformation(billingHeader);
        });

            subscriber.Subscribe<OtherChargesSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
            {
                await TryUpdateFromSuccessfulSync(syncPayload);
            });
            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async postState =>
            {
                await TryUpdateFromPostSyncSuccess(postState);
            });
        }
        private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
        {
            // Only other-charge syncs count; an empty Id is treated as covering every work order,
            // otherwise it must be this work order.
            if (syncPayload.SyncKey == WorkOrderSyncKey.OtherCharges)
            {
                if (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                {
                    await UpdateListAsync("Other Charges Sync Completed", typeof(OtherCharge), Cts.Token);
                }
            }
        }

        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            // After an other charge finishes posting without error, the billing header is pulled
            // again; posts still in progress, failed posts and other item types are ignored.
            if (!postState.HasError && !postState.IsPosting && postState.ItemIdentifier.ItemType == EntityItemType.OtherCharge)
            {
                var entityItemIdentifier = new EntityItemIdentifier() { ItemType = EntityItemType.BillingHeader, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
                SyncManager.StartBackgroundPull<BillingHeader>(true, entityItemIdentifier);
            }
        }
        private async Task UpdateBillingInformation(BillingHeader billingHeader)
        {
            // The header is stored before the refresh so GetCurrentItems and CreateItemViewModel
            // see it.
            _billingHeader = billingHeader;
            await UpdateListAsync("Signature Billing Sync Completed", typeof(Labor), Cts.Token);

        }

        protected override async Task<OtherCharge> NavigateToDetailAsync(SignatureOtherChargesListItemCellViewModel itemDetail)
        {
            // The detail page receives the work order context plus the tapped charge's Id as
            // "ItemId".
            var parameters = new NavigationParameters
            {
                { "WorkOrderCode", WorkOrderCode },
                { "WorkOrderId", WorkOrderId },
                { "ItemId", itemDetail.OtherCharge.Id },
                { "WorkorderStatusFlag", WorkOrderStatusFlag }
            };
            await TeamNavigationService.PushViewAndEditOtherChargePage(parameters);


            return itemDetail.OtherCharge;
        }

        protected override async Task<List<OtherCharge>> GetCurrentItems(CancellationToken ct)
        {
            // Loaded again on every fetch; the cancellation token comes from the list refresh.
            _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, ct);

            //If Record exist
            if (_signatureInformation != null)
            {
                UnBilledOtherCharge = _signatureInformation.UnbilledOtherCharges;
                // Sums only "othercharge" billing details whose ServerId matches an unbilled
                // charge, rounding each amount to two places away from zero first; for example,
                // 10.125 and 4.5 become 10.13 and 4.50, giving 14.63. With no header the total is
                // 0.
                TotalInvoiceAmount = _billingHeader != null ? _billingHeader.BillingDetails.Where(b => b.Type == "othercharge").Where(b => _signatureInformation.UnbilledOtherCharges.Any(m => m.Id == b.ServerId)).Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero)) : 0;

                // In demo mode only the navigation flag counts; otherwise pricing also needs
                // connectivity and a loaded permission that allows viewing prices.
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;

                // Sorted by the charge item's description.
                return UnBilledOtherCharge.OrderBy(m => m.OtherChargeItem.Description).ToList();
            }
            else
            {
                // No signature record yields an empty list; TotalInvoiceAmount and CanShowPricing
                // keep their previous values.
                return new List<OtherCharge>();
            }
        }

        protected override SignatureOtherChargesListItemCellViewModel CreateItemViewModel(OtherCharge item)
        {
            // Without a header the cell gets a blank BillingDetail; with a header but no matching
            // detail, FirstOrDefault passes null.
            var billingDetail = _billingHeader != null ? _billingHeader.BillingDetails.FirstOrDefault(b => b.Type == "othercharge" && b.ServerId == item.Id) : new BillingDetail();
            return new SignatureOtherChargesListItemCellViewModel(item, billingDetail, IsJobWorkOrder, WorkOrderStatusFlag);
        }

        protected override bool IsEntityEqualToEntityViewModel(SignatureOtherChargesListItemCellViewModel vmItem, OtherCharge entity)
        {
            // Cells and entities are matched by Id alone.
            return vmItem.OtherCharge.Id == entity.Id;
        }
        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            await base.OnProfileSyncCompleted(syncKey);

            // Same pricing rule as GetCurrentItems, re-evaluated once the profile sync has
            // finished.
            CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
        }
        private RelayCommand<SignatureOtherChargesListItemCellViewModel> _deleteCommand;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public RelayCommand<SignatureOtherChargesListItemCellViewModel> DeleteCommand => _deleteCommand ??= new RelayCommand<SignatureOtherChargesListItemCellViewModel>(async (SignatureOtherChargesListItemCellViewModel viewModel) =>
        {
            await DeleteOtherCharge(viewModel);
        });

        public async Task DeleteOtherCharge(SignatureOtherChargesListItemCellViewModel viewModel)
        {
            string deletePopupMessage = IxroTraLocalization.DeleteRecordConfirmation;

            string cancelButtonText = IxroTraLocalization.Cancel_AllCaps;
            string deleteButtonText = IxroTraLocalization.Delete_ALLCAPS;
            // On iOS the buttons use regular-case labels and the message gets an extra explanatory
            // line.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                cancelButtonText = IxroTraLocalization.Cancel;
                deleteButtonText = IxroTraLocalization.Delete;
                deletePopupMessage += System.Environment.NewLine + IxroTraLocalization.DeleteRecordMessage;
            }

            var result = await PageDialogService.DisplayActionSheetAsync(deletePopupMessage, cancelButtonText, deleteButtonText);
            switch (result)
            {
                // Case-insensitive match against the delete label; cancel or any other result
                // falls through and nothing is deleted.
                case string decision when decision.ToLower() == deleteButtonText.ToLower():
                    if (viewModel.OtherCharge != null)
                    {
                        await DeleteRecord(viewModel.OtherCharge);
                    }
                    break;
            }
        }
        private async Task DeleteRecord(OtherCharge otherCharge)
        {
            // Deletes locally first, then starts a push, then refreshes the list from local data.
            await SignatureService.DeleteOtherCharge(otherCharge);
            SyncManager.StartBackgroundPush();
            await UpdateListAsync("OtherCharge Record Deleted", SyncingContentType, Cts.Token);
        }

        [RelayCommand]
        private async Task AddOtherCharge()
        {
            // Blocks repeated taps from pushing the add page twice until Initialize or
            // OnNavigatedTo sets CanNavigate to true again.
            if (CanNavigate)
            {
                CanNavigate = false;
                var parameters = new NavigationParameters
                {
                    { "WorkOrderId", WorkOrderId },
                    { "WorkOrderCode", WorkOrderCode },
                    { "IsJobWorkOrder", IsJobWorkOrder}
                };
                await TeamNavigationService.PushAddOtherChargePage(parameters);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Drops cached data and service references after the base class has been disposed.
            UnBilledOtherCharge = null;
            _signatureInformation = null;
            _billingHeader = null;
            SignatureService = null;
            ConnectionService = null;
            PageDialogService = null;
        }

    }
}
