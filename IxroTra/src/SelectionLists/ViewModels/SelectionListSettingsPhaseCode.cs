/*
 * Configures a selectable list of phases for a job, optionally narrowed to a cost type.
 * GetItemSourceAsync reads a job code, a cost type, a new-record flag and a secondary-list marker
 * from the navigation parameters, then loads phases through PhaseCostTypeService. It decides
 * whether the initial selection survives, appends that selection when it is missing and builds
 * item view models, setting ShowSelectedItemSection along the way. StartInitialPull asks the sync
 * manager for the job's phase and cost type data. A PhaseCostTypeSyncSuccessfulEvent with the
 * matching key reruns UpdateListCommand on the main thread. PopSelectionList reads the secondary
 * marker recorded during loading; before any load that marker is false.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.EntityFrameworkCore;
using Prism.Events;
using Prism.Navigation;
using IxroTra.CustomControls;
using IxroTra.Entityframework.Services;
using IxroTra.Extensions;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Strings;
using Microsoft.Maui.Controls;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsPhaseCode : BaseSelectionListSettings, ISelectionListSettings
    {
        public IPhaseCostTypeService PhaseCostTypeService { get; set; }
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.Child;
        /// <summary>
        /// Recomputed on each load: true only when a kept initial selection has both a cost type
        /// code and a phase code.
        /// </summary>
        public bool ShowSelectedItemSection { get; set; } = true;
        /// <summary>
        /// Set once InitalPrimarySelectedItem is seen in the parameters: the list was opened from
        /// the cost type list. It decides how PopSelectionList returns.
        /// </summary>
        private bool _isSecondarySelectionList = false;
        public string EditListTitle { get; set; } = WorkOrderLocalization.PhaseCode_PageTitle;

        public SelectionListSettingsPhaseCode(
            IConnectionService connectionService, 
            IAppSettingService appSettingService,
            IPhaseCostTypeService phaseCostTypeService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IStateRestoreService stateRestoreService, 
            ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
        {
            PhaseCostTypeService = phaseCostTypeService;
        }

        public SelectionListType SelectionListType { get => SelectionListType.Phase; }

        public SelectionListType PrimarySelectionListType =>
            SelectionListType.PhaseCode;

        public SelectionListType SecondarySelectionListType =>
            SelectionListType.None;

        public DataTemplate ItemTemplate => new DataTemplate(typeof(DetailSelectableListItem));
        public bool ShowSecondarySelectedItemSection{ get;} = false;
        public string SecondarySelectedItemSectionHeader { get;} = string.Empty;
        public string SelectedItemSectionHeader { get { return WorkOrderLocalization.PhaseCode; } }

        public string ListHeader => WorkOrderLocalization.PhaseCode_PageTitle;

        public bool ShowExpanded => false;
        public bool IsGrouped => false;


        public bool IsSubSelectionNavigationRequired { get { return false; } }

        public string EditListSubTitle { get; set; }

        public bool IsSearchVisible { get { return true; } }
        public string SearchPlaceHolder { get { return WorkOrderLocalization.SelectionListSearchPlaceHolder; } }

        /// <summary>
        /// Offline outside demo mode, an unsynced "/PhaseCostType" list gives the no-network
        /// message filled with "phase codes"; in every other case the plain no-values text is
        /// returned.
        /// </summary>
        public string EmptyListPlaceHolder
        {
            get
            {
                if (ConnectionService.IsOnline() is false && AppSettingService.AppInDemoMode is false)
                {
                    if (!IsSelectionListSynced("/" + nameof(EntityItemType.PhaseCostType)))
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "phase codes");
                    else
                        return WorkOrderLocalization.No_Values;
                }
                return WorkOrderLocalization.No_Values;
            }
        }

        public double ItemHeight { get { return 50; } }

        public bool DisplayItemCode { get { return true; } }
        /// <summary>
        /// A Phase passes when its PhaseCode or its Description contains the search text ignoring
        /// case, and a null field is skipped; for example, the search "CONC" matches description
        /// "Concrete" even when the code is "0100". Non-Phase objects always pass.
        /// </summary>
        public Func<object, string, bool> SearchPredicate => (obj, search) =>
        {
            if (obj is Phase
                && ((obj as Phase).PhaseCode != null && (obj as Phase).PhaseCode.ToLower().Contains(search.ToLower())
                    || (obj as Phase).Description != null && (obj as Phase).Description.ToLower().Contains(search.ToLower())
                
                ))
            {
                return true;
            }
            else
            {
                return obj is not Phase;
            }
        };

        /// <summary>
        /// Selection marks compare PhaseCode only, not cost type, so rows sharing a phase code
        /// under different cost types are all marked.
        /// </summary>
        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters,
            List<object> selectedItemsInList = null)
        {
            var jobCode = string.Empty;
            var isNewRecordForSelectionList = false;
            var selectedCostTypeCode = string.Empty;
            var defaultCostTypeCode = string.Empty;

            if (parameters is not null)
            {
                if (parameters.ContainsKey(nameof(Phase.JobCode)))
                {
                    jobCode = parameters[nameof(Phase.JobCode)].ToString();
                }
                if (parameters.ContainsKey(nameof(Phase.CostType)))
                {
                    selectedCostTypeCode = parameters[nameof(Phase.CostType)].ToString();
                }
                // The flag is read with a direct bool cast, so when present the parameter must
                // hold a bool.
                if(parameters is not null && parameters.ContainsKey(nameof(isNewRecordForSelectionList)))
                {
                    isNewRecordForSelectionList = (bool)parameters[nameof(isNewRecordForSelectionList)];
                }
                if(parameters is not null && parameters.ContainsKey(IxroTra.Commons.Constants.SelectionListNavParams.DefaultCostType) && parameters[IxroTra.Commons.Constants.SelectionListNavParams.DefaultCostType] is not null)
                {
                    defaultCostTypeCode = parameters[IxroTra.Commons.Constants.SelectionListNavParams.DefaultCostType].ToString();
                }
                // Any InitalPrimarySelectedItem key marks this instance as the secondary list;
                // nothing in this class sets the flag back to false.
                if (parameters.ContainsKey(ParameterKeys.InitalPrimarySelectedItem))
                {
                    _isSecondarySelectionList = true;
                }

            }


            IList<Phase> originalSelections = new List<Phase>();
            // currentSelection starts as an empty Phase, but every branch below reassigns it.
            Phase currentSelection = new Phase();
            var initialList = GetInitialSelectionList<Phase>(parameters);

            var phases = await PhaseCostTypeService.GetPhasesForJob(jobCode, selectedCostTypeCode);

            // The initial selection counts as valid only when a fetched phase has the same
            // PhaseCode and CostTypeCode as its first entry.
            var validSelection = !initialList.IsNullOrEmpty() && phases.Any(p =>  p.PhaseCode == initialList[0].PhaseCode && p.CostTypeCode == initialList[0].CostTypeCode);

            // Only a new record can lose the initial selection here. When the selection is invalid
            // or no phases came back, a new record starts with nothing selected, while an existing
            // record keeps its initial list either way. For example, a new record whose stored
            // phase is absent from the job's phases opens with no selection.
            if (validSelection is false || (phases.Count == 0 && isNewRecordForSelectionList))
            {
                if(!isNewRecordForSelectionList)
                {
                    originalSelections = initialList;
                    currentSelection = originalSelections?.FirstOrDefault();
                }
                else
                {
                    originalSelections = new List<Phase>();
                    currentSelection = null;
                }
            }
            else
            {
                originalSelections = initialList;
                currentSelection = originalSelections?.FirstOrDefault();
            }

            // A kept selection missing from the fetched phases, matched on cost type, phase and
            // job code, is appended so it stays visible; the filter below still drops it if either
            // code is empty.
            if (currentSelection is not null && currentSelection is not null)
            {
                if (phases.IsNullOrEmpty() || !phases.Any(ct => ct.CostTypeCode == currentSelection.CostTypeCode &&
                                                                       ct.PhaseCode == currentSelection.PhaseCode &&
                                                                        ct.JobCode == currentSelection.JobCode))
                {
                    phases.Add(currentSelection);
                }
            }

            // The IsNullOrEmpty test comes first, so currentSelection is only dereferenced when a
            // selection exists.
            if (!originalSelections.IsNullOrEmpty() && !string.IsNullOrEmpty(currentSelection.CostTypeCode) && !string.IsNullOrEmpty(currentSelection.PhaseCode))
            {
                ShowSelectedItemSection = true;
            }
            else
            {
                ShowSelectedItemSection = false;
            }

            if (selectedItemsInList is not null && selectedItemsInList.Any())
            {
                // Rows lacking a cost type code or a phase code are filtered out in both branches,
                // and the class name is passed along with each item.
                var result = phases.Where(p => !string.IsNullOrEmpty(p.CostTypeCode) && !string.IsNullOrEmpty(p.PhaseCode)).Select(x => new SelectableListItemViewModel(x, x.Description, selectedItemsInList.Any(ph => ((Phase)ph)?.PhaseCode == x.PhaseCode), null, null, this.DisplayItemCode, typeof(SelectionListSettingsPhaseCode).Name, 16, true)).ToList();
                return result;
            }
            else
            {
                var result = phases.Where(p => !string.IsNullOrEmpty(p.CostTypeCode) && !string.IsNullOrEmpty(p.PhaseCode)).Select(x => new SelectableListItemViewModel(x, x.Description, originalSelections !=null && originalSelections.Count > 0 && originalSelections.Any(ph => ph.PhaseCode == x.PhaseCode), null, null, this.DisplayItemCode, typeof(SelectionListSettingsPhaseCode).Name, 16, true)).ToList();
                return result;
            }
        }

        /// <summary>
        /// The pull is always sent with true as its user-requested argument, whatever
        /// isUserRequested holds. It runs under the job-costing parent type with the job code as
        /// the request body, so without a JobCode parameter an empty string is sent.
        /// </summary>
        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            var jobCode = string.Empty;

            if (parameters.ContainsKey(nameof(Phase.JobCode)))
            {
                jobCode = parameters[nameof(Phase.JobCode)].ToString();
            }

            var EffectiveParentType = EntityItemType.JobCostingDetails;

            syncManager.StartBackgroundPull<Phase>(true, new EntityItemIdentifier { ItemType = EntityItemType.PhaseCostType, ParentItemType = EffectiveParentType }, requestBody : new List<string> { jobCode });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<PhaseCostTypeSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }
        /// <summary>
        /// Only the PhaseCostTypeInformation key refreshes the list, and the refresh is marshalled
        /// to the main thread.
        /// </summary>
        public void HandleUpdateEvent(SyncKey syncKey)
        {
            if (syncKey == SyncKey.PhaseCostTypeInformation)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    UpdateListCommand?.Execute(null);
                });
            }
        }

        /// <summary>
        /// When opened as the secondary list under a cost type, closing goes back to the parent
        /// page instead of to the cost type list; opened on its own, it goes back one page.
        /// </summary>
        protected override async Task PopSelectionList(INavigationParameters parameters, bool navigateToParentPage = false)
        {
            await base.PopSelectionList(parameters, navigateToParentPage: _isSecondarySelectionList);
        }
    }
}
