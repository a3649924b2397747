/*
 * Shows one stored purchase order and lets the user edit its notes, saving only when the text
 * differs from what was loaded. Initialize loads the order in the background by the id passed on
 * navigation and sets both the loaded and the editable note to the same parsed text. CanSave
 * compares the two, and it drives the Save button and whether closing asks about unsaved changes.
 * Saving trims the note, converts its line breaks, updates the order, starts a background push and
 * goes back. A work-order-deleted subscription is held while the page shows and removed on
 * leaving.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Models;
using IxroTra.Services;
using IxroTra.Strings;
using System.Windows.Input;
using IxroTra.Interfaces;

namespace IxroTra.Modules.PurchaseOrders.ViewModels
{
    public partial class EditPurchaseOrderDetailsViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        #region Fields

        /// <inheritdoc cref="IPurchaseOrderService"/>
        public IPurchaseOrderService PurchaseOrderService { get; set; }

        /// <summary>
        /// Set only on a new navigation and kept otherwise, so a later Initialize call reloads the
        /// same order.
        /// </summary>
        private Guid _purchaseOrderId;
        /// <summary>
        /// Created on first use of CloseCommand and reused afterwards.
        /// </summary>
        private ICommand _closeCommand;
        #endregion Fields

        #region Properties

        /// <inheritdoc cref="IKeyBoardHelper"/>
        public IKeyBoardHelper KeyBoardHelper;

        /// <summary>
        /// Enable Save button only if notes is updated
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanSave))]
        private string parsedNotesContent;

        [ObservableProperty]
        private bool isDeleted;

        [ObservableProperty]
        private Guid workOrderId;

        /// <summary>
        /// Replacing the order raises change notifications for every display property derived from
        /// it, so they refresh together.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(POCode))]
        [NotifyPropertyChangedFor(nameof(POStatus))]
        [NotifyPropertyChangedFor(nameof(OrderDate))]
        [NotifyPropertyChangedFor(nameof(VendorName))]
        [NotifyPropertyChangedFor(nameof(VendorCode))]
        private PurchaseOrder purchaseOrder;

        [ObservableProperty]
        private bool canEditPO;

        [ObservableProperty]
        private bool isJobWorkOrder;

        /// <summary>
        /// Enable Save button only if notes is updated
        /// </summary>
        public bool CanSave => ParsedNotesContent != PurchaseOrderNote;

        /// <summary>
        /// Falls back to the localized placeholder when there is no order or its code is null or
        /// empty.
        /// </summary>
        public string POCode
        {
            get
            {
                if (!string.IsNullOrEmpty(PurchaseOrder?.PurchaseOrderCode))
                {
                    return PurchaseOrder?.PurchaseOrderCode;
                }
                
                return PurchaseOrderLocalization.POCodePlaceHolder;
            }
        }

        public string POStatus
        {
            get
            {
                return PurchaseOrder?.POStatus;
            }
        }

        public string OrderDate
        {
            get
            {
                // Returns an empty string before the order has loaded; otherwise the date is
                // formatted with the localized day format.
                if (PurchaseOrder is null) return string.Empty;
                return string.Format(TimekeepingLocalization.DateFormatWithDay, PurchaseOrder.OrderDate);

            }
        }

        public string VendorName
        {
            get
            {
                return PurchaseOrder?.Vendor;
            }
        }

        public string VendorCode
        {
            get
            {
                return PurchaseOrder?.VendorCode;
            }
        }

        private string _purchaseOrderNote;
        /// <summary>
        /// The setter also raises CanSave, because the generated ParsedNotesContent property only
        /// notifies for its own changes.
        /// </summary>
        public string PurchaseOrderNote
        {
            get { return _purchaseOrderNote; }
            set
            {
                _purchaseOrderNote = value;
                OnPropertyChanged(nameof(PurchaseOrderNote));
                OnPropertyChanged(nameof(CanSave));
            }
        }

        /// <summary>
        ///  close image command
        /// </summary>
        public ICommand CloseCommand =>
        _closeCommand ??= new Command(async () => await ExitEditPoDetailPage());

        /// <summary>
        /// Its token is passed to the order lookup and disposed in Dispose.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        #endregion Properties

        #region Constructor

        public EditPurchaseOrderDetailsViewModel(IPurchaseOrderService purchaseOrderService,
                                      IAlertPopupService alertPopupService,
                                      INavigationService navigationService,
                                      ITeamNavigationService teamNavigationService,
                                      IEventAggregator eventAggregator,
                                      INavigationMenuViewModel navigationMenuViewModel,
                                      ILogger logger,
                                      IAppSettingService appSettingService,
                                      ISyncManager syncManager,
                                      IKeyBoardHelper keyBoardHelper) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            PurchaseOrderService = purchaseOrderService;
            AlertPopupService = alertPopupService;
            KeyBoardHelper = keyBoardHelper;
        }

        #endregion Constructor

        #region Navigation

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        public async override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The filter reads WorkOrderId when each event fires, so it uses the value read from
            // the parameters further down. The handler stays registered until OnNavigatedFrom
            // unsubscribes.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
            deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            CanNavigate = true;

            try
            {
                // Loading runs off the UI thread under NavigationToken. If that token is
                // cancelled, the TaskCanceledException is caught below and only logged, leaving
                // the page without an order.
                await Task.Run(async () =>
                    {
                        if (IsNewNavigation(parameters))
                        {
                            _purchaseOrderId = parameters.GetParameter<Guid>("ItemId");
                            WorkOrderId = parameters.GetParameter<Guid>("ParentItemId");
                            IsJobWorkOrder = parameters.GetParameter<bool>("IsJobWorkOrder");
                            CanEditPO = parameters.GetParameter<bool>("CanEditPO");
                        }

                        // A null result means the order no longer exists, and IsDeleted is set
                        // instead of filling the page.
                        var purchaseOrder =
                            await PurchaseOrderService.GetPurchaseOrderAsync(_purchaseOrderId, _cts.Token)
                                .ConfigureAwait(
                                    false);
                        PurchaseOrder = purchaseOrder;
                        if (PurchaseOrder is not null)
                        {
                            // Both values get the same parsed text, so CanSave starts false and
                            // turns true only after the user changes PurchaseOrderNote.
                            PurchaseOrderNote = ParsedNotesContent =
                                HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(
                                    PurchaseOrder?.Notes);
                        }
                        else
                        {
                            IsDeleted = true;
                        }
                    },
                    NavigationToken.Token);
            }
            catch (TaskCanceledException tEx)
            {
                Logger.Log($"Task cancelled on {nameof(EditPurchaseOrderDetailsViewModel)} - {nameof(Initialize)} - {tEx.Message}");
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // On a return, the subscription removed in OnNavigatedFrom is restored and saving is
            // re-enabled.
            if (parameters is not null && IsBackNavigation(parameters))
            {
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
                deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

                CanNavigate = true;
            }
        }

        #endregion Navigation

        #region Supervisor Update

        private async Task ExitEditPoDetailPage()
        {

            // Does nothing while a save is in progress.
            if (!CanNavigate)
            {
                return;
            }
            // Asks about unsaved changes only when the note differs from what was loaded;
            // otherwise it leaves immediately.
            if (CanSave)
            {
                var alertButtonList = new List<AlertButton>
                {
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Save,
                        ButtonAction = async (action) =>
                        {

                            await AlertAction(action);

                        },
                        ButtonType = AlertButtonType.IsPreferred
                    },
                    new AlertButton()
                    {
                        ButtonName = IxroTraLocalization.Discard,
                        ButtonAction = async (action) =>
                        {
                            await AlertAction(action);

                        },
                        ButtonType = AlertButtonType.NotPreferred
                    }
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                    IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtonList);
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        ///  performs action on popup alert button click
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private async Task AlertAction(string action)
        {
            // Any action other than the localized Save label discards the edit and goes back.
            if (action == IxroTraLocalization.Save)
            {
                await UpdatePurchaseOrder();
            }
            else
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Update purchase order
        /// </summary>
        /// <returns></returns>
        private async Task UpdatePurchaseOrder()
        {
            if (!CanNavigate)
            {
                return;
            }

            // Blocks further saves and close requests while the update runs. If no order is loaded
            // it stays false, so later saves and closes do nothing.
            CanNavigate = false;
            // Hides the keyboard before saving.
            KeyBoardHelper.HideKeyboard();
            if (PurchaseOrder != null)
            {
                // Whitespace is trimmed before the line breaks are converted. For example,
                // "a\nb\n" becomes "a\nb" and is stored as "a<br>b".
                PurchaseOrder.Notes = ConvertNotesToHtmlDecodeFormat(PurchaseOrderNote.Trim());
                await PurchaseOrderService.UpdatePurchaseOrder(PurchaseOrder);
                // The push is started on a separate task and not awaited, so going back does not
                // wait for it.
                _ = Task.Run(async () =>
                {
                    SyncManager.StartBackgroundPush();
                }).ConfigureAwait(false);
                // Reset before going back, so the page accepts input again if it stays in the
                // stack.
                CanNavigate = true;
                await GoBack();
            }
        }

        /// <summary>
        /// Replaces each "\n" with "&lt;br&gt;".
        /// </summary>
        private string ConvertNotesToHtmlDecodeFormat(string notesContent)
        {
            return notesContent.Replace("\n", "<br>");
        }
        #endregion Supervisor Update

        #region Overridden Method

        /// <summary>
        /// Closes current edit purchase order detail page
        /// </summary>
        public override async Task CloseImageClicked()
        {
            await ExitEditPoDetailPage();
        }

        /// <summary>
        ///  Right button is Save Button from nav bar
        /// </summary>
        /// <returns></returns>
        public override async Task RightButton()
        {
            await UpdatePurchaseOrder();
        }

        /// <summary>
        /// Checks if Save command is to be executed or not
        /// </summary>
        /// <returns></returns>
        public override bool CanExecuteRightButton()
        {
            // Save stays disabled until the edited note differs from the loaded note.
            return CanSave;
        }

        /// <summary>
        /// Disposes the token source and drops the order and service references after base cleanup.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _cts.Dispose();
            PurchaseOrder = null;
            PurchaseOrderService = null;
            AlertPopupService = null;
        }
        #endregion Overridden Method
    }
}
