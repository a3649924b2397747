/*
 * Configures the flat-rate task item selection list. When it closes, it pushes the add-or-edit
 * task page instead of returning. GetItemSourceAsync reads an optional company code and the parent
 * work order id from the navigation parameters and stores the id in a field. It marks items whose
 * TaskCode matches an initial selection. PopSelectionList later sends that stored id as
 * ParentItemId with an empty ItemId, so GetItemSourceAsync must run first or Guid.Empty is sent.
 * Search matches the task code or description, and a successful task item sync refreshes the list
 * on the main thread.
 */
using IxroTra.CustomControls;
using System.Collections.Generic;
using System.Linq;
using IxroTra.Models;
using System.Threading.Tasks;
using IxroTra.Strings;
using Microsoft.Maui.Controls;
using Prism.Navigation;
using System;
using IxroTra.Commons.Interface;
using Prism.Events;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Commons.PubSubEvents;
using System.Runtime.CompilerServices;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Commons.Interface.Logger;
using IxroTra.MVVM.ViewModels;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using IxroTra.SelectionLists.Views;
using Prism.Common;
using IxroTra.Commons;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsTaskItem : BaseSelectionListSettings, ISelectionListSettings
    {
        #region dependency
        /// <summary>
        /// Set by the constructor and used by GetItemSourceAsync to fetch the flat-rate task items.
        /// </summary>
        public ITaskService TaskService { get; set; }
        #endregion

        public SelectionListSettingsTaskItem(IConnectionService connectionService, IAppSettingService appSettingService, ITaskService taskService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IStateRestoreService stateRestoreService, ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService, syncInfoService)
        {
            TaskService = taskService;
        }

        #region private fields
        /// <summary>
        /// Holds the ParentItemId from the most recent GetItemSourceAsync call, or Guid.Empty if
        /// none was given, and is read when the list is popped.
        /// </summary>
        private Guid WorkOrderId;
        #endregion

        #region ISelectionListSettings defined properties and methods

        public SelectionListType SelectionListType => SelectionListType.TaskItem;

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

        /// <summary>
        /// EditListTitle and EditListSubTitle have no defaults and stay null until they are set.
        /// </summary>
        public string EditListTitle { get; set; }

        public string EditListSubTitle { get; set; }

        public bool IsSearchVisible => true;

        public string SearchPlaceHolder => TaskLocalization.TaskItemSearchPlaceHolder;

        public string EmptyListPlaceHolder
        {
            get
            {
                // The message depends on sync state only when the app is offline and not in demo
                // mode; otherwise the plain no-values text is shown.
                if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
                {
                    // The key is a slash plus the enum value, giving "/Task".
                    var selectionListSynced = IsSelectionListSynced($"/{EntityItemType.Task}");
                    if (!selectionListSynced)
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "task items");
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
        /// <summary>
        /// Implemented explicitly, so it can be reached only through the interface, and with no
        /// initializer it holds the enum's default value.
        /// </summary>
        PageMode ISelectionListSettings.PageModeForLeftButtonType { get; set; }

        public Func<object, string, bool> SearchPredicate
        {
            get
            {
                return (obj, search) =>
                {
                    // A case-insensitive substring test on TaskCode or TaskDescription, skipping
                    // null fields; for example, "oil" matches the description "Oil change".
                    // Objects that are not TaskItem always pass.
                    if (obj is TaskItem val) return (val.TaskCode != null && val.TaskCode.ToLower().Contains(search.ToLower())) || (val.TaskDescription != null && val.TaskDescription.ToLower().Contains(search.ToLower()));
                    return true;
                };
            }
        }


        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            var companyCodeToPass = string.Empty;

            if (parameters != null)
            {
                // Checks for the key by scanning the parameter pairs; when the key is absent, the
                // company code stays an empty string.
                if (parameters.Any(p => p.Key == "CompanyCode"))
                {
                    companyCodeToPass = parameters["CompanyCode"].ToString();
                }
            }
            if(parameters != null && parameters.ContainsKey("ParentItemId"))
            {
                // The cast requires the value to be a boxed Guid, and any other type throws
                // InvalidCastException. When the key is absent, WorkOrderId keeps its earlier
                // value.
                WorkOrderId = (Guid)parameters["ParentItemId"];
            }
            var originalSelections = GetInitialSelectionList<TaskItem>(parameters);
            // Only flat-rate task items are listed. An item is pre-selected when its TaskCode
            // appears in the initial selections, and the description is used as the display text.
            var result = (await TaskService.GetFlatRateTaskItemsAsync(companyCodeToPass)).Select(v => new SelectableListItemViewModel(v, v.TaskDescription, isSelected: (originalSelections != null && originalSelections.Count > 0 && originalSelections.Any(s => s.TaskCode == v.TaskCode))));
            return result.ToList();
        }

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            // The caller's user-requested flag is passed through, and the pull is identified by
            // EntityItemType.TaskItem.
            syncManager.StartBackgroundPull<TaskItem>(isUserRequested, new EntityItemIdentifier { ItemType = EntityItemType.TaskItem });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // The sync-success handler is added after the base subscriptions.
            subscriber.Subscribe<TaskItemSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }

        private void HandleUpdateEvent(SyncKey synckey)
        {
            // Only TaskItemSync refreshes this list, and the refresh is queued onto the main
            // thread.
            if (synckey == SyncKey.TaskItemSync)
            {
                MainThreadHelper.BeginInvokeOnMainThread(() => { UpdateListCommand?.Execute(null); });
            }
        }

        /// <summary>
        /// Replaces the base behaviour without calling it: the given parameters are extended and
        /// the add-or-edit task page is pushed, and navigateToParentPage is not used.
        /// </summary>
        protected override async Task PopSelectionList(INavigationParameters parameters, bool navigateToParentPage = false)
        {
            // An empty ItemId, together with the stored WorkOrderId as the parent, is what the
            // task page receives from this list.
            parameters.Add("ItemId", Guid.Empty);
            parameters.Add("ParentItemId", WorkOrderId);
            await TeamNavigationService.PushAddOrEditTaskPage(parameters);
        }
        #endregion
    }
}
