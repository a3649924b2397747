/*
 * Builds the make list, which is the first step of a make-then-model picker.
 * SecondarySelectionListType names the model list and IsSubSelectionNavigationRequired is true.
 * GetItemSourceAsync first checks the incoming initial selection against the full make and model
 * list for the current company, and uses that check to decide which makes start selected. It then
 * builds items from the company's makes, matching them on make name only. A non-empty list of
 * current selections passed in takes the place of the initial ones. A background pull of make
 * data, and a refresh on the make sync event with the MakeModel key, keep the list current.
 */
using IxroTra.CustomControls;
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
using IxroTra.Helpers;

namespace IxroTra.SelectionLists.ViewModels;

public class SelectionListSettingsSiteEquipmentMake : BaseSelectionListSettings, ISelectionListSettings
{
    /// <summary>
    /// Supplies both lists used below: GetAllMakes for the existence check and GetMakesForCompany
    /// for the items actually shown.
    /// </summary>
    public ISiteEquipmentMakeModelService SiteEquipmentMakeModelService { get; set; }

    #region Properties

    public string EditListTitle { get; set; } = IxroTra.Strings.SiteEquipmentLocalization.SelectMake;

    public string EditListSubTitle { get; set; } = IxroTra.Strings.SiteEquipmentLocalization.SiteEquipment;

    public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Add;

    public SelectionListSettingsSiteEquipmentMake(IConnectionService connectionService,
        IAppSettingService appSettingService,
        ISiteEquipmentMakeModelService siteEquipmentMakeModelService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IStateRestoreService stateRestoreService,
        ISyncInfoService syncInfoService
        ) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
    {
        SiteEquipmentMakeModelService = siteEquipmentMakeModelService;
    }

    public SelectionListType SelectionListType
    {
        get
        {
            return SelectionListType.SiteEquipmentMake;
        }
    }

