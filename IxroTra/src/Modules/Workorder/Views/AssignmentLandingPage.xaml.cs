/*
 * Code-behind for a page that lists assignments, filters that list by the search bar text and
 * writes a count summary into its view model. While the page is visible it listens for
 * AssignmentListChanged and for keyboard height changes. OnAppearing adds both handlers and
 * OnDisappearing removes them, so the two methods must stay paired. FilterList matches the search
 * text, ignoring case, against several text fields of each cell view model. Typing is rejected
 * while the initial sync has no result yet for work orders, and on iOS the pull-to-refresh bottom
 * margin follows the keyboard.
 */
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.MVVM.Views.Base;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.PullToRefresh;
using IxroTra.Strings;
using IxroTra.Modules.Workorder.ViewModels;
namespace IxroTra.Modules.Workorder.Views;

public partial class AssignmentLandingPage : BasePage
{
    public AssignmentLandingPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null until BindingContext holds an AssignmentLandingViewModel, which is why every handler
    /// checks it before use.
    /// </summary>
    AssignmentLandingViewModel ViewModel => BindingContext as AssignmentLandingViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (ViewModel != null)
        {
            // Adding the handlers here and removing them in OnDisappearing keeps list and keyboard
            // updates from reaching a hidden page.
            ViewModel.EventAggregator.GetEvent<AssignmentListChanged>().Subscribe(UpdateAssignmentListForSearchText);
            ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (ViewModel != null)
        {
            ViewModel.EventAggregator.GetEvent<AssignmentListChanged>().Unsubscribe(UpdateAssignmentListForSearchText);
            ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
        }
        // Applies the closed-keyboard margin, because keyboard changes are no longer observed once
        // the handler is removed.
        OnKeyboardHeightChanged(0);
    }

    private void CloseSlideMenuEventHandler(object sender, EventArgs e)
    {
        if (ViewModel != null)
        {
            ViewModel.ShowSlideMenu = false;
            if (ViewModel.CurrentAssignmentViewModel != null)
            {
                // The clock-in request and the menu-closed call apply only when a current
                // assignment is selected.
                ViewModel.CurrentAssignmentViewModel.IsClockInRequested = false;
                ViewModel.HamburgerMenuClosed();
            }
        }
    }

