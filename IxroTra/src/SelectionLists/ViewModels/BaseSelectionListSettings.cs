/*
 * Shared base for selection-list settings objects. It stores the services handed over by a derived
 * constructor and wires the item-selection command to close the list modal. It also collects Prism
 * event subscriptions made through its own Subscribe methods. The constructor calls the
 * overridable AddEventSubscriptions hook with itself as the subscriber, so every token lands in
 * one list and Destroy disposes them together. GetInitialSelectionList picks the starting
 * selection from saved state or from the list parameters, and IsSelectionListSynced reports
 * whether a last-synced time exists for a key.
 */
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using static IxroTra.Commons.Extensions.CollectionExtensions;
using System.Collections;
using System.Windows.Input;
using IEventAggregator = Prism.Events.IEventAggregator;
namespace IxroTra.SelectionLists.ViewModels;

public class BaseSelectionListSettings : IEventSubscriber
{
    public IStateRestoreService StateRestoreService { get; set; }

    public ISyncInfoService SyncInfoService { get; set; }

    public ILogger Logger { get; set; }

    public INavigationService NavigationService { get; set; }

    public IAppSettingService AppSettingService { get; set; }

    public IConnectionService ConnectionService { get; set; }

    public IEventAggregator eventAggregator { get; set; }

    public ITeamNavigationService TeamNavigationService { get; set; }

    public IEventAggregator EventAggregator { get; set; }

    public ICommand UpdateListCommand { get; set; }

    public ICommand CustomItemSelectionCommand { get; set; }

    public virtual string PrimaryColumnName { get; }

    public virtual string SecondaryColumnName { get; }

    public virtual DataTemplate HeaderTemplate { get; }

    public virtual int HeaderHeight { get; }
    /// <summary>
    /// Holds the tokens returned by both Subscribe overloads; Destroy disposes each one and empties
    /// the list, which removes these handlers from the aggregator in one step.
    /// </summary>
    private readonly List<SubscriptionToken> _subscriptionTokens = new();

    protected BaseSelectionListSettings(
        IConnectionService connectionService,
        IAppSettingService appSettingService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IStateRestoreService stateRestoreService,
        ISyncInfoService syncInfoService)
    {
        ConnectionService = connectionService;
        AppSettingService = appSettingService;
        TeamNavigationService = teamNavigationService;
        StateRestoreService = stateRestoreService;
        SyncInfoService = syncInfoService;
        Logger = logger;
        NavigationService = navigationService;
        EventAggregator = eventAggregator;
        // The command parameter is passed unchanged to PopSelectionList, and its second argument
        // stays false; a derived class can override PopSelectionList to change how the modal
        // closes.
        CustomItemSelectionCommand = new Command<INavigationParameters>(async parameters => await PopSelectionList(parameters));
        // This runs inside base construction, before the derived constructor body, so an override
        // of AddEventSubscriptions sees only what this constructor has already set.
        AddEventSubscriptionsInternal(this);
    }

    protected virtual async Task PopSelectionList(INavigationParameters parameters, bool navigateToParentPage = false)
    {
        await TeamNavigationService.PopCreateEditListModal(parameters, navigateToParentPage);
    }


    private void AddEventSubscriptionsInternal(IEventSubscriber subscriber)
    {
        AddEventSubscriptions(subscriber);
    }
    protected virtual void AddEventSubscriptions(IEventSubscriber subscriber)
    {
    }
    public void Subscribe<TEvent, TPayload>(Action<TPayload> action, ThreadOption? option)
        where TEvent : PubSubEvent<TPayload>, new()
    {
        // A null option uses the aggregator's default Subscribe overload, otherwise the given
        // thread option is passed; if GetEvent yields null, the null-conditional gives no token
        // and nothing is recorded.
        var subscriptionToken = option == null ? EventAggregator.GetEvent<TEvent>()?.Subscribe(action) : EventAggregator.GetEvent<TEvent>()?.Subscribe(action, (ThreadOption)option);
        if (subscriptionToken != null)
        {
            _subscriptionTokens.Add(subscriptionToken);
        }
    }

    public void Subscribe<TEvent>(Action action, ThreadOption? option = null)
    where TEvent : PubSubEvent, new()
    {
        // Same logic as the payload overload, for events that carry no payload; option defaults to
        // null, so callers can omit it.
        var subscriptionToken = option == null ? EventAggregator.GetEvent<TEvent>()?.Subscribe(action) : EventAggregator.GetEvent<TEvent>()?.Subscribe(action, (ThreadOption)option);
        if (subscriptionToken != null)
        {
            _subscriptionTokens.Add(subscriptionToken);
        }
    }

    public IList<T> GetInitialSelectionList<T>(INavigationParameters parameters)
    {
        IList<T> originalSelections = null;
        // Saved state takes precedence: when ShouldRestoreState is present and true, the selection
        // comes from the state store, otherwise from ListParameter. If neither key applies, or
        // InitialSelectedItems is not a List<T> and the as cast fails, the result is null.
        if (parameters.ContainsKey("ShouldRestoreState") && ((bool)parameters["ShouldRestoreState"]))
        {
            originalSelections = StateRestoreService.GetSavedStateData<List<T>>("CreateEditListSelectedItem");
            Logger.Log($"[CreateEditList]: Restoring data: OrignalSelections Count = {originalSelections?.Count}");
        }
        else if (parameters.ContainsKey("ListParameter"))
        {
            originalSelections = ((SelectionListParameters)(parameters["ListParameter"])).InitialSelectedItems as List<T>;
        }
        return originalSelections;
    }
    public bool IsSelectionListSynced(string syncKey)
    {
        var task = SyncInfoService.GetLastSyncedTimeForKey(syncKey);
        // Reading Result waits synchronously for the service call; any non-null last-synced time
        // counts as synced.
        return task.Result != null;
    }

    public virtual void Destroy()
    {
        _subscriptionTokens.ForEach(token => token.Dispose());
        _subscriptionTokens.Clear();
    }
}
