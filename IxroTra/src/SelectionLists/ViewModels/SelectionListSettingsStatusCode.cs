/*
 * Configures the status code selection list. It shows a selected-item section headed Status, hides
 * the search box, and loads the statuses for a company code. Items are marked selected from the
 * in-list selections passed by the caller. When that list is null, empty or holds only nulls, the
 * initial selections read from the navigation parameters are used instead. Both paths match on
 * StatusCode. A successful status sync reruns UpdateListCommand on the main thread, and
 * EmptyListPlaceHolder tells missing offline data apart from an empty list.
 */
using IxroTra.CustomControls;
using System.Collections.Generic;
using IxroTra.Models;
using System.Linq;
using Microsoft.Maui.Controls;
using Prism.Navigation;
using System.Threading.Tasks;
using IxroTra.Strings;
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

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsStatusCode : BaseSelectionListSettings, ISelectionListSettings
    {

        #region properties

        /// <summary>
        /// Uses the plain SelectableListItem template, while the equipment type and task lists use
        /// DetailSelectableListItem.
        /// </summary>
        public DataTemplate ItemTemplate => new DataTemplate(typeof(SelectableListItem));

        public SelectionListType SelectionListType => SelectionListType.StatusCode;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public double ItemHeight => 50;

        public bool ShowSelectedItemSection => true;
        public bool ShowSecondarySelectedItemSection => false;

        public string SecondarySelectedItemSectionHeader => string.Empty;
        public string SelectedItemSectionHeader => WorkOrderLocalization.Status;

        public string ListHeader => WorkOrderLocalization.Status_Plural;

        public bool IsSubSelectionNavigationRequired => false;


        #endregion

        #region dependency injected properties
        /// <summary>
        /// Set by the constructor and used by GetItemSourceAsync to fetch the statuses for a
        /// company.
        /// </summary>
        public IStatusService StatusService { get; set; }
        #endregion

        #region events

        public string EditListTitle { get; set; } = WorkOrderLocalization.Status;

        /// <summary>
        /// Has no default, so it stays null until something sets it.
        /// </summary>
        public string EditListSubTitle { get; set; }

        #endregion

        #region properties
        /// <summary>
        /// Defaults to EditNickname, whereas the equipment type list defaults to Edit.
        /// </summary>
        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.EditNickname;

        #endregion

        #region constructors
        public SelectionListSettingsStatusCode(IConnectionService connectionService, IAppSettingService appSettingService, IStatusService statusService, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IStateRestoreService stateRestoreService,ISyncInfoService syncInfoService) : base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, stateRestoreService,syncInfoService)
        {
            StatusService = statusService;
        }
        #endregion

        #region ISelectionListSettings defined properties and methods

        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            var companyCodeToPass = string.Empty;
            // Without a CompanyCode parameter, the statuses are requested with an empty string.
            if (parameters != null && parameters.ContainsKey("CompanyCode"))
            {
                companyCodeToPass = parameters["CompanyCode"].ToString();
            }

            // Read before the branch below, but used only on the fallback path.
            var originalSelections = GetInitialSelectionList<Status>(parameters);
            var items = await StatusService.GetAllStatusForCompanyCode(companyCodeToPass);

            // The current in-list selections take priority. Exists needs at least one non-null
            // entry, so a list made only of nulls falls through to the initial selections.
            if (selectedItemsInList != null && selectedItemsInList.Any() && selectedItemsInList.Exists(item => item != null))
            {
                // The cast assumes every non-null entry in selectedItemsInList is a Status, and
                // any other type throws. Null entries are skipped.
                return items.Select(x => new SelectableListItemViewModel(x, x.StatusCodeDescription,
                    isSelected: selectedItemsInList.Any(s => s != null && ((Status)s).StatusCode == x.StatusCode),
                    null, null, false
                    )).ToList();
            }

            // Fallback path: an item is pre-selected when its StatusCode appears in the initial
            // selections, so a null or empty initial list selects nothing. The trailing arguments
            // match the path above.
            return items.Select(x => new SelectableListItemViewModel(x, x.StatusCodeDescription,
                isSelected: (originalSelections != null && originalSelections.Count > 0 &&
                             originalSelections.Any(s => s.StatusCode == x.StatusCode)),
                null, null, false
                )).ToList();
        }

        public SelectionListType PrimarySelectionListType => SelectionListType.NotSet;

        public SelectionListType SecondarySelectionListType => SelectionListType.NotSet;

        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
            // Passes true as the user-requested flag whatever isUserRequested holds; the pull is
            // identified by EntityItemType.Status.
            syncManager.StartBackgroundPull<IxroTra.Models.Status>(true, new EntityItemIdentifier { ItemType = EntityItemType.Status });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // Added after the base subscriptions, so a successful status sync reaches
            // HandleUpdateEvent below.
            subscriber.Subscribe<StatusSyncSuccessfulEvent, SyncKey>(HandleUpdateEvent);
        }

        /// <summary>
        /// Unlike the other lists, this handler is public. Only StatusSync triggers a refresh.
        /// </summary>
        public void HandleUpdateEvent(SyncKey syncKey)
        {
            if (syncKey == SyncKey.StatusSync)
            {
                // The refresh is queued onto the main thread because it executes a UI command;
                // nothing runs when the command is null.
                MainThreadHelper.BeginInvokeOnMainThread(() => { UpdateListCommand?.Execute(null); });
            }
        }

        /// <summary>
        /// The search box is hidden for this list, although a placeholder and a predicate are still
        /// supplied.
        /// </summary>
        public bool IsSearchVisible => false;

        public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;

        public Func<object, string, bool> SearchPredicate
        {
            get
            {
                return (obj, search) =>
                {
                    // A case-insensitive substring test on StatusCodeDescription only; a null
                    // description never matches, and objects that are not Status always pass.
                    if (obj is Status val) return val.StatusCodeDescription != null && val.StatusCodeDescription.ToLower().Contains(search.ToLower());
                    return true;
                };
            }
        }

        public string EmptyListPlaceHolder
        {
            get
            {
                // The message depends on sync state only when the app is offline and not in demo
                // mode; otherwise the plain no-values text is shown.
                if (!ConnectionService.IsOnline() && !AppSettingService.AppInDemoMode)
                {
                    // Concatenating the enum value gives the key "/Status".
                    var selectionListSynced = IsSelectionListSynced("/" + EntityItemType.Status);
                    if (!selectionListSynced)
                    {
                        return string.Format(IxroTraLocalization.NoValuesNoNetwork, "status");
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
        #endregion


    }
}
