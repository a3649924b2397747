/*
 * Backs the signature page for one work order. It gathers unbilled labor, company equipment,
 * materials, other charges, tasks and purchase orders into counts and priced totals, picks the
 * customer contact, and submits the signature with its detail lines. Initialize runs on first
 * arrival and OnNavigatedTo on a back navigation. Both read parameters, start a background pull of
 * the billing header, and call UpdateSignatureDetails to load `_signatureInformation` from
 * SignatureService. Sync-success events later refetch that snapshot, and a billing header for this
 * work order recomputes the prices. Confirmation builds notes and detail lines from
 * `_signatureInformation` plus `_billingHeader`, and CanNavigate is cleared by each navigation
 * command to block repeated taps.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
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
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxroTra.Modules.Signatures.ViewModels
{
    public partial class SignatureLandingViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        /// <summary>
        /// Supplies the signature snapshot for a work order and stores the confirmed signature.
        /// Dispose sets it to null.
        /// </summary>
        public ISignatureService SignatureService { get; set; }

        /// <summary>
        /// Latest snapshot of the work order's unbilled records, notes, purchase orders and site
        /// contacts. UpdateSignatureDetails and each sync handler replace it. Most readers check it
        /// for null before use.
        /// </summary>
        private SignatureInformation _signatureInformation;
        /// <summary>
        /// Set only by UpdateBillingInformation, and only when the header's WorkOrderId equals
        /// WorkOrderId. UpdateRecordFromSync passes it back in, so totals are recomputed against a
        /// fresh snapshot with the last header received.
        /// </summary>
        private BillingHeader _billingHeader;
        /// <summary>
        /// The commands are created lazily through `??=`, so each property returns the same
        /// instance on every read.
        /// </summary>
        private RelayCommand _openNotesEditorCommand;
        private RelayCommand _clickConfirmButtonCommand;
        private RelayCommand<string> _navigateRecordDetailsCommand;

        /// <summary>
        /// The generated WorkOrderCode property also raises a change for NavigationSubTitle, which
        /// is computed from it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(NavigationSubTitle))]
        public string workOrderCode;

        /// <summary>
        /// Key used to filter deleted-work-order events, sync payloads and billing headers. It is
        /// also the parent id for every background pull.
        /// </summary>
        [ObservableProperty]
        public Guid workOrderId;

        /// <summary>
        /// Read from the incoming parameter "WorkorderStatusFlag" and passed on under the same key
        /// to detail pages.
        /// </summary>
        [ObservableProperty]
        public string workOrderStatusFlag;

        /// <summary>
        /// When true, UpdateSignatureDetails and UpdateRecordFromSiteSync keep
        /// CanNavigateToSiteContactSelection false, whatever the site contact count.
        /// </summary>
        [ObservableProperty]
        public bool isJobWorkOrder;

        /// <summary>
        /// Filled by GetNotesInformation only when a confirmation passes validation, then sent to
        /// InserSignatureDetail.
        /// </summary>
        [ObservableProperty]
        public List<SignatureNote> signatureNoteList;

        /// <summary>
        /// Filled by GetSignatureDetailInformation at confirmation time. It holds one line per
        /// unbilled record and purchase order.
        /// </summary>
        [ObservableProperty]
        public List<SignatureDetail> signatureDetailList;

        [ObservableProperty]
        public DateTime submittedDateTime;

        /// <summary>
        /// Cleared while a signature is inserted. It is set back to true only when the insert
        /// returns 0, so a successful confirmation leaves the button disabled.
        /// </summary>
        [ObservableProperty]
        public bool isConfirmEnabled = true;

        [ObservableProperty]
        public string siteCode;

        /// <summary>
        /// The first entry is treated as the main contact: OnNavigatedTo copies its name, email and
        /// id into ContactName, CustomerEmail and ContactId. ViewAdditionalContactForDisplay counts
        /// the rest, and confirmation joins every non-empty Email.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ViewAdditionalContactForDisplay))]
        public List<ContactsInformation> selectedContactsForCommunication = new();

        /// <summary>
        /// Stops ValidateEmail from stacking invalid-email alerts while one is still open.
        /// </summary>
        [ObservableProperty]
        public bool isMandatoryValidationAlertDisplayedCurrently = false;

        /// <summary>
        /// Set back to true in Initialize, sent to the additional-contacts page, and overwritten on
        /// back navigation when the returning parameters carry the same key.
        /// </summary>
        [ObservableProperty]
        public bool canShowRemoveDefaultContact = true;

        [ObservableProperty]
        public bool isWorkCompletedNoteCategoryNotExist;

        [ObservableProperty]
        public bool isNoteEnteredForWorkCompleted;

        [ObservableProperty]
        public bool isNoteEnteredForPurchaseOrder;

        /// <summary>
        /// Counts distinct TechnicianCode values, not labor entries. For example, three entries for
        /// technicians coded A, A and B give 2.
        /// </summary>
        [ObservableProperty]
        public int unbilledLaborsCountByTechnician;

        [ObservableProperty]
        public int unbilledMaterialsCount;

        [ObservableProperty]
        public int unbilledTasksCount;

        [ObservableProperty]
        public int siteContactsCount;

        [ObservableProperty]
        public int unbilledOtherChargesCount;

        [ObservableProperty]
        public int purchaseOrdersCount;

        [ObservableProperty]
        public int unbilledCompanyEquipmentsCount;

        /// <summary>
        /// Sum of HoursBilled across unbilled labor, computed in UpdateLabor.
        /// </summary>
        [ObservableProperty]
        public double unbilledLaborHours;

        [ObservableProperty]
        public double unbilledCompanyEquipmentHours;

        /// <summary>
        /// Each of the five category totals is a sum of billing-detail amounts, each rounded to two
        /// decimals away from zero before summing. They stay at their previous values until a
        /// billing header for this work order arrives.
        /// </summary>
        [ObservableProperty]
        public double unbilledLaborsTotalPrice;

        [ObservableProperty]
        public double unbilledMaterialsTotalPrice;

        [ObservableProperty]
        public double unbilledOtherChargesTotalPrice;

        [ObservableProperty]
        public double unbilledCompanyEquipmentsTotalPrice;

        [ObservableProperty]
        public double unbilledTasksTotalPrice;

        /// <summary>
        /// Id of the site contact whose name and email both match the primary contact. It is 0 when
        /// nothing matches or when the first selected contact has none.
        /// </summary>
        [ObservableProperty]
        public int contactId;

        [ObservableProperty]
        public string primarySiteContact;

        [ObservableProperty]
        public string primarySiteContactEmail;

        /// <summary>
        /// SubTotalPrice adds the five category totals. TotalTaxes sums the header's tax amounts
        /// without rounding, and TotalPrice adds the two.
        /// </summary>
        [ObservableProperty]
        public double subTotalPrice;

        [ObservableProperty]
        public double totalTaxes;

        [ObservableProperty]
        public double totalPrice;

        [ObservableProperty]
        public bool canConfirmSignature;

        [ObservableProperty]
        public bool canViewLabor;

        [ObservableProperty]
        public bool canViewNotes;

        [ObservableProperty]
        public bool canViewMaterial;

        [ObservableProperty]
        public bool canViewTask;

        [ObservableProperty]
        public bool canViewPurchaseOrder;

        [ObservableProperty]
        public bool canViewOtherCharges;

        [ObservableProperty]
        public bool canViewPONotes;

        /// <summary>
        /// Set during Refreshing and cleared as soon as the pulls are started, not when they
        /// finish.
        /// </summary>
        [ObservableProperty]
        public bool isRefreshing;

        /// <summary>
        /// Replaced with a new collection built from the header's Taxes on each billing update.
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<BillingTax> billingTaxes;

        /// <summary>
        /// The pricing flag actually used by the page and sent with the signature. In demo mode it
        /// equals ShowPricingLocal. Otherwise it also needs connectivity and the CanViewPricing
        /// permission.
        /// </summary>
        [ObservableProperty]
        public bool canShowPricing;

        /// <summary>
        /// Mirrors AppSettingService.CanShowPricing after each navigation. It is the pricing value
        /// forwarded to detail pages under "CanShowPricing".
        /// </summary>
        [ObservableProperty]
        public bool showPricingLocal;

        /// <summary>
        /// Network reachability. After a connectivity change it holds the result of the portal
        /// connection check rather than the raw network flag.
        /// </summary>
        [ObservableProperty]
        public bool isConnectivityExists;

        /// <summary>
        /// True in demo mode even without connectivity.
        /// </summary>
        [ObservableProperty]
        public bool isInOnlineState;

        /// <summary>
        /// Must differ from string.Empty for ProcessSignatureConfirmation to submit. It is passed
        /// unchanged to InserSignatureDetail.
        /// </summary>
        [ObservableProperty]
        public string base64Signature;

        /// <summary>
        /// True only for non-job work orders whose snapshot has at least one site contact.
        /// </summary>
        [ObservableProperty]
        public bool canNavigateToSiteContactSelection;

        /// <summary>
        /// Its token is passed to every GetSignatureInformation call. Dispose disposes it.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Backing fields for ContactName and CustomerEmail. Their setters copy each value into the
        /// display properties, which raise change notifications.
        /// </summary>
        private string _contactName;
        private string _customerEmail;

        /// <summary>
        /// The name actually sent with the signature and passed to detail pages as
        /// "SelectedSiteContact".
        /// </summary>
        [ObservableProperty]
        public string contactNameForDisplay;

        [ObservableProperty]
        public string customerEmailForDisplay;

        public IConnectionService ConnectionService { get; set; }

        /// <summary>
        /// The async lambda makes each execution fire-and-forget. Errors are handled by the
        /// try/catch inside the called method.
        /// </summary>
        public ICommand OpenNotesEditorCommand => _openNotesEditorCommand ??= new RelayCommand(
            async () => await NavigateToNotesEditor());

        public RelayCommand ClickConfirmButtonCommand => _clickConfirmButtonCommand ??= new RelayCommand(
            async () => await ProcessSignatureConfirmation());

        /// <summary>
        /// The string argument is a section label that NavigateToDetails compares with localized
        /// names such as IxroTraLocalization.Labor.
        /// </summary>
        public ICommand NavigateRecordDetailsCommand => _navigateRecordDetailsCommand ??= new RelayCommand<string>(
            async (viewName) => await NavigateToDetails(viewName));

        /// <summary>
        /// With three selected contacts the label reads the ViewAdditionContacts text followed by
        /// "(2)", because the first contact is the main one. Null, an empty list or a single
        /// contact shows the bare text.
        /// </summary>
        public string ViewAdditionalContactForDisplay => (SelectedContactsForCommunication != null && SelectedContactsForCommunication.Count() > 1) ?
            $"{SignatureLocalization.ViewAdditionContacts} ({SelectedContactsForCommunication.Count() - 1})" : SignatureLocalization.ViewAdditionContacts;

        /// <summary>
        /// The setter writes the backing field and ContactNameForDisplay. Only the display property
        /// raises a change notification.
        /// </summary>
        public string ContactName
        {
            get => _contactName;
            set
            {
                _contactName = value;
                ContactNameForDisplay = _contactName;

            }
        }

        public string CustomerEmail
        {
            get => _customerEmail;
            set
            {
                _customerEmail = value;
                CustomerEmailForDisplay = _customerEmail;
            }
        }

        public IPageDialogService PageDialogService { get; set; }

        /// <summary>
        /// Localized work-order title, a space, then the current WorkOrderCode.
        /// </summary>
        public string NavigationSubTitle => $"{WorkOrderLocalization.Workorder_NavigationBar_Title} {WorkOrderCode}";

        /// <summary>
        /// Shared services go to the base class. The constructor also assigns the service
        /// properties this view model reads directly.
        /// </summary>
        public SignatureLandingViewModel(ISyncManager syncManager,
            INetworkConnectivityService networkConnectivityService,
            IConnectionService connectionService,
            IAppSettingService appSettingService,
            ISignatureService signatureService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IPageDialogService pageDialogService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAlertPopupService alertPopupService)
            : base(navigationService,
                  teamNavigationService,
                  eventAggregator,
                  navigationMenuViewModel,
                  logger,
                  appSettingService,
                   alertPopupService,
                  syncManager)
        {
            SignatureService = signatureService;
            SyncManager = syncManager;
            NetworkConnectivityService = networkConnectivityService;
            ConnectionService = connectionService;
            AppSettingService = appSettingService;
            PageDialogService = pageDialogService;
        }

        /// <inheritdoc/>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Undoes what Initialize and OnNavigatedTo add, so a later back navigation can
            // subscribe again without doubling handlers. The connectivity handler is removed on
            // the main thread, the same thread that added it.
            base.OnNavigatedFrom(parameters);
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
            MainThreadHelper.BeginInvokeOnMainThread(() => NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged);
        }

        /// <inheritdoc/>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Prism delivers the event on the UI thread and keeps a strong reference to the
            // handler. The filter lets through only the deletion of this work order, and only
            // while CanRaisePopup is true.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(),
                       ThreadOption.UIThread,
                       true,
                       (WorkOrder deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            MainThreadHelper.BeginInvokeOnMainThread(() => NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged);
            // Demo mode counts as online, so pricing and online-only features do not depend on the
            // network there.
            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            IsInOnlineState = AppSettingService.AppInDemoMode || IsConnectivityExists;
            try
            {
                // The whole setup runs on a background task tied to NavigationToken. If the token
                // is already cancelled, the OperationCanceledException is caught below and logged.
                await Task.Run(async () =>
                {
                    // Reopens the navigation commands, which clear this flag each time they
                    // navigate.
                    CanNavigate = true;
                    CanViewPONotes = AppSettingService.AppInDemoMode ? true : UserPermission != null && UserPermission.CanViewPONotesForSignature;
                    // Parameters are read only on a fresh push. A back navigation is handled
                    // entirely by OnNavigatedTo.
                    if (IsNewNavigation(parameters))
                    {
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        SiteCode = parameters.GetParameter<string>("SiteCode");
                        // The work order id arrives under "ItemId". The other keys must match the
                        // names the caller used, including the lower-case "WorkorderStatusFlag".
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        WorkOrderStatusFlag = parameters.GetParameter<string>("WorkorderStatusFlag");
                        IsJobWorkOrder = parameters.GetParameter<bool>("IsJobWorkOrder");
                        var billingHeaderIdentifier = new EntityItemIdentifier()
                        {
                            ItemType = EntityItemType.BillingHeader,
                            ParentItemType = EntityItemType.WorkOrder,
                            ParentId = WorkOrderId.ToString()
                        };
                        // Starts the billing header pull without awaiting it. Prices stay unset
                        // until UpdateBillingInformation receives a header whose WorkOrderId
                        // matches.
                        SyncManager.StartBackgroundPull<BillingHeader>(false, billingHeaderIdentifier, false, null);
                        // Must finish before the next check, because it sets ContactName and
                        // CustomerEmail from the snapshot's primary site contact or contact
                        // fields.
                        await Task.Run(UpdateSignatureDetails);
                        // When the snapshot supplied a name or an email, that contact is added as
                        // the selected default signature contact. With both empty the selection
                        // stays as it was.
                        if (!string.IsNullOrEmpty(ContactName) || !string.IsNullOrEmpty(CustomerEmail))
                        {
                            if (SelectedContactsForCommunication == null)
                                SelectedContactsForCommunication = new List<ContactsInformation>();

                            SelectedContactsForCommunication.Add(new ContactsInformation
                            {
                                ContactId = ContactId,
                                ContactName = string.IsNullOrEmpty(ContactName) ? string.Empty : ContactName,
                                Email = string.IsNullOrEmpty(CustomerEmail) ? string.Empty : CustomerEmail,
                                IsSignatureSiteContacts = true,
                                IsSelected = true,
                                IsUnSelectedLocally = false
                            });
                        }
                    }

                    // Overrides the ShowPricingLocal value computed inside UpdateSignatureDetails,
                    // so after initialization it equals the app setting alone.
                    ShowPricingLocal = AppSettingService.CanShowPricing;
                    // Outside demo mode all three conditions must hold. For example, connectivity
                    // and CanViewPricing with the setting turned off still give false.
                    CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
                    CanShowRemoveDefaultContact = true;
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ex)
            {
                // The message names Initialize. The same text is logged from OnNavigatedTo.
                Logger.Log($"Task cancelled on {nameof(SignatureLandingViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }
        /// <inheritdoc/>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Only back navigations are handled here, because Initialize already covers the first
            // arrival and OnNavigatedFrom removed the subscriptions on the way out.
            base.OnNavigatedTo(parameters);
            if (parameters != null && IsBackNavigation(parameters))
            {
                // Subscribes again with the same UI-thread delivery and work-order filter as
                // Initialize.
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(),
                        ThreadOption.UIThread,
                        true,
                        (WorkOrder deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
                MainThreadHelper.BeginInvokeOnMainThread(() => NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged);
                IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
                IsInOnlineState = AppSettingService.AppInDemoMode || IsConnectivityExists;
                try
                {
                    CanNavigate = true;
                    CanViewPONotes = AppSettingService.AppInDemoMode ? true : UserPermission != null && UserPermission.CanViewPONotesForSignature;
                    var billingHeaderIdentifier = new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.BillingHeader,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = WorkOrderId.ToString()
                    };
                    // Pulls the billing header again, since the records may have changed on the
                    // page just left.
                    SyncManager.StartBackgroundPull<BillingHeader>(false, billingHeaderIdentifier, false, null);
                    await Task.Run(async () =>
                    {
                        await UpdateSignatureDetails();
                    });

                    #region Initialize SiteContact Data
                    // UpdateSignatureDetails has just set the contact from the snapshot. The
                    // returned selection, when present, overrides it, with its first entry
                    // becoming the main contact. An empty returned list clears the name and email
                    // and sets ContactId to 0.
                    if (parameters.Any(p => p.Key == "SelectedSiteContacts"))
                    {
                        SelectedContactsForCommunication = parameters.GetParameter<List<ContactsInformation>>("SelectedSiteContacts");

                        if (SelectedContactsForCommunication != null)
                        {
                            ContactName = SelectedContactsForCommunication.Count > 0 ? SelectedContactsForCommunication[0].ContactName : string.Empty;
                            CustomerEmail = SelectedContactsForCommunication.Count > 0 ? SelectedContactsForCommunication[0].Email : string.Empty;
                            ContactId = SelectedContactsForCommunication.Count > 0 ? SelectedContactsForCommunication[0].ContactId : 0;
                            ContactNameForDisplay = ContactName;
                            CustomerEmailForDisplay = CustomerEmail;
                        }
                    }

                    // The contacts page can send this back to control whether the default contact
                    // may be removed.
                    if (parameters.Any(p => p.Key == "CanShowRemoveDefaultContact"))
                    {
                        CanShowRemoveDefaultContact = parameters.GetParameter<bool>("CanShowRemoveDefaultContact");
                    }
                    #endregion

                    // As in Initialize, this overwrites the ShowPricingLocal value from
                    // UpdateSignatureDetails with the app setting.
                    ShowPricingLocal = AppSettingService.CanShowPricing;
                    CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(SignatureLandingViewModel)} - {nameof(Initialize)} - {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Runs on each connectivity change. It asks the portal connection check rather than
        /// trusting the network flag. Because of ConfigureAwait(false), the property updates after
        /// the await may run off the UI thread.
        /// </summary>
        private async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            IsConnectivityExists = await ConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
            IsInOnlineState = AppSettingService.AppInDemoMode || IsConnectivityExists;

            // When offline outside demo mode, pricing is hidden. When online, CanShowPricing also
            // requires CanViewPricing, ShowPricingLocal and the current app setting.
            if (!IsInOnlineState)
            {
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : false;
            }
            else if (IsInOnlineState)
            {
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal && AppSettingService.CanShowPricing;
            }
        }

        /// <summary>
        /// Each sync-success event is routed to a refresh. Labor, material, purchase order, other
        /// charge and task events share UpdateRecordFromSync, which filters by SyncKey and Id.
        /// Notes, billing headers and site contacts each have their own handler.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            
            subscriber.Subscribe<LaborSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) =>
            {
                await UpdateRecordFromSync(syncPayload);
            });
            subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>((billingHeader) => UpdateBillingInformation(billingHeader));
            subscriber.Subscribe<NoteSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await UpdateNoteCategoryFromSync(syncPayload));
            subscriber.Subscribe<MaterialSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await UpdateRecordFromSync(syncPayload));
            subscriber.Subscribe<PurchaseOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await UpdateRecordFromSync(syncPayload));
            subscriber.Subscribe<OtherChargesSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await UpdateRecordFromSync(syncPayload));
            subscriber.Subscribe<TaskSyncSuccessfulEvent, WorkOrderSyncPayload>(async (syncPayload) => await UpdateRecordFromSync(syncPayload));
            subscriber.Subscribe<SiteContactsSyncSuccessfulEvent, SiteSyncPayload>(async (syncPayload) => await UpdateRecordFromSiteSync(syncPayload));
        }

        /// <summary>
        /// Refetches the snapshot and recomputes billing totals before looking at the payload. A
        /// payload for another work order therefore still refreshes totals but updates no count.
        /// </summary>
        private async Task UpdateRecordFromSync(WorkOrderSyncPayload syncPayload)
        {
            _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, _cts.Token);
            UpdateBillingInformation(_billingHeader);

            if (syncPayload.SyncKey == WorkOrderSyncKey.Labor && syncPayload.Id == WorkOrderId)
            {
                // A labor sync also refreshes the company equipment count and hours, since
                // UpdateLabor derives both from the same snapshot.
                UpdateLabor();
            }
            else if (syncPayload.SyncKey == WorkOrderSyncKey.Material && syncPayload.Id == WorkOrderId)
            {
                if(_signatureInformation != null)
                {
                    UnbilledMaterialsCount = _signatureInformation.UnbilledMaterials.Count();
                }
            }
            else if (syncPayload.SyncKey == WorkOrderSyncKey.OtherCharge && syncPayload.Id == WorkOrderId)
            {
                if (_signatureInformation != null)
                {
                    UnbilledOtherChargesCount = _signatureInformation.UnbilledOtherCharges.Count();
                }
            }
            else if (syncPayload.SyncKey == WorkOrderSyncKey.PurchaseOrder && syncPayload.Id == WorkOrderId)
            {
                if (_signatureInformation != null)
                {
                    PurchaseOrdersCount = _signatureInformation.PurchaseOrders.Count();
                    // A purchase order counts as having a note only when its HTML-parsed Notes
                    // text is non-empty, and only while CanViewPONotes is true.
                    IsNoteEnteredForPurchaseOrder = _signatureInformation.PurchaseOrders.Any(po => !string.IsNullOrEmpty(po.Notes.ParseWorkOrderNotesUsingHtmlAgility())) && CanViewPONotes;
                }
            }
            else if (syncPayload.SyncKey == WorkOrderSyncKey.Task && syncPayload.Id == WorkOrderId)
            {
                if(_signatureInformation != null)
                {
                    UnbilledTasksCount = _signatureInformation.UnbilledTasks.Count();
                }
            }
        }

        /// <summary>
        /// Site contact payloads are keyed by SiteCode, not by WorkOrderId.
        /// </summary>
        private async Task UpdateRecordFromSiteSync(SiteSyncPayload syncPayload)
        {
            _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, _cts.Token);
            if (syncPayload.SyncKey == SiteSyncKey.SiteContacts && syncPayload.Id == SiteCode)
            {
                if (_signatureInformation != null)
                {
                    SiteContactsCount = _signatureInformation.SiteContacts?.Count ?? 0;
                    // Job work orders never allow contact selection, even when contacts exist.
                    CanNavigateToSiteContactSelection = !IsJobWorkOrder && SiteContactsCount > 0;
                }
            }
        }

        /// <summary>
        /// A null header, or one for another work order, is ignored and the previous totals remain.
        /// Otherwise the header is stored and the totals are computed on the main thread, only once
        /// a snapshot is also present.
        /// </summary>
        private void UpdateBillingInformation(BillingHeader billingHeader)
        {
            try
            {
                if (billingHeader != null && billingHeader.WorkOrderId == WorkOrderId)
                {
                    _billingHeader = billingHeader; 
                    MainThreadHelper.BeginInvokeOnMainThread(() =>
                    {
                        if (_signatureInformation != null && _billingHeader != null)
                        {
                            // Copies the header's tax lines into a new collection bound to the
                            // page. TotalTaxes is summed from it below.
                            BillingTaxes = new ObservableCollection<BillingTax>(_billingHeader?.Taxes);
                            var unbilledLabors = _signatureInformation.UnbilledLabors;
                            var unbilledCompanyEquipments = _signatureInformation.UnbilledCompanyEquipments;

                            // The Type strings are compared case-sensitively, and only detail
                            // lines whose ServerId matches a currently unbilled record count. For
                            // example, amounts 10.004 and 4.126 round to 10.00 and 4.13, giving
                            // 14.13.
                            UnbilledLaborsTotalPrice = _billingHeader.BillingDetails
                                              .Where(b => (b.Type == "labor") && unbilledLabors.Any(l => l.Id == b.ServerId))
                                              .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));


                            UnbilledCompanyEquipmentsTotalPrice = _billingHeader.BillingDetails
                                              .Where(b => (b.Type == "companyEquipment") && unbilledCompanyEquipments.Any(l => l.Id == b.ServerId))
                                              .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));

                            // Materials need the per-record PricePerFactor, so their total is
                            // computed separately rather than with a plain sum like the others.
                            UnbilledMaterialsTotalPrice = CalculateMaterialInvoiceTotal();

                            UnbilledOtherChargesTotalPrice = _billingHeader.BillingDetails
                                              .Where(b => (b.Type == "othercharge") && _signatureInformation.UnbilledOtherCharges.Any(l => l.Id == b.ServerId))
                                              .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));


                            UnbilledTasksTotalPrice = _billingHeader.BillingDetails
                                              .Where(b => (b.Type == "task") && _signatureInformation.UnbilledTasks.Any(l => l.Id == b.ServerId))
                                              .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));

                            // For example, labor 100, materials 50.50, other categories 0 and
                            // taxes 10.25 give a subtotal of 150.50 and a total of 160.75.
                            SubTotalPrice = UnbilledLaborsTotalPrice + UnbilledMaterialsTotalPrice + UnbilledOtherChargesTotalPrice + UnbilledCompanyEquipmentsTotalPrice + UnbilledTasksTotalPrice;
                            TotalTaxes = BillingTaxes.Sum(t => Convert.ToDouble(t.Amount));
                            TotalPrice = SubTotalPrice + TotalTaxes;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(UpdateBillingInformation)} - {ex.Message}");
            }
        }

        /// <summary>
        /// For example, labor entries for technicians A, A and B with 2, 1.5 and 3 billed hours
        /// give a technician count of 2 and 6.5 hours.
        /// </summary>
        private void UpdateLabor()
        {
            try
            {
                if (_signatureInformation != null)
                {
                    UnbilledLaborsCountByTechnician = _signatureInformation.UnbilledLabors.GroupBy(l => l.TechnicianCode).Count();
                    UnbilledLaborHours = _signatureInformation.UnbilledLabors.Sum(l => l.HoursBilled);
                    UnbilledCompanyEquipmentsCount = _signatureInformation.UnbilledCompanyEquipments.Count();
                    // Equipment hours are converted to double before summing.
                    UnbilledCompanyEquipmentHours = _signatureInformation.UnbilledCompanyEquipments.Sum(l => Convert.ToDouble(l.CompanyEquipmentHours));
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(UpdateLabor)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Returns 0 when either the header or the snapshot is missing. Each matching material
        /// line's Amount is divided by the material's PricePerFactor when that factor is non-zero,
        /// then rounded to two decimals away from zero. For example, Amount 120 with factor 100
        /// adds 1.20.
        /// </summary>
        private double CalculateMaterialInvoiceTotal()
        {
            double billMat = 0;
            if (_billingHeader != null && _signatureInformation != null)
            {
                var materialBillingDetails = _billingHeader.BillingDetails.Where(b => (b.Type == "material") && _signatureInformation.UnbilledMaterials.Any(l => l.Id == b.ServerId));
                foreach (var materialBillingDetail in materialBillingDetails)
                {
                    // SingleOrDefault expects at most one unbilled material with a given Id and
                    // throws InvalidOperationException if there are more.
                    var material = _signatureInformation.UnbilledMaterials.SingleOrDefault(m => m.Id == materialBillingDetail.ServerId);
                    if (material != null)
                    {
                        billMat += Math.Round(material.PricePerFactor.IsDecimalEquals(decimal.Zero) ?
                                    Convert.ToDouble(materialBillingDetail.Amount) :
                                    Convert.ToDouble(materialBillingDetail.Amount / material.PricePerFactor), 2, MidpointRounding.AwayFromZero);
                    }
                }
            }

            return billMat;
        }

        /// <summary>
        /// Unlike UpdateRecordFromSync, this handler refetches only when the payload is a note sync
        /// for this work order.
        /// </summary>
        private async Task UpdateNoteCategoryFromSync(WorkOrderSyncPayload syncPayload)
        {
            if (syncPayload.SyncKey == WorkOrderSyncKey.Note && syncPayload.Id == WorkOrderId)
            {
                _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, _cts.Token);
                UpdateNoteCategory();
            }
        }

        /// <summary>
        /// When no work-completed note exists, IsNoteEnteredForWorkCompleted is left at its
        /// previous value.
        /// </summary>
        private void UpdateNoteCategory()
        {
            try
            {

                if (_signatureInformation != null)
                {
                    // The repository returns an empty Note (no NoteId) when the work order has no
                    // work-completed note.
                    var workCompletedNoteExists = (_signatureInformation.WorkCompletedNote?.NoteId ?? Guid.Empty) != Guid.Empty;

                    // True only when the user can view notes and the work order has no
                    // work-completed note; it hides the page's Notes row. When false,
                    // GetNotesInformation adds a work-completed note entry.
                    IsWorkCompletedNoteCategoryNotExist = UserPermission != null && UserPermission.CanViewNotes && !workCompletedNoteExists;

                    if (workCompletedNoteExists)
                    {
                        // The note is stored as rich text, so it is parsed to plain text first. A
                        // note that parses to empty text counts as not entered.
                        var notes = _signatureInformation.WorkCompletedNote.NoteRichText.ParseWorkOrderNotesUsingHtmlAgility();
                        IsNoteEnteredForWorkCompleted = !string.IsNullOrEmpty(notes);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(UpdateNoteCategory)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Permissions may change with a profile sync, so every visibility flag that depends on
        /// UserPermission is recomputed here.
        /// </summary>
        protected async override Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            await base.OnProfileSyncCompleted(syncKey);
            CanViewLabor = UserPermission != null && UserPermission.CanViewLabor;
            CanViewNotes = UserPermission != null && UserPermission.CanViewNotes;
            CanViewMaterial = UserPermission != null && UserPermission.CanViewMaterial;
            CanViewOtherCharges = UserPermission != null && UserPermission.CanViewOtherCharges;
            CanViewPurchaseOrder = UserPermission != null && UserPermission.CanViewPO;
            CanViewPONotes = AppSettingService.AppInDemoMode ? true : UserPermission != null && UserPermission.CanViewPONotesForSignature;
            CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
            CanViewTask = UserPermission != null && UserPermission.CanViewTasks;
        }

        /// <summary>
        /// The order matters. The snapshot is fetched first, then note, labor and count flags, then
        /// the contact, then billing totals with the stored header, and finally permissions. Any
        /// exception is logged, and the flags set so far are kept.
        /// </summary>
        private async Task UpdateSignatureDetails()
        {
            try
            {
                _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, _cts.Token);
                if (_signatureInformation != null)
                {
                    UpdateNoteCategory();
                    UpdateLabor();
                    UnbilledMaterialsCount = _signatureInformation.UnbilledMaterials?.Count ?? 0;
                    UnbilledOtherChargesCount = _signatureInformation.UnbilledOtherCharges?.Count ?? 0;
                    PurchaseOrdersCount = _signatureInformation.PurchaseOrders?.Count ?? 0;
                    UnbilledTasksCount = _signatureInformation.UnbilledTasks?.Count ?? 0;
                    // This uses the CanViewPONotes value already set before the call, because the
                    // recomputation comes further down.
                    IsNoteEnteredForPurchaseOrder = _signatureInformation.PurchaseOrders?.Any(po => !string.IsNullOrEmpty(po.Notes.ParseWorkOrderNotesUsingHtmlAgility()) && CanViewPONotes) ?? false;

                    PrimarySiteContact = _signatureInformation.PrimarySiteContact;
                    PrimarySiteContactEmail = _signatureInformation.PrimarySiteContactEmail;

                    // The primary site contact takes precedence. Its ContactId is found by
                    // matching both name and email among the site contacts, and is 0 when nothing
                    // matches.
                    if (!string.IsNullOrEmpty(PrimarySiteContact) || !string.IsNullOrEmpty(PrimarySiteContactEmail))
                    {
                        ContactName = PrimarySiteContact;
                        CustomerEmail = PrimarySiteContactEmail;
                        ContactId = _signatureInformation.SiteContacts != null ? _signatureInformation.SiteContacts.FirstOrDefault(s => s.ContactName == PrimarySiteContact && s.Email == PrimarySiteContactEmail)?.ContactId ?? 0 : 0;
                    }
                    else
                    {
                        // Without a primary contact, the snapshot's contact name and email are
                        // used, each falling back to the current value when empty.
                        ContactName = string.IsNullOrEmpty(_signatureInformation.ContactName) ? ContactName : _signatureInformation.ContactName;
                        CustomerEmail = string.IsNullOrEmpty(_signatureInformation.CustomerEmail) ? CustomerEmail : _signatureInformation.CustomerEmail;
                    }

                    CanNavigateToSiteContactSelection = !IsJobWorkOrder && (_signatureInformation.SiteContacts?.Count ?? 0) > 0;
                    SiteContactsCount = _signatureInformation.SiteContacts?.Count ?? 0;
                }

                // Has no effect until a billing header for this work order has been received.
                UpdateBillingInformation(_billingHeader);

                CanViewLabor = UserPermission != null && UserPermission.CanViewLabor;
                CanViewNotes = UserPermission != null && UserPermission.CanViewNotes;
                CanViewMaterial = UserPermission != null && UserPermission.CanViewMaterial;
                CanViewOtherCharges = UserPermission != null && UserPermission.CanViewOtherCharges;
                CanViewPurchaseOrder = UserPermission != null && UserPermission.CanViewPO;
                CanViewPONotes = AppSettingService.AppInDemoMode ? true : UserPermission != null && UserPermission.CanViewPONotesForSignature;
                CanViewTask = UserPermission != null && UserPermission.CanViewTasks;

                // Both navigation paths overwrite this value with the app setting right after this
                // method returns.
                ShowPricingLocal = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && AppSettingService.CanShowPricing;
                CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(UpdateSignatureDetails)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Only the app setting is written. ShowPricingLocal and CanShowPricing change on the next
        /// navigation or connectivity change, both of which read the setting.
        /// </summary>
        public void SetCanShowPricing(bool showPricingValue)
        {
            AppSettingService.CanShowPricing = showPricingValue;
        }

        /// <summary>
        /// Requires CanNavigate and the CanViewNotes permission. CanNavigate is cleared before
        /// pushing and is reset only by Initialize or a back navigation. The note page is
        /// identified by the snapshot's WorkCompletedNote.
        /// </summary>
        private async Task NavigateToNotesEditor()
        {
            try
            {
                if (CanNavigate && UserPermission != null && UserPermission.CanViewNotes)
                {
                    CanNavigate = false;
                    var workOrderLaborIdentifier = new EntityItemIdentifier(_signatureInformation.WorkCompletedNote);
                    await TeamNavigationService.PushWorkOrderNoteCategory(workOrderLaborIdentifier);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(NavigateToNotesEditor)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Collects the selected contacts' emails, validates them, then builds the note and detail
        /// lists and inserts the signature. Any exception is logged instead of thrown.
        /// </summary>
        private async Task ProcessSignatureConfirmation()
        {
            try
            {
                // Contacts whose Email is string.Empty are left out. For example, three contacts
                // with one empty email produce two addresses joined by "; ".
                string emailsSelected = string.Empty;

                if (SelectedContactsForCommunication != null && SelectedContactsForCommunication.Count > 0)
                {
                    // Join all email addresses into a single semicolon-separated string
                    emailsSelected = string.Join("; ", SelectedContactsForCommunication.Where(i => i.Email != string.Empty).Select(i => i.Email));
                }

                // ValidateEmail is evaluated last, so its alert appears only when the button is
                // enabled and a signature exists. An empty email string passes, because it has no
                // entries to check.
                if (IsConfirmEnabled && Base64Signature != string.Empty && await ValidateEmail(emailsSelected))
                {
                    // Disables the button and shows the busy state before the lists are built, so
                    // a second tap cannot submit twice.
                    IsConfirmEnabled = false;
                    IsFetchingData = true;
                    SignatureNoteList = GetNotesInformation();
                    SignatureDetailList = GetSignatureDetailInformation();
                    SubmittedDateTime = DateTime.Now;

                    // The contact name sent is ContactNameForDisplay. The pricing and PO-note
                    // flags are passed so the stored signature reflects what the user could see.
                    var insertSignature = await this.SignatureService.InserSignatureDetail(SignatureNoteList,
                                                               SignatureDetailList,
                                                               SubmittedDateTime,
                                                               WorkOrderId,
                                                               ContactNameForDisplay,
                                                               emailsSelected,
                                                               TotalTaxes,
                                                               Base64Signature,
                                                               CanShowPricing,
                                                               CanViewPONotes);
                    IsFetchingData = false;

                    // Any non-zero result counts as success. The button then stays disabled, and
                    // the success alert leads back to the previous page.
                    if (insertSignature != 0)
                    {
                        Logger.Log($"[SUCCESS] Signature detail successfully Inserted into Signature table");

                        ShowSuccessAlert();
                    }
                    else
                    {
                        IsConfirmEnabled = true;
                        Logger.Log($"[FAILED] Signature detail insertion failed");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(ProcessSignatureConfirmation)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Splits the joined string on ';', trims each part and skips empty ones. Each address is
        /// matched case-insensitively against the pattern with a 250 ms timeout, and checking stops
        /// at the first mismatch.
        /// </summary>
        private async Task<bool> ValidateEmail(string emailValues)
        {
            var isValid = true;
            try
            {
                var emailArray = emailValues.Split(';');

                foreach (var email in emailArray)
                {
                    var localEmail = email.Trim();
                    if(!string.IsNullOrEmpty(localEmail))
                    {
                        isValid = Regex.IsMatch(localEmail,
                            @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-0-9a-z]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                            RegexOptions.IgnoreCase,
                            TimeSpan.FromMilliseconds(250));
                        if (!isValid) break;
                    }
                }

                // On an invalid address, one alert is shown and awaited. The guard flag prevents a
                // second alert until it is closed.
                if (!isValid && !IsMandatoryValidationAlertDisplayedCurrently)
                {
                    IsMandatoryValidationAlertDisplayedCurrently = true;
                    // iOS gets the mixed-case OK label. Other platforms get the all-caps one.
                    var buttonName = DeviceInfo.Platform == DevicePlatform.iOS ? IxroTraLocalization.Ok : IxroTraLocalization.Ok_AllCaps;
                    await PageDialogService.DisplayAlertAsync(IxroTraLocalization.InvalidEmailAlertTitle, IxroTraLocalization.InvalidEmailAlertMessage, buttonName);
                    IsMandatoryValidationAlertDisplayedCurrently = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(ValidateEmail)} - {ex.Message}");
            }
            return isValid;
        }

        /// <summary>
        /// Returns either an empty list or one work-completed note entry. The flag is also false
        /// when the user cannot view notes, so an entry is built then too from whatever
        /// WorkCompletedNote holds.
        /// </summary>
        private List<SignatureNote> GetNotesInformation()
        {
            List<SignatureNote> signatureNotesList = new();

            try
            {
                if (!IsWorkCompletedNoteCategoryNotExist)
                {
                    var workCompleteSignatureNote = new SignatureNote
                    {
                        LocalId = Guid.NewGuid(),
                        NoteCategory = _signatureInformation.WorkCompletedNote?.NoteCategory?.TrimEnd(),
                        NoteRichText = (_signatureInformation.WorkCompletedNote?.NoteRichText).ParseWorkOrderNotesUsingHtmlAgility()
                    };
                    signatureNotesList.Add(workCompleteSignatureNote);
                }

                
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(GetNotesInformation)} - {ex.Message}");
            }
            return signatureNotesList;
        }

        /// <summary>
        /// Builds one line per unbilled labor, company equipment, material, other charge and task
        /// record, and one per purchase order, in that order. Amounts come from the billing detail
        /// with the matching type and ServerId, and only when the stored header belongs to this
        /// work order. If an exception occurs, the lines built so far are returned.
        /// </summary>
        private List<SignatureDetail> GetSignatureDetailInformation()
        {
            List<SignatureDetail> signatureDetailList = new();

            try
            {
                foreach (var labor in _signatureInformation.UnbilledLabors)
                {
                    // Quantity is CalculatedBilledHours for clocked-out labor and HoursBilled
                    // otherwise. UnitPrice is the amount divided by that quantity when both are
                    // non-zero; for example, 150 over 2.5 hours gives 60.
                    var laborDetail = new SignatureDetail
                    {
                        LocalId = Guid.NewGuid(),
                        Quantity = labor.IsClockedOut ? labor.CalculatedBilledHours : labor.HoursBilled,
                        Description = labor.Technician?.TechnicianName,
                        ServerId = labor.Id,
                        Amount = (_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ?
                        _billingHeader.BillingDetails.Where(b => (b.Type == "labor") && (b.ServerId == labor.Id)).FirstOrDefault()?.Amount ?? 0 : 0,
                        UnitPrice = (((_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ?
                        _billingHeader.BillingDetails.Where(b => (b.Type == "labor") && (b.ServerId == labor.Id)).FirstOrDefault()?.Amount ?? 0 : 0) != 0) &&
                        (labor.IsClockedOut ? !labor.CalculatedBilledHours.IsDoubleEquals(0) : !labor.HoursBilled.IsDoubleEquals(0)) ?
                        Convert.ToDouble(((_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ? _billingHeader.BillingDetails.Where(b => (b.Type == "labor") && (b.ServerId == labor.Id)).FirstOrDefault()?.Amount ?? 0 : 0)) / (labor.IsClockedOut ? labor.CalculatedBilledHours : labor.HoursBilled) : 0,
                        Type = "labor",
                        Date = labor.WorkDate,
                        StartTime = labor.DateTimeIn,
                        EndTime = labor.DateTimeOut,

                    };
                    signatureDetailList.Add(laborDetail);
                }
                foreach (var companyEquipment in _signatureInformation.UnbilledCompanyEquipments)
                {
                    // Equipment is looked up under billing type "companyEquipment" but stored with
                    // Type "equipment". UnitPrice is the amount per equipment hour, or 0 when
                    // either value is zero.
                    var companyEquipmentDetail = new SignatureDetail
                    {
                        LocalId = Guid.NewGuid(),
                        Quantity = Convert.ToDouble(companyEquipment.CompanyEquipmentHours),
                        Description = companyEquipment.CompanyEquipmentItem?.Description,
                        ServerId = companyEquipment.Id,
                        Amount = (_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ? _billingHeader.BillingDetails.Where(b => (b.Type == "companyEquipment") && (b.ServerId == companyEquipment.Id)).FirstOrDefault()?.Amount ?? 0 : 0,
                        UnitPrice = (((_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ? _billingHeader.BillingDetails.Where(b => (b.Type == "companyEquipment") && (b.ServerId == companyEquipment.Id)).FirstOrDefault()?.Amount ?? 0 : 0) != 0) &&
                        !Convert.ToDouble(companyEquipment.CompanyEquipmentHours).IsDoubleEquals(0) ? Convert.ToDouble(((_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ? _billingHeader.BillingDetails.Where(b => (b.Type == "companyEquipment") && (b.ServerId == companyEquipment.Id)).FirstOrDefault()?.Amount ?? 0 : 0)) / Convert.ToDouble(companyEquipment.CompanyEquipmentHours) : 0,
                        Type = "equipment",
                        Date = companyEquipment.WorkDate
                    };
                    signatureDetailList.Add(companyEquipmentDetail);
                }
                foreach (var material in _signatureInformation.UnbilledMaterials)
                {
                    // The Amount stored is the billing amount divided by PricePerFactor when the
                    // factor is non-zero. UnitPrice divides the undivided billing amount by
                    // Quantity. For example, billing amount 200, factor 100 and quantity 4 give
                    // Amount 2 and UnitPrice 50.
                    var materialBillingDetails = _billingHeader != null ? _billingHeader.BillingDetails.Where(b => (b.Type == "material") && (b.ServerId == material.Id)).FirstOrDefault() : null;
                    var materialTotalPrice = (_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId && materialBillingDetails != null) ? (!material.PricePerFactor.IsDecimalEquals(decimal.Zero) ? materialBillingDetails.Amount / material.PricePerFactor : materialBillingDetails.Amount) : 0;
                    var materialDetail = new SignatureDetail
                    {
                        LocalId = Guid.NewGuid(),
                        Quantity = Convert.ToDouble(material.Quantity),
                        Description = material.ItemDescription,
                        ServerId = material.Id,
                        Amount = materialTotalPrice,
                        UnitPrice = (materialTotalPrice != 0) && !Convert.ToDouble(material.Quantity).IsDoubleEquals(0) && materialBillingDetails != null ? Convert.ToDouble(materialBillingDetails.Amount) / Convert.ToDouble(material.Quantity) : 0,
                        Type = "material",
                        UnitOfMeasure = material.UnitOfMeasure
                    };
                    signatureDetailList.Add(materialDetail);
                }
                foreach (var otherCharge in _signatureInformation.UnbilledOtherCharges)
                {
                    // Other charges carry only a description and amount, with no quantity or unit
                    // price.
                    var otherChargeDetail = new SignatureDetail
                    {
                        LocalId = Guid.NewGuid(),
                        Description = otherCharge.OtherChargeItem.Description,
                        ServerId = otherCharge.Id,
                        Amount = (_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ? _billingHeader.BillingDetails.Where(b => (b.Type == "othercharge") && (b.ServerId == otherCharge.Id)).FirstOrDefault()?.Amount ?? 0 : 0,
                        Type = "othercharge",
                    };
                    signatureDetailList.Add(otherChargeDetail);
                }
                foreach (var purchaseOrder in _signatureInformation.PurchaseOrders)
                {
                    // Purchase order lines have no amount. Their description is the parsed notes
                    // text only when CanViewPONotes is true, and empty otherwise.
                    var purchaseOrderDetail = new SignatureDetail
                    {
                        LocalId = Guid.NewGuid(),
                        Date = purchaseOrder.OrderDate,
                        Description = CanViewPONotes ? purchaseOrder.Notes.ParseWorkOrderNotesUsingHtmlAgility() : string.Empty,
                        ServerId = purchaseOrder.Id,
                        Type = "purchaseorder"
                    };
                    signatureDetailList.Add(purchaseOrderDetail);
                }
                foreach (var task in _signatureInformation.UnbilledTasks)
                {
                    // UnitPrice is the task amount divided by quantity when both are non-zero. The
                    // Equipment text is "description (code)" only when SiteEquipmentCode is set.
                    var taskQuantity = Convert.ToDouble(task.Quantity);
                    var taskAmount = (_billingHeader != null && _billingHeader.WorkOrderId == WorkOrderId) ? _billingHeader.BillingDetails.Where(b => (b.Type == "task") && (b.ServerId == task.Id)).FirstOrDefault()?.Amount ?? 0 : 0;

                    var taskDetail = new SignatureDetail()
                    {
                        LocalId = Guid.NewGuid(),
                        Quantity = taskQuantity,
                        Description = task.TaskItem?.TaskDescription,
                        Task = task.TaskItem?.TaskCode,
                        Equipment = !string.IsNullOrEmpty(task.SiteEquipmentCode) ? task.SiteEquipment?.Description + " (" + task.SiteEquipmentCode + ")" : string.Empty,
                        ServerId = task.Id,
                        Amount = taskAmount,
                        UnitPrice = (taskAmount != 0) && !taskQuantity.IsDoubleEquals(0) ? Convert.ToDouble(taskAmount) / taskQuantity : 0,
                        Type = "task",
                    };
                    signatureDetailList.Add(taskDetail);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(GetSignatureDetailInformation)} - {ex.Message}");
            }
            return signatureDetailList;
        }

        /// <summary>
        /// Shows a single OK button whose action may navigate back. The popup is displayed on the
        /// main thread.
        /// </summary>
        private void ShowSuccessAlert()
        {
            var buttons = new List<AlertButton>();

            var okButton = new AlertButton
            {
                ButtonName = IxroTraLocalization.Ok,
                ButtonType = AlertButtonType.Default,
                ButtonAction = async (action) => await NavigateUserToWorkOrderDeailPage(action)
            };

            buttons.Add(okButton);
            MainThreadHelper.BeginInvokeOnMainThread(async () => await AlertPopupService.DisplayAlertPoup(SignatureLocalization.SignatureSuccessTitle, 
                                                                                                  SignatureLocalization.SignatureSuccessMessage, 
                                                                                                   buttons));
        }

        /// <summary>
        /// Goes back only when the returned action equals Ok_AllCaps, ignoring case. Any other
        /// action leaves the page open.
        /// </summary>
        private async Task NavigateUserToWorkOrderDeailPage(string action)
        {
            if (action.ToLower() == IxroTraLocalization.Ok_AllCaps.ToLower())
            {
                await GoBack();
            }
        }

        /// <summary>
        /// The generated RefreshingCommand starts forced background pulls for labor, materials,
        /// other charges, notes, purchase orders, tasks, the billing header and material markup.
        /// None is awaited, so IsRefreshing is cleared right away and results arrive through the
        /// sync events.
        /// </summary>
        [RelayCommand]
        public void Refreshing()
        {
            try
            {
                IsRefreshing = true;
                Logger.Log($"SignatureLandingPage - Pull to refresh initiated for Labor, Notes and Billing details");

                var laborIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Labor,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                SyncManager.StartBackgroundPull<Labor>(true, laborIdentifier, false, new List<string> { laborIdentifier.ParentId });

                var materialIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Material,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                SyncManager.StartBackgroundPull<Material>(true, materialIdentifier, false, new List<string> { materialIdentifier.ParentId });

                var otherChargeIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.OtherCharge,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                SyncManager.StartBackgroundPull<OtherCharge>(true, otherChargeIdentifier, false, new List<string> { otherChargeIdentifier.ParentId });

                var noteIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Note,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                SyncManager.StartBackgroundPull<Note>(true, noteIdentifier, false, new List<string> { noteIdentifier.ParentId });

                var poIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.PO,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                SyncManager.StartBackgroundPull<PurchaseOrder>(true, poIdentifier, false, new List<string> { poIdentifier.ParentId });

                var taskIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Task,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                SyncManager.StartBackgroundPull<WorkOrderTask>(true, taskIdentifier, false, new List<string> { taskIdentifier.ParentId });


                var billingIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.BillingHeader,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };

                // The billing header pull passes no parent id list, unlike the record pulls above.
                SyncManager.StartBackgroundPull<BillingHeader>(true, billingIdentifier, false);

                var materialMarkup = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.MaterialMarkup,
                };

                // Material markup is not tied to the work order, so its identifier has no parent.
                SyncManager.StartBackgroundPull<MaterialMarkup>(true, materialMarkup, true);

                IsRefreshing = false;
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(Refreshing)} - {ex.Message}");
            }
        }

        /// <summary>
        /// The busy indicator follows the sync state, so a sync change can overwrite the
        /// IsFetchingData value set during confirmation.
        /// </summary>
        protected override void OnSyncChanged(SyncStateChanged syncStateChange)
        {
            base.OnSyncChanged(syncStateChange);
            IsFetchingData = syncStateChange.IsBusy;
        }

        /// <summary>
        /// Maps a localized section label to a page. Each section requires its permission, and
        /// company equipment uses the labor permission. A non-zero count opens the signature list
        /// page, and zero opens the section's landing page.
        /// </summary>
        private async Task NavigateToDetails(string viewName)
        {
            try
            {
                if (CanNavigate)
                {
                    CanNavigate = false;
                    var workOrderIdentifier = new EntityItemIdentifier()
                    {
                        ItemId = WorkOrderId.ToString(),
                        ItemType = EntityItemType.WorkOrder
                    };

                    // These keys are passed to every detail page. They include the current contact
                    // selection and the local pricing flag.
                    var navigationParameters = new NavigationParameters()
                    {
                        { "WorkOrderCode", WorkOrderCode },
                        { "WorkorderStatusFlag", WorkOrderStatusFlag },
                        { "IsJobWorkOrder", IsJobWorkOrder },
                        { "HistoryNavigation", false },
                        { "SiteCode", SiteCode },
                        { "SelectedSiteContacts", SelectedContactsForCommunication },
                        { "SelectedSiteContact", ContactNameForDisplay ?? string.Empty},
                        { "SelectedSiteContactEmail", CustomerEmailForDisplay },
                        { "CanShowPricing", ShowPricingLocal },
                    };

                    if (viewName == IxroTraLocalization.Labor && UserPermission != null && UserPermission.CanViewLabor)
                    {
                        if (UnbilledLaborsCountByTechnician != 0)
                        {
                            await TeamNavigationService.PushSignatureLaborListPage(workOrderIdentifier, navigationParameters);
                        }
                        else
                        {
                            await TeamNavigationService.PushSignatureLaborLandingPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else if (viewName == IxroTraLocalization.Materials && UserPermission != null && UserPermission.CanViewMaterial)
                    {
                        if (UnbilledMaterialsCount != 0)
                        {
                            await TeamNavigationService.PushSignatureMaterialListPage(workOrderIdentifier, navigationParameters);
                        }
                        else
                        {
                            await TeamNavigationService.PushMaterialLandingPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else if (viewName == IxroTraLocalization.OtherCharges && UserPermission != null && UserPermission.CanViewOtherCharges)
                    {
                        if (UnbilledOtherChargesCount != 0)
                        {
                            await TeamNavigationService.PushSignatureOtherChargesListPage(workOrderIdentifier, navigationParameters);
                        }
                        else
                        {
                            await TeamNavigationService.PushOtherChargesLandingPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else if (viewName == IxroTraLocalization.PurchaseOrders && UserPermission != null && UserPermission.CanViewPO)
                    {
                        if (PurchaseOrdersCount != 0)
                        {
                            await TeamNavigationService.PushSignaturePurchaseOrderPage(workOrderIdentifier, navigationParameters);
                        }
                        else
                        {
                            await TeamNavigationService.PushPurchaseOrderLandingPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else if (viewName == IxroTraLocalization.CompanyEquipment && UserPermission != null && UserPermission.CanViewLabor)
                    {
                        if (UnbilledCompanyEquipmentsCount != 0)
                        {
                            await TeamNavigationService.PushSignatureCompanyEquipmentLandingPage(workOrderIdentifier, navigationParameters);
                        }
                        else
                        {
                            await TeamNavigationService.PushCompanyEquipmentLandingPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else if (viewName == IxroTraLocalization.Tasks && UserPermission != null && UserPermission.CanViewTasks)
                    {
                        if (UnbilledTasksCount != 0)
                        {
                            await TeamNavigationService.PushSignatureTaskListPage(workOrderIdentifier, navigationParameters);
                        }
                        else
                        {
                            await TeamNavigationService.PushTaskListPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else if (viewName == IxroTraLocalization.SiteContacts)
                    {
                        // Site contacts open only when some exist, and they use ShowCustomContacts
                        // false, unlike ViewAdditionalContacts.
                        if (SiteContactsCount != 0)
                        {
                            navigationParameters.Add("ShowCustomContacts", false);
                            await TeamNavigationService.PushViewAdditionalContactsPage(workOrderIdentifier, navigationParameters);
                        }
                    }
                    else
                    {
                        // An unmatched label or a missing permission reopens navigation, since
                        // nothing was pushed.
                        CanNavigate = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(NavigateToDetails)} - {ex.Message}");
            }
        }

        /// <summary>
        /// The generated ViewAdditionalContactsCommand opens the contacts page with custom contacts
        /// shown, the current selection and the remove-default flag. OnNavigatedTo reads
        /// SelectedSiteContacts and CanShowRemoveDefaultContact back when a returning navigation
        /// carries them.
        /// </summary>
        [RelayCommand]
        public async Task ViewAdditionalContacts()
        {
            try
            {
                if (CanNavigate)
                {
                    CanNavigate = false;
                    var workOrderIdentifier = new EntityItemIdentifier()
                    {
                        ItemId = WorkOrderId.ToString(),
                        ItemType = EntityItemType.WorkOrder
                    };

                    var navigationParameters = new NavigationParameters()
                    {
                        { "WorkOrderCode", WorkOrderCode },
                        { "WorkorderStatusFlag", WorkOrderStatusFlag },
                        { "IsJobWorkOrder", IsJobWorkOrder },
                        { "SiteCode", SiteCode },
                        { "SelectedSiteContacts", SelectedContactsForCommunication },
                        { "ShowCustomContacts", true },
                        { "CanShowRemoveDefaultContact", CanShowRemoveDefaultContact },
                    };

                    await TeamNavigationService.PushViewAdditionalContactsPage(workOrderIdentifier, navigationParameters);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {nameof(SignatureLandingViewModel)} - {nameof(ViewAdditionalContacts)} - {ex.Message}");
            }

        }

        /// <inheritdoc/>
        public override void Dispose()
        {
            base.Dispose();
            _cts.Dispose();
            _signatureInformation = null;
            _billingHeader = null;
            SignatureNoteList = null;
            SignatureDetailList = null;
            SelectedContactsForCommunication = null;
            BillingTaxes = null;
            SignatureService = null;
            ConnectionService = null;
        }
    }
}
