/*
 * Abstract base view model for Prism-navigated MAUI pages that ties page lifecycle to
 * event-aggregator subscriptions, user permissions and shared toolbar commands. Initialize creates
 * a fresh cancellation source, has AddEventSubscriptions register handlers back through this
 * instance's Subscribe methods (which record every token), builds UserPermission from the current
 * authorities and logs the navigation parameters to crash analytics. OnNavigatedFrom cancels the
 * token and disposes all recorded subscriptions. OnNavigatedTo re-creates both unless the
 * navigation mode is New, so on a new navigation the Initialize subscriptions are the only ones.
 * Sync events reset the busy flags, rebuild permissions after a profile sync, or restart a profile
 * pull when a profile sync fails.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Services;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Brimeto.Firebase;
using NavigationMode = Prism.Navigation.NavigationMode;

namespace IxroTra.MVVM.ViewModels.Base
{
    public abstract partial class BaseNavigationAwareViewModel<TNavigation> : ObservableObject, ITeamNavigationViewModel where TNavigation : class, ITeamNavigationService
    {
        /// <summary>
        /// Generates the observable IsFetchingData property; NotSyncing and Destroy both reset it
        /// to false.
        /// </summary>
        [ObservableProperty]
        private bool isFetchingData;

        [ObservableProperty]
        private bool isRequestedRefresh;

        #region Properties

        /// <summary>
        /// Generates an observable UserPermission property, rebuilt from
        /// AppSettingService.CurrentAuthorities in Initialize and again after a successful profile
        /// sync.
        /// </summary>
        [ObservableProperty]
        public UserPermission userPermission;

        public bool CanNavigate { get; set; } = true;

        /// <summary>
        /// Gate used by WorkOrderDeletedPopup: it is false while a popup is being shown, so at most
        /// one such popup runs at a time.
        /// </summary>
        protected bool CanRaisePopup { get; set; } = true;

        /// <summary>
        /// Replaced with a new source in Initialize and in non-new OnNavigatedTo, and cancelled
        /// (not disposed) in OnNavigatedFrom.
        /// </summary>
        protected CancellationTokenSource NavigationToken { get; set; }
        
        public IAppSettingService AppSettingService { get; set; }
        
        public IAlertPopupService AlertPopupService { get; set; }

        public IEventAggregator EventAggregator { get; set; }

        public ILogger Logger { get; set; }

        public ISyncManager SyncManager { get; set; }

        public TNavigation TeamNavigationService { get; }
        
        public INavigationMenuViewModel NavigationMenuViewModel { get; }

        public IStateRestoreService StateRestoreService { get; set; }

        public INetworkConnectivityService NetworkConnectivityService { get; set;}

        /// <summary>
        /// Pure pass-through: reading or writing this property changes the value held by
        /// TeamNavigationService, not a field of this view model.
        /// </summary>
        public INavigationService PrismNavigationService
        {
            get => TeamNavigationService.PrismNavigationService;
            set => TeamNavigationService.PrismNavigationService = value;
        }

        public bool IsSendingData { get; set; }

        private ICommand _backCommand;

        public ICommand BackCommand
        {
            get
            {
                // Created on first access and reused afterwards; it runs the virtual GoBack, so
                // overrides change what the back command does.
                return _backCommand ??= new Command(async () => await GoBack());
            }
        }
        #endregion

        /// <summary>
        /// Filled by both Subscribe overloads and emptied by RemoveEventSubscriptions; it lets one
        /// call unsubscribe everything this view model registered.
        /// </summary>
        private readonly List<SubscriptionToken> _subscriptionTokens = new List<SubscriptionToken>();

        protected BaseNavigationAwareViewModel(INavigationService navigationService, TNavigation teamNavigationService, IEventAggregator eventAggregator,
         INavigationMenuViewModel navigationMenuViewModel, ILogger logger ,IAppSettingService appSettingService, IAlertPopupService alertPopupService, ISyncManager syncManager)
        {
            NavigationMenuViewModel = navigationMenuViewModel;
            TeamNavigationService = teamNavigationService;
            // Stores the Prism navigation service inside the team navigation service, replacing
            // whatever it held before.
            TeamNavigationService.PrismNavigationService = navigationService;
            EventAggregator = eventAggregator;
            Logger = logger;
            AppSettingService = appSettingService;
            AlertPopupService = alertPopupService;
            SyncManager = syncManager;
        }

        /// <summary>
        /// Compares the chosen alert button text with localized labels: Open Settings opens the OS
        /// app settings on the main thread, Never Ask Again sets NeverForceLocation, and any other
        /// text does nothing. There is no await, so the returned task is already complete.
        /// </summary>
        protected virtual async Task HandleLocationException(string actionName)
        {
            if (actionName == IxroTraLocalization.Open_Settings)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    AppInfo.Current.ShowSettingsUI();
                });
            }
            else if (actionName == IxroTraLocalization.Never_Ask_Again)
            {
                AppSettingService.NeverForceLocation = true;
            }
        }

        /// <summary>
        /// Empty hook called for each BackgroundSyncChangedEvent subscribed in
        /// AddEventSubscriptions; subclasses override it to react to sync state.
        /// </summary>
        protected virtual void OnSyncChanged(SyncStateChanged syncStateChange)
        {
        }

        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Null-conditional because a page can be left before any token was created.
            NavigationToken?.Cancel();
            RemoveEventSubscriptions();
        }

        public virtual void Initialize(INavigationParameters parameters)
        {
            // The token must exist before subscriptions are added, since handlers in subclasses
            // may rely on it.
            NavigationToken = new CancellationTokenSource();
            //Add event Subscribers
            AddEventSubscriptionsInternal(this);
            UserPermission = new UserPermission(AppSettingService.CurrentAuthorities);
            //Log the navigation parameters
            var navigationParams = TelemetryPropertyLogBuilder.BuildNavigationLog(this.GetType(), parameters);
            CrashAnalytics.Instance?.LogEvent(this.GetType().Name, navigationParams);
        }

        public virtual void Destroy()
        {
            Logger.Log($"{this.GetType().Name}: Destroyed");
            RemoveEventSubscriptions();
            this.IsFetchingData = false;
            this.IsRequestedRefresh = false;
        }

        /// <summary>
        /// Returns default(T) when reading the parameter throws NavigationException (null for
        /// reference types, 0 for int), after recording the exception and an event with its message
        /// and the received parameters; other exception types are not caught.
        /// </summary>
        protected T TryGetParameter<T>(INavigationParameters navParams, string key)
        {
            try
            {
                return navParams.GetParameter<T>(key);
            }
            catch (NavigationException ex)
            {
                var props = new Dictionary<string, object> { { "Navigation exception message", ex.Message }, { "Navigation Params", ex.RecievedNavParams.ToString() } };
                CrashAnalytics.Instance?.RecordException(ex);
                CrashAnalytics.Instance?.LogEvent($"{GetType().Name}.TryGetParameter", props);
                return default;
            }
        }

        /// <summary>
        /// Same as the overload above, but the bool result lets a caller tell a failed read apart
        /// from a parameter whose stored value equals default(T).
        /// </summary>
        protected bool TryGetParameter<T>(INavigationParameters navParams, string key, out T result)
        {
            try
            {
                var paramValue = navParams.GetParameter<T>(key);
                result = paramValue;
                return true;
            }
            catch (NavigationException ex)
            {
                var props = new Dictionary<string, object> { { "Navigation exception message", ex.Message }, { "Navigation Params", ex.RecievedNavParams.ToString() } };
                CrashAnalytics.Instance?.RecordException(ex);
                CrashAnalytics.Instance?.LogEvent($"{GetType().Name}.TryGetParameter", props);
                result = default;
                return false;
            }
        }

        /// <summary>
        /// Passes this as the subscriber, so the overridable AddEventSubscriptions always registers
        /// through this instance and its token list.
        /// </summary>
        private void AddEventSubscriptionsInternal(IEventSubscriber subscriber)
        {
            AddEventSubscriptions(subscriber);
        }

        /**
        * Method that AddEventSubscriptions that needs to be
        * overriden.
        * subscriber is just going to be this because all ViewModels
         * inherit from this base class!
        */
        protected virtual void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            // Overrides should call the base method to keep these four sync handlers; the async
            // lambdas are fire-and-forget, so their tasks are not awaited by the event.
            subscriber.Subscribe<BackgroundSyncChangedEvent, SyncStateChanged>(this.OnSyncChanged);
            subscriber.Subscribe<NotSyncingEvent>(this.NotSyncing);
            subscriber.Subscribe<ProfileSyncSuccessfulEvent, Commons.Enums.SyncKey>(async x => await OnProfileSyncCompleted(x));
            subscriber.Subscribe<SyncFailedEvent<SyncIdentifier<EntityItemIdentifier>>, SyncIdentifier<EntityItemIdentifier>>(async x => await OnSyncFailed(x));
        }

        protected virtual void RemoveEventSubscriptions()
        {
            // Disposing then clearing makes a second call a no-op and lets the next subscription
            // pass start from an empty list.
            _subscriptionTokens.ForEach(token => token.Dispose());
            _subscriptionTokens.Clear();
        }

        protected virtual async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifier)
        {
            Logger.Log($"[OnSyncFailed] {syncIdentifier.Result.ItemType}:{syncIdentifier.Key}");
            // Only a failed Profile sync triggers a new background pull; other item types are only
            // logged, and the pull's task is not awaited.
            if (syncIdentifier.Result.ItemType == EntityItemType.Profile)
            {
                //Fire and forget
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
                this.SyncManager.StartBackgroundPull<Profile>(true, new EntityItemIdentifier { ItemType = EntityItemType.Profile }, false);
#pragma warning restore CS8625 // Cannot convert null literal to non-nullable reference type.
            }
        }

        public virtual void OnSleep()
        {
            Logger?.Log($"[OnSleep]: {this.GetType()}");
        }

        public void OnResume()
        {
            Logger?.Log($"[OnAppResuming]: {this.GetType()}");
        }

        protected virtual async Task OnProfileSyncCompleted(Commons.Enums.SyncKey syncKey)
        {
            // Other sync keys leave the permissions unchanged.
            if (syncKey == Commons.Enums.SyncKey.Profile)
            {
                UserPermission = new UserPermission(AppSettingService.CurrentAuthorities);
            }
        }


        private void NotSyncing()
        {
            IsFetchingData = false;
            IsRequestedRefresh = false;
        }

        private async Task AlertAction(string action)
        {
            // Case-insensitive comparison via ToLower on both sides; only the OK label navigates
            // to the landing page.
            if (action.ToLower() == IxroTraLocalization.Ok_AllCaps.ToLower())
            {
                await TeamNavigationService.PushLandingPage(true);
            }
        }

        /// <summary>
        /// Returns a handler for deleted or changed work orders. While one popup is awaiting,
        /// CanRaisePopup is false and further calls are dropped rather than queued; the flag is
        /// restored after the main-thread work finishes.
        /// </summary>
        protected Action<WorkOrder> WorkOrderDeletedPopup()
        {
            return async deletedWorkOrder =>
            {
                if (CanRaisePopup)
                {
                    CanRaisePopup = false;
                    await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
                    {
                        List<AlertButton> alertButtons = new List<AlertButton>
                        {
                            new AlertButton
                            {
                                ButtonName = IxroTraLocalization.Ok_AllCaps,
                                ButtonType = Commons.Enums.AlertButtonType.Other,
                                ButtonAction = async (action) => await AlertAction(action)
                            },
                        };

                        string title = string.Empty;
                        string message = string.Empty;

                        // IsDeleted takes precedence; Excluded or Complete give the status-changed
                        // text; in any other case title and message stay empty and no popup is
                        // shown.
                        if (deletedWorkOrder.IsDeleted)
                        {
                            message = string.Format(WorkOrderLocalization.WorkOrder_Deleted_Message, deletedWorkOrder?.WorkOrderCode);
                            title = WorkOrderLocalization.WorkOrder_Deleted_Title;
                        }
                        else if (deletedWorkOrder.Excluded || deletedWorkOrder.Complete)
                        {
                            message = string.Format(WorkOrderLocalization.WorkOrder_StatusChanged_Message, deletedWorkOrder?.WorkOrderCode);
                            title = WorkOrderLocalization.WorkOrder_StatusChanged_Title;
                        }

                        if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(message))
                        {
                            await AlertPopupService.DisplayAlertPoup(title, message, alertButtons);
                        }
                    });

                    CanRaisePopup = true;
                }
            };
        }

        /// <summary>
        /// Fetches the event from the aggregator, subscribes with the given ThreadOption if one is
        /// supplied or with the default overload otherwise, and keeps the token only when one was
        /// returned.
        /// </summary>
        public void Subscribe<TEvent, TPayload> (Action<TPayload> action, ThreadOption? option) where TEvent: PubSubEvent<TPayload>, new()
        {
            var ev = EventAggregator.GetEvent<TEvent>();

            var subscriptionToken = option.HasValue
                    ? ev?.Subscribe(action, option.Value)
                    : ev?.Subscribe(action);

            if (subscriptionToken != null)
            {
                _subscriptionTokens.Add(subscriptionToken);
            }
        }

        public void Subscribe<TEvent> (Action action, ThreadOption? option) where TEvent: PubSubEvent, new()
        {
            var ev = EventAggregator.GetEvent<TEvent>();
            var subscriptionToken = option.HasValue
                    ? ev?.Subscribe(action, option.Value)
                    : ev?.Subscribe(action);

            if (subscriptionToken != null)
            {
                _subscriptionTokens.Add(subscriptionToken);
            }
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
            Logger.Log(this.GetType().Name + ": OnNavigatedTo");

            // A New navigation returns early because Initialize has already created the token and
            // the subscriptions.
            if (IsNewNavigation(parameters))
            {
                return;
            }

            NavigationToken = new CancellationTokenSource();
            AddEventSubscriptionsInternal(this);
        }

        #region Helpers

        protected void RaisePropertyChanged(string propertyName = null)
        {
            // A null property name produces event args with no name, which bindings treat as all
            // properties having changed.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected bool IsNewNavigation(INavigationParameters navParams)
        {
            try
            {
                // Null parameters give false without an exception. If reading the mode throws, a
                // stored "__NavigationMode" bool is returned when present; otherwise the error is
                // logged and true is returned, so OnNavigatedTo skips re-subscribing.
                return navParams != null && navParams.GetNavigationMode() == NavigationMode.New;
            }
            catch (Exception exception)
            {
                if (navParams.TryGetValue("__NavigationMode", out bool navModeNew))
                {
                    return navModeNew;
                }

                Logger.Log($"[IsFirstNavigation]: Exception: {exception.Message}");
                return true;
            }
        }

        protected bool IsBackNavigation(INavigationParameters navParams)
        {
            try
            {
                // Any failure to read the mode is logged and treated as a back navigation.
                return navParams.GetNavigationMode() == NavigationMode.Back;
            }
            catch (Exception exception)
            {
                Logger.Log($"[IsBackNavigation]: Exception: {exception.Message}");
                return true;
            }
        }
        #endregion

        #region Commands
        protected virtual async Task GoBack()
        {
           await TeamNavigationService.Pop(null, true);
        }

        [RelayCommand]
        public virtual async Task HamburgerMenuClicked()
        {
            // Only acts when the main page is a FlyoutPage: it opens the flyout in popover mode
            // with the detail fully opaque; otherwise nothing happens.
            if (Application.Current.MainPage is FlyoutPage page)
            {
                page.IsPresented = true;
                page.Detail.Opacity = 1;
                page.FlyoutLayoutBehavior = FlyoutLayoutBehavior.Popover;
            }
        }

        [RelayCommand]
        public virtual async Task CloseImageClicked()
        {
            await GoBack();
        }

        [RelayCommand]
        public virtual void TitleChangeDropdown()
        {
        }

        [RelayCommand]
        public virtual void SecondaryRightButton()
        {
        }

        /// <summary>
        /// The generated command's CanExecute calls CanExecuteRightButton, which returns true here;
        /// overrides can disable the button.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanExecuteRightButton))]
        public virtual async Task RightButton()
        {
        }

        public virtual bool CanExecuteRightButton()
        { return true; }

        [RelayCommand]
        public virtual void RightIconClicked()
        {
        }
        #endregion

        /// <summary>
        /// Empty hook; subscriptions are released by OnNavigatedFrom and Destroy, not here.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
