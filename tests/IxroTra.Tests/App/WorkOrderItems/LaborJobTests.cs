/*
 * Drives the work order's labor screens end to end on demo work orders, going through their view
 * models and views. It covers adding, re-coding, changing the pay type of and deleting entries,
 * choosing a job cost type and phase, billing extra work, clocking in and out, changing a time in,
 * and opening the list under load. Each test opens a session on its own temporary data directory
 * and moves from the landing page to a technician's entries, then to the edit page and back.
 * Selection lists are answered through their view models' commands, and each navigation is awaited
 * before the next page's binding context is read. Results are checked by reading the labor
 * repository for the work order.
 */
using System.Globalization;
using IxroTra.Commons.Interface;
using IxroTra.CustomControls;
using IxroTra.Models;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.ListView;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// Tests in the same xUnit collection run one at a time, never in parallel with each other.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class LaborJobTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own data directory under
    /// the temp path. The GUID in N format is 32 hex digits with no dashes.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // The recursive delete removes what the session wrote. An IOException, which includes
        // DirectoryNotFoundException for a directory never created, is swallowed so that cleanup
        // does not fail the test.
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Labor_is_added_with_a_billing_code_and_hours_changed_to_another_pay_type_and_deleted()
    {
        // The counts below rely on work order 1001 starting with one entry of 1.5 hours worked:
        // after one add, two entries are expected.
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var landingPage = await session.TapTileAsync<LaborLandingPage>("LaborLandingPage");
        var landing = (LaborLandingViewModel)landingPage.BindingContext;
        // The list fills after the page shows, so the cell with labor is waited for rather than
        // read once.
        var me = await WorkOrderSession.WaitForAsync(() => landing.ItemList?.FirstOrDefault(c => c.IsLaborExists), c => c is not null);
        Assert.NotNull(me);
        // The third argument is a precision, so both values are compared rounded to 3 decimal
        // places.
        Assert.Equal(1.5, landing.HoursWorked, 3);

        // Add time: the technician's entries, then "add", hours worked and billed, save.
        landing.OpenDetailsCommand.Execute(me);
        var singlePage = await session.WaitForPageAsync<SingleTechLaborPage>();
        var single = (SingleTechLaborViewModel)singlePage.BindingContext;
        // Add is issued only once entries are loaded and CanNavigate is true.
        await WorkOrderSession.WaitForAsync(() => single.ItemList?.Count > 0 && single.CanNavigate, c => c);
        await single.AddLaborCommand.ExecuteAsync(null);
        var editPage = await session.WaitForPageAsync<EditLaborPage>();
        var edit = (EditLaborViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.Labor, l => l is not null);
        Assert.True(edit.IsAddLabor);
        // A new entry starts on the REG billing code, and choosing OT from the list must replace
        // it.
        Assert.Equal("REG", edit.BillingCode);
        edit.BillingCodeTappedCommand.Execute(null);
        var codes = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        // Item is cast with as, so list entries that are not a BillingCode give null and are
        // skipped.
        var overtimeCode = await WorkOrderSession.WaitForAsync(() => codes.ItemSource?.FirstOrDefault(i => (i.Item as BillingCode)?.RateCode == "OT"), i => i is not null);
        Assert.NotNull(overtimeCode);
        codes.ItemSelectedCommand.Execute(overtimeCode);
        // Selecting closes the list, and the edit page is awaited before its billing code is
        // checked.
        await session.WaitForPageAsync<EditLaborPage>();
        await WorkOrderSession.WaitForAsync(() => edit.BillingCode, c => c == "OT");
        // Hours worked (2.25) and hours billed (2) are given different values so the stored entry
        // shows that each field is kept apart.
        edit.HoursWorked = 2.25;
        edit.BillingHours = 2;
        await edit.SaveCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<SingleTechLaborPage>();

        var repository = session.Resolve<ILaborRepository>();
        // A count of 2 means the entry that was already there plus the new one. .Result blocks
        // inside the lambda because the wait takes a synchronous value.
        var saved = await WorkOrderSession.WaitForAsync(() => repository.GetAllLaborsAsync(session.Detail.WorkOrderData.Id).Result, l => l.Count == 2);
        // The new entry is found by its hours, with a 0.001 tolerance because Hours is a double.
        var added = Assert.Single(saved, l => Math.Abs(l.Hours - 2.25) < 0.001);
        Assert.Equal(2, added.HoursBilled, 3);
        // Choosing the OT billing code leaves the pay type at R: billing code and pay type are
        // separate fields.
        Assert.Equal(("R", "OT"), (added.PayType, added.LaborBillingCode));
        // Either flag passes, since the entry may still be queued or already pushed when it is
        // read.
        Assert.True(added.IsPendingSend || added.IsSynced, "the new entry is neither queued nor pushed");

        // Change it: another pay type from the list.
        var cell = await WorkOrderSession.WaitForAsync(() => single.ItemList?.FirstOrDefault(c => c.Labor.Id == added.Id), c => c is not null);
        Assert.NotNull(cell);
        single.OpenDetailsCommand.Execute(cell);
        editPage = await session.WaitForPageAsync<EditLaborPage>();
        edit = (EditLaborViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.Labor, l => l is not null);
        edit.ChangePayTypeTappedCommand.Execute(null);
        var listPage = await session.WaitForPageAsync<SelectionListPage>();
        var list = (SelectionListViewModel)listPage.BindingContext;
        // Any pay type other than R is taken. The is PayType check is needed: for any other item
        // the as-cast gives null, and null != "R" would be true.
        var overtime = await WorkOrderSession.WaitForAsync(() => list.ItemSource?.FirstOrDefault(i => (i.Item as PayType)?.PayTypeCode != "R" && i.Item is PayType), i => i is not null);
        Assert.NotNull(overtime);
        list.ItemSelectedCommand.Execute(overtime);
        await session.WaitForPageAsync<EditLaborPage>();
        // The chosen code is read from the item, so the test does not depend on which code the
        // list offers first.
        var newPayType = ((PayType)overtime.Item).PayTypeCode;
        await WorkOrderSession.WaitForAsync(() => edit.PayType, p => p == newPayType);
        Assert.True(edit.CanSave);
        await edit.SaveCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<SingleTechLaborPage>();
        // The stored pay type is read once right after save, with no wait.
        Assert.Equal(newPayType, (await repository.GetAllLaborsAsync(session.Detail.WorkOrderData.Id)).Single(l => l.Id == added.Id).PayType);

        // Delete it, confirming the action sheet.
        cell = await WorkOrderSession.WaitForAsync(() => single.ItemList?.FirstOrDefault(c => c.Labor.Id == added.Id), c => c is not null);
        single.OpenDetailsCommand.Execute(cell);
        editPage = await session.WaitForPageAsync<EditLaborPage>();
        edit = (EditLaborViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.Labor, l => l is not null);
        // Answer supplies the choice for the next action sheet, and its first button is taken as
        // the delete confirmation.
        session.Answer = buttons => buttons.First();
        await edit.DeleteLaborCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<SingleTechLaborPage>();
        // A deleted entry may be gone or still stored with a pending-delete flag, and either
        // passes.
        var left = await WorkOrderSession.WaitForAsync(() => repository.GetAllLaborsAsync(session.Detail.WorkOrderData.Id).Result,
            l => l.All(x => x.Id != added.Id || x.IsPendingDelete));
        // If the entry is still stored, it must carry the pending-delete flag.
        Assert.All(left.Where(l => l.Id == added.Id), l => Assert.True(l.IsPendingDelete));
    }

    [RetryFact]
    public async Task Job_labor_takes_another_cost_type_and_phase_from_the_lists_and_bills_no_hours_at_a_flat_rate()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1010", daysAhead: 1);
        // A work order outside today's list has its labor pulled when it opens; the tile is tapped once it is in.
        await WorkOrderSession.WaitForAsync(() => session.Resolve<ILaborRepository>().GetAllLaborsAsync(session.Detail.WorkOrderData.Id).Result.Count, c => c > 0);
        var landing = (LaborLandingViewModel)(await session.TapTileAsync<LaborLandingPage>("LaborLandingPage")).BindingContext;
        var me = await WorkOrderSession.WaitForAsync(() => landing.ItemList?.FirstOrDefault(c => c.IsLaborExists), c => c is not null);
        Assert.NotNull(me);
        // This is a flat-rate entry: 4 hours worked and none billed.
        Assert.Equal((4.0, 0.0), (landing.HoursWorked, landing.HoursBilled));
        landing.OpenDetailsCommand.Execute(me);
        var single = (SingleTechLaborViewModel)(await session.WaitForPageAsync<SingleTechLaborPage>()).BindingContext;
        var cell = await WorkOrderSession.WaitForAsync(() => single.ItemList?.FirstOrDefault(), c => c is not null);
        Assert.NotNull(cell);
        single.OpenDetailsCommand.Execute(cell);
        var edit = (EditLaborViewModel)(await session.WaitForPageAsync<EditLaborPage>()).BindingContext;
        // The entry loads asynchronously, starting on cost type L and phase 01-100.
        await WorkOrderSession.WaitForAsync(() => edit.CostTypeCode, c => c == "L");
        Assert.Equal("01-100", edit.PhaseCode);

        edit.PhaseCostTypeTappedCommand.Execute(null);
        var costTypes = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        // Each item is a Phase. The cost type codes are ordered so the comparison does not depend
        // on list order, and exactly two are expected.
        var listed = await WorkOrderSession.WaitForAsync(() => costTypes.ItemSource?.Select(i => (i.Item as Phase)?.CostTypeCode).OrderBy(c => c).ToList(), l => l?.Count == 2);
        Assert.Equal(new[] { "L", "M" }, listed);

        // The material cost type, then its phase.
        costTypes.ItemSelectedCommand.Execute(costTypes.ItemSource.First(i => (i.Item as Phase)?.CostTypeCode == "M"));
        // Picking a cost type opens a second selection list with that type's phases, backed by a
        // different view model than the first.
        var phases = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        Assert.NotSame(costTypes, phases);
        var trim = await WorkOrderSession.WaitForAsync(() => phases.ItemSource?.FirstOrDefault(i => (i.Item as Phase)?.PhaseCode == "02-200"), i => i is not null);
        // On failure, the message lists every phase/cost type pair shown, or "none" when the list
        // has no items.
        Assert.True(trim is not null, string.Join(",", phases.ItemSource?.Select(i => (i.Item as Phase)?.PhaseCode + "/" + (i.Item as Phase)?.CostTypeCode) ?? new[] { "none" }));
        phases.ItemSelectedCommand.Execute(trim);
        await session.WaitForPageAsync<EditLaborPage>();
        await WorkOrderSession.WaitForAsync(() => edit.CostTypeCode, c => c == "M");
        Assert.Equal(("M", "02-200"), (edit.CostTypeCode, edit.PhaseCode));
        Assert.True(edit.CanSave);
        await edit.SaveCommand.ExecuteAsync(null);
        var singlePage = await session.WaitForPageAsync<SingleTechLaborPage>();

        // Assert.Single also checks that the edit replaced the one entry rather than adding
        // another.
        var saved = Assert.Single(await session.Resolve<ILaborRepository>().GetAllLaborsAsync(session.Detail.WorkOrderData.Id));
        // Billed hours stay 0 after the change of cost type and phase.
        Assert.Equal(("M", "02-200", 0.0), (saved.CostTypeCode, saved.PhaseCode, saved.HoursBilled));
        Assert.True(saved.IsPendingSend || saved.IsSynced);

        // A new entry on the job starts on the job's first labor phase: its row shows it and Save stores it.
        await WorkOrderSession.WaitForAsync(() => single.CanNavigate, c => c);
        singlePage.TapCommand(single.AddLaborCommand);
        var addPage = await session.WaitForPageAsync<EditLaborPage>();
        var add = (EditLaborViewModel)addPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => add.Labor, l => l is not null);
        // The row text joins the phase code, its description and the cost type code, here 01-100,
        // Rough-in and L.
        Assert.Equal("01-100 Rough-in : L", addPage.FindByName<Label>("PhaseDescription").Text);
        addPage.TapCommand(add.RightButtonCommand);
        await session.WaitForPageAsync<SingleTechLaborPage>();
        // The second entry is the one whose Id differs from the entry saved above.
        var added = await WorkOrderSession.WaitForAsync(() => session.Resolve<ILaborRepository>().GetAllLaborsAsync(session.Detail.WorkOrderData.Id).Result.SingleOrDefault(l => l.Id != saved.Id), l => l is not null);
        Assert.NotNull(added);
        // The new entry takes the job's first labor phase, not the M/02-200 of the entry just
        // saved.
        Assert.Equal(("L", "01-100", "Rough-in"), (added.CostTypeCode, added.PhaseCode, added.PhaseDescription));
    }

    [RetryFact]
    public async Task Flat_rate_labor_at_a_site_switched_to_extra_work_is_stored_billed()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1009", daysAhead: 2);
        var landing = (LaborLandingViewModel)(await session.TapTileAsync<LaborLandingPage>("LaborLandingPage")).BindingContext;
        // While WorkOrder is null the lambda returns null, so the wait keeps going until the work
        // order is loaded.
        var me = await WorkOrderSession.WaitForAsync(() => landing.WorkOrder is null ? null : landing.ItemList?.FirstOrDefault(c => c.IsLoggedInTechnician), c => c is not null);
        Assert.NotNull(me);
        landing.OpenDetailsCommand.Execute(me);
        var singlePage = await session.WaitForPageAsync<SingleTechLaborPage>();
        var single = (SingleTechLaborViewModel)singlePage.BindingContext;
        // Add is tapped only once CanNavigate is true.
        await WorkOrderSession.WaitForAsync(() => single.CanNavigate, c => c);
        singlePage.TapCommand(single.AddLaborCommand);
        var editPage = await session.WaitForPageAsync<EditLaborPage>();
        var edit = (EditLaborViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.Labor, l => l is not null);

        // Hours worked typed in its row, then the Extra work switch the row shows turned on, then Save.
        var hoursWorked = editPage.FindByName<STMNumericEntry>("HoursWorkedText");
        ((View)hoursWorked.Parent).Tap();
        // The text is written in the current culture, so 2.5 is typed as 2,5 where the comma is
        // the decimal separator.
        hoursWorked.Text = 2.5.ToString(CultureInfo.CurrentCulture);
        // The platform Switch inside the Syncfusion SfSwitch is the one checked and toggled.
        var extraWork = editPage.FindByName<SfSwitch>("ExtraWorkSwitch").Find<Switch>();
        // The switch must be shown and enabled before it is toggled.
        Assert.True(await WorkOrderSession.WaitForAsync(() => extraWork.IsShownAndEnabled(), s => s), "the Extra work switch is not shown");
        extraWork.IsToggled = true;
        editPage.TapCommand(edit.RightButtonCommand);
        await session.WaitForPageAsync<SingleTechLaborPage>();

        var saved = await WorkOrderSession.WaitForAsync(() => session.Resolve<ILaborRepository>().GetAllLaborsAsync(session.Detail.WorkOrderData.Id).Result.SingleOrDefault(), l => l is not null);
        Assert.NotNull(saved);
        // Only hours worked were typed, yet billed hours are also 2.5 and BillCustomer is Y: extra
        // work bills the hours worked.
        Assert.Equal(("Y", 2.5, 2.5), (saved.BillCustomer, saved.Hours, saved.HoursBilled));
    }

    /// <summary>The row the labor list shows for a technician, created as the list creates it when it scrolls into view.</summary>
    private static View Row(LaborLandingPage page, LaborLandingItemCellViewModel technician) =>
        page.FindByName<SfListView>("LaborListView").Find<CollectionView>().Row(technician);

    [RetryFact]
    public async Task Clocking_in_and_out_on_a_labor_row_records_a_running_then_a_finished_entry_the_row_opens()
    {
        // SingleOrDefault below holds only with at most one entry, so work order 1002 is expected
        // to have no labor before the clock-in.
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1002");
        var landingPage = await session.TapTileAsync<LaborLandingPage>("LaborLandingPage");
        var landing = (LaborLandingViewModel)landingPage.BindingContext;
        var me = await WorkOrderSession.WaitForAsync(() => landing.WorkOrder is null ? null : landing.ItemList?.FirstOrDefault(c => c.IsLoggedInTechnician), c => c is not null);
        // On failure, the message lists the technician codes the list shows.
        Assert.True(me is not null, string.Join(",", landing.ItemList?.Select(c => c.TechnicianCode) ?? new string[0]));
        var workOrderId = session.Detail.WorkOrderData.Id;
        var repository = session.Resolve<ILaborRepository>();

        // Clock In on the technician's row.
        Row(landingPage, me).TapCommand(landing.ClockInCommand);
        // The wait lasts until clock-in has stored its entry.
        var running = await WorkOrderSession.WaitForAsync(() => repository.GetAllLaborsAsync(workOrderId).Result.SingleOrDefault(), l => l is not null);
        // session.Shown is joined into the message, so a failure reports what the session showed.
        Assert.True(running is not null && running.IsClockedIn, string.Join(" | ", session.Shown));

        // The row now shows Clock Out.
        me = await WorkOrderSession.WaitForAsync(() => landing.ItemList?.FirstOrDefault(c => c.IsLoggedInTechnician && c.IsClockedIn), c => c is not null);
        Assert.NotNull(me);
        Row(landingPage, me).TapCommand(landing.ClockOutCommand);
        // Single() checks that clock-out closed the running entry rather than adding a second one.
        var finished = await WorkOrderSession.WaitForAsync(() => repository.GetAllLaborsAsync(workOrderId).Result.Single(), l => l.IsClockedOut);
        // >= rather than > lets time out equal time in, since clock-in and clock-out follow each
        // other closely.
        Assert.True(finished.IsClockedOut && finished.DateTimeOut >= finished.DateTimeIn, string.Join(" | ", session.Shown));
        Assert.True(finished.IsPendingSend || finished.IsSynced);

        // The row opens the technician's entries, which list it.
        me = landing.ItemList.First(c => c.IsLoggedInTechnician);
        // The cell is passed as the command parameter with matchParameter: true, tying the tap to
        // this technician's row.
        Row(landingPage, me).TapCommand(landing.OpenDetailsCommand, me, matchParameter: true);
        var single = (SingleTechLaborViewModel)(await session.WaitForPageAsync<SingleTechLaborPage>()).BindingContext;
        Assert.NotNull(await WorkOrderSession.WaitForAsync(() => single.ItemList?.FirstOrDefault(c => c.Labor.Id == finished.Id), c => c is not null));
    }

    [RetryFact]
    public async Task The_time_in_of_an_entry_without_a_time_out_is_changed_and_saved()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var landingPage = await session.TapTileAsync<LaborLandingPage>("LaborLandingPage");
        var landing = (LaborLandingViewModel)landingPage.BindingContext;
        var me = await WorkOrderSession.WaitForAsync(() => landing.ItemList?.FirstOrDefault(c => c.IsLaborExists), c => c is not null);
        Row(landingPage, me).TapCommand(landing.OpenDetailsCommand, me, matchParameter: true);
        var singlePage = await session.WaitForPageAsync<SingleTechLaborPage>();
        var single = (SingleTechLaborViewModel)singlePage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => single.ItemList?.Count > 0 && single.CanNavigate, c => c);
        // The Ids present before adding let the new entry be told apart afterwards.
        var before = single.ItemList.Select(c => c.Labor.Id).ToList();

        // An entry with a time in and hours but no time out.
        singlePage.TapCommand(single.AddLaborCommand);
        var editPage = await session.WaitForPageAsync<EditLaborPage>();
        var edit = (EditLaborViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.Labor, l => l is not null);
        // The time in is set to midnight on the picker, and no time out is entered.
        editPage.FindByName<TimePicker>("TimeInPicker").Time = new TimeSpan(0, 0, 0);
        foreach (var name in new[] { "HoursWorkedText", "BillingHoursText" })
        {
            // Both hours boxes get 2, typed in the current culture.
            editPage.FindByName<STMNumericEntry>(name).Text = 2.ToString(CultureInfo.CurrentCulture);
        }

        editPage.TapCommand(edit.RightButtonCommand);
        await session.WaitForPageAsync<SingleTechLaborPage>();
        var cell = await WorkOrderSession.WaitForAsync(() => single.ItemList?.FirstOrDefault(c => !before.Contains(c.Labor.Id)), c => c is not null);

        // Its time in is changed: Save is enabled and the new time is stored.
        single.OpenDetailsCommand.Execute(cell);
        editPage = await session.WaitForPageAsync<EditLaborPage>();
        edit = (EditLaborViewModel)editPage.BindingContext;
        // IsCalculatedHoursWorked is awaited along with the labor, so the entry has loaded before
        // its time changes.
        await WorkOrderSession.WaitForAsync(() => edit.Labor is not null && edit.IsCalculatedHoursWorked, c => c);
        // Moving the time in from 00:00 to 00:30 must by itself enable Save.
        editPage.FindByName<TimePicker>("TimeInPicker").Time = new TimeSpan(0, 30, 0);
        Assert.True(edit.CanSave);
        editPage.TapCommand(edit.RightButtonCommand);
        await session.WaitForPageAsync<SingleTechLaborPage>();
        var saved = (await session.Resolve<ILaborRepository>().GetAllLaborsAsync(session.Detail.WorkOrderData.Id)).Single(l => l.Id == cell.Labor.Id);
        // Only the time of day is compared, which is 00:30 as set on the picker.
        Assert.Equal(new TimeSpan(0, 30, 0), saved.DateTimeIn!.Value.TimeOfDay);
    }

    /// <summary>Keeps every core of the machine busy for half a second, as other work keeps a phone's.</summary>
    private static Task BusyPhone() => Task.WhenAll(Enumerable.Range(0, Environment.ProcessorCount).Select(_ => Task.Run(() =>
    {
        // One task per Environment.ProcessorCount core runs until a deadline 500 ms ahead on the
        // UTC clock.
        var until = DateTime.UtcNow.AddMilliseconds(500);
        // The empty loop spins without yielding, holding its thread and core until the deadline.
        while (DateTime.UtcNow < until) { }
    })));

    [RetryFact]
    public async Task The_labor_page_shows_its_entries_and_clock_in_on_every_opening_on_a_busy_phone()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        // Five openings in a row, each one under load.
        for (var opening = 1; opening <= 5; opening++)
        {
            // The load starts before the tile is tapped and is awaited after, so the page opens
            // while every core spins.
            var busy = BusyPhone();
            var landingPage = await session.TapTileAsync<LaborLandingPage>("LaborLandingPage");
            await busy;
            var landing = (LaborLandingViewModel)landingPage.BindingContext;
            // The 15-second limit allows for the slowed machine. The cell must belong to the
            // logged-in technician, have labor and be editable.
            var me = await UserSteps.WaitForAsync(() => landing.ItemList?.FirstOrDefault(c => c.IsLoggedInTechnician && c.IsLaborExists && c.CanEditLabor),
                c => c is not null, TimeSpan.FromSeconds(15));
            Assert.True(me is not null, $"opening {opening} shows no entries that can be clocked");
            Assert.Equal(1.5, landing.HoursWorked, 3);
            // The row's Clock In button is found by its bound command and must be shown and
            // enabled.
            Assert.True(Row(landingPage, me).Find<Button>(b => b.Command == landing.ClockInCommand).IsShownAndEnabled());
            // Going back to the detail page lets the next pass tap the tile again.
            landingPage.TapCommand(landing.BackCommand);
            await session.WaitForPageAsync<WorkOrderDetailPage>();
        }
    }
}
