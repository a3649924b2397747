/*
 * Drives the signature step's purchase order list for one work order. On a new navigation it reads
 * the work order id and code from the parameters and loads the work order to learn whether it is a
 * job work order. On a back navigation it records the id of a newly added PO. Both entry points
 * start a background pull of the work order's purchase orders, recompute permissions and refresh
 * the list, and later sync or post events for this work order refresh it again. Row view models
 * are rebuilt on each refresh, and each row keeps its expanded and notes state by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;

namespace IxroTra.Modules.Signatures.ViewModels;

public partial class SignaturePurchaseOrderViewModel : ItemListViewModelBase<PurchaseOrder, SignaturePurchaseOrderListItemViewModel, ITeamNavigationService>
{
    /// <summary>
    /// The CommunityToolkit ObservableProperty attribute generates notifying properties from these
    /// fields; canAddPO starts true until permissions are read.
    /// </summary>
    [ObservableProperty] public string workOrderCode;
    [ObservableProperty] public Guid workOrderId;
    [ObservableProperty] public bool canAddPO = true;
    [ObservableProperty] public bool canViewPONotes;
    [ObservableProperty] public bool isJobWorkOrder;
    private SignatureInformation _signatureInformation;

    public ISignatureService SignatureService { get; set; }
    public IWorkOrderService WorkOrderService { get; set; }
    /// <summary>
    /// Id of a purchase order just created, taken from back-navigation parameters;
    /// CreateItemViewModel expands that one row and then resets this to Guid.Empty.
    /// </summary>
    public Guid AddedPurchaseOrderId { get; set; }

    public SignaturePurchaseOrderViewModel(
        IAppSettingService appSettingService,
        ISyncManager syncManager,
        ISignatureService signatureService,
        IWorkOrderService workOrderService,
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
        WorkOrderService = workOrderService;
    }

    /// <summary>
    /// The work runs on a thread pool task tied to NavigationToken, and a cancellation before or
    /// during it is logged instead of thrown; since the method is async void, other exceptions are
    /// not caught here.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        try
        {
            await Task.Run(async () =>
            {
                // Re-enables AddPurchaseOrder, which clears this flag before it pushes the vendor
                // list.
                CanNavigate = true;

                // Only a new navigation supplies the work order identity; any other navigation
                // keeps the values already held and looks only for an added PO id.
                if (IsNewNavigation(parameters))
                {
                    if (parameters != null)
                    {
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        WorkOrder workOrder = await WorkOrderService.GetWorkOrderAsync(WorkOrderId);
                        // A missing work order counts as not a job work order.
                        IsJobWorkOrder = workOrder?.JobWorkOrder ?? false;
                    }
                }
                else
                {
                    if (IsBackNavigation(parameters)
                        && parameters.TryGetValue(NavigationParamsKeys.AddedPurchaseOrder, out Guid addedPOId))
                    {
                        AddedPurchaseOrderId = addedPOId;
                    }
                }

                // Fire-and-forget pull of this work order's purchase orders; the list refresh
                // below does not wait for it.
                _ = Task.Run(() =>
                {
                    var itemIdentifier = new EntityItemIdentifier
                    {
                        ParentId = WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder,
                        ItemType = EntityItemType.PurchaseOrder
                    };
                    SyncManager.StartBackgroundPull<PurchaseOrder>(false, itemIdentifier, true,
                        new List<string> { itemIdentifier.ParentId });
                });

                // CanViewPONotes must be set before UpdateListAsync, because each row's
                // constructor copies it to decide whether notes count as empty. Missing
                // permissions deny both adding and viewing, except that demo mode always allows
                // viewing notes.
                CanAddPO = !IsJobWorkOrder && (UserPermission?.CanAddPO).GetValueOrDefault(false);
                CanViewPONotes = AppSettingService.AppInDemoMode || (UserPermission?.CanViewPONotesForSignature).GetValueOrDefault();
                await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token, false);
            }, NavigationToken.Token);
        }
        catch (OperationCanceledException ocEx)
        {
            Logger.Log($"Task cancelled on {nameof(SignaturePurchaseOrderViewModel)} - {nameof(Initialize)} - {ocEx.Message}");
        }
    }

    /// <summary>
    /// Repeats the Initialize refresh only on back navigation, such as a return from the add PO
    /// flow, and picks up the added PO id if one was passed.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        if (parameters != null && IsBackNavigation(parameters))
        {
            try
            {
                await Task.Run(async () =>
                {
                    CanNavigate = true;

                    if (IsBackNavigation(parameters)
                        && parameters.TryGetValue(NavigationParamsKeys.AddedPurchaseOrder, out Guid addedPOId))
                    {
                        AddedPurchaseOrderId = addedPOId;
                    }

                    _ = Task.Run(() =>
                    {
                        var itemIdentifier = new EntityItemIdentifier
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.PurchaseOrder
                        };
                        SyncManager.StartBackgroundPull<PurchaseOrder>(false, itemIdentifier, true,
                            new List<string> { itemIdentifier.ParentId });
                    });

                    CanAddPO = !IsJobWorkOrder && (UserPermission?.CanAddPO).GetValueOrDefault(false);
                    CanViewPONotes = AppSettingService.AppInDemoMode || (UserPermission?.CanViewPONotesForSignature).GetValueOrDefault();
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token, false);
                }, NavigationToken.Token);
            }
            catch (OperationCanceledException ocEx)
            {
                Logger.Log($"Task cancelled on {nameof(SignaturePurchaseOrderViewModel)} - {nameof(OnNavigatedTo)} - {ocEx.Message}");
            }
        }
    }

    protected override Type SyncingContentType => typeof(PurchaseOrder);

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        subscriber.Subscribe<PurchaseOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(
            async syncPayload => await TryUpdateFromSuccessfulSync(syncPayload));

        subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(
            async (postState) => await TryUpdateFromPostSyncSuccess(postState));
    }

    /// <summary>
    /// Refreshes only after a finished, error-free post of a purchase order; the property pattern
    /// also fails when ItemIdentifier is null.
    /// </summary>
    private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
    {
        if (postState is { HasError: false, IsPosting: false, ItemIdentifier.ItemType: EntityItemType.PurchaseOrder })
        {
            // ParentId is a string, so it matches only when it is in the default Guid.ToString()
            // form, the same form this class uses when it builds its own identifiers.
            if (postState.ItemIdentifier.ParentId == WorkOrderId.ToString())
                await UpdateListAsync("Purchase Order Post Sync Completed", typeof(PurchaseOrder), Cts.Token, false);
        }
    }

    private async Task TryUpdateFromSuccessfulSync(WorkOrderSyncPayload syncPayload)
    {
        if (syncPayload.SyncKey == WorkOrderSyncKey.PurchaseOrder)
        {
            // A payload whose Id is Guid.Empty refreshes the list whatever the work order;
            // otherwise only the matching work order's list refreshes.
            if (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                await UpdateListAsync("Purchase Order Sync Completed", typeof(PurchaseOrder), Cts.Token, false);
        }
    }

    /// <summary>
    /// Example: after PO X is added, the first rebuild creates X expanded with notes shown and
    /// clears AddedPurchaseOrderId, so later refreshes fall back to the row's previous state.
    /// </summary>
    protected override SignaturePurchaseOrderListItemViewModel CreateItemViewModel(PurchaseOrder item)
    {
        bool isItemExpanded = false;
        bool canDisplayPONotes = false;

        if (AddedPurchaseOrderId == item.Id)
        {
            isItemExpanded = true;
            canDisplayPONotes = true;
            AddedPurchaseOrderId = Guid.Empty;
        }
        else
        {
            // Looks up the current row with the same id to carry its expanded and notes state
            // across the refresh; demo mode always shows notes.
            var currentListItem = ItemList.FirstOrDefault(i => i.Id == item.Id);
            canDisplayPONotes = (AppSettingService.AppInDemoMode || currentListItem?.CanDisplayNotes == true);
            // While the list is still empty, as on the first load, every row starts expanded;
            // after that, a row not seen before starts collapsed.
            isItemExpanded = ItemList.Count == 0 || (currentListItem?.IsExpanded ?? false);
        }

        var poListItem = new SignaturePurchaseOrderListItemViewModel(item, isItemExpanded, CanViewPONotes,
            canDisplayPONotes);

        return poListItem;
    }

    protected override async Task<List<PurchaseOrder>> GetCurrentItems(CancellationToken ct)
    {
        return await SignatureService.GetPurchaseOrders(WorkOrderId, ct);
    }

    protected override bool IsEntityEqualToEntityViewModel(SignaturePurchaseOrderListItemViewModel vmItem,
        PurchaseOrder entity)
    {
        return vmItem.Id == entity.Id;
    }

    /// <summary>
    /// No detail page opens for a purchase order row; the result is a completed task holding null.
    /// </summary>
    protected override Task<PurchaseOrder> NavigateToDetailAsync(SignaturePurchaseOrderListItemViewModel itemDetail)
    {
        return Task.FromResult<PurchaseOrder>(null);
    }

    /// <summary>
    /// Reports a change only for two view models with the same Id that differ in at least one
    /// displayed value. For example, a row whose item count goes from 1 to 2 differs in ItemsCount
    /// and MultipleItems and returns true, while differing Ids always return false.
    /// </summary>
    protected override bool DidItemUpdate(SignaturePurchaseOrderListItemViewModel oldViewModel,
        SignaturePurchaseOrderListItemViewModel newViewModel,
        PurchaseOrder newEntity)
    {
        var didUpdate =
            (oldViewModel.Id == newViewModel.Id
             && (oldViewModel.IsExpanded != newViewModel.IsExpanded
                 || oldViewModel.IsNotesEmpty != newViewModel.IsNotesEmpty
                 || oldViewModel.ItemsCount != newViewModel.ItemsCount
                 || oldViewModel.MultipleItems != newViewModel.MultipleItems
                 || oldViewModel.NoItems != newViewModel.NoItems
                 || oldViewModel.Notes != newViewModel.Notes
                 || oldViewModel.PONumber != newViewModel.PONumber
                 || oldViewModel.PurchaseOrderCode != newViewModel.PurchaseOrderCode
                 || oldViewModel.ShowHideNotesButton != newViewModel.ShowHideNotesButton
                 || oldViewModel.ShowPlaceholder != newViewModel.ShowPlaceholder
                 || oldViewModel.CanDisplayNotes != newViewModel.CanDisplayNotes
                )
            );
        return didUpdate;
    }

    /// <summary>
    /// The RelayCommand attribute generates AddPurchaseOrderCommand for the view to bind.
    /// </summary>
    [RelayCommand]
    private async Task AddPurchaseOrder()
    {
        if (CanNavigate)
        {
            // Cleared before the push so repeated taps cannot open the modal twice; Initialize or
            // OnNavigatedTo sets it back.
            CanNavigate = false;

            var navParams = new NavigationParameters();
            // Opens a single-select vendor picker with nothing preselected, and the work order id,
            // the code and the current company code travel with it.
            var listParameters = new SelectionListParameters()
            {
                SelectionListType = SelectionListType.VendorsForPO,
                InitialSelectedItems = new List<Vendor>(),
                IsMultiSelect = false,
            };
            navParams.Add("WorkOrderId", WorkOrderId);
            navParams.Add("WorkOrderCode", WorkOrderCode);
            navParams.Add("ListParameter", listParameters);
            navParams.Add("CompanyCode", AppSettingService.CurrentCompanyCode);
            await TeamNavigationService.PushSelectionListModal(navParams, animated: true);
        }
    }

    /// <summary>
    /// Drops the references to the services and the signature data once the base class has done its
    /// own cleanup.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _signatureInformation = null;
        SignatureService = null;
        WorkOrderService = null;
    }
}
