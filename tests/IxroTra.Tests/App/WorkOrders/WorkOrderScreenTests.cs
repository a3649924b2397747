/*
 * Taps through the demo's assignment list and work order detail as a user would: sorting, list
 * titles, back navigation, clocking in with job phases and cost types, next and previous, and the
 * syncing list. Helpers hold the shared steps. Shown reads the listed codes, CardAsync finds the
 * row for a code and refreshes once if it is missing, and OpenCardAsync taps that row and waits
 * for the detail. TapPhaseAsync picks a selection list row and returns the page that follows,
 * ClockedIn finds the open unsynced labor, and ShowThroughTomorrowAsync widens the date filter so
 * 1010 is listed. Each test starts its own demo and closes it in finally.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.CustomControls;
using IxroTra.Models;
using IxroTra.Models.Enums;
using IxroTra.Modules.About.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Devices.Sensors;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The assignment list and the work order detail as the user taps them: sort, titles, back, phases.</summary>
[Collection(nameof(AppStartCollection))]
public class WorkOrderScreenTests
{
    /// <summary>
    /// ItemList is copied with ToList before projecting, so callers get a snapshot of the codes in
    /// list order that they can compare or index into.
    /// </summary>
    private static List<string> Shown(AssignmentLandingViewModel list) =>
        list.ItemList.ToList().Select(i => i.Assignment.WorkOrder.WorkOrderCode).ToList();

    /// <summary>The row the list shows for a work order, created as the list creates it when it scrolls into view.</summary>
    private static async Task<(View Row, AssignmentListItemCellViewModel Item)> CardAsync(AssignmentLandingPage page, string code)
    {
        var list = (AssignmentLandingViewModel)page.BindingContext;
        // If the code is not listed within the wait, one pull-to-refresh is run, and the second
        // wait must then succeed; on failure its message lists the codes shown.
        if (!await DemoApp.WaitAsync(() => Shown(list).Contains(code), 20))
        {
            // The first load now and then leaves work orders out; the user pulls to refresh.
            page.FindByName<Syncfusion.Maui.PullToRefresh.SfPullToRefresh>("pullToRefresh").RefreshCommand.Execute(null);
            Assert.True(await DemoApp.WaitAsync(() => Shown(list).Contains(code)), string.Join(",", Shown(list)));
        }

        var item = list.ItemList.First(i => i.Assignment.WorkOrder.WorkOrderCode == code);
        // Row looks up the view for the item in the AssignmentsList's CollectionView, and the item
        // is returned with it so callers can pass it as the command parameter.
        var rows = page.FindByName<SfListView>("AssignmentsList").Find<CollectionView>();
        return (rows.Row(item), item);
    }

    /// <summary>Taps a work order's card on the list; returns its detail page and view model once loaded.</summary>
    private static async Task<(WorkOrderDetailPage Page, WorkOrderDetailViewModel Detail)> OpenCardAsync(DemoApp jobs, AssignmentLandingPage page, string code)
    {
        var (card, item) = await CardAsync(page, code);
        // OpenDetailsCommand is matched with the item as its parameter, so the tap belongs to this
        // card and not to another row.
        card.TapCommand(((AssignmentLandingViewModel)page.BindingContext).OpenDetailsCommand, item, matchParameter: true);
        var detailPage = await jobs.PageAsync<WorkOrderDetailPage>();
        var detail = (WorkOrderDetailViewModel)detailPage.BindingContext;
        // The detail counts as loaded once it shows the code, holds its data and accepts
        // navigation, and callers tap its commands only after that.
        Assert.True(await DemoApp.WaitAsync(() => detail.WorkOrderCode == code && detail.WorkOrderData is not null && detail.CanNavigate));
        return (detailPage, detail);
    }

    /// <summary>The items a selection list page shows.</summary>
    private static List<Phase> ShownIn(SelectionListPage page) =>
        page.FindByName<SfListView>("CreateEditListView").DataSource.Items.Cast<SelectableListItemViewModel>().Select(i => (Phase)i.Item).ToList();

    /// <summary>Taps the row a selection list page shows for the first phase that matches; returns the page that follows.</summary>
    private static async Task<Page> TapPhaseAsync(DemoApp jobs, SelectionListPage page, Func<Phase, bool> match)
    {
        var list = (SelectionListViewModel)page.BindingContext;
        // ItemSource can be null while loading, and the ?. with == true keeps the predicate false
        // until a matching row is listed.
        Assert.True(await DemoApp.WaitAsync(() => list.ItemSource?.Any(i => match((Phase)i.Item)) == true, 20), "the phase is not listed");
        // The first matching item's row is tapped as a user would, not through a command.
        page.FindByName<SfListView>("CreateEditListView").Find<CollectionView>().Row(list.ItemSource.First(i => match((Phase)i.Item))).Tap();
        // The page that follows is whatever becomes current in place of this one; on timeout the
        // message describes the stack.
        Assert.True(await DemoApp.WaitAsync(() => jobs.App.CurrentPage != page, 20), jobs.App.DescribeStack());
        return jobs.App.CurrentPage;
    }

    /// <summary>The technician's labor on a work order, clocked in and not yet sent.</summary>
    private static Labor ClockedIn(DemoApp jobs, Guid workOrderId) =>
        jobs.Resolve<ILaborRepository>().GetAllLaborsAsync(workOrderId).Result.FirstOrDefault(l => !l.IsSynced && l.IsClockedIn);

    /// <summary>The job work order 1010 is scheduled tomorrow: the list's filter is set to today and tomorrow.</summary>
    private static async Task ShowThroughTomorrowAsync(DemoApp jobs, AssignmentLandingViewModel list)
    {
        // The stack must settle before the filter command navigates.
        await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(30));
        list.ChangeFilterCommand.Execute(null);
        var filters = (AssignmentFiltersViewModel)(await jobs.PageAsync<AssignmentFiltersPage>()).BindingContext;
        // The filter page loads the saved filter first.
        await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(30));
        filters.SelectedDateFilterType = DateFilterType.Date;
        filters.ScheduledDateFrom = DateTime.Today;
        // The range runs from today to today plus one day, so a work order scheduled tomorrow
        // falls inside it.
        filters.ScheduledDateTo = DateTime.Today.AddDays(1);
        // RightButton applies the filter, and the list page is awaited next.
        await filters.RightButton();
        await jobs.PageAsync<AssignmentLandingPage>();
    }

    [RetryFact]
    public async Task Sort_button_sorts_the_list_and_the_other_list_is_titled_assigned_to_me()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            Assert.Equal(IxroTraLocalization.HamburgerMenu_OpenAssignments, page.FindByName<IxroTraNavigationBar>("NavigationBar").PageTitle);

            // The sort button opens the sort picker; "work order number" sorts by it, newest first.
            page.TapCommand(list.ChangeSortCommand);
            // ChangeSortCommand shows the sort picker, and tapping the work order number label
            // hides it again.
            var picker = page.FindByName<SortPicker>("sortPicker");
            Assert.True(picker.IsVisible);
            picker.Find<Label>(l => l.AutomationId == "WorkOrderNumber_Sort").Tap();
            Assert.False(picker.IsVisible);
            // The codes must equal their own descending string order, for example 1010, 1006,
            // 1002. More than one code is required so the order check has something to compare.
            Assert.True(await DemoApp.WaitAsync(() => Shown(list).Count > 1 && Shown(list).SequenceEqual(Shown(list).OrderByDescending(c => c))), string.Join(",", Shown(list)));
            // The choice must also be kept in app settings as the current sort.
            Assert.True(await DemoApp.WaitAsync(() => jobs.Resolve<IAppSettingService>().AssignmentListSortOption.CurrentSort == SortOption.WorkOrderNumber));

            // The side menu's "Assigned to Me" list carries its own title.
            var menu = (ContentPage)jobs.App.PageStack.OfType<FlyoutPage>().First().Flyout;
            // The menu is the Flyout of the first FlyoutPage on the stack, and its
            // other-assignments layout is tapped like a user would.
            menu.FindByName<View>("OtherAssignmentMenuLayout").Tap();
            // The wait only accepts an assignment list page in other-assignments mode.
            Assert.True(await DemoApp.WaitAsync(() => jobs.App.CurrentPage is AssignmentLandingPage { BindingContext: AssignmentLandingViewModel { IsLoadingOpenAssignments: false } }));
            var other = (AssignmentLandingPage)jobs.App.CurrentPage;
            Assert.True(await DemoApp.WaitAsync(() => other.FindByName<IxroTraNavigationBar>("NavigationBar").PageTitle == IxroTraLocalization.HamburgerMenu_OtherAssignments),
                other.FindByName<IxroTraNavigationBar>("NavigationBar").PageTitle);
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task Back_from_a_work_order_opened_from_the_open_list_returns_to_that_list()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            var (detailPage, detail) = await OpenCardAsync(jobs, page, "1002");

            detailPage.TapCommand(detail.BackCommand);
            // Back must lead to the very same list page object, still in open assignments mode
            // with its title, and with only the flyout beneath it.
            Assert.True(await DemoApp.WaitAsync(() => jobs.App.CurrentPage is AssignmentLandingPage), jobs.App.DescribeStack());
            Assert.Same(page, jobs.App.CurrentPage);
            Assert.True(list.IsLoadingOpenAssignments);
            Assert.Equal(IxroTraLocalization.HamburgerMenu_OpenAssignments, page.FindByName<IxroTraNavigationBar>("NavigationBar").PageTitle);
            Assert.Equal("NavigationMenuFlyout > AssignmentLandingPage", jobs.App.DescribeStack());
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task Clock_in_on_a_job_work_order_card_lists_the_jobs_labor_phases()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            // 1010 is scheduled tomorrow, so the filter must include tomorrow before its card can
            // be found.
            await ShowThroughTomorrowAsync(jobs, list);
            var (card, item) = await CardAsync(page, "1010");
            // On a job work order's card, Clock In opens the slide menu instead of storing labor.
            card.TapCommand(list.ClockInCommand, item, matchParameter: true);
            Assert.True(await DemoApp.WaitAsync(() => list.ShowSlideMenu));

            page.TapCommand(list.PhaseCostTypeTappedCommand);
            var phasesPage = await jobs.PageAsync<SelectionListPage>();
            var phases = (SelectionListViewModel)phasesPage.BindingContext;
            // The number passed to the wait is larger than the default wait here, and the message
            // says the list stayed empty.
            Assert.True(await DemoApp.WaitAsync(() => phases.ItemSource?.Count > 0, 20), "the phase list is empty");
            var shown = ShownIn(phasesPage);
            // Sorting the codes makes the check independent of list order, and every phase shown
            // must carry cost type L.
            Assert.Equal(new[] { "01-100", "02-200" }, shown.Select(p => p.PhaseCode).OrderBy(c => c));
            Assert.All(shown, p => Assert.Equal("L", p.CostTypeCode));

            // Phase 02-200 picked: the list is back with the slide menu's Clock In on, which stores the labor with it.
            DemoApp.UseDeviceLocation(new Location(45.5152, -122.6784) { Accuracy = 5 });
            // Picking a phase from the card's slide menu returns to the same list page.
            Assert.Same(page, await TapPhaseAsync(jobs, phasesPage, p => p.PhaseCode == "02-200"));
            // Clock In is awaited as enabled before it is tapped.
            Assert.True(await DemoApp.WaitAsync(() => list.ClockInOutEnabled, 10), "Clock In is disabled");
            page.TapCommand(list.ClockInOutJobWorkOrderCommand);
            // The labor is polled for up to 30 seconds. The null-conditional reads keep a missing
            // labor from throwing, so the tuple comparison reports it instead.
            var labor = await UserSteps.WaitForAsync(() => ClockedIn(jobs, item.Assignment.WorkOrderId), l => l is not null, TimeSpan.FromSeconds(30));
            Assert.Equal(("02-200", "L"), (labor?.PhaseCode, labor?.CostTypeCode));
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task Phase_of_a_job_work_order_opens_the_jobs_cost_types_from_the_detail_page()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            await ShowThroughTomorrowAsync(jobs, list);
            var (detailPage, detail) = await OpenCardAsync(jobs, page, "1010");
            // A job work order's detail carries a cost type code, and it is awaited before
            // clocking in.
            Assert.True(await DemoApp.WaitAsync(() => !string.IsNullOrEmpty(detail.CostTypeCode)));

            // Clock In on a job work order opens its slide menu, where the phase is tapped.
            detailPage.TapCommand(detail.ClockInCommand);
            Assert.True(await DemoApp.WaitAsync(() => detail.ShowSlideMenu, 10), "the slide menu is not shown");
            // From the detail the phase step starts with a cost type list, unlike the card's
            // direct phase list.
            detailPage.TapCommand(detail.PhaseCostTypeTappedCommand);
            var costTypesPage = await jobs.PageAsync<SelectionListPage>();
            var costTypes = (SelectionListViewModel)costTypesPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => costTypes.ItemSource?.Count > 0, 20), "the cost type list is empty");
            var shown = ShownIn(costTypesPage);
            Assert.Contains(shown, p => p.CostTypeCode == "L");

            // L, then phase 02-200: the detail shows the phase, and its Clock In, now on, stores the labor with it.
            DemoApp.UseDeviceLocation(new Location(45.5152, -122.6784) { Accuracy = 5 });
            // Choosing cost type L leads to a second selection list, this one of phases.
            var phasesPage = (SelectionListPage)await TapPhaseAsync(jobs, costTypesPage, p => p.CostTypeCode == "L");
            // Picking 02-200 must return to the same detail page.
            Assert.Same(detailPage, await TapPhaseAsync(jobs, phasesPage, p => p.PhaseCode == "02-200"));
            Assert.True(await DemoApp.WaitAsync(() => detail.PhaseDetail?.PhaseCode == "02-200", 10), detail.PhaseCostTypeDetail);
            // The label combines phase code, phase name and cost type as the detail shows them.
            Assert.True(detailPage.Find<Label>(l => l.Text == "02-200 Trim and finish : L").IsShownAndEnabled());
            detailPage.TapCommand(detail.ClockInOutJobWorkOrderCommand);
            var labor = await UserSteps.WaitForAsync(() => ClockedIn(jobs, detail.WorkOrderData.Id), l => l is not null, TimeSpan.FromSeconds(30));
            Assert.Equal(("02-200", "L"), (labor?.PhaseCode, labor?.CostTypeCode));
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task Next_and_previous_on_the_detail_page_open_the_neighbouring_work_orders_of_the_list()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)page.BindingContext;
            var (detailPage, detail) = await OpenCardAsync(jobs, page, "1002");
            var shown = Shown(list);
            // The expected next code is the one after 1002 in the list's current order, so 1002
            // must not be the last listed.
            var next = shown[shown.IndexOf("1002") + 1];
            var title = detailPage.FindByName<IxroTraNavigationBar>("NavigationBar");

            // Next is tapped once it is enabled; the title must then show the next code, and
            // previous must bring 1002 back.
            Assert.True(await DemoApp.WaitAsync(() => detail.IsNextEnabled, 20), "next is disabled");
            detailPage.TapCommand(detail.NextWOTappedCommand);
            Assert.True(await DemoApp.WaitAsync(() => title.PageTitle == next && detail.CanNavigate), title.PageTitle);
            detailPage.TapCommand(detail.PreviousWOTappedCommand);
            Assert.True(await DemoApp.WaitAsync(() => title.PageTitle == "1002" && detail.CanNavigate), title.PageTitle);
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task View_currently_syncing_items_on_the_list_opens_the_syncing_list()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var page = await jobs.PageAsync<AssignmentLandingPage>();
            // The stack must settle before the syncing items command navigates.
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(30));
            page.TapCommand(((AssignmentLandingViewModel)page.BindingContext).ViewSyncingItemsCommand);
            await jobs.PageAsync<CurrentlySyncingListPage>();
            // The syncing list is pushed on top of the assignment list rather than replacing it.
            Assert.Equal("NavigationMenuFlyout > AssignmentLandingPage > CurrentlySyncingListPage", jobs.App.DescribeStack());
        }
        finally
        {
            jobs.Close();
        }
    }
}
