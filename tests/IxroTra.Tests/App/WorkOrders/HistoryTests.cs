/*
 * Drives the demo's work order history through its pages. OpenHistoryAsync opens 1001's detail,
 * taps its History tile and waits until the site's list holds 0902. Each test starts a fresh demo,
 * reuses that helper, and closes the demo in finally. The first test checks that the list holds
 * only the site's other work orders and that 0902's entry shows its labor hours. The second
 * deletes 0902's stored tasks and custom items, opens the entry, starts a history pull, and waits
 * for the entry's tiles to fill again.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Modules.History.ViewModels;
using IxroTra.Modules.History.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The history of a work order's site: the list from the detail's tile, one entry's detail.</summary>
[Collection(nameof(AppStartCollection))]
public class HistoryTests
{
    /// <summary>1001's History tile tapped; returns the list page once it shows 0902.</summary>
    private static async Task<(IxroTra.Modules.Workorder.ViewModels.WorkOrderDetailViewModel, HistoryLandingPage, HistoryLandingViewModel)> OpenHistoryAsync(DemoApp jobs)
    {
        var detail = await jobs.OpenWorkOrderAsync("1001");
        var detailPage = await jobs.PageAsync<WorkOrderDetailPage>();
        // The tile is tapped only after the detail reports a history count above zero and
        // CanNavigate, so the tap lands on a detail that has loaded its history and accepts
        // navigation.
        await DemoApp.WaitAsync(() => detail.HistoryWorkOrderCount > 0 && detail.CanNavigate);
        // The tiles share TileTappedCommand, so matchParameter picks the control whose command
        // parameter is the "HistoryLandingPage" name.
        detailPage.TapCommand(detail.TileTappedCommand, "HistoryLandingPage", matchParameter: true);
        var historyPage = await jobs.PageAsync<HistoryLandingPage>();
        var history = (HistoryLandingViewModel)historyPage.BindingContext;
        // The test fails here if 0902 never shows up, and both tests rely on 0902 being listed
        // when the helper returns.
        Assert.True(await DemoApp.WaitAsync(() => history.ItemList.Any(h => h.WorkOrderCode == "0902")));
        return (detail, historyPage, history);
    }

    [RetryFact]
    public async Task History_tile_lists_the_sites_earlier_work_orders_and_one_opens_with_its_labor_hours()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var (_, historyPage, history) = await OpenHistoryAsync(jobs);
            // Every row must belong to site S-100, and 1001 must be absent, so the list holds the
            // site's other work orders and not the one it was opened from.
            Assert.All(history.ItemList, h => Assert.Equal("S-100", h.HistoryWorkOrder.JobSiteId));
            Assert.DoesNotContain(history.ItemList, h => h.WorkOrderCode == "1001");

            // 0902's row tapped, its detail shows the 2 h of labor the demo recorded on it.
            historyPage.Find<SfListView>().Find<CollectionView>().Row(history.ItemList.First(h => h.WorkOrderCode == "0902"))
                .TapCommand(history.OpenDetailsCommand);
            var entryPage = await jobs.PageAsync<HistoryDetailPage>();
            var entry = (HistoryDetailViewModel)entryPage.BindingContext;
            // The code and a non-empty summary are awaited together so the entry has finished
            // loading, and the message prints what was loaded if the wait times out.
            Assert.True(await DemoApp.WaitAsync(() => entry.WorkOrderCode == "0902" && !string.IsNullOrEmpty(entry.SummaryNote)),
                $"{entry.WorkOrderCode}: {entry.SummaryNote}");
            var hours = entryPage.FindByName<Label>("laborHours");
            // The label text is compared exactly as shown, "2 hours", and the label must also be
            // visible and enabled.
            Assert.True(await DemoApp.WaitAsync(() => hours.Text == "2 hours" && hours.IsShownAndEnabled()), "the labor hours shown: " + hours.Text);
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task History_entry_shows_the_tasks_and_custom_items_pulled_while_it_is_open()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var (detail, historyPage, history) = await OpenHistoryAsync(jobs);
            // The history row carries the work order's Id, which keys both repositories below.
            var id = history.ItemList.First(h => h.WorkOrderCode == "0902").HistoryWorkOrder.Id;

            // The site's pull brought 0902's task and custom item; they go again, as if not pulled yet.
            var tasks = jobs.Resolve<ITaskRepository>();
            var customItems = jobs.Resolve<ICustomItemRepository>();
            // The counts are read with .Result inside the wait's predicate, and exactly one task
            // and one custom item must be stored before anything is deleted.
            Assert.True(await DemoApp.WaitAsync(() => tasks.GetWorkOrderTasksCount(id).Result == 1 && customItems.GetWorkOrderCustomItemsCount(id).Result == 1));
            // Once every stored task and custom item is deleted, any count the tiles show later
            // can only come from the pull this test starts.
            foreach (var task in await tasks.GetWorkOrderTasks(id)) await tasks.Delete(task, default);
            foreach (var item in await customItems.GetWorkOrderCustomItems(id)) await customItems.Delete(item, default);
            Assert.Equal(0, await tasks.GetWorkOrderTasksCount(id));

            historyPage.Find<SfListView>().Find<CollectionView>().Row(history.ItemList.First(h => h.WorkOrderCode == "0902"))
                .TapCommand(history.OpenDetailsCommand);
            var entryPage = await jobs.PageAsync<HistoryDetailPage>();
            var entry = (HistoryDetailViewModel)entryPage.BindingContext;
            // CanViewMaterials is awaited as the sign the entry has loaded, and with no tasks
            // stored the tasks tile must stay hidden.
            Assert.True(await DemoApp.WaitAsync(() => entry.WorkOrderCode == "0902" && entry.CanViewMaterials));
            Assert.False(entryPage.FindByName<View>("tasksQuickView").IsVisible);

            // The site's history is pulled again while the entry is open: its tiles show what came.
            jobs.Resolve<ISyncManager>().StartHistoryBackgroundPull<IxroTra.Models.WorkOrder>(true,
                new EntityItemIdentifier { ParentId = "S-100", ParentItemType = EntityItemType.Site, ItemType = EntityItemType.HistoryWorkOrder },
                false, new List<string> { detail.WorkOrderData.Id.ToString() });
            // The pull above targets history work orders under parent site S-100 and passes 1001's
            // Id in a list. Afterwards both tiles must turn visible with a count of 1.
            Assert.True(await DemoApp.WaitAsync(() => entryPage.FindByName<View>("tasksQuickView").IsVisible && entryPage.FindByName<Label>("tasksCount").Text == "1"),
                "tasks " + entryPage.FindByName<Label>("tasksCount").Text);
            Assert.True(await DemoApp.WaitAsync(() => entryPage.FindByName<View>("customItemsQuickView").IsVisible && entryPage.FindByName<Label>("customItemsCount").Text == "1"),
                "custom items " + entryPage.FindByName<Label>("customItemsCount").Text);
        }
        finally
        {
            jobs.Close();
        }
    }
}
