using IxroTra.Modules.History.ViewModels;
using IxroTra.Modules.History.Views;

namespace IxroTra.Tests.App.Jobs1;

/// <summary>The history of a work order's site: the list from the detail's tile, one entry's detail.</summary>
[Collection(nameof(AppStartCollection))]
public class HistoryTests
{
    [RetryFact]
    public async Task History_tile_lists_the_sites_earlier_work_orders_and_opens_one()
    {
        var jobs = await Jobs1App.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            await Jobs1App.WaitAsync(() => detail.HistoryWorkOrderCount > 0 && detail.CanNavigate);
            detail.TileTappedCommand.Execute("HistoryLandingPage");
            var history = (HistoryLandingViewModel)(await jobs.PageAsync<HistoryLandingPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => history.ItemList.Any(h => h.WorkOrderCode == "0901")));
            Assert.All(history.ItemList, h => Assert.Equal("S-100", h.HistoryWorkOrder.JobSiteId));
            Assert.DoesNotContain(history.ItemList, h => h.WorkOrderCode == "1001");

            history.OpenDetailsCommand.Execute(history.ItemList.First(h => h.WorkOrderCode == "0901"));
            var entry = (HistoryDetailViewModel)(await jobs.PageAsync<HistoryDetailPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => entry.WorkOrderCode == "0901" && !string.IsNullOrEmpty(entry.SummaryNote)),
                $"{entry.WorkOrderCode}: {entry.SummaryNote}");
        }
        finally
        {
            jobs.Close();
        }
    }
}
