/*
 * Lists the equipment of one site so the user can pick one item and return it to the previous
 * page. On a new navigation, Initialize reads the site code, the current equipment code and the
 * work order details from the navigation parameters, and checks the site to decide whether adding
 * is allowed. It then starts a background pull of the site's equipment and rebuilds the list
 * through the base class's UpdateListAsync, which calls GetCurrentItems. Sync-success events for
 * this site, back navigation and the refresh command each reload or re-pull the list. CanNavigate
 * is set false before each navigation, so repeated taps start no second navigation until
 * Initialize or a back navigation sets it true again.
 */
namespace IxroTra.Modules.Tasks.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Commands;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using Prism.Events;
using Microsoft.Maui.Controls;
using IxroTra.Models;
using IxroTra.Interfaces;
using IxroTra.Services;
using IxroTra.Strings;
using IxroTra.MVVM.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

public partial class SiteEquipmentSelectionViewModel : ItemListViewModelBase<SiteEquipment, SiteEquipment, ITeamNavigationService>, INotifyPropertyChanged
{
    [ObservableProperty]
    public Guid workOrderId;
    [ObservableProperty]
    public string workOrderCode;
    [ObservableProperty]
    public string workOrderStatusFlag;
    [ObservableProperty]
    public string siteCode;
    [ObservableProperty]
    public bool isSiteEquipmentSynced = false;
    [ObservableProperty]
    public bool isSearchVisible = false;
    [ObservableProperty]
    public string emptySiteEquipmentText;
    [ObservableProperty]
    public bool isEmptySearchResults = false;
    [ObservableProperty]
    public string currentSiteEquipmentCode;
    [ObservableProperty]
    public bool isRefreshing = false;
    [ObservableProperty]
    public bool canAddSiteEquipment = false;

    public ISiteEquipmentService SiteEquipmentService { get; set; }
    public ISyncInfoService SyncInfoService { get; set; }

    public IKeyBoardHelper KeyBoardHelper { get; set; }

    /// <summary>
    /// Both commands are created on first access and then reused.
    /// </summary>
    private DelegateCommand<SiteEquipment> _siteEquipmentSelectedCommand;
    private DelegateCommand _refreshCommand;

    public SiteEquipmentSelectionViewModel(
        IKeyBoardHelper keyBoardHelper,
        ISiteEquipmentService siteEquipmentService,
        INetworkConnectivityService networkConnectivityService,
        ISyncInfoService syncInfoService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        SiteEquipmentService = siteEquipmentService;
        SyncInfoService = syncInfoService;
        NetworkConnectivityService = networkConnectivityService;
        KeyBoardHelper = keyBoardHelper;
    }

    public DelegateCommand<SiteEquipment> SiteEquipmentSelectedCommand => _siteEquipmentSelectedCommand ?? (_siteEquipmentSelectedCommand = new DelegateCommand<SiteEquipment>(async (SiteEquipment equipment) => await OnSiteEquipmentSelected(equipment)));