    public DataTemplate ItemTemplate
    {
        get
        {
            return new DataTemplate(typeof(DetailSelectableNavigationListItem));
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

    public bool IsSearchVisible
    {
        get { return true; }
    }

    public string SearchPlaceHolder
    {
        get
        {
            return IxroTra.Strings.SiteEquipmentLocalization.SearchMakePlaceHolder;
        }
    }

    public string EmptyListPlaceHolder
    {
        get
        {
            // Offline and outside demo mode, the text depends on whether "/SiteEquipmentMake" has
            // synced. If it has not, the text is NoValuesNoNetwork formatted with "makes". Every
            // other case shows No_Values.
            if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
            {
                var entityType = "/" + IxroTra.Commons.Enums.EntityItemType.SiteEquipmentMake.ToString();
                var isSynced = IsSelectionListSynced(entityType);

                return isSynced ? IxroTra.Strings.WorkOrderLocalization.No_Values
                                   : string.Format(IxroTra.Strings.IxroTraLocalization.NoValuesNoNetwork, "makes");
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
    /// Passed to every item built by GetItemSourceAsync.
    /// </summary>
    public bool DisplayItemCode
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Each call returns a new delegate. Non-make objects, including null, pass the filter. A make
    /// matches when its Make contains the search text, ignoring case. A null Make does not match.
    /// </summary>
    public Func<object, string, bool> SearchPredicate
    {
        get
        {
            return new Func<object, string, bool>((obj, search) =>
            {
                var item = obj as SiteEquipmentMake;
                return item == null || (item.Make != null && item.Make.ToLower().Contains(search.ToLower()));
            });
        }
    }

    public SelectionListType PrimarySelectionListType
    {
        get
        {
            return SelectionListType.None;
        }
    }

    public SelectionListType SecondarySelectionListType
    {
        get
        {
            return SelectionListType.SiteEquipmentModel;
        }
    }

    public bool IsSubSelectionNavigationRequired
    {
        get
        {
            return true;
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

    /// <summary>
    /// Reads the parameters, loads the full list, decides the original selections, then loads the
    /// makes to show and marks which ones are selected.
    /// </summary>
    public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
    {
        var companyCode = string.Empty;
        var isNewRecordForSelectionList = false;
        SelectionListParameters listParameters = null;
        if (parameters != null)
        {
            if (parameters.ContainsKey(ParameterKeys.CompanyCode))
            {
                companyCode = parameters[ParameterKeys.CompanyCode].ToString();
            }
            if (parameters?.ContainsKey(ParameterKeys.IsNewRecordForSelectionList) == true)
            {
                // The stored value must be a boxed bool. Any other type makes this cast throw.
                isNewRecordForSelectionList = (bool)parameters[ParameterKeys.IsNewRecordForSelectionList];
            }
            if (parameters.ContainsKey(ParameterKeys.ListParameter))
            {
                // Becomes null when the stored value is not a SelectionListParameters.
                listParameters = parameters[ParameterKeys.ListParameter] as SelectionListParameters;
            }
        }
        List<SiteEquipmentMake> fullMakeModelList = new List<SiteEquipmentMake>();
        fullMakeModelList = await SiteEquipmentMakeModelService.GetAllMakes(AppSettingService.CurrentCompanyCode);
        IList<SiteEquipmentMake> originalSelections = new List<SiteEquipmentMake>();

        var initialList = GetInitialSelectionList<SiteEquipmentMake>(parameters);
        // The check is true when the first initial item is found in the full list. It is found
        // either by the same make and model, or by the same make alone when the initial item has
        // no model. For example, an initial {Make "A", Model ""} is found if the list holds {Make
        // "A", Model "X"}. Only index 0 of the initial list is checked.
        var contains = initialList != null && initialList.Count > 0 && fullMakeModelList.Any(c => (c.Make == initialList[0].Make && c.Model == initialList[0].Model) || (c.Make == initialList[0].Make && string.IsNullOrEmpty(initialList[0].Model)));

        // && binds tighter than ||, so this reads !contains || (empty list && new record). Both
        // non-new branches keep the initial list. The result is that only a new record whose
        // initial make is not found, or whose full list is empty, has its selection cleared.
        if (!contains || fullMakeModelList.Count == 0 && isNewRecordForSelectionList)
        {
            if (!isNewRecordForSelectionList)
            {
                originalSelections = initialList;
            }
            else
            {
                originalSelections = new List<SiteEquipmentMake>();
                // The shared list parameters are reset as well, so the cleared selection is
                // carried by the parameters and not only by this local list.
                listParameters.InitialSelectedItems = new List<SiteEquipmentMake>();
            }
        }
        else
        {
            originalSelections = initialList;
        }
        var allMakes = new List<SiteEquipmentMake>();  
        // This company list, not the full list loaded above, is what the user sees.
        allMakes = await SiteEquipmentMakeModelService.GetMakesForCompany(AppSettingService.CurrentCompanyCode);
        // Current selections take priority and are matched by Make. Each element is cast to
        // SiteEquipmentMake, so an element of another type throws; a null element simply does not
        // match.
        if (selectedItemsInList != null && selectedItemsInList.Any())
        {
            // Both branches pass the same trailing arguments. Only the test for whether an item is
            // selected differs between them.
            return allMakes.Select(x => new SelectableListItemViewModel(x, x.Make,
                                selectedItemsInList.Any(m => ((SiteEquipmentMake)m)?.Make == x.Make) == true,
                                null, null, DisplayItemCode, null, 16, true, null, false, null, true)).ToList();
        }
        // A make is selected when any original selection has the same Make. A null or empty list
        // selects nothing.
        return allMakes.Select(x => new SelectableListItemViewModel(x, x.Make,
            originalSelections != null && originalSelections.Count > 0 &&
                originalSelections.Any(m => m.Make == x.Make),
            null, null, DisplayItemCode, null, 16, true, null, false, null, true)).ToList();
    }

    /// <summary>
    /// Unlike the service contract list, this pull has no parent scope, and the parameters are not
    /// used.
    /// </summary>
    public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
    {
        syncManager.StartBackgroundPull<SiteEquipmentMake>(isUserRequested, new EntityItemIdentifier {
            ItemType = IxroTra.Commons.Enums.EntityItemType.SiteEquipmentMake
        });
    }

    /// <summary>
    /// The base subscriptions are added first. The handler is passed as a method group.
    /// </summary>
    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<SiteEquipmentMakeSyncSuccessfulEvent, IxroTra.Commons.Enums.SyncKey>(HandleUpdateEvent);
    }

    public void HandleUpdateEvent(IxroTra.Commons.Enums.SyncKey syncKey)
    {
        // Only the site equipment make (and model) sync key triggers a refresh. It runs on the main thread and is
        // skipped if the command is not set.
        if (syncKey == IxroTra.Commons.Enums.SyncKey.MakeModel)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() => UpdateListCommand?.Execute(null));    
        }
    }

    #endregion
}
