/*
 * Configures the cost-type selection list: fixed display settings, a search filter, and the code
 * that builds its rows from the job's cost types and the item already chosen. GetItemSourceAsync
 * reads the job code, new-record flag, default cost type and list parameters from the navigation
 * parameters. It then decides whether to keep, drop or replace the initial selection, and loads
 * either the cost types for that selection's phase or all cost types for the job. StartInitialPull
 * asks the sync manager to fetch Phase records for the job in the background. When a
 * PhaseCostTypeSync success event arrives, HandleUpdateEvent runs UpdateListCommand on the main
 * thread so the list is rebuilt from the refreshed data.
 */
using IxroTra.Commons;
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
using IxroTra.MVVM;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using Prism.Events;
using Prism.Navigation;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsCostType :
        BaseSelectionListSettings,
        ISelectionListSettings
    {
        /// <summary>
        /// Settable, so the service behind every cost-type lookup in GetItemSourceAsync can be
        /// replaced after construction.
        /// </summary>
        public IPhaseCostTypeService PhaseCostTypeService { get; set; }
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.BackToSelections;
        public string EditListTitle { get; set; } = WorkOrderLocalization.CostType_PageTitle;

        public SelectionListSettingsCostType(
            IConnectionService connectionService,
            IAppSettingService appSettingService,
            IPhaseCostTypeService phaseCostTypeService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IStateRestoreService stateRestoreService,
            ISyncInfoService syncInfoService)
            : base(
                connectionService,
                appSettingService,
                navigationService,
                teamNavigationService,
                eventAggregator,
                navigationMenuViewModel,
                logger,
                stateRestoreService,
                syncInfoService
                )
        {
            PhaseCostTypeService = phaseCostTypeService;
        }

        public SelectionListType SelectionListType => SelectionListType.Cost_Type_ListType;
        public SelectionListType PrimarySelectionListType => SelectionListType.PhaseCodeListType;
        public SelectionListType SecondarySelectionListType => SelectionListType.Cost_Code_ListType;

        public DataTemplate ItemTemplate => new DataTemplate(typeof(DetailSelectableListItem));

        public bool ShowSelectedItemSection => true;
        public bool ShowSecondarySelectedItemSection => true;

        public string SecondarySelectedItemSectionHeader => WorkOrderLocalization.PhaseCode;
        public string SelectedItemSectionHeader => WorkOrderLocalization.CostType;
        public string ListHeader => WorkOrderLocalization.CostType_PageTitle;

        public bool ShowExpanded => false;
        public bool IsGrouped => false;
        public bool IsSubSelectionNavigationRequired => true;
        public string EditListSubTitle { get; set; }
        public bool IsSearchVisible => true;
        public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;
        public string EmptyListPlaceHolder
        {
            get
            {
                // The no-network text appears only when the device is offline, the app is not in
                // demo mode and IsSelectionListSynced reports false for "/Phase". Every other
                // case, including online with an empty result, shows the generic no-values text.
                if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
                {
                    if (!IsSelectionListSynced("/" + EntityItemType.Phase.ToString()))
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "cost types");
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
        public double ItemHeight => 40;
        public bool DisplayItemCode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Rows that are not Phase objects always pass. A Phase passes when its cost type code or
        /// description contains the search text, ignoring case, so "lab" matches a description
        /// "Labor". An empty search matches every Phase, because any string contains the empty
        /// string.
        /// </summary>
        public Func<object, string, bool> SearchPredicate => (obj, search) =>
        {
            if (obj is not Phase model
            || ((model.CostTypeCode is not null && model.CostTypeCode.ToLower().Contains(search.ToLower()))
            || (model.CostTypeDescription is not null && model.CostTypeDescription.ToLower().Contains(search.ToLower()))))
            {
                return true;
            }
            else
            {
                return false;
            }
        };

        /// <summary>
        /// Rows come from the cost types of the selected item's phase when there is a selection,
        /// otherwise from all cost types of the job. A row is marked selected when its CostTypeCode
        /// matches a selection, so every row sharing that code is marked.
        /// </summary>
        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters? parameters, List<object>? selectedItemsInList = null)
        {
            string jobCode = string.Empty;
            Boolean isNewRecordForSelectionList = false;
            SelectionListParameters listParameters = null;
            var defaultCostType = string.Empty;
            // Each parameter is optional and missing keys keep the defaults, so an absent job code
            // queries the services with an empty string.
            if (parameters is not null && parameters.ContainsKey(IxroTra.Commons.Constants.SelectionListNavParams.JobCode))
            {
                jobCode = parameters[IxroTra.Commons.Constants.SelectionListNavParams.JobCode]?.ToString();
            }
            if (parameters is not null && parameters.ContainsKey("isNewRecordForSelectionList") && parameters["isNewRecordForSelectionList"] is not null)
            {
                isNewRecordForSelectionList = (bool)parameters["isNewRecordForSelectionList"];
            }
            if (parameters is not null && parameters.ContainsKey("DefaultCostType"))
            {
                defaultCostType = parameters["DefaultCostType"]?.ToString();
            }
            if (parameters is not null && parameters.ContainsKey("ListParameter") && parameters["ListParameter"] is not null)
            {
                listParameters = (SelectionListParameters)parameters["ListParameter"];
            }
			var phaseCostTypes = new List<Phase>();

            // The full job list is used only to validate the incoming selection and to find the
            // default cost type's description; the rows shown are loaded separately below.
            phaseCostTypes = await PhaseCostTypeService.GetAllCostTypesForJob(jobCode);
            IList<Phase> originalSelections = new List<Phase>();
            var initialList = this.GetInitialSelectionList<Phase>(parameters);
            // The initial selection is valid when the job has a row with the same cost type and
            // phase code, or when it is the default cost type with no phase code and the job has
            // that cost type under any phase. Example: initial {CostTypeCode "L", PhaseCode ""}
            // with default "L" and a job row {"L", "100"} is valid through the second branch.
            var isValidCostType = initialList != null && initialList.Count > 0 &&
                phaseCostTypes.Any(c => 
                	(c.CostTypeCode == initialList[0].CostTypeCode && c.PhaseCode == initialList[0].PhaseCode)
                	|| (initialList[0].CostTypeCode == defaultCostType && c.CostTypeCode == initialList[0].CostTypeCode && string.IsNullOrEmpty(initialList[0].PhaseCode)));
                
            // Only new records change here: an invalid selection is dropped, both locally and from
            // the list parameters. For an existing record the initial list is kept even when it is
            // invalid.
            if (!isValidCostType || (phaseCostTypes.Count == 0 && isNewRecordForSelectionList))
            {
                if (!isNewRecordForSelectionList)
                {
                    originalSelections = initialList;
                }
                else
                {
                    originalSelections = new List<Phase>();
                    // Clearing InitialSelectedItems as well keeps the stored initial selection
                    // consistent with the emptied local one.
                    listParameters.InitialSelectedItems = new List<Phase>();
                }
            }
            else
            {
                originalSelections = initialList;
            }

            // A new record with nothing selected is preselected with the default cost type, but
            // only if the job has that code. The description comes from the first job row with
            // that code, and the phase code is left unset.
            if(isNewRecordForSelectionList && originalSelections.IsNullOrEmpty() && phaseCostTypes.Any(c => c.CostTypeCode == defaultCostType))
            {
                var description = phaseCostTypes.Where(c => c.CostTypeCode == defaultCostType).Select(c => c.CostTypeDescription).FirstOrDefault();
                originalSelections = new List<Phase>() { new Phase() { CostTypeCode = defaultCostType, CostTypeDescription = description, JobCode = jobCode } };
                // Two separate Phase instances are created, one for the local selection and one
                // stored in the list parameters.
                listParameters.InitialSelectedItems = new List<Phase>() { new Phase() { CostTypeCode = defaultCostType, CostTypeDescription = description, JobCode = jobCode } };
            }

            var results = new List<Phase>();

            // With a selection, the rows are limited to the cost types returned for that
            // selection's phase.
            if (!originalSelections.IsNullOrEmpty())
            {
                var currentSelection = originalSelections[0];
                results = await PhaseCostTypeService.GetCostTypesForPhase(currentSelection);
                //currentSelection is doesn't belong to Cost_Code list but has been already selected by the user. Add to itemsource.
                if (results.IsNullOrEmpty() || !results.Any(ct => ct.CostTypeCode == currentSelection.CostTypeCode && ct.PhaseCode == currentSelection.PhaseCode && ct.JobCode == currentSelection.JobCode))
                {
                    // The match needs cost type, phase and job code all equal, so a default
                    // selection with no phase code is appended as its own row unless a returned
                    // row also lacks a phase code.
                    results.Add(originalSelections[0]);
                }
            }
            else
            {
                // With no selection, every cost type of the job is listed.
                results = await PhaseCostTypeService.GetCostTypesForJob(jobCode);
            }

            // Selections already made on screen take precedence over the initial ones when
            // deciding which rows are marked.
            if (selectedItemsInList is not null && selectedItemsInList.Any())
            {
                return results.Select(x => new SelectableListItemViewModel(
                    x,
                    x.CostTypeDescription,
                    selectedItemsInList.Any(ph => ((Phase)ph)?.CostTypeCode == x.CostTypeCode),
                    displayItemCode: DisplayItemCode
                    
                    
                    
                    
                    
                    )).ToList();
            }

            return results.Select(x => new SelectableListItemViewModel(
                x,
                x.CostTypeDescription,
                originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(ph => ph.CostTypeCode == x.CostTypeCode),
                displayItemCode: DisplayItemCode
                
                
                
                
                
                )).ToList();
        }

        /// <summary>
        /// Pulls Phase records whose parent is a Job, sending the job code as the request body and
        /// passing isUserRequested through. parameters must not be null, since ContainsKey is
        /// called on it directly; a missing job code sends an empty string.
        /// </summary>
        public void StartInitialPull(
           INavigationParameters parameters,
           ISyncManager syncManager,
           bool isUserRequested = false)
        {
            var jobCode = string.Empty;
            if (parameters.ContainsKey(IxroTra.Commons.Constants.SelectionListNavParams.JobCode))
            {
                jobCode = parameters[IxroTra.Commons.Constants.SelectionListNavParams.JobCode].ToString();
            }

            syncManager.StartBackgroundPull<Phase>(
                isUserRequested,
                new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.Phase,
                    ParentItemType = EntityItemType.Job
                },
                requestBody: new List<string>() { jobCode });
        }

        /// <summary>
        /// Base subscriptions are added first, then the cost-type sync event, so HandleUpdateEvent
        /// hears of phase cost-type syncs.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<PhaseCostTypeSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }
        public void HandleUpdateEvent(SyncKey syncKey)
        {
            // Other sync keys are ignored. The refresh runs through the main-thread helper and
            // does nothing if UpdateListCommand is not set.
            if (syncKey == SyncKey.PhaseCostTypeSync)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }

    }
}
