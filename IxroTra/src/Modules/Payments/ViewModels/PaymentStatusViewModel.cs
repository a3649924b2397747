/*
 * Drives a payment status page for one work order: on first navigation it reads the payment detail
 * from the navigation parameters, pushes a payment-link request through the payment sync
 * processor, and then waits for results. Results arrive through three subscribed events (post
 * response, status check, payment sync) and through sync failures. Each of these updates the
 * initiation and success flags and then calls UpdatePaymentStatusAsync to rebuild the title and
 * subtitle. The flag setters recompute which panels, buttons, colours and loading states are
 * shown. A connectivity handler, attached on navigation in and detached on navigation out, shows
 * offline messages or restarts a background pull when the network returns.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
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
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.Generic;
using IxroTra.Strings;

namespace IxroTra.Modules.Payments.ViewModels;

public partial class PaymentStatusViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    #region Private Fields
    private INavigationParameters? _navParameters;
    private bool _isPaymentInitiationSuccessful;
    private bool _isPaymentSuccessful;
    private bool _isPaymentInProgress;
    private bool _isConnectivityExists;
    private bool _isCheckPaymentStatusInProgress;
    private string _paymentStatusTitleNotifyText;
    private ICommand _closeCommand = null!;
    private readonly CancellationTokenSource _cts = new CancellationTokenSource();
    #endregion
    #region V 1.4.5 New
    public IPaymentSyncProcessor PaymentSyncProcessor { get; set; } = null!;
    public IPaymentService PaymentService { get; set; } = null!;
    public ILocalNotificationService LocalNotificationService { get; set; } = null!;

    /// <summary>
    /// Set true by CreatePaymentLink just before the push, and cleared when a post response, a
    /// payment sync result or a classification failure arrives; the connectivity handler reads it
    /// to pick the offline subtitle and to decide whether to restart a pull.
    /// </summary>
    [ObservableProperty]
    public bool isPaymentRequestInProgress;

    /// <summary>
    /// Filled in Initialize as PaymentDetail.Amount / 100.0, so an Amount of 12345 becomes 123.45,
    /// which the subtitles format as "$123.45".
    /// </summary>
    public double TotalPrice { get; set; }
    public Guid WorkOrderId { get; set; }
    public string WorkOrderCode { get; set; }

    public PaymentDetail PaymentDetail { get; set; }

    public string ErrorMessage { get; set; }

    public string PaymentStatusSubtitle { get; set; }

    public string PaymentLink { get; set; }

    public string TransactionId { get; set; }

    public IConnectionService ConnectionService { get; set; } = null!;

    /// <summary>
    /// Marks that the payment-link request was accepted. Assign it through this property rather
    /// than the field, because the setter recomputes the check-status button, the initiated flag
    /// and the status colour.
    /// </summary>
    public bool IsPaymentInitiationSuccessful
    {
        get
        {
            return _isPaymentInitiationSuccessful;
        }
        set
        {
            _isPaymentInitiationSuccessful = value;
            OnPropertyChanged(nameof(IsPaymentInitiationSuccessful));
            UpdatePaymentSuccessFailureState();
        }
    }

    /// <summary>
    /// Marks that the payment itself is completed; like the initiation flag, its setter refreshes
    /// the outcome-dependent view state.
    /// </summary>
    public bool IsPaymentSuccessful
    {
        get
        {
            return _isPaymentSuccessful;
        }
        set
        {
            _isPaymentSuccessful = value;
            OnPropertyChanged(nameof(IsPaymentSuccessful));
            UpdatePaymentSuccessFailureState();
        }
    }

    [ObservableProperty]
    public string paymentStatusSubTitleNotifyText = null!;

    [ObservableProperty]
    public string workOrderStatusUpdatedText = null!;

    [ObservableProperty]
    public bool isPaymentDeclined;

    [ObservableProperty]
    public bool showPaymentInitiatedColor;

    [ObservableProperty]
    public Color statusColor = null!;

    [ObservableProperty]
    public bool showPaymentStatusMessages;

    [ObservableProperty]
    public bool showCheckStatusButton;

    [ObservableProperty]
    public bool showLoadingStateInStatusCheck;

    /// <summary>
    /// Whole-page loading flag: Initialize sets it true, UpdatePaymentStatusAsync clears it, and
    /// the connectivity handler clears or sets it. Its setter refreshes the visibility flags, then
    /// the display mode and page title.
    /// </summary>
    public bool IsPaymentInProgress
    {

        get
        {
            return _isPaymentInProgress;
        }
        set
        {
            _isPaymentInProgress = value;
            OnPropertyChanged(nameof(IsPaymentInProgress));
            UpdatePaymentStatusPage();
            UpdateDisplayMode();
        }
    }

    /// <summary>
    /// Switches the page between its loading and main layouts and swaps the navigation title to
    /// match the same flag.
    /// </summary>
    private void UpdateDisplayMode()
    {
        DisplayMode = IsPaymentInProgress ? PageMode.Loading : PageMode.Main;
        NavigationPageTitle = IsPaymentInProgress ? SignatureLocalization.PaymentUnderProcess : SignatureLocalization.PaymentStatus;
    }


    /// <summary>
    /// Holds the result of the portal connectivity check; every Show* flag requires it, so going
    /// offline hides the status messages and the check button.
    /// </summary>
    public bool IsConnectivityExists
    {
        get
        {
            return _isConnectivityExists;
        }
        set
        {
            _isConnectivityExists = value;
            OnPropertyChanged(nameof(IsConnectivityExists));
            UpdatePaymentStatusPage();
        }
    }

    /// <summary>
    /// True while a manual status check is waiting for its result; TryUpdateFromPaymentSync and
    /// UpdatePaymentStatusCompletion clear it. The setter only refreshes the visibility flags and
    /// raises no change notification for this property itself.
    /// </summary>
    public bool IsCheckPaymentStatusInProgress
    {
        get
        {
            return _isCheckPaymentStatusInProgress;
        }
        set
        {
            _isCheckPaymentStatusInProgress = value;
            UpdatePaymentStatusPage();
        }
    }

    [ObservableProperty]
    public PageMode displayMode;

    [ObservableProperty]
    public string navigationPageTitle;

    /// <summary>
    /// Setting the title also recomputes IsPaymentDeclined, which is true only when the title
    /// equals the declined title.
    /// </summary>
    public string PaymentStatusTitleNotifyText
    {
        get
        {
            return _paymentStatusTitleNotifyText;
        }
        set
        {
            _paymentStatusTitleNotifyText = value;
            OnPropertyChanged(nameof(PaymentStatusTitleNotifyText));
            UpdateIsPaymentDeclined();
        }
    }



    /// <summary>
    /// Created on first access and reused; closing runs the same guarded GoBack as hardware or
    /// toolbar back.
    /// </summary>
    public ICommand CloseCommand => _closeCommand ??= new Command(async () =>
    {
        await GoBack();
    });
    #endregion
    #region V 1.4.5 New
    /// <summary>
    /// Stores the injected services in properties; the base class receives the navigation, event,
    /// logging, settings, alert and sync services.
    /// </summary>
    public PaymentStatusViewModel(
        IPaymentSyncProcessor paymentSyncProcessor,
        IPaymentService paymentService,
        INetworkConnectivityService networkConnectivityService,
        IConnectionService connectionService,
        ILocalNotificationService localNotificationService,
        ISyncManager syncManager,
        IAppSettingService appSettingService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAlertPopupService alertPopupService) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        NetworkConnectivityService = networkConnectivityService;
        PaymentSyncProcessor = paymentSyncProcessor;
        PaymentService = paymentService;
        LocalNotificationService = localNotificationService;
        SyncManager = syncManager;
        AppSettingService = appSettingService;
        ConnectionService = connectionService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        // Navigation is allowed from the start; GoBack later turns it off while the
        // leave-confirmation popup is open.
        CanNavigate = true;
        _navParameters = parameters;

        // The handler is attached on the main thread, and OnNavigatedFrom detaches it the same
        // way, so each visit pairs one attach with one detach.
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            Connectivity.ConnectivityChanged += Current_ConnectivityChanged;
        });
        // Connectivity is set before the loading flag, so the loading flag's setter computes the
        // visibility flags with the current network state.
        IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
        IsPaymentInProgress = true;

        try
        {

            await Task.Run(async () =>
            {
                // Only a fresh navigation with parameters reads the payment detail and sends the
                // link request; a return to this page skips it.
                if (IsNewNavigation(parameters) && parameters != null)
                {
                    PaymentDetail = parameters.GetParameter<PaymentDetail>("PaymentDetail");
                    WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                    WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                    // Amount is divided by 100.0 rather than 100, so the division is done in
                    // floating point and keeps the fraction (250 becomes 2.5).
                    TotalPrice = PaymentDetail.Amount / 100.0;
                    try
                    {
                        await CreatePaymentLink();
                    }
                    catch (Exception e)
                    {
                        Logger.Log("Exception while making payment " + e.Message);
                        IsPaymentRequestInProgress = false;
                        IsPaymentInitiationSuccessful = false;
                        UpdatePaymentStatusAsync();
                    }
                }
            }, NavigationToken.Token);

        }
        catch (OperationCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(PaymentStatusViewModel)} - {nameof(Initialize)} - {e.Message}");
        }
    }
    /// <summary>
    /// On return to this page the connectivity handler is attached again, because OnNavigatedFrom
    /// detached it when the page was left.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        if (parameters != null && IsBackNavigation(parameters))
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                Connectivity.ConnectivityChanged += Current_ConnectivityChanged;
            });

            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            CanNavigate = true;

            try
            {
                await Task.Run(async () =>
                {
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(PaymentStatusViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
            }
        }
    }

    /// <summary>
    /// Detaches the connectivity handler so changes are not handled while another page is on top.
    /// </summary>
    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            Connectivity.ConnectivityChanged -= Current_ConnectivityChanged;
        });
    }

    /// <summary>
    /// Connects the three sync events to their handlers: the push response decides initiation, the
    /// status-check result and the payment sync decide completion.
    /// </summary>
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        subscriber.Subscribe<PaymentPostResponseEvent, Payment>(
                async payment =>
                {
                    await TryUpdateFromPostSync(payment);
                }
            );

        subscriber.Subscribe<PaymentStatusCheckSuccessfulEvent, Payment>(
                payment =>
                {
                    UpdatePaymentStatusCompletion(payment);
                }
            );

        subscriber.Subscribe<PaymentSyncSuccessfulEvent, WorkOrderSyncPayload>(
                async WorkOrderSyncPayload =>
                {
                    await TryUpdateFromPaymentSync();
                }
            );
    }

    /// <summary>
    /// Does not use the event arguments: it asks ConnectionService whether the portal is reachable
    /// and stores that answer. When offline, the page leaves loading mode so the offline subtitle
    /// can show, and the subtitle names whichever request was pending. When back online with a
    /// request or a check still pending, it starts a background pull of Payments for this work
    /// order and returns the page to loading mode.
    /// </summary>
    private async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        var isConnectivityExists= await ConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
        IsConnectivityExists= isConnectivityExists;
        if (!IsConnectivityExists)
        {
            IsPaymentInProgress = false;

            if (IsPaymentRequestInProgress)
            {
                // A pending link request takes precedence over a pending status check when
                // choosing the offline text.
                PaymentStatusSubTitleNotifyText = SignatureLocalization.OfflineStateSubtitle;
            }
            else if (IsCheckPaymentStatusInProgress)
            {
                PaymentStatusSubTitleNotifyText = SignatureLocalization.PaymentOfflineStatusCheck;
            }
        }
        else if (IsConnectivityExists)
        {
            if (IsPaymentRequestInProgress || IsCheckPaymentStatusInProgress) 
            {
                var entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Payments,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                // The work order id is both the parent id and the single item in the id list
                // passed to the pull.
                SyncManager.StartBackgroundPull<Payment>(true, entityItemIdentifier, false, new List<string>() { WorkOrderId.ToString() });
                IsPaymentInProgress = true;
            }

        }
    }

    /// <summary>
    /// Pushes PaymentDetail as a PaymentCreate item under Payments, with the work order id as
    /// parent. The returned result is only logged; the page outcome is set later by the event and
    /// failure handlers, not here.
    /// </summary>
    private async Task CreatePaymentLink()
    {
        var entityItemIdentifier = new EntityItemIdentifier
        {
            ItemType = EntityItemType.PaymentCreate,
            ParentItemType = EntityItemType.Payments,
            ParentId = WorkOrderId.ToString()
        };

        IsPaymentRequestInProgress = true;

        var result = await PaymentSyncProcessor.PushPaymentDetailAsync(PaymentDetail, entityItemIdentifier);

        if (result != null)
        {
            Logger.Log($"[SYNC.PUSH] TryPush for IPaymentSyncProcessor reported: {result.PushResultType} - {result.Message}");
        }
    }

    /// <summary>
    /// Reacts only to RecordClassification failures for Payments or PaymentCreate items. It stores
    /// the function-security banner text as the error and refreshes the status page. The initiation
    /// flag is left unchanged, so the declined view with this error appears only if initiation had
    /// not succeeded.
    /// </summary>
    protected override async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
    {
        await base.OnSyncFailed(syncIdentifier);
        if (syncIdentifier.Key == FailedSyncKey.RecordClassification)
        {
            if (syncIdentifier.Result.ItemType == EntityItemType.Payments || syncIdentifier.Result.ItemType == EntityItemType.PaymentCreate)
            {
                IsPaymentRequestInProgress = false;
                ErrorMessage = SignatureLocalization.PaymentPageFunctionSecurityBannerMessage;
                IsPaymentSuccessful = false;
                Logger.Log($"[OnSyncFailed] Payment link generation has failed for WorkorderCode {PaymentDetail.Name} with Id {WorkOrderId} and have updated the status page as there is no access for payments");
                UpdatePaymentStatusAsync();
            }
        }
    }

    /// <summary>
    /// An empty SyncErrorMessage means the link was created: the payment is saved locally and its
    /// TransactionId is kept for later status checks. Otherwise the sync error becomes ErrorMessage
    /// for the failed subtitle.
    /// </summary>
    private async Task TryUpdateFromPostSync(Payment? paymentResponse)
    {
        // Cleared first, even for a null response.
        IsPaymentRequestInProgress = false;

        if (paymentResponse != null)
        {

            if (string.IsNullOrEmpty(paymentResponse.SyncErrorMessage))
            {
                await PaymentService.AddOrUpdatePaymentAsync(paymentResponse);
                IsPaymentInitiationSuccessful = true;
                TransactionId = paymentResponse.TransactionId;
                Logger.Log($"[TryUpdateFromPostSync] Payment link generation is successful for WorkorderCode {WorkOrderCode} with Id {WorkOrderId} and have updated the status page");

            }
            else
            {
                IsPaymentInitiationSuccessful = false;

                if (!string.IsNullOrEmpty(paymentResponse.SyncErrorMessage))
                {
                    ErrorMessage = paymentResponse.SyncErrorMessage;
                }
                Logger.Log($"[TryUpdateFromPostSync] Payment link generation has failed for WorkorderCode {WorkOrderCode} with Id {WorkOrderId} and have updated the status page");

            }
            UpdatePaymentStatusAsync();
        }
        else
        {
            // With a null response UpdatePaymentStatusAsync is not called, so the page stays in
            // loading mode.
            Logger.Log("[TryUpdateFromPostSync] Payment response is null");

        }
    }

    /// <summary>
    /// Runs synchronously. It ends loading mode and chooses one of three outcomes, in order:
    /// completed if IsPaymentSuccessful, declined if neither flag is set, otherwise initiated. For
    /// example, initiated true and successful false yields the initiated title and the initiated
    /// subtitle with "$123.45" for a TotalPrice of 123.45.
    /// </summary>
    public void UpdatePaymentStatusAsync()
    {
        var culture = CultureInfo.CreateSpecificCulture("en-US");
        // Negative pattern 2 writes negative amounts as "$-n" instead of the en-US default.
        culture.NumberFormat.CurrencyNegativePattern = 2;

        IsPaymentInProgress = false;

        PaymentStatusTitleNotifyText = IsPaymentSuccessful
                    ? SignatureLocalization.PaymentSuccessfulTitle :
                    !IsPaymentSuccessful && !IsPaymentInitiationSuccessful
                    ? SignatureLocalization.PaymentDeclinedTitle :
                    SignatureLocalization.PaymentInitiated;

        PaymentStatusSubTitleNotifyText = IsPaymentSuccessful
                   ? string.Format(SignatureLocalization.PaymentSuccessfulSubtitle, string.Format(culture, "{0:C}", TotalPrice)) :
                    !IsPaymentSuccessful && !IsPaymentInitiationSuccessful
                   ? string.Format(SignatureLocalization.PaymentFailedSubtitle, string.Format(culture, "{0:C}", TotalPrice), ErrorMessage) :
                   string.Format(SignatureLocalization.PaymentInitiatedSuccessSubtitle, string.Format(culture, "{0:C}", TotalPrice));
    }

    /// <summary>
    /// Does nothing while offline. Otherwise it shows the in-place loading state and asks for the
    /// status of the stored TransactionId, with WorkOrderCode as the parent id. The result comes
    /// back through the status-check or payment-sync event handlers, which clear the flag.
    /// </summary>
    [RelayCommand]
    private async Task CheckStatus()
    {
        if (IsConnectivityExists)
        {
            IsCheckPaymentStatusInProgress = true;
            var entityItemIdentifier = new EntityItemIdentifier
            {
                ParentItemType = EntityItemType.Payments,
                ItemType = EntityItemType.PaymentStatusCheck,
                ItemId = TransactionId,
                ParentId = WorkOrderCode
            };
            await PaymentSyncProcessor.GetPaymentStatus(entityItemIdentifier, true);
        }
    }

    /// <summary>
    /// Reads the initiated payment for this work order from local storage by company code and work
    /// order code. A status other than initiated or completed leaves the outcome flags unchanged,
    /// but the page is still refreshed.
    /// </summary>
    private async Task TryUpdateFromPaymentSync()
    {
        var paymentResponse = await PaymentService.GetPaymentsInitiatedForWorkOrder(AppSettingService.CurrentCompanyCode, WorkOrderCode);

        if (paymentResponse != null)
        {
            IsPaymentRequestInProgress = false;
            IsCheckPaymentStatusInProgress = false;

            // PaymentStatus is stored as text, so it is compared with the enum member's name.
            if (paymentResponse.PaymentStatus == PaymentStatus.PaymentInitiated.ToString())
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    LocalNotificationService.ShowSnackNotification(SignatureLocalization.PaymentNotYetCompleteMessage, string.Empty, null, 3, ColorsHelper.VcsTransparent);
                });
                IsPaymentInitiationSuccessful = true;
                IsPaymentSuccessful = false;
                TransactionId = paymentResponse.TransactionId;
                Logger.Log($"[TryUpdateFromPaymentSync] Payment link generation is successful for WorkorderCode {WorkOrderCode} with Id {WorkOrderId} and have updated the status page");

            }
            else if (paymentResponse.PaymentStatus == PaymentStatus.PaymentCompleted.ToString())
            {
                // The completed payment is saved before the success flag is set.
                await PaymentService.AddOrUpdatePaymentAsync(paymentResponse);
                IsPaymentSuccessful = true;
                // As in UpdatePaymentStatusCompletion, only the exact value "Y" in WoStatusUpdated
                // counts as the work order status having been updated.
                WorkOrderStatusUpdatedText = paymentResponse.WoStatusUpdated == "Y"
                         ? SignatureLocalization.WorkorderStatusUpdatedMessage :
                         SignatureLocalization.WorkorderStatusNotUpdatedMessage;
            }
            UpdatePaymentStatusAsync();
        }
        else if (paymentResponse == null && !IsPaymentInitiationSuccessful && IsPaymentRequestInProgress)
        {
            await CreatePaymentLink();
        }
    }

    /// <summary>
    /// Handles the result of a manual status check. Unlike TryUpdateFromPaymentSync, it does not
    /// change the initiation flag, TransactionId or the request flag, and it ignores a null
    /// payment.
    /// </summary>
    private async void UpdatePaymentStatusCompletion(Payment payment)
    {
        if (payment != null)
        {
            IsCheckPaymentStatusInProgress = false;

            if (payment.PaymentStatus == PaymentStatus.PaymentInitiated.ToString())
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    LocalNotificationService.ShowSnackNotification(SignatureLocalization.PaymentNotYetCompleteMessage, string.Empty, null, 3, ColorsHelper.VcsTransparent);
                });
                IsPaymentSuccessful = false;
            }
            else if (payment.PaymentStatus == PaymentStatus.PaymentCompleted.ToString())
            {
                await PaymentService.AddOrUpdatePaymentAsync(payment);
                IsPaymentSuccessful = true;
                WorkOrderStatusUpdatedText = payment.WoStatusUpdated == "Y"
                        ? SignatureLocalization.WorkorderStatusUpdatedMessage :
                        SignatureLocalization.WorkorderStatusNotUpdatedMessage;

                Logger.Log($"[UpdatePaymentStatusCompletion] Payment has been completed for WorkOrder {WorkOrderCode} and WorkOrder status update is {payment.WoStatusUpdated}");
            }
            UpdatePaymentStatusAsync();
        }
    }

    /// <summary>
    /// Three cases: if the link was sent but payment is not complete, it asks for confirmation and
    /// blocks navigation until then; if no link was created, it pops one page; if payment
    /// completed, it goes back two levels with "../../".
    /// </summary>
    protected override async Task GoBack()
    {
        if (!IsPaymentSuccessful && IsPaymentInitiationSuccessful)
        {
            CanNavigate = false;
            await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
            {
                var alertButtons = new List<AlertButton>
                {
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Cancel,
                        ButtonType = AlertButtonType.Neutral,
                        ButtonAction = async (action) => { await AlertAction(action); }
                    },
                    new AlertButton
                    {
                        ButtonName = IxroTraLocalization.Confirm,
                        ButtonType = AlertButtonType.Positive,
                        ButtonAction = async (action) => { await AlertAction(action); }
                    }
                };
                await AlertPopupService.DisplayAlertPoup(SignatureLocalization.PaymentNotCompletedPopupTitle, SignatureLocalization.PaymentNotCompletedPopupMessage, alertButtons);
            });
        }
        else if (!IsPaymentInitiationSuccessful)
        {
            CanNavigate = true;
            await TeamNavigationService.Pop();
        }
        else
        {
            CanNavigate = true;
            await TeamNavigationService.RelativeBackNavigate("../../");
        }
    }

    /// <summary>
    /// Compares case-insensitively with the localized Confirm label. Cancel does nothing, so
    /// CanNavigate stays false until the user confirms.
    /// </summary>
    private async Task AlertAction(string action)
    {
        if (action.ToLower() == IxroTraLocalization.Confirm.ToLower())
        {
            CanNavigate = true;
            await CloseSnackBar();
            await TeamNavigationService.RelativeBackNavigate("../../");
        }
    }
    /// <summary>
    /// Closes the snack notification on the main thread before the confirmed navigation.
    /// </summary>
    private async Task CloseSnackBar()
    {
        await Task.Run(() =>
               {
                   MainThreadHelper.BeginInvokeOnMainThread(() =>
                   {
                       LocalNotificationService.CloseSnackNotification();
                   });
               });
    }

    public void UpdateIsPaymentDeclined()
    {
        IsPaymentDeclined = PaymentStatusTitleNotifyText == SignatureLocalization.PaymentDeclinedTitle;
    }

    /// <summary>
    /// Status messages need loading off and a connection; the check button also needs no check
    /// running, a link accepted and payment not complete. For example, after a successful link
    /// while online, all these conditions hold and the button shows. The in-place loading state
    /// shows only during a check with the page not loading.
    /// </summary>
    public void UpdatePaymentStatusPage()
    {
        ShowPaymentStatusMessages = !IsPaymentInProgress && IsConnectivityExists;
        ShowCheckStatusButton = !IsPaymentInProgress && !IsCheckPaymentStatusInProgress && !IsPaymentSuccessful && IsPaymentInitiationSuccessful && IsConnectivityExists;
        ShowLoadingStateInStatusCheck = IsCheckPaymentStatusInProgress && !IsPaymentInProgress && IsConnectivityExists;
    }

    /// <summary>
    /// Recomputes the check button with the same rule as UpdatePaymentStatusPage, so it also
    /// updates when outcome flags change. The colour follows the same order as the title: completed
    /// first, then declined, otherwise the initiated colour.
    /// </summary>
    public void UpdatePaymentSuccessFailureState()
    {
        ShowCheckStatusButton = !IsPaymentInProgress && !IsCheckPaymentStatusInProgress && !IsPaymentSuccessful && IsPaymentInitiationSuccessful && IsConnectivityExists;
        ShowPaymentInitiatedColor = !IsPaymentSuccessful && IsPaymentInitiationSuccessful;
        StatusColor = IsPaymentSuccessful
                     ? Color.FromArgb("#1E8A44")
                     : !IsPaymentSuccessful && !IsPaymentInitiationSuccessful
                     ? Color.FromArgb("#B44E2A")
                      : ColorsHelper.VcsAsphaltDark;
    }
    #endregion

    /// <summary>
    /// Releases the payment detail, the stored parameters and the payment services after the base
    /// cleanup.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        PaymentDetail = null;
        _navParameters = null;
        PaymentSyncProcessor = null;
        PaymentService = null;
        LocalNotificationService = null;
    }
}
