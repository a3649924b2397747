using IxroTra.Modules.History.ViewModels;
using IxroTra.Modules.History.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.Jobs1;

/// <summary>The history of a work order's site: the list from the detail's tile, one entry's detail.</summary>
[Collection(nameof(AppStartCollection))]
public class HistoryTests
{
    [RetryFact]
    public async Task History_tile_lists_the_sites_earlier_work_orders_and_one_opens_with_its_labor_hours()
    {
        var jobs = await Jobs1App.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            var detailPage = await jobs.PageAsync<WorkOrderDetailPage>();
            await Jobs1App.WaitAsync(() => detail.HistoryWorkOrderCount > 0 && detail.CanNavigate);
            detailPage.TapCommand(detail.TileTappedCommand, "HistoryLandingPage", matchParameter: true);
            var historyPage = await jobs.PageAsync<HistoryLandingPage>();
            var history = (HistoryLandingViewModel)historyPage.BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => history.ItemList.Any(h => h.WorkOrderCode == "0902")));
            Assert.All(history.ItemList, h => Assert.Equal("S-100", h.HistoryWorkOrder.JobSiteId));
            Assert.DoesNotContain(history.ItemList, h => h.WorkOrderCode == "1001");

            // 0902's row tapped, its detail shows the 2 h of labor the demo recorded on it.
            historyPage.Find<SfListView>().Find<CollectionView>().Row(history.ItemList.First(h => h.WorkOrderCode == "0902"))
                .TapCommand(history.OpenDetailsCommand);
            var entryPage = await jobs.PageAsync<HistoryDetailPage>();
            var entry = (HistoryDetailViewModel)entryPage.BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => entry.WorkOrderCode == "0902" && !string.IsNullOrEmpty(entry.SummaryNote)),
                $"{entry.WorkOrderCode}: {entry.SummaryNote}");
            var hours = entryPage.FindByName<Label>("laborHours");
            Assert.True(await Jobs1App.WaitAsync(() => hours.Text == "2 hours" && hours.IsShownAndEnabled()), "the labor hours shown: " + hours.Text);
        }
        finally
        {
            jobs.Close();
        }
    }
}
