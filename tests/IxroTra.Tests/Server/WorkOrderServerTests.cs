using IxroTra.Commons.Interface;
using IxroTra.Host;
using IxroTra.Intro.Views;
using IxroTra.Modules.History.ViewModels;
using IxroTra.Modules.History.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.Strings;
using Microsoft.Maui.Devices.Sensors;
using Prism.Ioc;
using Labor = IxroTra.Models.Labor;

namespace IxroTra.Tests.Server;

/// <summary>
/// The jobs whose result comes from or goes to the server: a server work order's detail, its
/// clock in and out and its site's history; a new work order; sign-out from the menu.
/// </summary>
[Collection("AppStartCollection")]
public class WorkOrderServerTests : ServerAppTests
{
    public WorkOrderServerTests(StandInServer server) : base(server) { }

    private static Task<T> WaitForAsync<T>(Func<T> read, Func<T, bool> done) => ServerApp.WaitForAsync(() => Task.FromResult(read()), done);

    private IxroTra.MVVM.ViewModels.Base.NavigationMenuViewModel Menu =>
        (IxroTra.MVVM.ViewModels.Base.NavigationMenuViewModel)_session.App.PageStack.OfType<FlyoutPage>().First().BindingContext;

    /// <summary>Signs in and waits for the first download to end (the detail's tiles and the default status wait for it).</summary>
    private async Task<IAppSettingService> SignInAsync()
    {
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        var settings = _session.App.Container.Resolve<IAppSettingService>();
        Assert.Equal(100, await WaitForAsync(() => settings.SyncProgressPercentage, p => p == 100));
        return settings;
    }

    [RetryFact]
    public async Task A_server_work_order_shows_its_records_and_site_history_and_its_clock_in_and_out_reach_the_server()
    {
        await SignInAsync();
        LocationStandIn.Current = new Location(43.0718, -70.7626);
        var detail = await _session.OpenWorkOrderAsync("1001");
        // Its tiles count the server's records: 2 labor hours, 1 material, 1 earlier work order at its site.
        var shown = await WaitForAsync(() => $"{detail.CustomerName}, {detail.LaborHours:0.#} h, {detail.MaterialsCount} materials, {detail.HistoryWorkOrderCount} history",
            s => s == "Harbor Properties LLC, 2 h, 1 materials, 1 history");
        Assert.Equal("Harbor Properties LLC, 2 h, 1 materials, 1 history", shown);

        // Clock in: the app pushes the labor at once; clock out once the server has it: pushed with both times and the device's location.
        var known = (await ServerApp.Stored<Labor>(_session.App)).Select(l => l.Id).ToList();
        detail.ClockInCommand.Execute(detail.WorkOrderData);
        var labor = (await ServerApp.WaitForAsync(() => ServerApp.Stored<Labor>(_session.App), l => l.Any(x => !known.Contains(x.Id) && x.IsSynced)))
            .Single(x => !known.Contains(x.Id));
        Assert.NotNull(await ServerApp.WaitForAsync(() => _server.AdminGet($"data/labors/{labor.Id}"), l => l?["dateTimeIn"] != null));
        Assert.True(await WaitForAsync(() => detail.IsClockOutVisible, v => v));
        detail.ClockOutCommand.Execute(detail.WorkOrderData);
        var pushed = await ServerApp.WaitForAsync(() => _server.AdminGet($"data/labors/{labor.Id}"), l => l?["dateTimeOut"] != null);
        Assert.NotNull(pushed?["dateTimeOut"]);
        Assert.Equal(detail.WorkOrderData.Id.ToString(), (string)pushed["workOrderId"]);
        Assert.Equal(43.0718, (double)pushed["latitude"], 4);

        // The site's history: the finished work order 1003 pulled from the server, and its detail.
        Assert.True(await WaitForAsync(() => detail.CanNavigate, c => c));
        detail.TileTappedCommand.Execute("HistoryLandingPage");
        var history = await PageAsync<HistoryLandingPage, HistoryLandingViewModel>();
        var entries = await WaitForAsync(() => history.ItemList.ToList(), h => h.Count > 0);
        Assert.Equal("1003", Assert.Single(entries).WorkOrderCode);
        history.OpenDetailsCommand.Execute(entries[0]);
        var entry = await PageAsync<HistoryDetailPage, HistoryDetailViewModel>();
        Assert.Equal("Replaced the thermostat in suite 210.", await WaitForAsync(() => entry.SummaryNote, s => s == "Replaced the thermostat in suite 210."));
    }

    [RetryFact]
    public async Task A_new_work_order_from_the_menu_reaches_the_server_and_signing_out_shows_the_intro_page()
    {
        var settings = await SignInAsync();
        Menu.NavigateCommand.Execute(IxroTraLocalization.HamburgerMenu_NewWorkOrder);
        var sites = await PageAsync<CreateNewWOLandingPage, CreateNewWOLandingViewModel>();
        var site = (await WaitForAsync(() => sites.ItemList.ToList(), l => l.Any(s => s.SiteCode == "S200"))).First(s => s.SiteCode == "S200");
        sites.SelectSiteCommand.Execute(site.SiteCode);
        var types = await PageAsync<WorkOrderTypePage, WorkOrderTypeViewModel>();
        var type = (await WaitForAsync(() => types.ItemList.ToList(), l => l.Any(t => t.TypeCode == "PM"))).First(t => t.TypeCode == "PM");
        types.WorkOrderTypeSelectedCommand.Execute(type);
        var summary = await PageAsync<AddWorkOrderSummaryPage, AddWorkOrderSummaryViewModel>();
        Assert.NotNull(await WaitForAsync(() => summary.Site, s => s is not null));
        summary.SummaryNote = "Filter change, east wing.";
        summary.RightButtonCommand.Execute(null);

        var detail = await PageAsync<WorkOrderDetailPage, WorkOrderDetailViewModel>();
        var id = (await WaitForAsync(() => detail.WorkOrderData, w => w?.SummaryNote == "Filter change, east wing.")).Id;
        _session.Push();
        var pushed = await ServerApp.WaitForAsync(() => _server.AdminGet($"data/workOrders/{id}"), w => w is not null);
        Assert.Equal(("S200", "PM", "Filter change, east wing."), ((string)pushed?["jobSiteId"], (string)pushed?["typeCode"], (string)pushed?["summaryNote"]));
        Assert.False(string.IsNullOrEmpty((string)pushed["workOrderCode"]));

        // Nothing waits to be pushed once the server has it: sign-out asks nothing and clears the user.
        var sync = _session.App.Container.Resolve<ISyncManager>();
        Assert.False(await ServerApp.WaitForAsync(() => sync.CheckIfAnyPending(), p => !p));
        await _session.WaitForSyncsToEndAsync();
        Menu.NavigateCommand.Execute(IxroTraLocalization.SignOut);
        Assert.NotNull(await _session.App.WaitForPageAsync<IntroPage>(ServerApp.Wait));
        Assert.True(string.IsNullOrEmpty(settings.LoggedInTechnicianCode));
    }
}