    void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (ViewModel is not null && ViewModel.AppSettingService is not null && ViewModel.AppSettingService.IsInitialSyncInProgress && ViewModel.AppSettingService.InitialSyncEntities != null)
        {
            // A WorkOrder entry with status None means the initial sync has not reported a result
            // for work orders yet, so search is refused.
            if (ViewModel.AppSettingService.InitialSyncEntities.Any(s => s.EntityName == WorkOrderSyncKey.WorkOrder.ToString() && s.Status == SyncResult.None))
            {
                // Clearing the text and focus is posted to the main thread, and the early return
                // skips the filter refresh.
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    SearchBar.Text = string.Empty;
                    SearchBar.Unfocus();
                });
                ViewModel.ShowSearchToastBar();
                ViewModel.SearchPredicate = SearchBar.Text;
                return;
            }
        }

        // Setting Filter and calling RefreshFilter runs FilterList on each item, so
        // DataSource.Items then holds only the matches whose count is used below.
        AssignmentsList.DataSource.Filter = FilterList;
        AssignmentsList.DataSource.RefreshFilter();
        if (ViewModel != null)
        {
            ViewModel.SearchPredicate = SearchBar.Text;
            // Set only for non-empty text with zero matches: "abc" with no hits gives true, and
            // clearing the text gives false.
            ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) && AssignmentsList.DataSource.Items.Count is 0;
            UpdateAssignmentListSummary();
        }

    }

    /// <summary>
    /// Runs when the assignment list changes so new items are filtered again by the current text.
    /// With empty text nothing is done, and any exception is caught and ignored.
    /// </summary>
    private void UpdateAssignmentListForSearchText()
    {
        try
        {
            if (!string.IsNullOrEmpty(SearchBar.Text))
            {
                AssignmentsList.DataSource.Filter = FilterList;
                AssignmentsList.DataSource.RefreshFilter();
                if (ViewModel != null)
                {
                    ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(SearchBar.Text) && AssignmentsList.DataSource.Items.Count is 0;
                    UpdateAssignmentListSummary();
                }
            }
        }
        catch (Exception)
        { }
    }

    private void UpdateAssignmentListSummary()
    {
        if (ViewModel != null)
        {
            if (ViewModel.IsLoadingOpenAssignments)
            {
                // A ScheduledDate in the current filter selects the all-open-work-orders label;
                // otherwise the today's-work label is used.
                string openFilter = ViewModel.CurrentFilter?.ScheduledDate != null ? IxroTraLocalization.AllOpenWorkOrders : IxroTraLocalization.TodaysWork;
                // For example, an active filter and 3 visible items format FilterSummary with the
                // chosen label and 3; without a filter only the count 3 is used.
                ViewModel.AssignmentListSummary = ViewModel.IsFilterActive ? string.Format(WorkOrderLocalization.AssignmentList_FilterSummary, openFilter, AssignmentsList.DataSource.Items.Count) : string.Format(WorkOrderLocalization.AssignmentListSummary, AssignmentsList.DataSource.Items.Count);
            }
            else
            {
                ViewModel.AssignmentListSummary = string.Format(WorkOrderLocalization.OtherAssignmentListSummary, AssignmentsList.DataSource.Items.Count);
            }
        }
    }

    /// <summary>
    /// Returns true to keep an item. A null item is dropped, while non-cell objects and blank
    /// search text keep everything.
    /// </summary>
    private bool FilterList(object obj)
    {
        if (obj != null)
        {
            var assignmentListItemCellViewModel = obj as AssignmentListItemCellViewModel;
            if (SearchBar is null || string.IsNullOrWhiteSpace(SearchBar.Text) || assignmentListItemCellViewModel is null)
            {
                return true;
            }
        
            // An item passes if its Title, AddressHeader, CustomerName or WorkorderCustomerName
            // contains the text. Placeholder values never count as a match.
            if (assignmentListItemCellViewModel is not null
              && (string.IsNullOrEmpty(assignmentListItemCellViewModel.Title) || !assignmentListItemCellViewModel.Title.ToLower().Contains(SearchBar.Text.ToLower()))
              && (string.IsNullOrEmpty(assignmentListItemCellViewModel.AddressHeader) || assignmentListItemCellViewModel.AddressHeader == WorkOrderLocalization.NoSiteLocationPlaceHolder || !assignmentListItemCellViewModel.AddressHeader.ToLower().Contains(SearchBar.Text.ToLower()))
              && (string.IsNullOrEmpty(assignmentListItemCellViewModel.CustomerName) || assignmentListItemCellViewModel.CustomerName == WorkOrderLocalization.NoContactNamePhonePlaceHolder || !assignmentListItemCellViewModel.CustomerName.ToLower().Contains(SearchBar.Text.ToLower()))
              && (string.IsNullOrEmpty(assignmentListItemCellViewModel.WorkorderCustomerName) || !assignmentListItemCellViewModel.WorkorderCustomerName.ToLower().Contains(SearchBar.Text.ToLower())))
            {
                // Reached only when none of those fields matched, so TaskSummary decides. For
                // "pump", a title "Pump repair" keeps the item before this point.
                return !string.IsNullOrEmpty(assignmentListItemCellViewModel.TaskSummary) && assignmentListItemCellViewModel.TaskSummary != WorkOrderLocalization.NoSummaryPlaceHolder && assignmentListItemCellViewModel.TaskSummary.ToLower().Contains(SearchBar.Text.ToLower());
            }
        
            return true;
        }
        return false;
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        if(DeviceInfo.Platform == DevicePlatform.iOS)
        {
            if (keyboardHeight > 0)
            {
                // A 300-unit keyboard gives a 280 bottom margin, and a closed keyboard gives 15.
                pullToRefresh.Margin = new Thickness(0, 0, 0, keyboardHeight - 20);
            }
            else
            {
                pullToRefresh.Margin = new Thickness(0, 0, 0, 15);
            }
        }
    }

    /// <summary>
    /// Handles taps outside the search bar by removing its focus.
    /// </summary>
    private void Tapped_Outside(object? sender, EventArgs? args)
    {
        SearchBar.Unfocus();
    }
}
