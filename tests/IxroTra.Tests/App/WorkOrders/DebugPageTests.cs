/*
 * Starts a headless app directly, chooses the demo on the intro page, opens About from the side
 * menu and taps the version four times to reach the debug page. It flips the debug mode switch and
 * records the page stack. It then sends the app to sleep and starts a second app on the same data
 * folder, expecting the same stack and switch state. Both starts share this one folder, so the
 * state saved by the first start is what the second reads.
 */
using IxroTra.Commons.Interface;
using IxroTra.CommonViews.ViewModels;
using IxroTra.CommonViews.Views;
using IxroTra.Host;
using IxroTra.Intro.Views;
using IxroTra.Modules.About.ViewModels;
using IxroTra.Modules.About.Views;
using IxroTra.Modules.Workorder.Views;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Prism.Ioc;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>Four taps on the version on the About page open the debug page; a start after sleep shows it again.</summary>
[Collection(nameof(AppStartCollection))]
public class DebugPageTests : IDisposable
{
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-debug-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Thirty seconds is the limit for each page wait.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

    public void Dispose()
    {
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Four_taps_on_the_version_open_the_debug_page_which_a_start_after_sleep_shows_again()
    {
        var app = HeadlessApp.Start(_dataDirectory);
        app.TapDemo(await app.WaitForPageAsync<IntroPage>(Wait));
        Assert.NotNull(await app.WaitForPageAsync<AssignmentLandingPage>(Wait));
        var settings = app.Container.Resolve<IAppSettingService>();
        // The first sync must reach 100 percent before the test leaves the list.
        Assert.True(await DemoApp.WaitAsync(() => settings.SyncProgressPercentage == 100));

        var flyout = app.PageStack.OfType<FlyoutPage>().First();
        flyout.IsPresented = true;
        flyout.Flyout.Find<NavigationMenuItem>(m => m.MenuName == IxroTraLocalization.HamburgerMenu_About).Tap();
        var about = await app.WaitForPageAsync<AboutPage>(Wait);
        Assert.True(about is not null, app.DescribeStack());
        // The version command is tapped four times, and the debug page is expected only after the
        // fourth.
        for (var tap = 0; tap < 4; tap++) about.TapCommand(((AboutViewModel)about.BindingContext).VersionNumberTapCommand);

        var debug = await app.WaitForPageAsync<DebugPage>(Wait);
        Assert.True(debug is not null, app.DescribeStack());
        var debugMode = debug.Find<Switch>();
        Assert.True(debugMode.IsShownAndEnabled());
        // Setting the switch to the opposite of the stored setting makes a change whatever the
        // earlier value was, and the setting must follow at once.
        debugMode.IsToggled = !settings.DebugMode;
        Assert.Equal(debugMode.IsToggled, settings.DebugMode);
        // The stack after the change is the one the restart must restore.
        var saved = await app.WaitForStackAsync(Wait);

        await app.SleepAsync();
        var restarted = HeadlessApp.Start(_dataDirectory);
        Assert.True(await restarted.WaitForPageAsync<DebugPage>(Wait) is not null, restarted.DescribeStack());
        // The restarted app's stack must equal the one recorded before sleep, within ten seconds.
        Assert.Equal(saved, await restarted.WaitForStackAsync(TimeSpan.FromSeconds(10)));
        // The switch on the restarted debug page must show the value toggled before sleep.
        Assert.Equal(debugMode.IsToggled, restarted.CurrentPage.Find<Switch>().IsToggled);
    }
}
