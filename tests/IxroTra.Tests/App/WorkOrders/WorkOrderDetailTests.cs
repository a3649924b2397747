/*
 * Opens 1001 from the demo's assignment list and checks what its detail loads. It then changes the
 * status through the status list and opens the sync status page. The status change is checked both
 * on the view model and on the work order read back from the repository by its Id.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using Microsoft.Maui.Devices.Sensors;
using Prism.Navigation;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The work order detail of 1001 in the demo, opened from the assignment list.</summary>
[Collection(nameof(AppStartCollection))]
public class WorkOrderDetailTests
{
    [RetryFact]
    public async Task Detail_shows_summary_and_tiles_changes_status_and_opens_its_sync_status()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            Assert.True(await DemoApp.WaitAsync(() => detail.CustomerName == "Harbor View Apartments" && detail.SummaryNote?.StartsWith("No cooling in unit 4B") == true));
            // 1001's demo data must give 2 materials, some history and 1.5 labor hours, and the
            // message prints all three values on timeout.
            Assert.True(await DemoApp.WaitAsync(() => detail.MaterialsCount == 2 && detail.HistoryWorkOrderCount > 0 && detail.LaborHours == 1.5),
                $"materials {detail.MaterialsCount}, history {detail.HistoryWorkOrderCount}, labor {detail.LaborHours}");

            var id = detail.WorkOrderData.Id;

            // Change status through the status list: saved on the work order.
            detail.ChangeStatusCommand.Execute(null);
            var statuses = (SelectionListViewModel)(await jobs.PageAsync<SelectionListPage>()).BindingContext;
            await DemoApp.WaitAsync(() => statuses.ItemSource.Count > 0);
            // The status rows wrap Status objects; selecting the one flagged Arrived returns to
            // the detail page.
            statuses.ItemSelectedCommand.Execute(statuses.ItemSource.First(i => ((Status)i.Item).StatusFlag == "Arrived"));
            await jobs.PageAsync<WorkOrderDetailPage>();
            Assert.True(await DemoApp.WaitAsync(() => detail.StatusFlag == "Arrived"));
            // Reading the work order back shows the new status was saved, not only shown.
            Assert.Equal("Arrived", (await jobs.Resolve<IWorkOrderRepository>().Read(id)).StatusFlag);

            // Its sync status page.
            await DemoApp.WaitAsync(() => detail.CanNavigate);
            // NavigateToSyncStatusPage is called directly on the view model, after the detail
            // accepts navigation again on its return from the status list.
            detail.NavigateToSyncStatusPage();
            Assert.IsType<SyncDownloadStatusDetailViewModel>((await jobs.PageAsync<SyncDownloadStatusDetailPage>()).BindingContext);
        }
        finally
        {
            jobs.Close();
        }
    }
}
