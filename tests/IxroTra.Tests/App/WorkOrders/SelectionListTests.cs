/*
 * Three app-level tests drive a selection list page, opened from a work order's detail page or
 * from the assignment filters, and check the outcome in view models and repositories. Each test
 * starts its own demo app and closes it in finally, so the next test starts from a fresh app even
 * when an assertion fails. Tests run through the app's commands and controls rather than through
 * the selection list's internals. Sharing one xUnit collection keeps these app starts from running
 * in parallel with each other.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using IxroTra.CustomControls;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;
using Prism.Events;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.PullToRefresh;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>A selection list asked for by the work order detail: search, pick, the choice back on the work order.</summary>
[Collection(nameof(AppStartCollection))]
public class SelectionListTests
{
    [RetryFact]
    public async Task Customer_list_is_searched_and_the_picked_customer_is_set_on_the_work_order()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            // Both flags are awaited before the command runs, so the tap happens only once the
            // customer can be changed and navigation is allowed.
            await DemoApp.WaitAsync(() => detail.CanEditCustomer && detail.CanNavigate);
            detail.ChangeCustomerTappedCommand.Execute(null);
            var page = await jobs.PageAsync<SelectionListPage>();
            var customers = (SelectionListViewModel)page.BindingContext;
            // The demo data gives two customers; waiting for exactly 2 makes sure the list has
            // finished loading before the search narrows it.
            Assert.True(await DemoApp.WaitAsync(() => customers.ItemSource.Count == 2));

            page.FindByName<SearchBar>("SearchBar").Text = "river";
            // The list view's DataSource items are read rather than ItemSource, because only the
            // DataSource reflects the search filter; Assert.Single then checks that "river"
            // matches just one of the two customers.
            var shown = page.FindByName<SfListView>("CreateEditListView").DataSource.Items.Cast<SelectableListItemViewModel>().ToList();
            var riverside = Assert.Single(shown);
            // Executing the item command is the same as tapping the row; the page is expected to
            // pop back to the work order detail.
            customers.ItemSelectedCommand.Execute(riverside);

            await jobs.PageAsync<WorkOrderDetailPage>();
            var id = detail.WorkOrderData.Id;
            // The pick is checked in storage first, reading the work order by its id inside the
            // poll, and then on the detail view model's displayed name.
            Assert.True(await DemoApp.WaitAsync(() => jobs.Resolve<IWorkOrderRepository>().Read(id).Result.Customer?.CustomerCode == ((Customer)riverside.Item).CustomerCode));
            Assert.True(await DemoApp.WaitAsync(() => detail.CustomerName == ((Customer)riverside.Item).CustomerName), detail.CustomerName);
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task A_pull_on_the_customer_list_downloads_the_customers_again()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            await DemoApp.WaitAsync(() => detail.CanEditCustomer && detail.CanNavigate);
            var downloads = 0;
            // The event counter is incremented with Interlocked because the handler runs on
            // whichever thread publishes the event. The subscription is kept alive strongly so it
            // is not dropped while the test waits.
            jobs.Resolve<IEventAggregator>().GetEvent<CustomerSyncSuccessfulEvent>().Subscribe(_ => Interlocked.Increment(ref downloads), ThreadOption.PublisherThread, true);
            (await jobs.PageAsync<WorkOrderDetailPage>()).TapCommand(detail.ChangeCustomerTappedCommand);
            var page = await jobs.PageAsync<SelectionListPage>();

            // Once the list's own download has ended, a customer changed on the phone is the office's again after a pull.
            Assert.True(await DemoApp.WaitAsync(() => downloads > 0));
            var repository = jobs.Resolve<ICustomerRepository>();
            // The rename is written straight to the repository, standing for a local edit on the
            // phone, which the next download should overwrite.
            var riverside = (await repository.ReadAll(default)).Single(c => c.CustomerName == "Riverside Medical Clinic");
            riverside.CustomerName = "Riverside (old name)";
            await repository.Update(riverside, default);
            // Only the pull-to-refresh that is shown and enabled is taken. Setting IsRefreshing on
            // its inner RefreshView starts the refresh the way a pull gesture would.
            page.Descendants().OfType<SfPullToRefresh>().Single(p => p.IsShownAndEnabled()).Find<RefreshView>().IsRefreshing = true;
            // The office's name coming back proves that the pull downloaded the customers again
            // and replaced the local edit.
            Assert.True(await DemoApp.WaitAsync(() => repository.Read(riverside.CustomerCode).Result.CustomerName == "Riverside Medical Clinic", 30));
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task A_status_unticked_in_the_multi_select_filter_list_is_taken_off_the_filter()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var landing = await jobs.PageAsync<AssignmentLandingPage>();
            landing.TapCommand(((AssignmentLandingViewModel)landing.BindingContext).ChangeFilterCommand);
            var filtersPage = await jobs.PageAsync<AssignmentFiltersPage>();
            var filters = (AssignmentFiltersViewModel)filtersPage.BindingContext;

            // The local function waits for the page stack to settle, then taps the tappable
            // StackLayout of the multi-item selector. It expects the five statuses of the demo
            // data.
            async Task<(SelectionListPage Page, SelectionListViewModel Statuses)> OpenStatusesAsync()
            {
                await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(30));
                filtersPage.Find<MultiItemFilterSelector>().Find<StackLayout>(s => s.GestureRecognizers.Count > 0).Tap();
                var page = await jobs.PageAsync<SelectionListPage>();
                var statuses = (SelectionListViewModel)page.BindingContext;
                Assert.True(await DemoApp.WaitAsync(() => statuses.ItemSource.Count == 5));
                return (page, statuses);
            }

            // Tapping the "Arrived" row in the multi-select CollectionView toggles its tick, the
            // same as a finger would.
            void TapArrived(SelectionListPage page, SelectionListViewModel statuses) =>
                page.FindByName<SfListView>("CreateEditMultiSelectListView").Find<CollectionView>()
                    .Row(statuses.ItemSource.Single(i => ((Status)i.Item).StatusFlag == "Arrived")).Tap();

            // "Arrived" ticked and confirmed: the filter holds it.
            var (listPage, list) = await OpenStatusesAsync();
            TapArrived(listPage, list);
            // The right-hand button confirms the ticks and returns to the filters page.
            listPage.TapCommand(list.RightButtonCommand);
            await jobs.PageAsync<AssignmentFiltersPage>();
            Assert.True(await DemoApp.WaitAsync(() => filters.SelectedStatuses.Count == 1));

            // Opened again with "Arrived" ticked; only that tick taken off: confirm shows and the filter is left with no status.
            (listPage, list) = await OpenStatusesAsync();
            // The reopened list must show the filter's current choice as ticked; otherwise the
            // next tap would add "Arrived" rather than take it away.
            Assert.True(list.ItemSource.Single(i => ((Status)i.Item).StatusFlag == "Arrived").IsSelected);
            TapArrived(listPage, list);
            listPage.TapCommand(list.RightButtonCommand);
            await jobs.PageAsync<AssignmentFiltersPage>();
            Assert.True(await DemoApp.WaitAsync(() => filters.SelectedStatuses.Count == 0), string.Join(",", filters.SelectedStatusesDisplay));
        }
        finally
        {
            jobs.Close();
        }
    }
}
