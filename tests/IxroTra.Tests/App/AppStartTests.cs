/*
 * Each test starts the app headless on its own temporary data folder, drives it through view-model
 * commands and UI taps as a user would, and checks which page or page stack appears. Every start
 * within one test reuses the same folder, so a later HeadlessApp.Start reads what an earlier
 * SleepAsync saved. This is how the restore tests chain sleep and start. The tests rely on the
 * intro page coming first, then demo mode leading to the assignment list.
 */
using IxroTra.Tests.App.JobHelpers;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Modules.About.ViewModels;
using IxroTra.Modules.About.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;

namespace IxroTra.Tests.App;

/// <summary>
/// The app started as the host starts it (MauiProgram.CreateMauiApp, window, start), each test in
/// a data folder of its own. The app keeps static state (Application.Current, the Essentials), so
/// these tests run one at a time.
/// </summary>
[Collection(nameof(AppStartCollection))]
public class AppStartTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets a fresh folder and a stack
    /// saved in one test never reaches another.
    /// </summary>
    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-app-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // Cleanup is best effort: DirectoryNotFoundException (a test that never created the
        // folder) and other IOExceptions are swallowed so cleanup cannot fail a test.
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }

    [RetryFact]
    public async Task Start_with_no_one_signed_in_shows_the_intro_page()
    {
        var app = HeadlessApp.Start(_dataDirectory);

        var intro = await app.WaitForPageAsync<IntroPage>(TimeSpan.FromSeconds(30));

        Assert.NotNull(intro);
        Assert.IsType<IntroViewModel>(intro.BindingContext);
    }

    [RetryFact]
    public async Task Demo_mode_on_the_intro_page_shows_the_assignment_list_with_the_demo_work_orders()
    {
        var app = HeadlessApp.Start(_dataDirectory);
        var intro = await app.WaitForPageAsync<IntroPage>(TimeSpan.FromSeconds(30));

        // TapDemo waits up to five seconds for the intro page's start-up work to replace the demo
        // data centre before running the demo command.
        app.TapDemo(intro);

        var list = await app.WaitForPageAsync<AssignmentLandingPage>(TimeSpan.FromSeconds(30));
        Assert.True(list is not null, "The page stack is " + app.DescribeStack());
        var viewModel = Assert.IsType<AssignmentLandingViewModel>(list.BindingContext);
        // The list fills after the page appears, so the codes are read every 100 ms until "1001"
        // shows up. On timeout the last read is returned, so the Assert.Contains below reports
        // what the list did hold.
        var codes = await WaitForAsync(() => viewModel.ItemList?.Select(i => i.Assignment?.WorkOrder?.WorkOrderCode).ToList(),
            c => c?.Contains("1001") == true, TimeSpan.FromSeconds(30));
        Assert.Contains("1001", codes);
    }

    [RetryFact]
    public async Task A_stack_saved_on_sleep_is_restored_on_each_of_three_later_starts()
    {
        var app = HeadlessApp.Start(_dataDirectory);
        var intro = await app.WaitForPageAsync<IntroPage>(TimeSpan.FromSeconds(30));
        app.TapDemo(intro);
        var list = await app.WaitForPageAsync<AssignmentLandingPage>(TimeSpan.FromSeconds(30));
        var viewModel = (AssignmentLandingViewModel)list.BindingContext;
        await app.WaitForStackAsync(TimeSpan.FromSeconds(10));
        // Until CanNavigate is true the read gives null and is retried, so the first item is
        // opened only once the page accepts navigation.
        var first = await WaitForAsync(() => viewModel.CanNavigate ? viewModel.ItemList?.FirstOrDefault() : null, i => i is not null, TimeSpan.FromSeconds(30));
        viewModel.OpenDetailsCommand.Execute(first);
        Assert.True(await app.WaitForPageAsync<WorkOrderDetailPage>(TimeSpan.FromSeconds(30)) is not null, app.DescribeStack());
        // This stack description is what every later start must give back exactly, which covers
        // the whole stack and not only the top page.
        var saved = await app.WaitForStackAsync(TimeSpan.FromSeconds(10));

        // A restored stack is saved again on the next sleep and restored again on the start after it.
        for (var start = 0; start < 3; start++)
        {
            // Pass 0 restores the stack saved here; passes 1 and 2 restore stacks that were
            // themselves restored and then saved again.
            await app.SleepAsync();
            app = HeadlessApp.Start(_dataDirectory);

            Assert.True(await app.WaitForPageAsync<WorkOrderDetailPage>(TimeSpan.FromSeconds(30)) is not null, app.DescribeStack());
            Assert.Equal(saved, await app.WaitForStackAsync(TimeSpan.FromSeconds(10)));
        }
    }

    [RetryFact]
    public async Task A_start_after_the_back_arrow_on_About_shows_the_assignment_list()
    {
        var app = HeadlessApp.Start(_dataDirectory);
        app.TapDemo(await app.WaitForPageAsync<IntroPage>(TimeSpan.FromSeconds(30)));
        Assert.NotNull(await app.WaitForPageAsync<AssignmentLandingPage>(TimeSpan.FromSeconds(30)));
        var flyout = app.PageStack.OfType<FlyoutPage>().First();
        flyout.IsPresented = true;
        // Find searches the flyout's tree for the item with the localized About name. Tap asserts
        // the item is shown and enabled, then clicks it or fires its single-tap recognizers.
        flyout.Flyout.Find<NavigationMenuItem>(m => m.MenuName == IxroTraLocalization.HamburgerMenu_About).Tap();
        var about = await app.WaitForPageAsync<AboutPage>(TimeSpan.FromSeconds(30));
        Assert.True(about is not null, app.DescribeStack());

        // About is a root page of the menu: its back arrow leaves it shown, but the saved stack
        // is then the flyout alone, which cannot be restored.
        about.TapCommand(((AboutViewModel)about.BindingContext).BackCommand);
        await app.WaitForStackAsync(TimeSpan.FromSeconds(10));
        await app.SleepAsync();
        app = HeadlessApp.Start(_dataDirectory);

        Assert.True(await app.WaitForPageAsync<AssignmentLandingPage>(TimeSpan.FromSeconds(30)) is not null, app.DescribeStack());
        Assert.Equal("NavigationMenuFlyout > AssignmentLandingPage", await app.WaitForStackAsync(TimeSpan.FromSeconds(10)));
    }

    /// <summary>
    /// Forwards to UserSteps.WaitForAsync. It retries reads that throw InvalidOperationException
    /// before the deadline and returns the last value on timeout.
    /// </summary>
    private static Task<T> WaitForAsync<T>(Func<T> read, Func<T, bool> done, TimeSpan timeout) =>
        IxroTra.Tests.App.JobHelpers.UserSteps.WaitForAsync(read, done, timeout);
}

/// <summary>
/// Tests in one collection already run one at a time; DisableParallelization also keeps this
/// collection from running alongside any other collection.
/// </summary>
[CollectionDefinition(nameof(AppStartCollection), DisableParallelization = true)]
public class AppStartCollection
{
}
