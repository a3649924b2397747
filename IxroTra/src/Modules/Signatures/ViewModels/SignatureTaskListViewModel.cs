/*
 * Lists a work order's unbilled tasks for signature, pairs each task with its billing detail, and
 * totals the task billing amounts into an invoice figure. Both Initialize and a back navigation
 * start background pulls of the work order's tasks and billing header, then refresh the list
 * through the base UpdateListAsync. The GetCurrentItems and CreateItemViewModel overrides supply
 * the tasks and their cells. Event subscriptions refresh the list when a billing header arrives or
 * tasks sync for this work order, and they pull billing again after a task post succeeds. The
 * connectivity handler is attached on the main thread when the page is entered and detached the
 * same way on leaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Networking;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Commons.Models;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;

namespace IxroTra.Modules.Signatures.ViewModels;

public partial class SignatureTaskListViewModel : ItemListViewModelBase<WorkOrderTask, SignatureTaskListItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// Read from the "ItemId" parameter only on a new navigation, then reused as the parent id for
    /// every pull and for the signature lookup.
    /// </summary>
    [ObservableProperty] public Guid workOrderId;

    /// <summary>
    /// Taken from a navigation parameter keyed by the CanShowPricing name. It is the caller's
    /// opt-in and one of the inputs to CanShowPricing.
    /// </summary>
    [ObservableProperty]
    public bool showPricingLocal;

    /// <summary>
    /// Starts from HasNetworkAccess when the page is entered, then is replaced by the portal check
    /// result whenever connectivity changes.
    /// </summary>
    [ObservableProperty]
    public bool isConnectivityExists;
    
    [ObservableProperty]
    public bool canShowPricing;

    /// <summary>
    /// Reset to zero on each fetch and recomputed only once a billing header is known.
    /// </summary>
    [ObservableProperty] public double totalInvoiceAmount;

    public ISignatureService SignatureService { get; set; }
    
    public IConnectionService ConnectionService { get; set; }

    /// <summary>
    /// Cached by GetCurrentItems; CalculateTotalInvoice matches billing lines against its
    /// UnbilledTasks.
    /// </summary>
    private SignatureInformation _signatureInformation;

    public List<WorkOrderTask> UnBilledTasks { get; set; }

    /// <summary>
    /// Set only by the billing sync event. Until then it is null, so the total stays zero and every
    /// cell gets an empty BillingDetail.
    /// </summary>
    private BillingHeader _billingHeader;

    private ICommand _addTaskCommand;

    protected override Type SyncingContentType => typeof(WorkOrderTask);

    /// <summary>
    /// Built on first access and then reused.
    /// </summary>
    public ICommand AddTaskCommand => _addTaskCommand ??= new RelayCommand(async () => await AddTask());

    public SignatureTaskListViewModel(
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
        IAlertPopupService alertPopupService
    ) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger,
        appSettingService, alertPopupService, syncManager)
    {
        SignatureService = signatureService;
        NetworkConnectivityService = networkConnectivityService;
        ConnectionService = connectionService;
    }


    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        // Paired with the removal in OnNavigatedFrom; both run on the main thread.
        MainThreadHelper.BeginInvokeOnMainThread(() => { NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged; });
        IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
        try
        {
            await Task.Run(async () =>
            {
                // On other navigations the parameters are not reread, so the previous WorkOrderId
                // and pricing flag stay in effect.
                if (IsNewNavigation(parameters) && parameters != null)
                {
                    WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                    ShowPricingLocal = parameters.GetParameter<bool>(nameof(CanShowPricing));
                }

                // Not awaited, so the local fetch below runs without waiting for the pulls; later
                // sync events refresh the list again.
                Task.Run(() =>
                {
                    var taskArgs = new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.WorkOrderTask
                    };
                    // Pulls the tasks scoped to this work order, passing its id as the only parent
                    // in the list.
                    SyncManager.StartBackgroundPull<WorkOrderTask>(
                        false,
                        taskArgs, 
                        true, 
                        new List<string>{ taskArgs.ParentId });

                    var billingArgs = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.BillingHeader,
                        ParentItemType = EntityItemType.WorkOrder,
                        ParentId = WorkOrderId.ToString(),
                    };

                    // The billing header this pull brings is what fills _billingHeader through the
                    // billing sync event.
                    SyncManager.StartBackgroundPull<BillingHeader>(
                        true,
                        billingArgs,
                        false);
                });


                // The fetch uses Cts.Token, while NavigationToken cancels the surrounding work. A
                // cancellation is logged instead of thrown.
                await UpdateListAsync($"Initial fetch", SyncingContentType, Cts.Token, false);
            }, NavigationToken.Token);
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(SignatureTaskListViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        // Only a return to this page repeats the pulls and fetch; first arrival is handled by
        // Initialize.
        if (parameters != null && IsBackNavigation(parameters))
        {
            CanNavigate = true;
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
            });

            IsConnectivityExists = NetworkConnectivityService.HasNetworkAccess;
            try
            {
                await Task.Run(async () =>
                {
                    Task.Run(() =>
                    {
                        var taskArgs = new EntityItemIdentifier
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.WorkOrderTask
                        };
                        SyncManager.StartBackgroundPull<WorkOrderTask>(
                            false,
                            taskArgs, 
                            true, 
                            new List<string>{ taskArgs.ParentId });

                        var billingArgs = new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.BillingHeader,
                            ParentItemType = EntityItemType.WorkOrder,
                            ParentId = WorkOrderId.ToString(),
                        };

                        SyncManager.StartBackgroundPull<BillingHeader>(
                            true,
                            billingArgs,
                            false,
                            null);
                    });

                    await UpdateListAsync($"Initial fetch", SyncingContentType, Cts.Token, false);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(SignatureTaskListViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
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

    private async Task UpdateBillingInformation(BillingHeader billingHeader)
    {
        // Stored before the refresh so that CreateItemViewModel and CalculateTotalInvoice see the
        // new header during that refresh.
        _billingHeader = billingHeader;
        await UpdateListAsync("Signature Billing Sync Completed", typeof(WorkOrderTask), Cts.Token, false);
    }

    private async Task TryUpdateFromSuccessfulSync(
        WorkOrderSyncPayload syncPayload)
    {
        if (syncPayload.SyncKey == WorkOrderSyncKey.Task)
        {
            // An empty id matches any work order. For example, a payload for another work order's
            // id is ignored, while a payload with Guid.Empty refreshes this list.
            if (syncPayload.Id == Guid.Empty
                || syncPayload.Id == WorkOrderId)
            {
                await UpdateListAsync("Task Sync Completed", typeof(Material), Cts.Token, false);
            }
        }
    }

    private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
    {
        // Only a task post that has finished without error triggers this. The billing header is
        // then pulled again for this work order.
        if (!postState.HasError
            && !postState.IsPosting
            && postState.ItemIdentifier.ItemType == EntityItemType.WorkOrderTask)
        {
            var billingArgs = new EntityItemIdentifier
            {
                ItemType = EntityItemType.BillingHeader,
                ParentItemType = EntityItemType.WorkOrder,
                ParentId = WorkOrderId.ToString(),
            };

            SyncManager.StartBackgroundPull<BillingHeader>(
                true,
                billingArgs,
                false);
        }
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<SignatureBillingSyncSuccessfulEvent, BillingHeader>(async (BillingHeader billingHeader) =>
        {
            await UpdateBillingInformation(billingHeader);
        });

        subscriber.Subscribe<TaskSyncSuccessfulEvent, WorkOrderSyncPayload>(async (WorkOrderSyncPayload syncPayload) =>
        {
            await TryUpdateFromSuccessfulSync(syncPayload);
        });
        
        subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async (EntityPostStateChanged postState) =>
        {
            await TryUpdateFromPostSyncSuccess(postState);
        });
    }

    protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
    {
        await base.OnProfileSyncCompleted(syncKey);
        // In demo mode only the local flag counts; otherwise all four must hold. For example,
        // online with permission but a false local flag gives false.
        CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null && UserPermission.CanViewPricing && ShowPricingLocal;
    }

    protected override async Task<WorkOrderTask> NavigateToDetailAsync(SignatureTaskListItemCellViewModel itemDetail)
    {
        // The detail page receives both the task id and its work order id. The task returned is
        // the one that was tapped.
        var navParameters = new NavigationParameters
        {
            { "ItemId", itemDetail.WorkOrderTask.Id },
            { "ParentItemId", WorkOrderId }
        };

        await TeamNavigationService.PushAddOrEditTaskPage(navParameters);

        return itemDetail.WorkOrderTask;
    }
    
    //Signature Information Service
    protected override async Task<List<WorkOrderTask>> GetCurrentItems(CancellationToken ct)
    {
        // If the service returns null, an empty list is returned and the total and pricing flag
        // keep their previous values.
        _signatureInformation = await SignatureService.GetSignatureInformation(WorkOrderId, ct);

        if (_signatureInformation != null)
        {
            UnBilledTasks = _signatureInformation.UnbilledTasks;
            // Zeroed first so the previous total is cleared when no billing header is available
            // yet.
            TotalInvoiceAmount = 0.0;
            CanShowPricing = AppSettingService.AppInDemoMode ? ShowPricingLocal : IsConnectivityExists && UserPermission != null &&  UserPermission.CanViewPricing && ShowPricingLocal;
            CalculateTotalInvoice();
            // Tasks without a TaskItem get a null sort key. The custom comparer decides how codes
            // that contain numbers are ordered.
            return UnBilledTasks.OrderBy(m => m.TaskItem?.TaskCode.ToLower(), new StringsAsNumbersComparer()).ToList();
        }
        return new List<WorkOrderTask>();
    }

    private void CalculateTotalInvoice()
    {
        // Only "task" billing lines whose ServerId equals an unbilled task's id are summed. Each
        // amount is rounded to two places away from zero before adding, so 1.125 and 3 give 1.13 +
        // 3.00 = 4.13.
        if ((UnBilledTasks != null) && (_billingHeader != null))
            TotalInvoiceAmount = _billingHeader
                .BillingDetails
                .Where(b => b.Type == "task" && _signatureInformation.UnbilledTasks.Any(l => l.Id == b.ServerId))
                .Sum(b => Math.Round(Convert.ToDouble(b.Amount), 2, MidpointRounding.AwayFromZero));
    }

    protected override SignatureTaskListItemCellViewModel CreateItemViewModel(WorkOrderTask item)
    {
        // With no header the cell gets a new empty detail. With a header but no matching line,
        // FirstOrDefault passes null to the cell.
        var billingDetail = _billingHeader != null ? _billingHeader.BillingDetails.FirstOrDefault(b => b.Type == "task" && b.ServerId == item.Id) : new BillingDetail();
        return new SignatureTaskListItemCellViewModel(item, billingDetail);
    }

    protected override bool IsEntityEqualToEntityViewModel(SignatureTaskListItemCellViewModel vmItem, WorkOrderTask entity)
    {
        // Cells and tasks are matched by task Id alone.
        return vmItem.WorkOrderTask.Id == entity.Id;
    }


    private async void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        // Uses the portal reachability check rather than raw network access. After
        // ConfigureAwait(false), the assignment and refresh may run on a thread-pool thread.
        IsConnectivityExists = await ConnectionService.CheckConnectionForPortal().ConfigureAwait(false);
        
        await UpdateListAsync("Refresh List", SyncingContentType, Cts.Token, false);
    }

    private async Task AddTask()
    {
        // Guards against a second tap starting another modal. The flag is set back to true only by
        // Initialize or a back navigation.
        if (CanNavigate)
        {
            CanNavigate = false;
            var navigationParameters = new NavigationParameters();
            var listParameter = new SelectionListParameters
            {
                SelectionListType = SelectionListType.Tasks,
                IsMultiSelect = false
            };

            // The modal receives a single-select task list scoped to the current company and this
            // work order.
            navigationParameters.Add("ListParameter", listParameter);
            navigationParameters.Add("CompanyCode", AppSettingService.CurrentCompanyCode);
            navigationParameters.Add("ParentItemId", WorkOrderId);
            
            await TeamNavigationService.PushSelectionListModal(navigationParameters);
        }
    }

    public override void Dispose()
    {
        // After the base cleanup, cached data and service references are dropped so the instance
        // holds no further references to them.
        base.Dispose();
        UnBilledTasks = null;
        _signatureInformation = null;
        _billingHeader = null;
        SignatureService = null;
        ConnectionService = null;
    }
}
