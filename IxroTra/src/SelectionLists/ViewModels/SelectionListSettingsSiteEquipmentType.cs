/*
 * Configures a selection list of site equipment types. It supplies fixed display settings, loads
 * equipment types for a company code, and marks as selected the types whose SystemType matches an
 * initial selection. A search filters the list by SystemType or description. Pulls are handed to
 * the sync manager, and a successful equipment type sync runs the base class's UpdateListCommand
 * on the main thread to refresh the list. EmptyListPlaceHolder shows one message when the app is
 * offline and the list has not synced, and another when the list is simply empty.
 */
using IxroTra.CustomControls;
using System.Linq;
using IxroTra.Models;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Prism.Navigation;
using IxroTra.Strings;
using System;
using IxroTra.Commons.Interface;
using Prism.Events;
using IxroTra.MVVM.ViewModels.Base;
using System.Runtime.CompilerServices;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Commons.Interface.Logger;
using IxroTra.MVVM.ViewModels;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.SelectionLists.Views;
using IxroTra.Commons.PubSubEvents;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsSiteEquipmentType : BaseSelectionListSettings, ISelectionListSettings
    {
        /// <summary>
        /// Set once by the constructor and used by GetItemSourceAsync to fetch the equipment types.
        /// </summary>
        public ISiteEquipmentTypeService SiteEquipmentTypeService { get; set; }
        #region events

        public string EditListTitle { get; set; } = IxroTraLocalization.SelectEquipmentType;

        public string EditListSubTitle { get; set; } = IxroTraLocalization.SiteEquipment;

        #endregion

        #region properties
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Edit;
        #endregion

        #region constructors
        /// <summary>
        /// All dependencies except the equipment type service go straight to the base constructor.
        /// </summary>
        public SelectionListSettingsSiteEquipmentType(IConnectionService connectionService, IAppSettingService appSettingService, ISiteEquipmentTypeService siteEquipmentTypeService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IStateRestoreService stateRestoreService,ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService,teamNavigationService,eventAggregator,navigationMenuViewModel, logger, stateRestoreService,syncInfoService)
        {
            SiteEquipmentTypeService = siteEquipmentTypeService;
        }
        #endregion

        #region ISelectionListSettings defined properties and methods

        public SelectionListType SelectionListType => SelectionListType.SiteEquipmentType;

        public SelectionListType PrimarySelectionListType => SelectionListType.NotSet;

        public SelectionListType SecondarySelectionListType => SelectionListType.NotSet;

        public DataTemplate ItemTemplate => new DataTemplate(typeof(DetailSelectableListItem));
        public bool ShowSelectedItemSection => false;
        public bool ShowSecondarySelectedItemSection => false;
        public string SecondarySelectedItemSectionHeader => string.Empty;

        public string SelectedItemSectionHeader => string.Empty;

        public string ListHeader => string.Empty;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public bool IsSubSelectionNavigationRequired => false;

        public bool IsSearchVisible => true;

        public string SearchPlaceHolder => IxroTraLocalization.SearchByEquipmentType;

        public string EmptyListPlaceHolder
        {
            get
            {
                // The message depends on sync state only when the app is offline and not in demo
                // mode; online or in demo mode it is always the plain no-values text.
                if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
                {
                    // The key is a slash plus the enum member name, giving "/SiteEquipmentType".
                    var selectionListSynced = IsSelectionListSynced($"/{nameof(EntityItemType.SiteEquipmentType)}");
                    if (!selectionListSynced)
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "equipment types");
                    }
                    else
                    {
                        return WorkOrderLocalization.No_Values;
                    }
                }
                else
                {
                    return WorkOrderLocalization.No_Values;
                }
            }
        }

        public double ItemHeight => 50;

        public Func<object, string, bool> SearchPredicate
        {
            get
            {
                return (obj, search) =>
                {
                    // Matching is a case-insensitive substring test on SystemType or
                    // SiteEquipmentDescription, and null fields are skipped; for example, the
                    // search "pump" matches the description "Water Pump". Objects that are not
                    // SiteEquipmentType always pass.
                    if (obj is SiteEquipmentType val) return (val.SystemType != null && val.SystemType.ToLower().Contains(search.ToLower())) || (val.SiteEquipmentDescription != null && val.SiteEquipmentDescription.ToLower().Contains(search.ToLower()));
                    return true;
                };
            }
        }

        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            var companyCodeToPass = string.Empty;
            // Without a CompanyCode parameter, the service is queried with an empty string.
            if (parameters != null && parameters.ContainsKey("CompanyCode"))
            {
                companyCodeToPass = parameters["CompanyCode"].ToString();
            }
            var originalSelections = GetInitialSelectionList<SiteEquipmentType>(parameters);
            // An item starts selected when any initial selection has the same SystemType, so a
            // null or empty initial list selects nothing. selectedItemsInList is not consulted
            // here. The description is used as the display text.
            var result = (await SiteEquipmentTypeService.GetEquipmentTypes(companyCodeToPass)).Select(t => new SelectableListItemViewModel(t, t.SiteEquipmentDescription, isSelected: (originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(s => s.SystemType == t.SystemType))));
            return result.ToList();
        }

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            // The caller's user-requested flag is passed through, and the pull is identified by
            // EntityItemType.SiteEquipmentType.
            syncManager.StartBackgroundPull<SiteEquipmentType>(isUserRequested, new EntityItemIdentifier { ItemType = EntityItemType.SiteEquipmentType });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            // The base subscriptions are kept, and the sync-success handler for this list is added
            // after them.
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<SiteEquipmentTypeSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }

        private void HandleUpdateEvent(SyncKey syncKey)
        {
            // Only SiteEquipmentTypeSync refreshes this list; other sync keys on the event are
            // ignored.
            if(syncKey == SyncKey.SiteEquipmentTypeSync)
            { 
                // The refresh executes a UI command, so it is queued onto the main thread; the
                // null-conditional skips it when no command is set.
                MainThreadHelper.BeginInvokeOnMainThread(() => { UpdateListCommand?.Execute(null); });
            }
        }
        #endregion
    }
}
