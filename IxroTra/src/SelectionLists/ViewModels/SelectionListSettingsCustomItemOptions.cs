/*
 * Configures a flat, non-searchable selection list of custom item options belonging to one
 * user-defined number. The base class supplies connection, settings, navigation and sync state.
 * This class adds the item source, the refresh wiring and the empty-list text. GetItemSourceAsync
 * loads the options and marks rows selected by FieldValue. StartInitialPull asks the sync manager
 * for custom item templates in the background. When the matching sync-success event arrives,
 * HandleUpdateEvent runs the base class's UpdateListCommand on the main thread.
 */
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsCustomItemOptions : BaseSelectionListSettings, ISelectionListSettings
    {
        /// <summary>
        /// Assigned once in the constructor and used by GetItemSourceAsync to fetch the options.
        /// </summary>
        public ICustomItemTemplateService CustomItemTemplateService;

        /// <summary>
        /// Returns a new DataTemplate for SelectableListItem rows on every read.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get
            {
                return new DataTemplate(typeof(SelectableListItem));
            }
        }

        public string EditListTitle { get; set; }
        public SelectionListType SelectionListType => SelectionListType.CustomItems;

        public bool IsSearchVisible => false;

        public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public double ItemHeight => 50;

        public bool ShowSelectedItemSection => false;
        public bool ShowSecondarySelectedItemSection => false;
        public string SecondarySelectedItemSectionHeader => string.Empty;
        public string SelectedItemSectionHeader => WorkOrderLocalization.CustomItems;

        public string ListHeader => WorkOrderLocalization.CustomItems;

        public string EditListSubTitle { get; set; } = WorkOrderLocalization.CustomItems;

        public string SelectedParamForBack => "SelectedAlphaDescription";

        public bool IsSubSelectionNavigationRequired => false;

        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.SearchList;
        public SelectionListSettingsCustomItemOptions(IConnectionService connectionService,
            IAppSettingService appSettingService, ICustomItemTemplateService customItemTemplateService, INavigationService navigationService, ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger, IStateRestoreService stateRestoreService, ISyncInfoService syncInfoService) :
            base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel,
                logger, stateRestoreService, syncInfoService)
        {
            CustomItemTemplateService = customItemTemplateService;
        }

        /// <summary>
        /// Builds one row per option with FieldDescription as its text; a row is selected when its
        /// FieldValue equals that of a chosen option.
        /// </summary>
        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            // A missing UserDefinedNumber parameter leaves an empty string, which is still passed
            // to the service.
            string userDefinedNumber = string.Empty;
            if (parameters.ContainsKey("UserDefinedNumber"))
                userDefinedNumber = (string)parameters["UserDefinedNumber"];
            var originalSelections = GetInitialSelectionList<CustomItemOption>(parameters);

            var items = await CustomItemTemplateService.GetAllCustomItemOptionForUserDefinedNumber(userDefinedNumber);

            // Selections held by the open list take precedence over the ones passed in by
            // navigation, but only when at least one entry is non-null; a list of only nulls falls
            // through to originalSelections. Non-null entries must be CustomItemOption, or the
            // cast throws.
            if (selectedItemsInList != null && selectedItemsInList.Any())
            {
                if (selectedItemsInList.Exists(x => x != null))
                    return items.Select(x => new SelectableListItemViewModel(x, x.FieldDescription, selectedItemsInList.Any(s => s != null && ((CustomItemOption)s).FieldValue == x.FieldValue))).ToList();
            }

            // Rows are matched by FieldValue against the navigation selections; a null or empty
            // list leaves every row unselected.
            return items.Select(x => new SelectableListItemViewModel(x, x.FieldDescription, originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(s => s.FieldValue == x.FieldValue))).ToList();
        }

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager,bool isUserRequested = false)
        {
            // The parameters and isUserRequested arguments are not used; the pull always targets
            // the CustomItemTemplate item type.
            syncManager.StartBackgroundPull<CustomItemTemplate>(true, new EntityItemIdentifier { ItemType = Commons.Enums.EntityItemType.CustomItemTemplate }, false);
        }

        /// <summary>
        /// Other sync keys are ignored; the command is posted to the main thread and is skipped if
        /// UpdateListCommand is null.
        /// </summary>
        public void HandleUpdateEvent(Commons.Enums.SyncKey syncKey)
        {
            if (syncKey == Commons.Enums.SyncKey.CustomItemTemplate)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            // Base subscriptions are added before the custom-item sync-success handler.
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<CustomItemTemplateSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }

        /// <summary>
        /// Objects that are not CustomItemOption always pass. Options match on a case-insensitive
        /// substring of FieldDescription, so "Pump Seal" matches the search "seal", and an option
        /// with a null description never matches.
        /// </summary>
        public Func<object, string, bool> SearchPredicate =>
        (object obj, string search) => { return !(obj is CustomItemOption item) || (item.FieldDescription != null && item.FieldDescription.ToLower().Contains(search.ToLower())); };

        public string EmptyListPlaceHolder
        {
            get
            {
                // Only offline, non-demo sessions check sync state. If custom item templates were
                // never synced, the no-network text formatted with customItemOption is returned;
                // otherwise the plain no-values text is returned.
                if ((!ConnectionService.IsOnline()) && !AppSettingService.AppInDemoMode)
                {
                    var isCustomItemsSynced = IsSelectionListSynced("/" + Commons.Enums.EntityItemType.CustomItemTemplate.ToString());

                    if (!isCustomItemsSynced)
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "customItemOption");
                    else
                        return WorkOrderLocalization.No_Values;
                }
                return WorkOrderLocalization.No_Values;
            }
        }

        public SelectionListType PrimarySelectionListType => SelectionListType.None;

        public SelectionListType SecondarySelectionListType => SelectionListType.None;
    }
}
