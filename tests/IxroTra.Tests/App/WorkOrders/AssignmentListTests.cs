/*
 * Runs the demo's assignment list through its view models and pages. It covers status filtering
 * through a filter page and a multi-select list, sorting and its saved direction, search, pull to
 * refresh and opening a work order. It also covers the Done switch with its undo window, on both
 * the open list and the other assignments list. Each test starts the demo, checks what the list
 * shows by work order code, reads stored state from repositories and settings resolved from the
 * demo, and closes the demo in a finally block.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using Prism.Events;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The assignment list of the demo: filter, sort, search, pull to refresh, tap.</summary>
[Collection(nameof(AppStartCollection))]
public class AssignmentListTests
{
    [RetryFact]
    public async Task Filter_sort_search_refresh_and_tap_work_on_the_assignment_list()
    {
        // The demo is closed in finally, so a failed assert does not leave it running.
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            // Codes feeds the failure messages and Shown gives the codes in display order. Both
            // copy the list with ToList before reading it.
            string Codes() => string.Join(",", list.ItemList.ToList().Select(i => i.Assignment.WorkOrder.WorkOrderCode));
            List<string> Shown() => list.ItemList.ToList().Select(i => i.Assignment.WorkOrder.WorkOrderCode).ToList();
            // Both work orders must be on the unfiltered list before any filter is applied.
            Assert.True(await DemoApp.WaitAsync(() => Shown().Contains("1002") && Shown().Contains("1003")), Codes());

            // Filter page -> status list -> "Arrived" -> apply: only 1003 is left.
            list.ChangeFilterCommand.Execute(null);
            var filters = (AssignmentFiltersViewModel)(await jobs.PageAsync<AssignmentFiltersPage>()).BindingContext;
            filters.OpenStatusSelectionCommand.Execute(null);
            var statuses = (SelectionListViewModel)(await jobs.PageAsync<SelectionListPage>()).BindingContext;
            // The status list holds five statuses once it has loaded.
            await DemoApp.WaitAsync(() => statuses.ItemSource.Count == 5);
            // Arrived is ticked in the multi-select list, and CompleteCommand confirms the choice
            // and returns to the filter page.
            statuses.MultiSelectItemSelectedCommand.Execute(statuses.ItemSource.Single(i => ((Status)i.Item).StatusFlag == "Arrived"));
            statuses.CompleteCommand.Execute(null);
            await jobs.PageAsync<AssignmentFiltersPage>();
            // RightButtonCommand applies the filter and returns to the list.
            filters.RightButtonCommand.Execute(null);
            await jobs.PageAsync<AssignmentLandingPage>();
            Assert.True(await DemoApp.WaitAsync(() => Shown().Contains("1003") && !Shown().Contains("1002")), Codes());
            // Every remaining item must have status Arrived, not just 1003.
            Assert.All(list.ItemList.ToList(), i => Assert.Equal("Arrived", i.Assignment.WorkOrder.StatusFlag));
            Assert.True(list.IsFilterActive);

            // Cleared again.
            list.ChangeFilterCommand.Execute(null);
            filters = (AssignmentFiltersViewModel)(await jobs.PageAsync<AssignmentFiltersPage>()).BindingContext;
            // When reopened, the filter page still holds the one status chosen, showing that the
            // filter is kept.
            await DemoApp.WaitAsync(() => filters.SelectedStatuses.Count == 1);
            // Clearing and then applying brings back the full list.
            filters.ClearFiltersCommand.Execute(null);
            filters.RightButtonCommand.Execute(null);
            await jobs.PageAsync<AssignmentLandingPage>();
            Assert.True(await DemoApp.WaitAsync(() => Shown().Contains("1002")), Codes());

            // Sort by work order number, descending.
            list.ChangeSortCommand.Execute(null);
            // The field and direction are set on the view model before SortCommand runs.
            list.CurrentSort = SortOption.WorkOrderNumber;
            list.IsDescendingSort = true;
            list.SortCommand.Execute(null);
            // The shown codes must equal themselves sorted descending, so 1003 comes before 1002.
            Assert.True(await DemoApp.WaitAsync(() => Shown().SequenceEqual(Shown().OrderByDescending(c => c))), Codes());
            Assert.True(Shown().IndexOf("1003") < Shown().IndexOf("1002"), Codes());

            // The same field tapped again in the sort picker: only the direction changes, and it is kept.
            page.TapCommand(list.ChangeSortCommand);
            // Tapping the field already sorted on flips the direction to ascending.
            page.Find<Label>(l => l.AutomationId == "WorkOrderNumber_Sort").Tap();
            Assert.True(await DemoApp.WaitAsync(() => Shown().IndexOf("1002") < Shown().IndexOf("1003")), Codes());
            // The stored sort setting is ascending too, so the new direction is kept.
            Assert.False(jobs.Resolve<IAppSettingService>().AssignmentListSortOption.IsDescendingSort);

            // Search on the summary text.
            page.FindByName<SearchBar>("SearchBar").Text = "boiler";
            // The list view's DataSource items reflect the search, and only work order 1003
            // matches "boiler".
            var shown = page.FindByName<SfListView>("AssignmentsList").DataSource.Items;
            Assert.Equal("1003", Assert.IsType<AssignmentListItemCellViewModel>(Assert.Single(shown)).Assignment.WorkOrder.WorkOrderCode);
            // The search is cleared so later steps see every item.
            page.FindByName<SearchBar>("SearchBar").Text = string.Empty;

            // Pull to refresh pulls the work orders again.
            var pulled = 0;
            // Prism's third argument keeps a strong reference to the lambda so it is not
            // collected. PublisherThread runs the lambda on the thread that publishes the sync
            // success.
            jobs.Resolve<IEventAggregator>().GetEvent<BatchSyncSuccessfulEvent>().Subscribe(_ => pulled++, ThreadOption.PublisherThread, true);
            list.RefreshingCommand.Execute();
            // A count above zero shows that the refresh ran a batch sync.
            Assert.True(await DemoApp.WaitAsync(() => pulled > 0));
            // IsRefreshing must be reset once the sync has succeeded.
            Assert.False(list.IsRefreshing);

            // A tap opens the work order.
            list.OpenDetailsCommand.Execute(list.ItemList.Single(i => i.Assignment.WorkOrder.WorkOrderCode == "1002"));
            var detail = (WorkOrderDetailViewModel)(await jobs.PageAsync<WorkOrderDetailPage>()).BindingContext;
            // The detail page's work order code confirms the tapped assignment was opened.
            Assert.True(await DemoApp.WaitAsync(() => detail.WorkOrderCode == "1002"));
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task A_cards_Done_switch_marks_its_assignment_done_after_the_undo_window()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            // 1002 must be listed before its card is looked up.
            Assert.True(await DemoApp.WaitAsync(() => list.ItemList.Any(i => i.Assignment.WorkOrder.WorkOrderCode == "1002")));
            var item = list.ItemList.First(i => i.Assignment.WorkOrder.WorkOrderCode == "1002");
            // The card is the CollectionView row for the item.
            var card = page.FindByName<SfListView>("AssignmentsList").Find<CollectionView>().Row(item);

            // The switch is shown; the tap lands on the area over it.
            var done = card.Find<SfSwitch>();
            ((Grid)done.Parent).Children.OfType<Grid>().Single().Tap();
            // The tap on the grid over the switch turns it on.
            Assert.True(done.IsOn);
            // The undo strip under the card shows through the undo window.
            var undo = ((Grid)card).Children.OfType<Grid>().First();
            // The first child grid of the card is the undo strip, which is visible right after the
            // tap.
            Assert.True(undo.IsVisible);

            var repository = jobs.Resolve<IAssignmentRepository>();
            // Straight after the tap, the assignment is not yet stored as done.
            Assert.False((await repository.Read(item.Assignment.Id)).IsDone);
            // Done is stored only after the undo window, so the wait is given the longer value of
            // 20.
            Assert.True(await DemoApp.WaitAsync(() => repository.Read(item.Assignment.Id).Result.IsDone, 20));
            // The done assignment then leaves the open list.
            Assert.True(await DemoApp.WaitAsync(() => !list.ItemList.Contains(item), 20));
            // Once saved, the card is back in place and its undo strip is gone.
            Assert.True(await DemoApp.WaitAsync(() => !undo.IsVisible, 5));

            // On the other assignments list the done card's switch marks it not done, and its undo
            // strip says so.
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OtherAssignments);
            // The other assignments page is used only once it is current and its open assignments
            // have finished loading.
            Assert.True(await DemoApp.WaitAsync(() => jobs.App.CurrentPage is AssignmentLandingPage { BindingContext: AssignmentLandingViewModel { IsLoadingOpenAssignments: false } }));
            var otherPage = (AssignmentLandingPage)jobs.App.CurrentPage;
            var other = (AssignmentLandingViewModel)otherPage.BindingContext;
            // The done assignment must appear on this list before its card is looked up.
            Assert.True(await DemoApp.WaitAsync(() => other.ItemList.Any(i => i.Assignment.Id == item.Assignment.Id)));
            var doneCard = otherPage.FindByName<SfListView>("AssignmentsList").Find<CollectionView>().Row(other.ItemList.First(i => i.Assignment.Id == item.Assignment.Id));
            var doneSwitch = doneCard.Find<SfSwitch>();
            ((Grid)doneSwitch.Parent).Children.OfType<Grid>().Single().Tap();
            // On a done card, the same tap turns the switch off.
            Assert.False(doneSwitch.IsOn);
            var undoStrip = ((Grid)doneCard).Children.OfType<Grid>().First();
            Assert.True(undoStrip.IsVisible);
            // The strip's label holds the localized undone message with its undo option.
            Assert.Contains(undoStrip.Descendants().OfType<Label>(), l => l.Text == WorkOrderLocalization.Assignment_UnDoneMessage_WithUndoOption);
            // After the undo window, the assignment is stored as not done.
            Assert.True(await DemoApp.WaitAsync(() => !repository.Read(item.Assignment.Id).Result.IsDone, 20));
        }
        finally
        {
            // The demo is closed even when an assert fails.
            jobs.Close();
        }
    }
}
