using IxroTra.Commons.Interface;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Strings;

namespace IxroTra.Tests.App.Jobs1;

/// <summary>A new work order from the side menu: site, type, summary; saved, listed, waiting to be pushed.</summary>
[Collection(nameof(AppStartCollection))]
public class NewWorkOrderTests
{
    [RetryFact]
    public async Task New_work_order_from_the_menu_is_saved_listed_and_queued_for_push()
    {
        var jobs = await Jobs1App.StartDemoAsync();
        try
        {
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_NewWorkOrder);
            var sites = (CreateNewWOLandingViewModel)(await jobs.PageAsync<CreateNewWOLandingPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => sites.ItemList.Any(s => s.SiteName == "Riverside Clinic")));
            sites.SelectSiteCommand.Execute(sites.ItemList.First(s => s.SiteName == "Riverside Clinic").SiteCode);
            var types = (WorkOrderTypeViewModel)(await jobs.PageAsync<WorkOrderTypePage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => types.ItemList.Any(t => t.TypeCode == "SVC")));
            types.WorkOrderTypeSelectedCommand.Execute(types.ItemList.First(t => t.TypeCode == "SVC"));
            var summary = (AddWorkOrderSummaryViewModel)(await jobs.PageAsync<AddWorkOrderSummaryPage>()).BindingContext;
            await Jobs1App.WaitAsync(() => summary.Site is not null);
            summary.SummaryNote = "Replace the lobby thermostat.";
            summary.RightButtonCommand.Execute(null);

            // The new work order opens, is stored with the site, type and the default status, and waits to be pushed.
            var detail = (WorkOrderDetailViewModel)(await jobs.PageAsync<WorkOrderDetailPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => detail.SummaryNote == "Replace the lobby thermostat."));
            var stored = await jobs.Resolve<IWorkOrderRepository>().Read(detail.WorkOrderData.Id);
            Assert.Equal(("S-300", "SVC", "Open", false), (stored.JobSiteId, stored.TypeCode, stored.StatusFlag, stored.IsSynced));
            Assert.Contains(stored.Id, await jobs.Resolve<IWorkOrderRepository>().GetNewWorkOrdersYetToSync(default));

            // Listed among the open assignments.
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OpenAssignments);
            var list = (AssignmentLandingViewModel)(await jobs.PageAsync<AssignmentLandingPage>()).BindingContext;
            Assert.True(await Jobs1App.WaitAsync(() => list.ItemList.Any(i => i.Assignment.WorkOrderId == stored.Id)));
        }
        finally
        {
            jobs.Close();
        }
    }
}
