using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using Microsoft.Maui.Devices.Sensors;
using Prism.Navigation;

namespace IxroTra.Tests.App.Jobs1;

/// <summary>The work order detail of 1001 in the demo, opened from the assignment list.</summary>
[Collection(nameof(AppStartCollection))]
public class WorkOrderDetailTests
{
    [RetryFact]
    public async Task Detail_shows_summary_and_tiles_clocks_in_and_out_where_the_device_is_changes_status_and_opens_its_pages()
    {
        var jobs = await Jobs1App.StartDemoAsync();
        try
        {
            Jobs1App.UseDeviceLocation(new Location(45.5152, -122.6784) { Accuracy = 5 });
            var detail = await jobs.OpenWorkOrderAsync("1001");
            Assert.True(await Jobs1App.WaitAsync(() => detail.CustomerName == "Harbor View Apartments" && detail.SummaryNote?.StartsWith("No cooling in unit 4B") == true));
            Assert.True(await Jobs1App.WaitAsync(() => detail.MaterialsCount == 2 && detail.HistoryWorkOrderCount > 0 && detail.LaborHours == 1.5),
                $"materials {detail.MaterialsCount}, history {detail.HistoryWorkOrderCount}, labor {detail.LaborHours}");

            // Clock in, then out: one labor with both times at the device's location, waiting to be pushed.
            var labors = jobs.Resolve<ILaborRepository>();
            var id = detail.WorkOrderData.Id;
            List<Labor> Mine() => labors.GetAllLaborsAsync(id).Result.Where(l => !l.IsSynced).ToList();
            detail.ClockInCommand.Execute(detail.WorkOrderData);
            Assert.True(await Jobs1App.WaitAsync(() => Mine().Any(l => l.IsClockedIn)));
            detail.ClockOutCommand.Execute(detail.WorkOrderData);
            Assert.True(await Jobs1App.WaitAsync(() => Mine().Count == 1 && Mine()[0].DateTimeOut is not null));
            var labor = Mine()[0];
            Assert.Equal(45.5152, labor.Latitude, 4);
            Assert.True(labor.DateTimeIn <= labor.DateTimeOut && labor.DateTimeIn > DateTime.Now.AddMinutes(-1));

            // Change status through the status list: saved on the work order.
            detail.ChangeStatusCommand.Execute(null);
            var statuses = (SelectionListViewModel)(await jobs.PageAsync<SelectionListPage>()).BindingContext;
            await Jobs1App.WaitAsync(() => statuses.ItemSource.Count > 0);
            statuses.ItemSelectedCommand.Execute(statuses.ItemSource.First(i => ((Status)i.Item).StatusFlag == "Arrived"));
            await jobs.PageAsync<WorkOrderDetailPage>();
            Assert.True(await Jobs1App.WaitAsync(() => detail.StatusFlag == "Arrived"));
            Assert.Equal("Arrived", (await jobs.Resolve<IWorkOrderRepository>().Read(id)).StatusFlag);

            // Its assignments, site contacts and sync status pages.
            detail.OpenWorkOderAssignmentsCommand.Execute(null);
            var assignments = (WorkOrderAssignmentsViewModel)(await jobs.PageAsync<WorkOrderAssignmentsPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => assignments.GroupedAssignments?.SelectMany(g => g).Any() == true));
            await jobs.Resolve<INavigationService>().GoBackAsync();
            await jobs.PageAsync<WorkOrderDetailPage>();
            Assert.True(await Jobs1App.WaitAsync(() => detail.CanNavigate && detail.SiteContactsCount > 0), "site contacts " + detail.SiteContactsCount);
            detail.ViewSiteContactsCommand.Execute(null);
            var contacts = (ViewSiteContactsViewModel)(await jobs.PageAsync<ViewSiteContactsPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => contacts.ItemList.Any(c => c.ContactName == "Dana Brooks")));
            await jobs.Resolve<INavigationService>().GoBackAsync();
            await jobs.PageAsync<WorkOrderDetailPage>();
            await Jobs1App.WaitAsync(() => detail.CanNavigate);
            detail.NavigateToSyncStatusPage();
            Assert.IsType<SyncDownloadStatusDetailViewModel>((await jobs.PageAsync<SyncDownloadStatusDetailPage>()).BindingContext);
        }
        finally
        {
            jobs.Close();
        }
    }
}
