/*
 * Creates a work order through the side menu's three steps (site, type, summary) and follows it to
 * its detail page, the repository and the open assignment list. On each page the view model is
 * taken from BindingContext, and its list is awaited before a row is found and its command tapped.
 * The checks rest on the demo's highest work order number being 1010, so the new one must be 1011.
 */
using IxroTra.Commons.Interface;
using IxroTra.CustomControls;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>A new work order from the side menu: site, type, summary; saved, listed, waiting to be pushed.</summary>
[Collection(nameof(AppStartCollection))]
public class NewWorkOrderTests
{
    [RetryFact]
    public async Task New_work_order_from_the_menu_gets_the_next_number_and_is_listed_under_it()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_NewWorkOrder);
            var sitesPage = await jobs.PageAsync<CreateNewWOLandingPage>();
            var sites = (CreateNewWOLandingViewModel)sitesPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => sites.ItemList.Any(s => s.SiteName == "Riverside Clinic")));
            // Looking up the row makes the list create it; the result is unused, and the tap below
            // matches SelectSiteCommand by the site id S-300 as its parameter.
            sitesPage.Find<SfListView>().Find<CollectionView>().Row(sites.ItemList.First(s => s.SiteName == "Riverside Clinic"));
            sitesPage.TapCommand(sites.SelectSiteCommand, "S-300", matchParameter: true);

            var typesPage = await jobs.PageAsync<WorkOrderTypePage>();
            var types = (WorkOrderTypeViewModel)typesPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => types.ItemList.Any(t => t.TypeCode == "SVC")));
            var service = types.ItemList.First(t => t.TypeCode == "SVC");
            typesPage.Find<SfListView>().Find<CollectionView>().Row(service);
            // For the type, the command parameter is the type item itself rather than its code.
            typesPage.TapCommand(types.WorkOrderTypeSelectedCommand, service, matchParameter: true);

            var summaryPage = await jobs.PageAsync<AddWorkOrderSummaryPage>();
            var summary = (AddWorkOrderSummaryViewModel)summaryPage.BindingContext;
            // The editor text is written only after the summary page has received its site.
            await DemoApp.WaitAsync(() => summary.Site is not null);
            summaryPage.Find<Editor>().Text = "Replace the lobby thermostat.";
            // RightButtonCommand ends the flow, and the new work order's detail page is awaited
            // next.
            summaryPage.TapCommand(summary.RightButtonCommand);

            // The new work order opens under the next number after the demo's highest (1010), stored
            // with the site, type and the default status, not yet synced.
            var detailPage = await jobs.PageAsync<WorkOrderDetailPage>();
            var detail = (WorkOrderDetailViewModel)detailPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => detail.SummaryNote == "Replace the lobby thermostat."));
            Assert.True(await DemoApp.WaitAsync(() => detailPage.Find<IxroTraNavigationBar>().PageTitle == "1011"),
                "the detail's title is " + detailPage.Find<IxroTraNavigationBar>().PageTitle);
            // The work order is read back by Id so the check covers what was stored, not only what
            // the detail displays.
            var stored = await jobs.Resolve<IWorkOrderRepository>().Read(detail.WorkOrderData.Id);
            // A single tuple comparison checks code, site, type, status and sync flag together;
            // IsSynced false means it still waits to be pushed.
            Assert.Equal(("1011", "S-300", "SVC", "Open", false), (stored.WorkOrderCode, stored.JobSiteId, stored.TypeCode, stored.StatusFlag, stored.IsSynced));

            // Listed among the open assignments under its number.
            jobs.Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_OpenAssignments);
            var listPage = await jobs.PageAsync<AssignmentLandingPage>();
            var list = (AssignmentLandingViewModel)listPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => list.ItemList.Any(i => i.Assignment.WorkOrderId == stored.Id)));
            var row = listPage.Find<SfListView>().Find<CollectionView>().Row(list.ItemList.First(i => i.Assignment.WorkOrderId == stored.Id));
            // The number must appear among the labels of the row the list builds for the new
            // assignment.
            Assert.Contains(row.Descendants().OfType<Label>(), l => l.Text == "1011");
        }
        finally
        {
            jobs.Close();
        }
    }
}