    public DelegateCommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new DelegateCommand(() => { DoRefreshList(); }));

    /// <summary>
    /// The parameters are read only on a new navigation, but the background pull and list load run
    /// on every call, so SiteCode must already be set by then.
    /// </summary>
    public async override void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        try
        {
            if (IsNewNavigation(parameters) && parameters != null)
            {
                SiteCode = parameters.GetParameter<string>("SiteCode");
                CurrentSiteEquipmentCode = parameters.GetParameter<string>("SelectedSiteEquipment");
                WorkOrderId = parameters.GetParameter<Guid>("WorkOrderId");
                WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                WorkOrderStatusFlag = parameters.GetParameter<string>("WorkorderStatusFlag");
                Site site = await SiteEquipmentService.GetSiteAsync(SiteCode);
                // For example, if the lookup returns no site, or returns a site whose code differs
                // from SiteCode, adding stays disabled whatever the user's permissions are.
                CanAddSiteEquipment = (site != null && site.SiteCode == SiteCode && UserPermission != null && UserPermission.CanViewEquipment);
            }
            // Scopes the sync to the equipment whose parent is this site, keyed by the site code.
            EntityItemIdentifier syncIdentifier = new EntityItemIdentifier
            {
                ItemType = IxroTra.Commons.Enums.EntityItemType.SiteEquipment,
                ParentItemType = IxroTra.Commons.Enums.EntityItemType.Site,
                ParentId = SiteCode.ToString()
            };
            // The pull is started without awaiting it, and the list is built at once from local
            // data. When a SiteEquipmentSyncSuccessfulEvent for this site arrives later, the list
            // is rebuilt.
            SyncManager.StartBackgroundPull<SiteEquipment>(false, syncIdentifier, true, new System.Collections.Generic.List<string> { syncIdentifier.ParentId });
            await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token, false);
        }
        catch (OperationCanceledException ex)
        {
            Logger.Log($"Task cancelled on {nameof(SiteEquipmentSelectionViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    /// <summary>
    /// A back navigation, such as returning from the page pushed by AddSiteEquipment, re-enables
    /// navigation and repeats the pull and reload off the UI thread.
    /// </summary>
    public async override void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        if (parameters != null)
        {
            if (IsBackNavigation(parameters))
            {
                CanNavigate = true;
                MessagingCenter.Send(this, "RefreshPage");
                try
                {
                    await Task.Run(async () =>
                    {
                        EntityItemIdentifier syncIdentifier = new EntityItemIdentifier
                        {
                            ItemType = IxroTra.Commons.Enums.EntityItemType.SiteEquipment,
                            ParentItemType = IxroTra.Commons.Enums.EntityItemType.Site,
                            ParentId = SiteCode.ToString()
                        };
                        SyncManager.StartBackgroundPull<SiteEquipment>(false, syncIdentifier, true, new System.Collections.Generic.List<string> { syncIdentifier.ParentId });
                        await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token, false);
                    });
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(SiteEquipmentSelectionViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }
        }
    }

    protected override Type SyncingContentType => typeof(SiteEquipment);

    /// <summary>
    /// Entities serve as their own list items, so the IsSelected value set in GetCurrentItems
    /// appears directly in the list.
    /// </summary>
    protected override SiteEquipment CreateItemViewModel(SiteEquipment item)
    {
        return item;
    }

    /// <summary>
    /// Loads the site's equipment from local storage, marks the current selection, sets the
    /// empty-state text and search visibility, and returns the items sorted by code.
    /// </summary>
    protected override async Task<List<SiteEquipment>> GetCurrentItems(CancellationToken ct)
    {
        var siteEquipment = await SiteEquipmentService.GetSiteEquipmentsAsync(SiteCode, ct);

        // Only the first item with a matching code is marked; a null or unmatched code marks none.
        if (siteEquipment.Count > 0 && siteEquipment.Any(s => s.SiteEquipmentCode == CurrentSiteEquipmentCode))
        {
            siteEquipment.FirstOrDefault(s => s.SiteEquipmentCode == CurrentSiteEquipmentCode).IsSelected = true;
        }

        // Example: with no network, not in demo mode and no recorded sync, the text becomes the
        // no-network message formatted with "site equipment". If any one of those three conditions
        // holds, it becomes No_Values.
        if (siteEquipment.IsNullOrEmpty())
        {
            EntityItemIdentifier syncDetails = new EntityItemIdentifier()
            {
                ItemType = IxroTra.Commons.Enums.EntityItemType.SiteEquipment,
                ParentItemType = IxroTra.Commons.Enums.EntityItemType.Site,
                ParentId = SiteCode.ToString()
            };

            // Uses a default token, so this lookup is not cancelled through Cts.
            IsSiteEquipmentSynced = (await SyncInfoService.GetLastSyncedTimeForEntity(syncDetails, default(CancellationToken))) != null;
            EmptySiteEquipmentText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsSiteEquipmentSynced
                ? WorkOrderLocalization.No_Values
                : string.Format(IxroTraLocalization.NoValuesNoNetwork, "site equipment");
        }

        IsSearchVisible = siteEquipment.Count > 0;

        // Sorted with StringsAsNumbersComparer rather than plain string order.
        var list = siteEquipment.OrderBy(m => m.SiteEquipmentCode, new StringsAsNumbersComparer()).ToList();
        return list;
    }

    /// <summary>
    /// The base class matches existing list items to freshly loaded entities by equipment code
    /// alone.
    /// </summary>
    protected override bool IsEntityEqualToEntityViewModel(SiteEquipment vmItem, SiteEquipment entity)
    {
        return vmItem.SiteEquipmentCode == entity.SiteEquipmentCode;
    }

    /// <summary>
    /// Returns the item unchanged; selection is handled by SiteEquipmentSelectedCommand instead.
    /// </summary>
    protected override Task<SiteEquipment> NavigateToDetailAsync(SiteEquipment itemDetail)
    {
        return Task.FromResult(itemDetail);
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        // Reloads the list each time a site-equipment sync succeeds; TryUpdateFromSyncSuccess
        // filters the events that do not concern this site.
        subscriber.Subscribe<SiteEquipmentSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
        {
            await TryUpdateFromSyncSuccess(syncPayload);
        });
    }

    private async Task TryUpdateFromSyncSuccess(SiteSyncPayload syncPayload)
    {
        // The list is reloaded only for SiteEquipment payloads whose Id is this site's code or an
        // empty string.
        if (syncPayload.SyncKey == SiteSyncKey.SiteEquipment)
        {
            if (syncPayload.Id == SiteCode || syncPayload.Id == string.Empty)
            {
                await UpdateListAsync("SiteEquipment Sync Completed", SyncingContentType, Cts.Token, false);
            }
        }
    }

    /// <summary>
    /// A new predicate is built on each get. A null item always matches; otherwise matching is a
    /// case-insensitive substring test on code, description or type description. For example, the
    /// search "pu" matches the code "PUMP-01".
    /// </summary>
    public Func<SiteEquipment, string, bool> SearchPredicate
    {
        get => new((item, search) =>
        {
            return item == null || ((item.SiteEquipmentCode != null && item.SiteEquipmentCode.ToLower().Contains(search.ToLower()))
                                 || (item.Description != null && item.Description.ToLower().Contains(search.ToLower()))
                                 || (item.SiteEquipmentType?.SiteEquipmentDescription != null && item.SiteEquipmentType.SiteEquipmentDescription.ToLower().Contains(search.ToLower())));
        });
    }

    /// <summary>
    /// Every item is deselected first, even when navigation is blocked or the argument is null.
    /// </summary>
    private async Task OnSiteEquipmentSelected(SiteEquipment viewModel)
    {
        ItemList.ToList().ForEach(x => x.IsSelected = false);

        if (CanNavigate && viewModel != null)
        {
            CanNavigate = false;

            // The selected code and description are handed back to the previous page through the
            // pop parameters.
            var navigationParams = new NavigationParameters
            {
                { "SelectedSiteEquipment", viewModel.SiteEquipmentCode },
                { "SelectedSiteEquipmentDescription", viewModel.Description }
            };
            await TeamNavigationService.Pop(navigationParams, true);
        }
    }

    /// <summary>
    /// Passes the work order details and site code on to the equipment page; the back navigation
    /// from it resets CanNavigate.
    /// </summary>
    private async Task AddSiteEquipment()
    {
        if (CanNavigate)
        {
            CanNavigate = false;
            var navigationParams = new NavigationParameters
            {
                { "WorkOrderId", WorkOrderId },
                { "WorkOrderCode", WorkOrderCode },
                { "SiteCode", SiteCode },
                { "WorkorderStatusFlag", WorkOrderStatusFlag }
            };

            await TeamNavigationService.PushViewSiteEquipmentPage(navigationParams);
        }
    }

    /// <summary>
    /// Starts an unscoped pull of site equipment, with no parent site, and does not await it.
    /// IsRefreshing is therefore cleared immediately, not when the pull ends.
    /// </summary>
    private void DoRefreshList()
    {
        IsRefreshing = true;
        EntityItemIdentifier syncIdentifier = new EntityItemIdentifier
        {
            ItemType = IxroTra.Commons.Enums.EntityItemType.SiteEquipment,
        };
        SyncManager.StartBackgroundPull<SiteEquipment>(true, syncIdentifier, false, null);
        IsRefreshing = false;
        MessagingCenter.Send(this, "RefreshPage");
    }

    /// <summary>
    /// The right button always runs AddSiteEquipment; CanExecuteRightButton always returns true and
    /// does not consult CanAddSiteEquipment.
    /// </summary>
    public override async Task RightButton()
    {
        await AddSiteEquipment();
    }

    public override bool CanExecuteRightButton()
    {
        return true;
    }

    /// <summary>
    /// After disposal the service references are null, so GetCurrentItems and the sync-success
    /// handler must not run again.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        SiteEquipmentService = null;
        SyncInfoService = null;
        NetworkConnectivityService = null;
    }
}
