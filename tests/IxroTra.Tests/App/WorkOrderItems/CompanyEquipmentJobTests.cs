/*
 * Drives the company equipment pages of demo work order 1001 end to end through their view models
 * and controls, then checks the rows the labor repository holds. Each test opens the work order in
 * its own data folder through WorkOrderSession, waits on a view model flag or list count before
 * each tap, and reads the results back from the repository. The first test adds both demo items
 * and edits one of them. The other two pick the lift by tapping its row: one saves it with hours
 * typed in the menu, and one presses the phone's back button before saving.
 */
using IxroTra.Commons.Interface;
using IxroTra.CustomControls;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.Modules.CompanyEquipment.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// Classes in the same xUnit collection never run in parallel, so these tests never start the app
/// at the same time as the other app tests.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class CompanyEquipmentJobTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so each test gets its own folder,
    /// named with a GUID in its 32-digit form without hyphens.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // An IOException is swallowed so that cleanup can't fail a test; a folder that was never
        // created throws DirectoryNotFoundException, which is an IOException.
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Two_pieces_of_company_equipment_are_added_with_hours_and_one_entry_is_edited()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var landing = (CompanyEquipmentLandingViewModel)(await session.TapTileAsync<CompanyEquipmentLandingPage>("CompanyEquipmentLandingPage")).BindingContext;
        // The add command runs only once the landing page allows navigation, since a tap can
        // otherwise land before the page is ready.
        await WorkOrderSession.WaitForAsync(() => landing.CanNavigate, c => c);

        // Add: the equipment items, both picked, 2.5 hours each, save.
        landing.AddCompanyEquipmentCommand.Execute();
        var add = (AddCompanyEquipmentViewModel)(await session.WaitForPageAsync<AddCompanyEquipmentPage>()).BindingContext;
        // The demo offers two items, LIFT-01 and RECOV-01, and both are picked before Add Hrs.
        await WorkOrderSession.WaitForAsync(() => add.ItemList?.Count, c => c == 2);
        foreach (var item in add.ItemList.ToList())
        {
            add.SelectEquipmentItemCommand.Execute(item);
        }

        await WorkOrderSession.WaitForAsync(() => add.CanAdd, c => c);
        add.AddHrsCommand.Execute(null);
        add.HoursUsed = 2.5m;
        add.SaveCommand.Execute(null);
        await session.WaitForPageAsync<CompanyEquipmentLandingPage>();
        await WorkOrderSession.WaitForAsync(() => landing.ItemList?.Count, c => c == 2);
        // Two entries at 2.5 hours each give the landing total of 5.
        Assert.Equal(5m, landing.TotalCEHours);

        var labors = session.Resolve<ILaborRepository>();
        var workOrderId = session.Detail.WorkOrderData.Id;
        var equipment = await labors.GetWorkOrderCompanyEquipments(workOrderId);
        // Sorting the codes makes the check independent of the order the repository returns them
        // in.
        Assert.Equal(new[] { "LIFT-01", "RECOV-01" }, equipment.Select(l => l.CompanyEquipmentItemCode).OrderBy(c => c));
        // Each row must carry today's date and be either queued to send or already synced.
        Assert.All(equipment, l => Assert.True(l.CompanyEquipmentHours == 2.5m && l.WorkDate == DateTime.Today && (l.IsPendingSend || l.IsSynced)));

        // The lift's entries, one opened and its hours changed.
        landing.CompanyEquipmentDetailCommand.Execute(landing.ItemList.Single(i => i.EquipmentCode == "LIFT-01"));
        var detail = (CompanyEquipmentDetailViewModel)(await session.WaitForPageAsync<CompanyEquipmentDetailPage>()).BindingContext;
        var entry = await WorkOrderSession.WaitForAsync(() => detail.ItemList?.FirstOrDefault(), e => e is not null);
        // The wait hands back the first entry, and this assertion fails the test if no entry ever
        // came.
        Assert.NotNull(entry);
        detail.OpenDetailsCommand.Execute(entry);
        var editPage = await session.WaitForPageAsync<EditCompanyEquipmentPage>();
        var edit = (EditCompanyEquipmentViewModel)editPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => edit.HoursUsed, h => h == 2.5m);

        // A minus and eighteen digits typed in the hours (the value shows as -1E+17): the 2.5 hours come back.
        var hours = editPage.FindByName<STMNumericEntry>("HoursText");
        // The text is set on the control itself, so the check is of what the entry does with it
        // rather than of the view model.
        hours.Text = "-100000000000000000";
        // 2.5 is exact in binary, so comparing the double with == is reliable.
        Assert.Equal(2.5, await WorkOrderSession.WaitForAsync(() => hours.Value, h => h == 2.5));

        edit.HoursUsed = 4m;
        edit.SaveCommand.Execute(null);
        await session.WaitForPageAsync<CompanyEquipmentDetailPage>();
        // The repository is read afresh after the detail page is back, so it reflects the edit's 4
        // hours for the lift.
        Assert.Equal(4m, (await labors.GetWorkOrderCompanyEquipments(workOrderId)).Single(l => l.CompanyEquipmentItemCode == "LIFT-01").CompanyEquipmentHours);
    }

    [RetryFact]
    public async Task Company_equipment_picked_on_the_page_is_added_with_the_hours_typed_in_its_menu()
    {
        var (session, page, add) = await OpenAddPageAsync();
        var lift = add.ItemList.Single(i => i.CompanyEquipmentItemCode == "LIFT-01");
        // The row is found by its bound item, and its label must show the lift's code.
        var row = page.Find<CollectionView>().Row(lift);
        Assert.Equal("LIFT-01", row.Find<Label>().Text);
        // The tap goes through the row's select command with the lift as its parameter.
        row.TapCommand(add.SelectEquipmentItemCommand, lift, matchParameter: true);
        await WorkOrderSession.WaitForAsync(() => add.CanAdd, c => c);
        // Once the lift is picked, the row's tint image is visible.
        Assert.True(row.Find<TintImage>().IsVisible);

        // Add Hrs opens the menu; the hours typed in, its Add saves.
        page.TapCommand(add.AddHrsCommand);
        // The only numeric entry that is shown and enabled is the one in the menu that Add Hrs
        // opened; its double 3.5 is stored as the decimal 3.5.
        page.Find<STMNumericEntry>(e => e.IsShownAndEnabled()).Value = 3.5;
        page.TapCommand(add.SaveCommand);
        await session.WaitForPageAsync<CompanyEquipmentLandingPage>();

        var equipment = await session.Resolve<ILaborRepository>().GetWorkOrderCompanyEquipments(session.Detail.WorkOrderData.Id);
        // Assert.Single fails unless exactly one entry, the lift, was stored.
        var added = Assert.Single(equipment);
        Assert.Equal(("LIFT-01", 3.5m, DateTime.Today), (added.CompanyEquipmentItemCode, added.CompanyEquipmentHours, added.WorkDate));
    }

    [RetryFact]
    public async Task The_phone_back_with_equipment_picked_asks_about_unsaved_changes_and_keeps_the_pick()
    {
        var (session, page, add) = await OpenAddPageAsync();
        var lift = add.ItemList.Single(i => i.CompanyEquipmentItemCode == "LIFT-01");
        page.Find<CollectionView>().Row(lift).TapCommand(add.SelectEquipmentItemCommand, lift, matchParameter: true);
        await WorkOrderSession.WaitForAsync(() => add.CanAdd, c => c);

        // The phone's back button; the prompt is left unanswered.
        ((IWindow)session.App.Window).BackButtonClicked();
        // Shown collects the messages the session displayed, and the wait ends once the prompt has
        // appeared.
        await WorkOrderSession.WaitForAsync(() => session.Shown.Count, c => c > 0);

        // Because nothing answered the prompt, it is the only message shown, the add page stays
        // current and the lift stays picked.
        Assert.Equal(new[] { IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message }, session.Shown);
        Assert.Same(page, session.App.CurrentPage);
        Assert.True(lift.IsSelected);
    }

    /// <summary>The work order's company equipment tile, then the landing page's add control, tapped.</summary>
    private async Task<(WorkOrderSession, AddCompanyEquipmentPage, AddCompanyEquipmentViewModel)> OpenAddPageAsync()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var landingPage = await session.TapTileAsync<CompanyEquipmentLandingPage>("CompanyEquipmentLandingPage");
        var landing = (CompanyEquipmentLandingViewModel)landingPage.BindingContext;
        // The add control is tapped only after its flag is on and the skeleton placeholder is
        // hidden.
        await WorkOrderSession.WaitForAsync(() => landing.CanAddCompanyEquipment && !landing.LoadingState.IsSkeletonVisible, c => c);
        landingPage.TapCommand(landing.AddCompanyEquipmentCommand);
        var page = await session.WaitForPageAsync<AddCompanyEquipmentPage>();
        var add = (AddCompanyEquipmentViewModel)page.BindingContext;
        // Callers rely on both demo items being listed when this returns.
        await WorkOrderSession.WaitForAsync(() => add.ItemList?.Count, c => c == 2);
        return (session, page, add);
    }
}
