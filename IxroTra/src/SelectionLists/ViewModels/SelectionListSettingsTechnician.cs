/*
 * Configures a searchable, ungrouped selection list of technicians for a company. It supplies
 * display flags and texts, a case-insensitive search over technician code and name, and the items
 * to show. GetItemSourceAsync loads every technician for the CompanyCode navigation parameter,
 * drops those listed in ExistingTechs and checks prior selections. When the app is offline and not
 * in demo mode, the empty-list text depends on whether technicians were ever synced.
 * StartInitialPull starts a background technician pull, and a technician sync success event
 * refreshes the list on the main thread.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsTechnician : BaseSelectionListSettings, ISelectionListSettings
    {
        public ITechnicianService TechnicianService { get; set; }
        public string EditListTitle { get; set; } = WorkOrderLocalization.Add_Tech;
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Derived;

        public SelectionListSettingsTechnician(IConnectionService connectionService, IAppSettingService appSettingService, ITechnicianService technicianService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IStateRestoreService stateRestoreService, ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
        {
            // The service is kept in a settable property so GetItemSourceAsync can fetch
            // technicians through it.
            TechnicianService = technicianService;
        }

        public SelectionListType SelectionListType => SelectionListType.SearchAddTechnician;

        public DataTemplate ItemTemplate => new DataTemplate(typeof(DetailSelectableListItem));

        public bool ShowSelectedItemSection => false;

        public bool ShowSecondarySelectedItemSection => false;

        public string SecondarySelectedItemSectionHeader => string.Empty;

        public string SelectedItemSectionHeader => string.Empty;

        public string ListHeader => string.Empty;

        public bool DisplayItemCode => true;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public string EditListSubTitle { get; set; }

        public bool IsSearchVisible => true;

        public double ItemHeight => 40;

        public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;

        /// <summary>
        /// Matches when the search text appears, ignoring case, in the technician code or name; a
        /// null code or name is skipped rather than matched. Objects that are not Technician always
        /// pass, so they are never filtered out. Example: search "sm" matches name "J Smith".
        /// </summary>
        public Func<object, string, bool> SearchPredicate => (obj, search) =>
        {
            if (obj is Technician tech)
            {
                var match = (tech.TechnicianCode != null && tech.TechnicianCode.ToLower().Contains(search.ToLower()))
                    || (tech.TechnicianName != null && tech.TechnicianName.ToLower().Contains(search.ToLower()));
                return match;
            }

            return true;
        };

        public string EmptyListPlaceHolder
        {
            get
            {
                // Only offline, non-demo sessions can show the network message; online or in demo
                // mode the plain no-values text is used.
                if (ConnectionService.IsOnline() == false && AppSettingService.AppInDemoMode == false)
                {
                    var entityName = $"{EntityItemType.Technician}";
                    // The sync check key is the entity type name with a leading slash. If
                    // technicians were never synced, the empty list is blamed on the missing
                    // network rather than on a lack of data.
                    var isSynced = IsSelectionListSynced($"/{entityName}");
                    if (isSynced == false)
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, $"technicians");
                    }

                    return WorkOrderLocalization.No_Values;
                }

                return WorkOrderLocalization.No_Values;
            }
        }

        public SelectionListType PrimarySelectionListType => SelectionListType.NONE;

        public SelectionListType SecondarySelectionListType => SelectionListType.NONE;

        public bool IsSubSelectionNavigationRequired { get => false; }

        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            string companyCode = string.Empty;
            List<Technician> existingTechs = null;

            // Without parameters, companyCode stays empty and no technicians are excluded.
            if (parameters != null)
            {
                if (parameters != null && parameters.ContainsKey("CompanyCode"))
                {
                    companyCode = parameters["CompanyCode"].ToString();
                }

                if (parameters != null && parameters.ContainsKey("ExistingTechs"))
                {
                    // The as-cast leaves existingTechs null when the value is not a List of
                    // Technician, which turns off the exclusion below.
                    existingTechs = parameters["ExistingTechs"] as List<Technician>;

                }
            }

            var originalSelections = GetInitialSelectionList<TechnicianDetail>(parameters);

            var list = await TechnicianService.GetAllTechnicians(companyCode);

            // When the caller passes current selections, those selections set the checked state by
            // technician code. This branch returns before the ExistingTechs exclusion and shows
            // items without their code.
            if (selectedItemsInList != null && selectedItemsInList.Any())
            {
                return list.Select(x => new SelectableListItemViewModel(x, x.TechnicianName?.Trim() ?? "",
                    selectedItemsInList.Any(t => ((Technician)t)?.TechnicianCode == x.TechnicianCode), null, null, false, null, isSelectable: true)).ToList();
            }

            if (existingTechs != null)
            {
                // Removes technicians already assigned, matched by code; for example,
                // ExistingTechs {T1} and list {T1, T2} leaves only T2.
                list.RemoveAll(t => existingTechs.Select(et => et.TechnicianCode).Contains(t.TechnicianCode));
            }

            // An item is checked only if the initial selections from the parameters hold the same
            // technician code. Names are trimmed, and a null name becomes empty.
            return list.Select(x => new SelectableListItemViewModel(x, x.TechnicianName?.Trim() ?? ""
                , originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(s => ((Technician)s).TechnicianCode == x.TechnicianCode), null, null, DisplayItemCode, null, isSelectable: true)).ToList();
        }

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            syncManager.StartBackgroundPull<Technician>(isUserRequested, new EntityItemIdentifier
            {
                ItemType = EntityItemType.Technician,
            });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            // Base subscriptions are added first, so this override extends them rather than
            // replacing them.
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<TechnicianSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }

        public void HandleUpdateEvent(SyncKey syncKey)
        {
            // Sync results for other keys are ignored. The refresh is queued on the main thread
            // and does nothing if UpdateListCommand is not set.
            if (syncKey == SyncKey.Technician)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }
    }
}
