/*
 * Taps controls on a work order's detail page in the demo and follows where they lead. Each test
 * starts a demo, opens a work order with OpenWorkOrderAsync, taps commands through the page, and
 * waits on view model state or visible controls, closing the demo in finally. Before a bar button
 * is tapped on a newly opened page, the tests wait on the navigation stack. They cover clock in
 * and out storing one labor at a set device location, the status, site contacts and assignments
 * pages with their back or close buttons, a modal page closed through its unsaved-changes prompt,
 * and the payments total.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.Modules.CompanyEquipment.Views;
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.Modules.Payments.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>The work order detail page of 1001 in the demo, used through the controls it shows.</summary>
[Collection(nameof(AppStartCollection))]
public class WorkOrderDetailPageTapTests
{
    [RetryFact]
    public async Task Clock_In_then_Clock_Out_tapped_on_a_plain_work_order_store_one_labor()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            // A fixed device location with an accuracy of 5 is set before clocking, so the stored
            // labor's coordinates can be compared against it.
            DemoApp.UseDeviceLocation(new Location(45.5152, -122.6784) { Accuracy = 5 });
            var detail = await jobs.OpenWorkOrderAsync("1001");
            var page = await jobs.PageAsync<WorkOrderDetailPage>();
            // 1001 is not a job work order, so its Clock In stores labor directly without a phase
            // step.
            Assert.False(detail.IsJobWorkOrder);
            var labors = jobs.Resolve<ILaborRepository>();
            var id = detail.WorkOrderData.Id;
            // Mine re-reads the work order's unsynced labors with .Result on every call, so each
            // wait predicate sees fresh data.
            List<Labor> Mine() => labors.GetAllLaborsAsync(id).Result.Where(l => !l.IsSynced).ToList();

            page.TapCommand(detail.ClockInCommand);
            Assert.True(await DemoApp.WaitAsync(() => Mine().Any(l => l.IsClockedIn)));
            // Clock Out now shows in its place.
            Assert.True(await DemoApp.WaitAsync(() => detail.IsClockOutVisible));
            // The Clock In button is found by its bound command and must be hidden while the labor
            // is clocked in.
            Assert.False(page.Find<Button>(b => b.Command == detail.ClockInCommand).IsVisible);

            page.TapCommand(detail.ClockOutCommand);
            // Exactly one unsynced labor with an out time means Clock Out closed the labor Clock
            // In opened instead of adding a second one.
            Assert.True(await DemoApp.WaitAsync(() => Mine().Count == 1 && Mine()[0].DateTimeOut is not null));
            Assert.True(await DemoApp.WaitAsync(() => page.Find<Button>(b => b.Command == detail.ClockInCommand).IsShownAndEnabled()));
            // Both times at the device's location.
            var labor = Mine()[0];
            // Latitude is compared to 4 decimal places against the location set above.
            Assert.Equal(45.5152, labor.Latitude, 4);
            // The in time must not be after the out time and must fall within the last minute, so
            // the labor comes from this run.
            Assert.True(labor.DateTimeIn <= labor.DateTimeOut && labor.DateTimeIn > DateTime.Now.AddMinutes(-1));
        }
        finally
        {
            jobs.Close();
        }
    }

    [RetryFact]
    public async Task Status_site_contacts_and_assignments_open_from_the_detail_page_and_their_bars_lead_back()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            var page = await jobs.PageAsync<WorkOrderDetailPage>();

            // Status: the status list, left by its bar's back button.
            page.TapCommand(detail.ChangeStatusCommand);
            var statusPage = await jobs.PageAsync<SelectionListPage>();
            var statuses = (SelectionListViewModel)statusPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => statuses.ItemSource.Any(i => ((Status)i.Item).StatusFlag == "Arrived")));
            // The stack is awaited before the back tap, as before every bar button tap in these
            // tests.
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));
            statusPage.TapCommand(statuses.BackCommand);
            await jobs.PageAsync<WorkOrderDetailPage>();
            // Before the next tap the detail must accept navigation and have at least one site
            // contact to show; the message prints the count.
            Assert.True(await DemoApp.WaitAsync(() => detail.CanNavigate && detail.SiteContactsCount > 0), "site contacts " + detail.SiteContactsCount);

            // Site contacts.
            page.TapCommand(detail.ViewSiteContactsCommand);
            var contactsPage = await jobs.PageAsync<ViewSiteContactsPage>();
            var contacts = (ViewSiteContactsViewModel)contactsPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => contacts.ItemList.Any(c => c.ContactName == "Dana Brooks")));
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));
            contactsPage.TapCommand(contacts.BackCommand);
            await jobs.PageAsync<WorkOrderDetailPage>();
            Assert.True(await DemoApp.WaitAsync(() => detail.CanNavigate));

            // Assignments, closed by its bar's close button.
            page.TapCommand(detail.OpenWorkOderAssignmentsCommand);
            var assignmentsPage = await jobs.PageAsync<WorkOrderAssignmentsPage>();
            var assignments = (WorkOrderAssignmentsViewModel)assignmentsPage.BindingContext;
            // GroupedAssignments is flattened and must hold at least one assignment, and the
            // null-conditional keeps the predicate false while it is unset.
            Assert.True(await DemoApp.WaitAsync(() => assignments.GroupedAssignments?.SelectMany(g => g).Any() == true));
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));
            assignmentsPage.TapCommand(assignments.CloseImageClickedCommand);
            await jobs.PageAsync<WorkOrderDetailPage>();
        }
        finally
        {
            jobs.Close();
        }
    }

    /// <summary>
    /// Back on pushed pages (Detail, Navigate), close on a modal one (Modal): the add-equipment
    /// page's close asks about the unsaved selection, discarding goes back.
    /// </summary>
    [RetryFact]
    public async Task Navigation_bar_closes_a_modal_page_through_its_prompt_and_goes_back_to_the_work_order()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1001");
            var page = await jobs.PageAsync<WorkOrderDetailPage>();
            // The stack is awaited before the tile tap, as the landing page's own bar is used
            // later.
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));

            // The tiles share TileTappedCommand, so the page name parameter picks the company
            // equipment tile.
            page.TapCommand(detail.TileTappedCommand, "CompanyEquipmentLandingPage", matchParameter: true);
            var landingPage = await jobs.PageAsync<CompanyEquipmentLandingPage>();
            var landing = (CompanyEquipmentLandingViewModel)landingPage.BindingContext;
            // The add control is a StackLayout whose tap recognizer is bound to
            // AddCompanyEquipmentCommand, and it must be shown and enabled before it is tapped.
            Assert.True(await DemoApp.WaitAsync(() => landing.CanNavigate && landingPage.Descendants().OfType<StackLayout>()
                .Any(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == landing.AddCompanyEquipmentCommand) && s.IsShownAndEnabled())));
            landingPage.TapCommand(landing.AddCompanyEquipmentCommand);
            var addPage = await jobs.PageAsync<AddCompanyEquipmentPage>();
            var add = (AddCompanyEquipmentViewModel)addPage.BindingContext;
            Assert.True(await DemoApp.WaitAsync(() => add.ItemList?.Count > 0));
            // Selecting an equipment item creates the unsaved selection that the close button asks
            // about.
            add.SelectEquipmentItemCommand.Execute(add.ItemList.First());
            Assert.True(await DemoApp.WaitAsync(() => add.CanAdd));
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));

            // Answer picks the Discard button from the prompt, and it must be set before the close
            // tap that raises the prompt.
            jobs.Answer = buttons => buttons.First(b => b.ButtonName == IxroTraLocalization.Discard);
            addPage.TapCommand(add.CloseCommand);
            await jobs.PageAsync<CompanyEquipmentLandingPage>();
            // The recorded alerts must include the unsaved changes message, showing the prompt was
            // raised before the page closed.
            Assert.Contains(jobs.Alerts, a => a.Contains(IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message));
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));

            // The landing page was pushed, so its back button returns to the detail.
            landingPage.TapCommand(landing.BackCommand);
            await jobs.PageAsync<WorkOrderDetailPage>();
        }
        finally
        {
            jobs.Close();
        }
    }

    /// <summary>1003 holds 1 h of labor at 95 and a 75 trip charge.</summary>
    [RetryFact]
    public async Task Payments_tile_shows_the_total_of_the_payments_page_it_opens()
    {
        var jobs = await DemoApp.StartDemoAsync();
        try
        {
            var detail = await jobs.OpenWorkOrderAsync("1003");
            var page = await jobs.PageAsync<WorkOrderDetailPage>();
            var tile = page.FindByName<Grid>("PaymentsLandingTile");
            // The expected amount is 1 h × 95 + 75 = 170, formatted with ToString("C") in the
            // current culture. The message prints the view model's PaymentTotal if the tile never
            // shows it.
            Assert.True(await DemoApp.WaitAsync(() => tile.Descendants().OfType<Label>().Any(l => l.Text == 170.0.ToString("C") && l.IsShownAndEnabled()), 30),
                "the tile shows " + detail.PaymentTotal);
            await jobs.App.WaitForStackAsync(TimeSpan.FromSeconds(20));

            page.TapCommand(detail.TileTappedCommand, "PaymentsLandingPage", matchParameter: true);
            var payments = (PaymentsLandingViewModel)(await jobs.PageAsync<PaymentsLandingPage>()).BindingContext;
            // The payments page must reach the same 170 that the tile shows.
            Assert.True(await DemoApp.WaitAsync(() => payments.TotalPrice == 170, 30), "the payments page shows " + payments.TotalPrice);
        }
        finally
        {
            jobs.Close();
        }
    }
}
