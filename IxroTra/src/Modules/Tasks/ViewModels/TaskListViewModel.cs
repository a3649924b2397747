/*
 * Loads and shows the tasks of a single work order and lets the user open a task for editing or
 * pick a new task item. On first navigation, Initialize reads the work order from the navigation
 * parameters and decides whether tasks may be added or marked done. It then starts a background
 * pull, either a history pull keyed by the job site or a regular pull keyed by the work order, and
 * refreshes the list. The base class's UpdateListAsync rebuilds the list from GetCurrentItems,
 * CreateItemViewModel, IsEntityEqualToEntityViewModel and DidItemUpdate. Sync-success events and
 * back navigation trigger that same refresh, and CanNavigate stops a second navigation from
 * starting while one is pending.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

namespace IxroTra.Modules.Tasks.ViewModels;

public partial class TaskListViewModel : ItemListViewModelBase<WorkOrderTask, TaskListItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Static, so one permit is shared by every instance of this view model, and UpdateTask calls
    /// run one at a time across all of them.
    /// </summary>
    private static readonly SemaphoreSlim EditTaskSemaphoreSlim = new(1, 1);

    [ObservableProperty]
    public string? workOrderCode;

    [ObservableProperty]
    public Guid workOrderId;

    [ObservableProperty]
    public string workOrderNumber;

    [ObservableProperty]
    public WorkOrder? workOrder;

    [ObservableProperty]
    public bool historyNavigation;

    [ObservableProperty]
    public bool canAddTask;

    [ObservableProperty]
    public bool isTaskSynced;

    [ObservableProperty]
    public string emptyTaskText;

    [ObservableProperty]
    public string tasksCountInfo;

    /// <summary>
    /// Set to false on each new navigation; while false, UpdateList takes a toggled cell out of
    /// ItemList before the refresh instead of waiting for it.
    /// </summary>
    [ObservableProperty]
    public bool showUnfinishedTasks;

    [ObservableProperty]
    public bool canMarkTaskDone;

    [ObservableProperty]
    public bool isSearchAndFilterVisible = true;

    [ObservableProperty]
    public bool isEmptySearchResults;

    [ObservableProperty]
    public string emptySearchResult;

    [ObservableProperty]
    public bool isBackNavigation;

    public IWorkOrderService WorkOrderService { get; }

    public ITaskService TaskService { get; }

    public ISyncInfoService SyncInfoService { get; }

    public IKeyBoardHelper KeyBoardHelper { get; }

    public TaskListViewModel(IWorkOrderService workOrderService, ITaskService taskService,
        ISyncInfoService syncInfoService, INetworkConnectivityService networkConnectivityService,
        INavigationService navigationService, ITeamNavigationService teamNavigationService, 
        IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger,
        IAppSettingService appSettingService, IAlertPopupService alertPopupService,
        ISyncManager syncManager, IKeyBoardHelper keyBoardHelper) : base(navigationService, teamNavigationService, eventAggregator,
            navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        WorkOrderService = workOrderService;
        TaskService = taskService;
        SyncInfoService = syncInfoService;
        NetworkConnectivityService = networkConnectivityService;
        KeyBoardHelper = keyBoardHelper;
    }

    private DelegateCommand<TaskListItemCellViewModel>? _editTaskCommand;
    /// <summary>
    /// Built on first access and then reused; the lambda awaits EditTask, so the CanNavigate check
    /// there also guards this command.
    /// </summary>
    public DelegateCommand<TaskListItemCellViewModel> EditTaskCommand => _editTaskCommand ??= new DelegateCommand<TaskListItemCellViewModel>(async task => await EditTask(task));

    private DelegateCommand? _addTaskCommand;
    public DelegateCommand AddTaskCommand => _addTaskCommand ??= new DelegateCommand(async () => await NavigateToTaskItemSelectionList());

    /// <summary>
    /// Passed to every UpdateListAsync call in this class.
    /// </summary>
    protected override Type SyncingContentType => typeof(WorkOrderTask);

    #region Lifecycle

    /// <summary>
    /// Runs as async void, and only OperationCanceledException from the background work is caught
    /// and logged.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;

        // The filter lets the popup fire only for the deletion of this work order while
        // CanRaisePopup is true; the third argument keeps a strong reference to the handler until
        // OnNavigatedFrom unsubscribes it.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

        try
        {
            // Everything inside runs on a thread-pool thread, so the service calls and the pull
            // start do not block the caller.
            await Task.Run(async () =>
            {
                if (IsNewNavigation(parameters))
                {
                    if (parameters != null)
                    {
                        // The work order fields are filled only when the navigation is new and
                        // parameters are present; otherwise the existing values are kept.
                        var workOrderNumberString = WorkOrderLocalization.WorkOrder;
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

                        if (WorkOrderCode != null)
                        {
                            // With a code of "A1" this becomes the localized work-order label
                            // followed by ": A1"; a missing code leaves WorkOrderNumber unchanged.
                            WorkOrderNumber = $"{workOrderNumberString}: {WorkOrderCode}";
                        }

                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");

                        WorkOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId, CancellationToken.None);

                        // The flag is read only when the key exists, so without the key it keeps
                        // its current value, which starts as false.
                        if (parameters.Any(p => p.Key == "HistoryNavigation"))
                        {
                            HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
                        }

                        // Both flags are false whenever the work order lookup returns null or the
                        // view is in history mode; a proposed work order cannot have tasks marked
                        // done, and an excluded or complete one cannot get new tasks.
                        CanMarkTaskDone = !HistoryNavigation && WorkOrder != null && !WorkOrder.Proposed;
                        CanAddTask = !HistoryNavigation && WorkOrder != null && !WorkOrder.Excluded && !WorkOrder.Complete;
                    }

                    ShowUnfinishedTasks = false;
                }

                // A history pull uses the job site as its parent with the Task item type, and a
                // regular pull uses the work order as its parent; both send the work order id in
                // the request body. The two sync handlers below match on these same ids.
                if (HistoryNavigation)
                {
                    var identifierPullHistory = new EntityItemIdentifier { ParentId = WorkOrder?.JobSiteId, ParentItemType = EntityItemType.Site, ItemType = EntityItemType.Task };

                    SyncManager.StartHistoryBackgroundPull<WorkOrderTask>(true, identifierPullHistory, requestBody: new List<string> { WorkOrderId.ToString() });
                }
                else
                {
                    var identifier = new EntityItemIdentifier
                    { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.WorkOrderTask };

                    SyncManager.StartBackgroundPull<WorkOrderTask>(true, identifier, requestBody: new List<string> { identifier.ParentId });

                }

                // A cancelled Cts.Token surfaces here as OperationCanceledException and is logged
                // by the catch below.
                await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
            });
        }
        catch (OperationCanceledException e)
        {
            Logger.Log($"Task cancelled on {nameof(TaskListViewModel)} - {nameof(Initialize)} - {e.Message}");
        }
    }

    /// <summary>
    /// Only back navigation is handled here, because a first arrival is handled by Initialize; the
    /// subscription is added again since OnNavigatedFrom removes it.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters? parameters)
    {
        base.OnNavigatedTo(parameters);

        if (parameters != null && IsBackNavigation(parameters))
        {
            CanNavigate = true;

            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            try
            {
                await Task.Run(async () =>
                {
                    // Nothing in this class resets the flag to false once it is set.
                    IsBackNavigation = true;

                    if (HistoryNavigation)
                    {
                        var identifierPullHistory = new EntityItemIdentifier { ParentId = WorkOrder?.JobSiteId, ParentItemType = EntityItemType.Site, ItemType = EntityItemType.Task };

                        SyncManager.StartHistoryBackgroundPull<WorkOrderTask>(true, identifierPullHistory, requestBody: new List<string> { WorkOrderId.ToString() });
                    }
                    else
                    {
                        var identifier = new EntityItemIdentifier
                        { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.WorkOrderTask };

                        SyncManager.StartBackgroundPull<WorkOrderTask>(true, identifier, requestBody: new List<string> { identifier.ParentId });

                    }

                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);

                });
            }
            catch (OperationCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(TaskListViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
            }
        } 
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        // Removes the deletion subscription so the popup is not raised while another page is
        // showing.
        EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
    }
    #endregion

    #region Subscribers
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        // Task syncs report by work order id, and history syncs report by site id.
        subscriber.Subscribe<TaskSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload => await TryUpdateFromSyncSuccess(syncPayload));
        subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload => await TryUpdateFromSuccessfulSync(syncPayload));
    }

    private async Task TryUpdateFromSyncSuccess(WorkOrderSyncPayload syncPayload)
    {
        
            if (syncPayload.SyncKey is WorkOrderSyncKey.SingleTaskDataPull)
            {
                // A payload id equal to this work order or equal to Guid.Empty triggers a refresh;
                // any other id is ignored.
                if (syncPayload.Id == WorkOrderId || syncPayload.Id == Guid.Empty)
                {
                    await UpdateListAsync("Tasks Sync Completed", SyncingContentType, Cts.Token);
                }
            }
        
    }

    private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
    {
            if (syncPayload.SyncKey is SiteSyncKey.SingleTaskDataPull)
            {
                // A null or empty id, or an id equal to the work order's JobSiteId, triggers a
                // refresh; the comparison is false while WorkOrder is null, so only the empty case
                // still refreshes then.
                if (string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == WorkOrder?.JobSiteId)
                {
                    await UpdateListAsync("History Task sync finished", SyncingContentType, Cts.Token);
                }
            }
        
    }
    #endregion

    #region ItemListViewModel Impl

    protected override async Task<List<WorkOrderTask>> GetCurrentItems(CancellationToken ct)
    {
    
        // Called by the base class during UpdateListAsync; search and filter are hidden when the
        // work order has no tasks.
        List<WorkOrderTask> tasks = await TaskService.GetTasksAsync(WorkOrderId, ct);
        IsSearchAndFilterVisible = !tasks.IsNullOrEmpty();
    
        // For example, five tasks with two completed give "2 OF 5 DONE".
        TasksCountInfo = $"{tasks.Where(t => t.IsTaskCompleted).Count()} OF {tasks.Count} DONE";
        if (tasks.IsNullOrEmpty())
        {

            var identifier = new EntityItemIdentifier
            { ItemType = EntityItemType.Tasks, ParentItemType = EntityItemType.WorkOrder, ParentId = WorkOrderId.ToString() };
            // A recorded sync time means this work order's tasks were downloaded at least once, so
            // an empty list is a real result.
            var syncTime = await SyncInfoService.GetLastSyncedTimeForEntity(identifier);
            IsTaskSynced = syncTime != null;

            // The normal empty text is used when the device is online, in demo mode or already
            // synced; for example, being offline, not in demo mode and never synced shows the
            // incomplete-download text.
            EmptyTaskText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsTaskSynced ? TaskLocalization.EmptyTaskText : IxroTraLocalization.IncompleteDataDownload;
        }


        // Since false sorts before true, unfinished tasks come first and unbilled ones before
        // billed ones; ties are ordered by the "code - description" string.
        return tasks.OrderBy(t => t.IsTaskCompleted)
            .ThenBy(t => t.IsBilled)
            .ThenBy(t => t.TaskItem.TaskCode + " - " + t.TaskItem.TaskDescription)
            .ToList();
    }

    protected override TaskListItemCellViewModel CreateItemViewModel(WorkOrderTask item)
    {
        // Because && binds tighter than ||, demo mode alone enables pricing, and otherwise a
        // non-null permission with CanViewPricing is required.
        return new TaskListItemCellViewModel(item,
            AppSettingService.AppInDemoMode || UserPermission != null && UserPermission.CanViewPricing);
    }

    protected override bool IsEntityEqualToEntityViewModel(TaskListItemCellViewModel vmItem, WorkOrderTask entity)
    {
        // Cells and entities are matched only by task Id, so the base class can pair existing
        // cells with refreshed entities.
        return vmItem.Task.Id == entity.Id;
    }
    #endregion

    #region Methods

    public async Task UpdateTask(WorkOrderTask task, CancellationToken token = default)
    {
        try
        {
            // The wait takes no token, so cancellation is checked only after the permit is held;
            // the finally block returns the permit on every path.
            await EditTaskSemaphoreSlim.WaitAsync();
            token.ThrowIfCancellationRequested();
            await TaskService.UpdateTask(task, token);
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            EditTaskSemaphoreSlim.Release();
        }
    }

    /// <summary>
    /// A null cell does nothing. Otherwise the cell is removed on the main thread while unfinished
    /// tasks are hidden, then the list is refreshed and a background push sends the change.
    /// </summary>
    public async Task UpdateList(TaskListItemCellViewModel? itemCellViewModel, CancellationToken token)
    {
        try
        {
            if (itemCellViewModel != null)
            {
                if (!ShowUnfinishedTasks)
                {
                    token.ThrowIfCancellationRequested();
                        
                    await MainThreadHelper.InvokeOnMainThreadAsync(() =>
                    {
                        // The token is checked again inside the main-thread callback because
                        // cancellation can happen while that callback is waiting to run.
                        token.ThrowIfCancellationRequested();
                        ItemList.Remove(itemCellViewModel);
                    });
                }
                token.ThrowIfCancellationRequested();
                await UpdateListAsync($"Task Done toggled for equipment group = {itemCellViewModel.EquipmentGroupDescription}", SyncingContentType, token);

                token.ThrowIfCancellationRequested();
                SyncManager.StartBackgroundPush();
            }
        }
        catch (OperationCanceledException e)
        {
            Logger.Log($"Task Done/Undone cancelled - {e.Message}");
        }
    }

    /// <summary>
    /// CanNavigate is set to false before pushing, which blocks repeated taps; it becomes true
    /// again only in Initialize or on back navigation.
    /// </summary>
    private async Task EditTask(TaskListItemCellViewModel task)
    {
        if (CanNavigate)
        {
            CanNavigate = false;

            var navParams = new NavigationParameters
            {
                { "ItemId", task.Task.Id },
                { "ParentItemId", task.Task.WorkOrderId },
            };

            await TeamNavigationService.PushAddOrEditTaskPage(navParams);
        }
    }

    /// <summary>
    /// Opens a single-select list of task items for the current company, passing this work order as
    /// the parent so a chosen item can be added to it.
    /// </summary>
    private async Task NavigateToTaskItemSelectionList()
    {
        if (CanNavigate)
        {
            CanNavigate = false;

            var navParams = new NavigationParameters();

            var selectionListParameters = new SelectionListParameters
            {
                SelectionListType = SelectionListType.TaskItem,
                IsMultiSelect = false
            };

            navParams.Add("ListParameter", selectionListParameters);
            navParams.Add("CompanyCode", AppSettingService.CurrentCompanyCode);
            navParams.Add("ParentItemId", WorkOrderId);

            await TeamNavigationService.PushSelectionListModal(navParams);
        }
        
    }

    /// <summary>
    /// Returns true only for two cells with the same TaskId that differ in at least one displayed
    /// field; cells with different ids always give false.
    /// </summary>
    protected override bool DidItemUpdate(TaskListItemCellViewModel oldViewModel, TaskListItemCellViewModel newViewModel,
        WorkOrderTask newEntity)
    {
        return newViewModel.TaskId == oldViewModel.TaskId &&
               (newViewModel.EquipmentGroupDescription != oldViewModel.EquipmentGroupDescription ||
               newViewModel.EquipmentCode != oldViewModel.EquipmentCode ||
               newViewModel.EquipmentDescription != oldViewModel.EquipmentDescription ||
               newViewModel.IsTaskCompleted != oldViewModel.IsTaskCompleted ||
               newViewModel.Quantity != oldViewModel.Quantity ||
               newViewModel.SellPrice != oldViewModel.SellPrice ||
               newViewModel.TaskItem?.TaskCode != oldViewModel.TaskItem?.TaskCode ||
               newViewModel.TaskItem?.TaskDescription != oldViewModel.TaskItem?.TaskDescription ||
               newViewModel.IsBilled != oldViewModel.IsBilled);
    }
    
    /// <summary>
    /// Calls the base Dispose first, then drops the connectivity service and the loaded work order.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        NetworkConnectivityService = null!;
        WorkOrder = null;
    }

   
    #endregion

    /// <summary>
    /// Tapping a task opens it for editing, as EditTaskCommand does.
    /// </summary>
    protected override async Task<WorkOrderTask> NavigateToDetailAsync(TaskListItemCellViewModel itemDetail)
    {
        await EditTask(itemDetail);
        // The tapped cell's entity is returned even when EditTask skipped navigation because
        // CanNavigate was false.
        return itemDetail.Task;
    }
}
