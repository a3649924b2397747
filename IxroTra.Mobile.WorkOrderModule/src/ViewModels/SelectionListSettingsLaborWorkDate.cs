/*
 * Builds a selection list of labor work dates for one work order and technician. The display flags
 * are fixed and search is turned off. The item source fetches the technician's labor records,
 * groups them by calendar date with the newest first, and makes one selectable row per date
 * showing total hours and record count. A row is marked selected from the caller's current
 * selection when that is non-empty, otherwise from the initial selection carried in the navigation
 * parameters.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using Syncfusion.XForms.ListView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ILaborService = IxroTra.Mobile.WorkOrderModule.Services.Interfaces.ILaborService;
using IxroTra.Strings;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class SelectionListSettingsLaborWorkDate : BaseSelectionListSettings, ISelectionListSettings
    {
        public SelectionListSettingsLaborWorkDate(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        /// <summary>
        /// Unity fills this by property injection after construction, so it must be set before
        /// GetItemSourceAsync runs.
        /// </summary>
        [Dependency]
        public ILaborService LaborService { get; set; }

        public SelectionListType SelectionListType => SelectionListType.LaborWorkDate;
        public SelectionListType PrimarySelectionListType => SelectionListType.None;
        public SelectionListType SecondarySelectionListType => SelectionListType.None;

        public DataTemplate ItemTemplate =>
            new DataTemplate(typeof(IxroTra.Mobile.Common.Views.Controls.SelectableListItem));

        public bool ShowSelectedItemSection => false;

        public bool ShowSecondarySelectedItemSection => false;

        public string SecondarySelectedItemSectionHeader => string.Empty;

        public string SelectedItemSectionHeader => string.Empty;

        public string ListHeader => string.Empty;

        public bool ShowExpanded => false;

        public bool IsGrouped => false;

        public string EditListTitle { get; set; } = WorkOrderLocalization.Select_Date;

        public string EditListSubTitle { get; set; }

        public bool IsSearchVisible => false;

        public string SearchPlaceHolder => WorkOrderLocalization.SelectionListSearchPlaceHolder;

        public double ItemHeight => 50.0;

        public Func<object, string, bool> SearchPredicate { get; }

        public string EmptyListPlaceHolder => WorkOrderLocalization.No_Values;

        public bool IsSubSelectionNavigationRequired => false;
        /// <summary>
        /// The settable properties can be changed by the host page; the others are fixed for this
        /// list type.
        /// </summary>
        public TeamNavigationBar.LeftButtonType LeftButtonType { get; set; } = TeamNavigationBar.LeftButtonType.Select;

        public async Task<List<SelectableListItemViewModel>> GetItemSourceAsync(INavigationParameters parameters,
            List<object> selectedItemsInList = null)
        {
            // If a parameter key is absent, these defaults are passed to the labor service
            // unchanged.
            var workOrderId = Guid.Empty;
            var technicianCode = string.Empty;
            if (parameters != null)
            {
                // The key is checked before TryGetValue, and parameters is cast to the concrete
                // NavigationParameters type.
                if (parameters.Any(p => p.Key == "ItemId"))
                    ((NavigationParameters)parameters).TryGetValue("ItemId", out workOrderId);
                if (parameters.Any(p => p.Key == "TechnicianCode"))
                    ((NavigationParameters)parameters).TryGetValue("TechnicianCode", out technicianCode);
            }

            IList<IxroTra.Models.Labor> originalSelections = GetInitialSelectionList<IxroTra.Models.Labor>(parameters);

            var labors = await LaborService.GetLaborsForTechnicianAsync(workOrderId, technicianCode);
            // Sorting happens before grouping because GroupBy keeps first-seen order, so groups
            // come out newest date first. Records with no WorkDate share a null key, which sorts
            // last.
            var codes = labors.OrderByDescending(x =>x.WorkDate?.Date)
                .GroupBy(x => x.WorkDate?.Date).ToList();

            if (selectedItemsInList != null && selectedItemsInList.Any())
            {
                // Each row wraps the group's first labor record. For example, three records on one
                // date with 2, 3.5 and 1.5 hours show a total of 7 and a count of 3. A row is
                // selected if any current item, cast to Labor, has the same date.
                return codes.Select(x => new SelectableListItemViewModel
                (x.FirstOrDefault(),  $"{x.ElementAt(0).WorkDate?.Date:ddd MMM dd, yyyy}  { WorkOrderLocalization.Total_Hrs_Caps } : {x.Sum(l => l.HoursWorked).ToString()} , ({x.Count()} {WorkOrderLocalization.Records})", selectedItemsInList.Any(s => ((IxroTra.Models.Labor) s).WorkDate?.Date == x.ElementAt(0).WorkDate?.Date))).ToList();
            }

            // With no current selection, the initial selection from the navigation parameters
            // decides which dates start selected.
            return codes.Select(x => new SelectableListItemViewModel
            (x.FirstOrDefault(), $"{x.ElementAt(0).WorkDate?.Date:ddd MMM dd, yyyy}  { WorkOrderLocalization.Total_Hrs_Caps } : {x.Sum(l => l.HoursWorked).ToString()} , ({x.Count()} {WorkOrderLocalization.Records})", originalSelections !=null && originalSelections.Count > 0 && originalSelections.Any(s => s.WorkDate?.Date == x.ElementAt(0).WorkDate?.Date))).ToList();

        }

        /// <summary>
        /// No sync pull is done here; items come only from GetItemSourceAsync.
        /// </summary>
        public void StartInitialPull(INavigationParameters parameters, ISyncManager syncManager, bool isUserRequested = false)
        {
        }
    }
}
