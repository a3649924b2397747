/*
 * Builds the selection list of service contracts for one site. It supplies fixed display settings,
 * a search filter over contract code and description, and the list items, which are loaded for the
 * site id found in the navigation parameters. It also starts a background pull scoped to that same
 * site. Items start out selected when their contract code matches one of the initial selections.
 * When a sync-success event arrives with the site service contract key, the list's update command
 * runs on the main thread, so the list reloads after each such sync.
 */
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace IxroTra.SelectionLists.ViewModels;

public class SelectionListSettingsServiceContract : BaseSelectionListSettings, ISelectionListSettings
{
    /// <summary>
    /// Source of the contracts for GetItemSourceAsync. The constructor assigns it, but it has a
    /// public setter, so it can be replaced later.
    /// </summary>
    public ISiteServiceContractService SiteServiceContractService { get; set; }
        
    #region Properties

    public string EditListTitle { get; set; } = IxroTra.Strings.SiteEquipmentLocalization.SelectServiceContract;

    public string EditListSubTitle { get; set; } = IxroTra.Strings.IxroTraLocalization.SiteEquipment;

    public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Add;

    public SelectionListSettingsServiceContract(IConnectionService connectionService,
        IAppSettingService appSettingService,
        ISiteServiceContractService siteServiceContractService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IStateRestoreService stateRestoreService,
        ISyncInfoService syncInfoService
        ) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
    {
        SiteServiceContractService = siteServiceContractService;
    }

    public SelectionListType SelectionListType
    {
        get
        {
            return SelectionListType.ServiceContract;
        }
    }

    public SelectionListType PrimarySelectionListType { get { return SelectionListType.None; } }

    public SelectionListType SecondarySelectionListType { get { return SelectionListType.None; } }
    public DataTemplate ItemTemplate
    {
        get
        {
            return new DataTemplate(typeof(DetailSelectableListItem));
        }
    }

    public bool ShowSelectedItemSection
    {
        get
        {
            return false;
        }
    }

    public bool ShowSecondarySelectedItemSection
    {
        get
        {
            return false;
        }
    }

    public string SecondarySelectedItemSectionHeader
    {
        get
        {
            return string.Empty;
        }
    }

    public string SelectedItemSectionHeader
    {
        get
        {
            return string.Empty;
        }
    }

    public string ListHeader
    {
        get
        {
            return string.Empty;
        }
    }

    public bool ShowExpanded
    {
        get
        {
            return false;
        }
    }

    public bool IsGrouped
    {
        get
        {
            return false;
        }
    }

    public bool IsSubSelectionNavigationRequired
    {
        get
        {
            return false;
        }
    }

    public bool IsSearchVisible
    {
        get { return true; }
    }

    public string SearchPlaceHolder
    {
        get
        {
            return IxroTra.Strings.SiteEquipmentLocalization.SearchServiceContractPlaceHolder;
        }
    }

    public string EmptyListPlaceHolder
    {
        get
        {
            // Only offline use outside demo mode can blame missing data. In that case the text
            // depends on whether this entity has ever synced: offline and never synced gives
            // NoValuesNoNetwork formatted with "service contracts". Every other case gives the
            // plain No_Values text.
            if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
            {
                // The sync key is a slash followed by the enum member's name, which is the form
                // IsSelectionListSynced is given here.
                var siteServiceContractEntityType = $"/{IxroTra.Commons.Enums.EntityItemType.SiteServiceContract}";
                var siteServiceContractSyncStatus = IsSelectionListSynced(siteServiceContractEntityType);

                if (!siteServiceContractSyncStatus)
                {
                    return string.Format(IxroTra.Strings.IxroTraLocalization.NoValuesNoNetwork, "service contracts");
                }
                else
                {
                    return IxroTra.Strings.WorkOrderLocalization.No_Values;
                }                
            }
            else
            {
                return IxroTra.Strings.WorkOrderLocalization.No_Values;
            }
        }
    }

    public double ItemHeight
    {
        get
        {
            return 50;
        }
    }


    /// <summary>
    /// Each call returns a new delegate. Objects that are not a SiteServiceContract, including
    /// null, pass the filter. A contract matches when its code or its description contains the
    /// search text, ignoring case. For example, "PUMP" matches the description "Pump service". A
    /// null code or description counts as no match for that field.
    /// </summary>
    public Func<object, string, bool> SearchPredicate
    {
        get
        {
            return new Func<object, string, bool>((obj, search) =>
            {
                var item = obj as SiteServiceContract;

                return item == null || (item.ServiceContractCode?.ToLower().Contains(search.ToLower()) == true ||
               item.ServiceContractDescription?.ToLower().Contains(search.ToLower()) == true);
            });
        }
    }

    /// <summary>
    /// Reads the site id, then the initial selections, and awaits the site's contracts. Each
    /// contract becomes an item labelled with its description. If the parameters are null or have
    /// no site id, the service is asked with an empty site id.
    /// </summary>
    public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
    {
        var siteId = string.Empty;
        if (parameters != null)
        {
            if (parameters.ContainsKey(ParameterKeys.SiteId))
            {
                siteId = parameters[ParameterKeys.SiteId].ToString();
            }
        }

        var originalSelections = GetInitialSelectionList<SiteServiceContract>(parameters);

        var serviceContracts = await SiteServiceContractService.GetServiceContracts(siteId);

        // An item is selected only when some initial selection has the same ServiceContractCode. A
        // null or empty initial list leaves every item unselected.
        return serviceContracts.Select(t => new SelectableListItemViewModel(t, t.ServiceContractDescription,
                            originalSelections != null && originalSelections.Count > 0 &&
                            originalSelections.Any(s => s.ServiceContractCode == t.ServiceContractCode))).ToList();
    }

    /// <summary>
    /// The pull is scoped to the site: the same site id is used as the ParentId and as the single
    /// entry of the id list. When no site id is passed, both are empty.
    /// </summary>
    public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
    {
        var siteId = string.Empty;

        if (parameters != null)
        {
            if (parameters.Any(p => p.Key == ParameterKeys.SiteId))
            {
                siteId = parameters[ParameterKeys.SiteId].ToString();
            }
        }

        syncManager.StartBackgroundPull<SiteServiceContract>(isUserRequested, new EntityItemIdentifier { ItemType = IxroTra.Commons.Enums.EntityItemType.SiteServiceContract, ParentId = siteId }, false, new List<string> { siteId });

    }

    #endregion

    #region Events

    /// <summary>
    /// The base subscriptions are added first, then the refresh on service contract sync.
    /// </summary>
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<ServiceContractSyncSuccessfulEvent, SiteSyncPayload>((syncPayload) =>
        {
            HandleUpdateEvent(syncPayload);
        });
    }

    /// <summary>
    /// Only the SiteServiceContract key causes a reload. The command is queued onto the main thread
    /// because it updates a bound list, and it is skipped when no command is set.
    /// </summary>
    private void HandleUpdateEvent(SiteSyncPayload syncPayload)
    {
        if (syncPayload.SyncKey == SiteSyncKey.SiteServiceContract)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() => UpdateListCommand?.Execute(null));
        }
    }

    #endregion
}
