/*
 * Exercises the site equipment list and its edit page on demo work order 1001. The tests add a
 * piece with a type picked from a selection list, edit a location, leave a make list without
 * choosing, and save a year through the navigation bar's button. Each test opens its own session
 * on a fresh temporary directory and confirms results by reading the site equipment repository for
 * the work order's job site.
 */
using IxroTra.Commons.Interface;
using IxroTra.CustomControls;
using IxroTra.Models;
using IxroTra.Modules.SiteEquipments.ViewModels;
using IxroTra.Modules.SiteEquipments.Views;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;

namespace IxroTra.Tests.App.WorkOrderItems;

/// <summary>
/// This class is in the same xUnit collection as the labor tests, so it never runs in parallel with
/// them.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class SiteEquipmentJobTests : IDisposable
{
    /// <summary>
    /// A new directory is made for each test instance and deleted in Dispose, where an IOException
    /// is ignored.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-workorderitems-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Site_equipment_is_added_with_its_type_and_another_piece_is_edited()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var list = (SiteEquipmentListViewModel)(await session.TapTileAsync<SiteEquipmentListPage>("SiteEquipmentListPage")).BindingContext;
        // The site starts with a single piece, RTU-1.
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 1);
        Assert.Equal("RTU-1", list.ItemList.Single().ItemCode);
        // Site equipment is read per job site, so the repository is queried with the work order's
        // JobSiteId.
        var siteCode = session.Detail.WorkOrderData.JobSiteId;
        var repository = session.Resolve<ISiteEquipmentRepository>();

        // Add: code, description, the type from its list, save.
        await WorkOrderSession.WaitForAsync(() => list.CanNavigate, c => c);
        await list.AddSiteEquipmentCommand.ExecuteAsync(null);
        var add = (ViewSiteEquipmentViewModel)(await session.WaitForPageAsync<ViewSiteEquipmentPage>()).BindingContext;
        await WorkOrderSession.WaitForAsync(() => add.SiteEquipment, e => e is not null);
        add.SiteEquipmentCode = "EF-1";
        add.Description = "Exhaust fan";
        // A code and description alone do not enable Save: a type is still needed.
        Assert.False(add.CanSave);
        add.EquipmentTypeTappedCommand.Execute(null);
        var types = (SelectionListViewModel)(await session.WaitForPageAsync<SelectionListPage>()).BindingContext;
        // Items are matched by SystemType. BLR is the code later read back as EquipmentTypeCode.
        var boiler = await WorkOrderSession.WaitForAsync(() => types.ItemSource?.FirstOrDefault(t => (t.Item as SiteEquipmentType)?.SystemType == "BLR"), t => t is not null);
        Assert.NotNull(boiler);
        types.ItemSelectedCommand.Execute(boiler);
        await session.WaitForPageAsync<ViewSiteEquipmentPage>();
        // Save is waited on because it enables only after the chosen type reaches the page.
        await WorkOrderSession.WaitForAsync(() => add.CanSave, c => c);
        Assert.Equal("BLR", add.EquipmentTypeCode);
        await add.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<SiteEquipmentListPage>();
        // The list must show the new piece after save.
        await WorkOrderSession.WaitForAsync(() => list.ItemList?.Count, c => c == 2);
        Assert.Equal(2, list.ItemList.Count);

        var added = (await repository.GetSiteEquipmentForSite(siteCode)).Single(e => e.SiteEquipmentCode == "EF-1");
        // The chosen type is stored as the piece's SystemType.
        Assert.Equal(("Exhaust fan", "BLR"), (added.Description, added.SystemType));
        Assert.True(added.IsPendingSend || added.IsSynced);

        // Edit the rooftop unit's location.
        list.OpenDetailsCommand.Execute(list.ItemList.Single(e => e.ItemCode == "RTU-1"));
        var edit = (ViewSiteEquipmentViewModel)(await session.WaitForPageAsync<ViewSiteEquipmentPage>()).BindingContext;
        // Waiting on the code confirms RTU-1 has loaded before the location is changed.
        await WorkOrderSession.WaitForAsync(() => edit.SiteEquipmentCode, c => c == "RTU-1");
        edit.Location = "North roof";
        Assert.True(edit.CanSave);
        await edit.RightButtonCommand.ExecuteAsync(null);
        await session.WaitForPageAsync<SiteEquipmentListPage>();
        // The new location is read back from the repository for the site.
        Assert.Equal("North roof", (await repository.GetSiteEquipmentForSite(siteCode)).Single(e => e.SiteEquipmentCode == "RTU-1").Location);

        // The added piece, which has no make: its make list opened and left with the back button,
        // nothing chosen, leaves it on its page with still no make and nothing to save.
        await WorkOrderSession.WaitForAsync(() => list.CanNavigate, c => c);
        list.OpenDetailsCommand.Execute(list.ItemList.Single(e => e.ItemCode == "EF-1"));
        var fanPage = await session.WaitForPageAsync<ViewSiteEquipmentPage>();
        var fan = (ViewSiteEquipmentViewModel)fanPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => fan.SiteEquipmentCode, c => c == "EF-1");
        fanPage.TapCommand(fan.MakeTappedCommand);
        var makesPage = await session.WaitForPageAsync<SelectionListPage>();
        var makes = (SelectionListViewModel)makesPage.BindingContext;
        await WorkOrderSession.WaitForAsync(() => makes.ItemSource, s => s is not null);
        // The back button leaves the make list without making a selection.
        makesPage.SendBackButtonPressed();
        // Assert.Same checks that the same page instance comes back, not a new one.
        Assert.Same(fanPage, await session.WaitForPageAsync<ViewSiteEquipmentPage>());
        Assert.True(string.IsNullOrEmpty(fan.Make));
        // Since nothing changed, Save stays disabled.
        Assert.False(fan.CanSave);
    }

    [RetryFact]
    public async Task The_year_typed_on_a_piece_of_site_equipment_is_saved_from_the_navigation_bar()
    {
        var session = await WorkOrderSession.OpenDemoWorkOrderAsync(_dataDirectory, "1001");
        var listPage = await session.TapTileAsync<SiteEquipmentListPage>("SiteEquipmentListPage");
        var list = (SiteEquipmentListViewModel)listPage.BindingContext;
        var rooftop = await WorkOrderSession.WaitForAsync(() => list.ItemList?.SingleOrDefault(e => e.ItemCode == "RTU-1"), e => e is not null);
        Assert.NotNull(rooftop);
        await WorkOrderSession.WaitForAsync(() => list.CanNavigate, c => c);
        // The tap goes to the RTU-1 row of the page's CollectionView, with the row's item as
        // command parameter.
        listPage.Find<CollectionView>().Row(rooftop).TapCommand(list.OpenDetailsCommand, rooftop, matchParameter: true);

        // The page shows the equipment loaded, nothing to save; the year typed in its year box, Save on the navigation bar.
        var page = await session.WaitForPageAsync<ViewSiteEquipmentPage>();
        var edit = (ViewSiteEquipmentViewModel)page.BindingContext;
        // Entries are found by placeholder text, so these lookups depend on the Year, Location and
        // Code placeholders.
        var year = page.Find<Entry>(e => e.Placeholder == "Year");
        var save = page.Find<TintButton>(b => b.Command == edit.RightButtonCommand);
        // The page counts as loaded when the year shows 2016, the location text is not null and
        // Save is still disabled.
        await WorkOrderSession.WaitForAsync(() => year.Text == "2016" && page.Find<Entry>(e => e.Placeholder == "Location").Text != null && !edit.CanSave, l => l);
        Assert.Equal("RTU-1", page.Find<Entry>(e => e.Placeholder == "Code").Text);
        // The wait returns the value it ended on, so false here means the button is disabled.
        Assert.False(await WorkOrderSession.WaitForAsync(() => save.IsEnabled, e => !e));
        // Typing in the box, rather than setting the view model, must enable Save.
        year.Text = "2019";
        Assert.True(await WorkOrderSession.WaitForAsync(() => save.IsEnabled, e => e));
        // The navigation bar button is tapped rather than its command being run directly.
        save.Tap();
        await session.WaitForPageAsync<SiteEquipmentListPage>();

        var saved = (await session.Resolve<ISiteEquipmentRepository>().GetSiteEquipmentForSite(session.Detail.WorkOrderData.JobSiteId)).Single(e => e.SiteEquipmentCode == "RTU-1");
        // The typed text is stored as the integer 2019.
        Assert.Equal(2019, saved.YearInstalled);
    }
}
