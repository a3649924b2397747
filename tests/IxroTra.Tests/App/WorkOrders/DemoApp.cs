using IxroTra.Tests.App.JobHelpers;
using System.Diagnostics;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using Microsoft.Maui.Devices.Sensors;
using Prism.Ioc;
using Prism.Services;

namespace IxroTra.Tests.App.WorkOrders;

/// <summary>
/// The app from its start in demo mode, at the assignment list, with alerts answered by the test
/// (headless MAUI alerts never complete) and Prism's navigation failures collected.
/// </summary>
internal sealed class DemoApp : IAlertPopupService, IPageDialogService
{
    private readonly NavigationTrace _trace = new();

    public HeadlessApp App { get; private set; }

    public string DataDirectory { get; } = Path.Combine(Path.GetTempPath(), "ixrotra-workorders-" + Guid.NewGuid().ToString("N"));

    /// <summary>Titles and messages of the alerts shown, in order.</summary>
    public List<string> Alerts { get; } = new();

    /// <summary>Picks the button of an alert (default: the first).</summary>
    public Func<IReadOnlyList<AlertButton>, AlertButton> Answer { get; set; } = b => b.FirstOrDefault();

    public IReadOnlyList<string> NavigationFailures => _trace.Lines;

    public static async Task<DemoApp> StartDemoAsync()
    {
        var jobs = new DemoApp();
        Trace.Listeners.Add(jobs._trace);
        jobs.App = HeadlessApp.Start(jobs.DataDirectory);
        var registry = (IContainerRegistry)jobs.App.Container;
        registry.RegisterInstance<IAlertPopupService>(jobs);
        registry.RegisterInstance<IPageDialogService>(jobs);
        var intro = await jobs.App.WaitForPageAsync<IntroPage>(TimeSpan.FromSeconds(30));
        jobs.App.TapDemo(intro);
        var list = await jobs.App.WaitForPageAsync<AssignmentLandingPage>(TimeSpan.FromSeconds(30));
        Assert.True(list is not null, "The page stack is " + jobs.App.DescribeStack() + "; " + string.Join("\n", jobs.NavigationFailures.Where(l => l.Contains("Exception"))));
        var viewModel = (AssignmentLandingViewModel)list.BindingContext;
        await WaitAsync(() => viewModel.ItemList.Count > 0);
        // The first download finishes before the test goes on (and so before a later start).
        var settings = jobs.Resolve<IAppSettingService>();
        await WaitAsync(() => settings.SyncProgressPercentage == 100);
        return jobs;
    }

    /// <summary>The side menu's view model (the flyout's binding context).</summary>
    public IxroTra.MVVM.ViewModels.Base.NavigationMenuViewModel Menu =>
        (IxroTra.MVVM.ViewModels.Base.NavigationMenuViewModel)App.PageStack.OfType<FlyoutPage>().First().BindingContext;

    public T Resolve<T>() => App.Container.Resolve<T>();

    public async Task<TPage> PageAsync<TPage>(int seconds = 20) where TPage : Page
    {
        var page = await App.WaitForPageAsync<TPage>(TimeSpan.FromSeconds(seconds));
        Assert.True(page is not null, $"Expected {typeof(TPage).Name}; the page stack is {App.DescribeStack()}; {string.Join("; ", NavigationFailures.TakeLast(5))}");
        return page;
    }

    public static async Task<bool> WaitAsync(Func<bool> done, int seconds = 60) =>
        await UserSteps.WaitForAsync(done, d => d, TimeSpan.FromSeconds(seconds));

    /// <summary>Opens a work order from the assignment list as a tap does; returns its view model once loaded.</summary>
    public async Task<WorkOrderDetailViewModel> OpenWorkOrderAsync(string code)
    {
        var list = (AssignmentLandingViewModel)(await PageAsync<AssignmentLandingPage>()).BindingContext;
        if (!await WaitAsync(() => list.ItemList.Any(i => i.Assignment.WorkOrder.WorkOrderCode == code)))
        {
            // The first load now and then leaves work orders out; the user pulls to refresh.
            list.RefreshingCommand.Execute();
            await WaitAsync(() => list.ItemList.Any(i => i.Assignment.WorkOrder.WorkOrderCode == code));
        }

        list.OpenDetailsCommand.Execute(list.ItemList.First(i => i.Assignment.WorkOrder.WorkOrderCode == code));
        var detail = (WorkOrderDetailViewModel)(await PageAsync<WorkOrderDetailPage>()).BindingContext;
        Assert.True(await WaitAsync(() => detail.WorkOrderCode == code && detail.WorkOrderData is not null), "work order " + detail.WorkOrderCode);
        return detail;
    }

    /// <summary>The device's location as the host's location service reports it.</summary>
    public static void UseDeviceLocation(Location location) => IxroTra.Host.LocationStandIn.Current = location;

    /// <summary>
    /// Leaves the app on its assignment list (pages pushed since are destroyed, so they stop
    /// listening to syncs) and stops collecting navigation failures.
    /// </summary>
    public void Close()
    {
        if (App?.PageStack.OfType<FlyoutPage>().Any() == true && App.DescribeStack() != "NavigationMenuFlyout > AssignmentLandingPage")
        {
            Menu.CanNavigate = true;
            Menu.NavigateCommand.Execute(IxroTra.Strings.IxroTraLocalization.HamburgerMenu_OpenAssignments);
            WaitAsync(() => App.DescribeStack() == "NavigationMenuFlyout > AssignmentLandingPage", 10).GetAwaiter().GetResult();
        }

        // The Essentials are process-wide: the next start points them at its own folder, so this
        // app's syncs are stopped and the app sent to sleep, as the phone does when it is left.
        if (App is not null)
        {
            Resolve<IxroTra.Commons.Interface.ISyncManager>().CancelAllRequests();
            App.SleepAsync().GetAwaiter().GetResult();
        }

        Trace.Listeners.Remove(_trace);
        // The app's background syncs outlive the test; its data folder goes when the test process ends.
        var folder = DataDirectory;
        AppDomain.CurrentDomain.ProcessExit += (_, _) =>
        {
            try { Directory.Delete(folder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        };
    }

    Task IAlertPopupService.DisplayAlertPoup(string title, string message, IEnumerable<AlertButton> buttons)
    {
        Alerts.Add(title + ": " + message);
        var list = buttons?.ToList() ?? new List<AlertButton>();
        var chosen = Answer(list);
        // The user taps once the alert is shown, after the call has returned.
        IxroTra.Helpers.MainThreadHelper.BeginInvokeOnMainThread(() => chosen?.ButtonAction?.Invoke(chosen.ButtonName));
        return Task.CompletedTask;
    }

    Task IPageDialogService.DisplayAlertAsync(string title, string message, string cancelButton)
    {
        Alerts.Add(title + ": " + message);
        return Task.CompletedTask;
    }

    Task<string> IPageDialogService.DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
    {
        Alerts.Add(title);
        return Task.FromResult(otherButtons.FirstOrDefault() ?? cancelButton);
    }

    private sealed class NavigationTrace : TraceListener
    {
        public List<string> Lines { get; } = new();

        public override void Write(string message) { }

        public override void WriteLine(string message)
        {
            lock (Lines) { Lines.Add(message); }
        }
    }
}
