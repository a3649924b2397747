/*
 * Lists a technician's labor records for one item as one row per work date, newest first, each
 * showing the date, the rounded total hours and the record count. GetItemSourceAsync reads the
 * item id and technician code from the navigation parameters and loads the records through
 * LaborService. It groups them by calendar date and marks a row selected when a chosen Labor falls
 * on the same date. Each row carries the first Labor of its group as its item. StartInitialPull
 * starts nothing, so the rows come only from what LaborService returns.
 */
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxroTra.SelectionLists.ViewModels
{
    public class SelectionListSettingsLaborWorkDate : BaseSelectionListSettings, ISelectionListSettings
    {
        public string EditListTitle { get; set; } = WorkOrderLocalization.Select_Date;
        public ILaborService LaborService { get; set; }
        public SelectionListType SelectionListType => SelectionListType.LaborWorkDate;

        public SelectionListType PrimarySelectionListType => SelectionListType.None;

        public SelectionListType SecondarySelectionListType => SelectionListType.None;

        public DataTemplate ItemTemplate
        {
            get
            {
                return new DataTemplate(typeof(SelectableListItem));
            }
        }

        public bool ShowSelectedItemSection => false;
        public bool ShowSecondarySelectedItemSection => false;
        public string SecondarySelectedItemSectionHeader => string.Empty;
        public string SelectedItemSectionHeader => string.Empty;

        public string ListHeader => string.Empty;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public string EditListSubTitle { get; set; }

        public bool IsSearchVisible => false;

        public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;

        public double ItemHeight => 50;

        public Func<object, string, bool> SearchPredicate { get; }

        public string EmptyListPlaceHolder => WorkOrderLocalization.No_Values;

        public PageMode PageModeForLeftButtonType { get; set; } = PageMode.DatesList;

        public bool IsSubSelectionNavigationRequired => false;

        public SelectionListSettingsLaborWorkDate(IConnectionService connectionService,
            IAppSettingService appSettingService, ILaborService laborService, INavigationService navigationService, ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger, IStateRestoreService stateRestoreService, ISyncInfoService syncInfoService) :
            base(connectionService, appSettingService, navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel,
                logger, stateRestoreService, syncInfoService)
        {
            LaborService = laborService;
        }

        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters, List<object> selectedItemsInList = null)
        {
            Guid itemId = Guid.Empty;
            string technicianCode = string.Empty;
            // Parameters may be null; the item id and technician code then keep their defaults of
            // Guid.Empty and an empty string.
            if (parameters != null)
            {
                // ItemId must hold a Guid, or the unboxing cast throws.
                if (parameters.ContainsKey("ItemId"))
                    itemId = (Guid)parameters["ItemId"];
                if (parameters.ContainsKey("TechnicianCode"))
                    technicianCode = parameters["TechnicianCode"].ToString();
            }

            var originalSelections = GetInitialSelectionList<Labor>(parameters);

            var items = await LaborService.GetLaborsForTechnicianAsync(itemId, technicianCode);

            // Ordering by WorkDate?.Date descending puts newer dates first and undated records
            // last, since null sorts below any value. Grouping on the same key ignores time of
            // day, so entries at 8:00 and 14:00 on one day form a single group, and all undated
            // records share one group.
            var groupedItems = items
                .OrderByDescending(x => x.WorkDate?.Date)
                .GroupBy(x => x.WorkDate?.Date).
                ToList();

            if (selectedItemsInList != null && selectedItemsInList.Any())
            {
                // Row text is the date formatted as ddd MMM dd, yyyy in the current culture, then
                // the summed HoursWorked rounded to two places away from zero, then the group
                // size. For example, 2.125 and 3.5 hours total 5.625, shown as 5.63 with a count
                // of 2. An undated group shows an empty date. While the open list has selections,
                // a row is selected if any of them, cast to Labor, has the same date.
                return groupedItems != null ? groupedItems
                .Select(x => new SelectableListItemViewModel(x.FirstOrDefault()!,
                $"{x.ElementAt(0).WorkDate?.Date.ToString("ddd MMM dd, yyyy")}" +
                $"  {WorkOrderLocalization.Total_Hrs_Caps} : {Math.Round(x.Sum(l => l.HoursWorked), 2, MidpointRounding.AwayFromZero).ToString()}" +
                $" , ({x.Count()} {WorkOrderLocalization.Records})",
                selectedItemsInList.Any(s => ((Labor)s).WorkDate?.Date == x.ElementAt(0).WorkDate?.Date)
                )).ToList() : null;
            }

            // Otherwise selection comes from the navigation list, which must be non-empty with a
            // non-null first entry before rows are matched on date.
            return groupedItems != null ? groupedItems
                .Select(x => new SelectableListItemViewModel(x.FirstOrDefault()!,
                $"{x.ElementAt(0).WorkDate?.Date.ToString("ddd MMM dd, yyyy")}" +
                $"  {WorkOrderLocalization.Total_Hrs_Caps} : {Math.Round(x.Sum(l => l.HoursWorked), 2, MidpointRounding.AwayFromZero).ToString()}" +
                $" , ({x.Count()} {WorkOrderLocalization.Records})",
                originalSelections != null && originalSelections.Count > 0 && originalSelections[0] != null && originalSelections.Any(s => s.WorkDate?.Date == x.ElementAt(0).WorkDate?.Date))).ToList() : null;
        }

        /// <summary>
        /// Does nothing, so no background sync is started for this list.
        /// </summary>
        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
        }
    }
}
