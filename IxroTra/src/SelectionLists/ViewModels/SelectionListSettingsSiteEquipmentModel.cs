/*
 * Builds the model list, which is the second step after a make is chosen. PrimarySelectionListType
 * is the make list. GetItemSourceAsync loads the models for the company code and make passed in
 * the navigation parameters. It decides the original selections the same way the make list does,
 * then builds items labelled by model, keeping only entries that have both a make and a model.
 * Items are selected by matching both make and model. When the list is opened with an initial
 * primary item, it records that it is a secondary list, and PopSelectionList then asks the base to
 * return to the parent page. The pull and the sync refresh use the make entity and the MakeModel
 * key.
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
using IxroTra.Commons.Extensions;

namespace IxroTra.SelectionLists.ViewModels;

public class SelectionListSettingsSiteEquipmentModel : BaseSelectionListSettings, ISelectionListSettings
{
    public ISiteEquipmentMakeModelService SiteEquipmentMakeModelService { get; set; }
    /// <summary>
    /// Set to true only in GetItemSourceAsync and never cleared in this class, so it stays true for
    /// every later pop from this instance.
    /// </summary>
    private bool _isSecondarySelectionList = false;

    #region Properties

    public string EditListTitle { get; set; } = IxroTra.Strings.SiteEquipmentLocalization.SelectModel;

    public string EditListSubTitle { get; set; } = IxroTra.Strings.SiteEquipmentLocalization.SiteEquipment;

    public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Add;

    public SelectionListSettingsSiteEquipmentModel(IConnectionService connectionService,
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
            return SelectionListType.SiteEquipmentModel;
        }
    }

    public DataTemplate ItemTemplate
    {
        get
        {
            return new DataTemplate(typeof(DetailSelectableNavigationListItem));
        }
    }

    /// <summary>
    /// Unlike the make list, this value is settable. It starts as false.
    /// </summary>
    public bool ShowSelectedItemSection { get; set; }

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

    public bool IsSearchVisible
    {
        get { return true; }
    }

    /// <summary>
    /// The sync status checked is that of the make entity, "/SiteEquipmentMake", the same key the
    /// make list uses. Only the message text names "models".
    /// </summary>
    public string EmptyListPlaceHolder
    {
        get
        {
            if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
            {
                var entityType = "/" + IxroTra.Commons.Enums.EntityItemType.SiteEquipmentMake.ToString();
                var isSynced = IsSelectionListSynced(entityType);

                return isSynced ? IxroTra.Strings.WorkOrderLocalization.No_Values
               : string.Format(IxroTra.Strings.IxroTraLocalization.NoValuesNoNetwork, "models");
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

    public bool DisplayItemCode
    {
        get
        {
            return false;
        }
    }

    public SelectionListType PrimarySelectionListType
    {
        get
        {
            return SelectionListType.SiteEquipmentMake;
        }
    }

    public SelectionListType SecondarySelectionListType
    {
        get
        {
            return SelectionListType.None;
        }
    }

    public bool IsSubSelectionNavigationRequired
    {
        get
        {
            return false;
        }
    }

    public string SearchPlaceHolder
    {
        get
        {
            return IxroTra.Strings.SiteEquipmentLocalization.SearchModelPlaceHolder;
        }
    }

    /// <summary>
    /// Items are SiteEquipmentMake objects, but the search runs on Model only, ignoring case.
    /// Non-make objects and null pass the filter. A null Model does not match.
    /// </summary>
    public Func<object, string, bool> SearchPredicate
    {
        get
        {
            return new Func<object, string, bool>((obj, search) =>
            {
                var item = obj as SiteEquipmentMake;
                return item == null || (item.Model != null && item.Model.ToLower().Contains(search.ToLower()));
            });
        }
    }

    /// <summary>
    /// Unlike the make list, this method uses the company code from the parameters rather than the
    /// app setting, together with the make, to load the models.
    /// </summary>
    public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
    {
        var companyCode = string.Empty;
        var isNewRecordForSelectionList = false;
        var makeCode = string.Empty;
        if (parameters != null)
        {
            // The company code and make stay empty when their keys are missing, and the empty
            // values are still passed to GetModelsForMake.
            if (parameters.ContainsKey(ParameterKeys.CompanyCode))
            {
                companyCode = parameters[ParameterKeys.CompanyCode].ToString();
            }
            if (parameters.ContainsKey(ParameterKeys.Make))
            {
                makeCode = parameters[ParameterKeys.Make].ToString();
            }

            if (parameters?.ContainsKey(ParameterKeys.IsNewRecordForSelectionList) == true)
            {
                isNewRecordForSelectionList = (bool)parameters[ParameterKeys.IsNewRecordForSelectionList];
            }
            // The key's presence alone marks this as a secondary list. Its value is never read.
            if (parameters?.ContainsKey(ParameterKeys.InitalPrimarySelectedItem) == true)
            {
                _isSecondarySelectionList = true;
            }

        }
        IList<SiteEquipmentMake> originalSelections = new List<SiteEquipmentMake>();
        var initialList = GetInitialSelectionList<SiteEquipmentMake>(parameters);
        List<SiteEquipmentMake> fullMakeModelList = new List<SiteEquipmentMake>();
        fullMakeModelList = await SiteEquipmentMakeModelService.GetModelsForMake(companyCode, makeCode);
        // True only when the initial list has an item and that first item's exact make and model
        // pair is in the loaded list.
        var contains = (initialList!.IsNullOrEmpty() == false && fullMakeModelList.Any(p => p.Model == initialList[0].Model && p.Make == initialList[0].Make));
        // This follows the same decision as the make list. A new record whose initial pair is not
        // found, or whose list is empty, starts with nothing selected. Unlike the make list, the
        // shared list parameters are not reset.
        if (!contains || fullMakeModelList.Count == 0 && isNewRecordForSelectionList)
        {
            if (!isNewRecordForSelectionList)
            {
                originalSelections = initialList;
            }
            else
            {
                originalSelections = new List<SiteEquipmentMake>();
            }           
        }
        else
        {
            originalSelections = initialList;
        }
        // Current selections take priority. An item is selected when some selection matches both
        // its make and its model.
        if (selectedItemsInList != null && selectedItemsInList.Any())
        {
            // Entries missing a make or a model are dropped. For example, {Make "A", Model ""} is
            // not shown. Both branches apply the same filter and the same trailing arguments.
            return fullMakeModelList.Where(ml => !string.IsNullOrEmpty(ml.Make) && !string.IsNullOrEmpty(ml.Model)).Select(x => new SelectableListItemViewModel(x, x.Model,
                                selectedItemsInList.Any(m => ((SiteEquipmentMake)m)?.Make == x.Make && ((SiteEquipmentMake)m)?.Model == x.Model) == true,
                                null, null, DisplayItemCode, null, 16, true, null, false, null, false)).ToList();
        }
        return fullMakeModelList.Where(ml => !string.IsNullOrEmpty(ml.Make) && !string.IsNullOrEmpty(ml.Model)).Select(x => new SelectableListItemViewModel(x, x.Model,
            originalSelections != null && originalSelections.Count > 0 &&
                originalSelections.Any(m => m.Make == x.Make && m.Model == x.Model),
            null, null, DisplayItemCode, null, 16, true, null, false, null, false)).ToList();
    }

    /// <summary>
    /// This is the same unscoped make pull as the make list, since the models are stored as
    /// SiteEquipmentMake items.
    /// </summary>
    public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
    {
        syncManager.StartBackgroundPull<SiteEquipmentMake>(isUserRequested, new EntityItemIdentifier
        {
            ItemType = IxroTra.Commons.Enums.EntityItemType.SiteEquipmentMake
        });
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        subscriber.Subscribe<SiteEquipmentMakeSyncSuccessfulEvent, IxroTra.Commons.Enums.SyncKey>(HandleUpdateEvent);
    }

    /// <summary>
    /// Only the MakeModel key reloads the list. The reload is queued onto the main thread and
    /// skipped when no command is set.
    /// </summary>
    public void HandleUpdateEvent(IxroTra.Commons.Enums.SyncKey syncKey)
    {
        if (syncKey == IxroTra.Commons.Enums.SyncKey.MakeModel)
        {
            MainThreadHelper.BeginInvokeOnMainThread(() => UpdateListCommand?.Execute(null));
        }
    }
    /// <summary>
    /// When opened as the second step, the pop asks the base to go back to the parent page.
    /// Otherwise it uses the base default for navigateToParentPage.
    /// </summary>
    protected override Task PopSelectionList(INavigationParameters parameters, bool navigateToParentPage = false)
    {
        if (_isSecondarySelectionList)
        {
            return base.PopSelectionList(parameters, navigateToParentPage: true);
        }
        return base.PopSelectionList(parameters);

    }

    #endregion
}
