using IxroTra.Commons.Interface;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Entityframework.Database;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Modules.Login.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prism.Events;
using Prism.Ioc;

namespace IxroTra.Tests.Server;

/// <summary>
/// The app started as the host starts it and signed in on the localhost data centre, pointed at the
/// server stand-in; the first download ends on the assignment list.
/// </summary>
public sealed class ServerApp
{
    public static readonly TimeSpan Wait = TimeSpan.FromSeconds(90);

    public HeadlessApp App { get; private init; }

    public AssignmentLandingViewModel List { get; private set; }

    public string DataDirectory { get; private init; }

    private int _syncing;
    private DateTime _syncChanged = DateTime.UtcNow;

    private void CountSync(SyncStateChanged change)
    {
        Interlocked.Add(ref _syncing, change.IsBusy ? 1 : -1);
        _syncChanged = DateTime.UtcNow;
    }

    /// <summary>
    /// Waits until no push or pull has run for a second. A pull's processors publish what they
    /// fetched even once sign-out has cancelled them, and an open page that reads the database
    /// being deleted then ends the process; the user here signs out once the app is quiet.
    /// </summary>
    public Task WaitForSyncsToEndAsync() =>
        WaitForAsync(() => Task.FromResult(Volatile.Read(ref _syncing) <= 0 && DateTime.UtcNow - _syncChanged > TimeSpan.FromSeconds(1)), quiet => quiet);

    /// <summary>
    /// Signs out as the app does (the app keeps the signed-in user in static state, which would
    /// carry over into the next test's start) and removes the data folder.
    /// </summary>
    public async Task SignOutAsync()
    {
        await WaitForSyncsToEndAsync();
        await App.Container.Resolve<IHandleAppLifecycleService>().OnLogout();
        try { Directory.Delete(DataDirectory, true); } catch (IOException) { }
    }

    /// <summary>Opens a work order from the assignment list as a tap does; returns its view model once loaded.</summary>
    public async Task<WorkOrderDetailViewModel> OpenWorkOrderAsync(string code)
    {
        var cell = await WaitForAsync(() => Task.FromResult(List.ItemList?.ToList().FirstOrDefault(i => i.Assignment?.WorkOrder?.WorkOrderCode == code)), c => c is not null);
        Assert.True(cell is not null, "work order " + code + " is not listed");
        List.OpenDetailsCommand.Execute(cell);
        var page = await App.WaitForPageAsync<WorkOrderDetailPage>(Wait);
        Assert.True(page is not null, "The page stack is " + App.DescribeStack());
        var detail = (WorkOrderDetailViewModel)page.BindingContext;
        await WaitForAsync(() => Task.FromResult(detail.WorkOrderData), w => w?.WorkOrderCode == code);
        return detail;
    }

    /// <summary>Pushes what the app has queued, as a background push does.</summary>
    public void Push() => App.Container.Resolve<ISyncManager>().StartBackgroundPush();

    /// <summary>
    /// Plays the phone's web view under the login page: loads the address the page points it at and
    /// reports each address it is then sent to, as a navigation the page may stop.
    /// </summary>
    private static void PlayWebView(WebView webView)
    {
        async Task Load(string url)
        {
            using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            while (url != null && !((IWebView)webView).Navigating(WebNavigationEvent.NewPage, url))
            {
                var location = (await client.GetAsync(url)).Headers.Location;
                url = location == null ? null : new Uri(new Uri(url), location).ToString();
            }
        }

        webView.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(WebView.Source) && webView.Source is UrlWebViewSource source) _ = Load(source.Url);
        };
        if (webView.Source is UrlWebViewSource current) _ = Load(current.Url);
    }

    /// <summary>
    /// Intro page (seven taps open the environment page), the localhost data centre, sign in; the
    /// first download ends on the assignment list.
    /// </summary>
    public static async Task<ServerApp> SignInAsync(StandInServer server, string dataDirectory)
    {
        var app = HeadlessApp.Start(dataDirectory);
        var session = new ServerApp { App = app, DataDirectory = dataDirectory };
        var events = app.Container.Resolve<IEventAggregator>();
        events.GetEvent<BackgroundSyncChangedEvent>().Subscribe(session.CountSync, ThreadOption.PublisherThread, true);
        events.GetEvent<BackgroundPostStateChangedEvent>().Subscribe(session.CountSync, ThreadOption.PublisherThread, true);
        await app.WaitForStackAsync(ServerApp.Wait);
        if (app.CurrentPage is not IntroPage)
        {
            // An earlier start in this process left someone in (demo mode, say): sign out first.
            await app.Container.Resolve<IHandleAppLifecycleService>().OnLogout();
        }

        var introPage = await app.WaitForPageAsync<IntroPage>(ServerApp.Wait);
        Assert.True(introPage is not null, "The page stack is " + app.DescribeStack());
        var intro = (IntroViewModel)introPage.BindingContext;
        for (var tap = 0; tap < 7; tap++) intro.GoToEnvironmentSelectionCommand.Execute(null);
        var environments = await app.WaitForPageAsync<EnvironmentSelectionPage>(ServerApp.Wait);
        Assert.True(environments is not null, "The page stack is " + app.DescribeStack());
        var environment = (EnvironmentSelectionViewModel)environments.BindingContext;
        await environment.DataCenterTapped(environment.DataCenterList.Single(d => d.Name == "Mobile localhost/Team develop"));
        Assert.NotNull(await app.WaitForPageAsync<IntroPage>(ServerApp.Wait));

        intro.SignInCommand.Execute(null);
        var login = await app.WaitForPageAsync<LoginPage>(ServerApp.Wait);
        Assert.True(login is not null, "The page stack is " + app.DescribeStack());
        PlayWebView((WebView)login.WebView);

        var list = await app.WaitForPageAsync<AssignmentLandingPage>(ServerApp.Wait);
        Assert.True(list is not null, "The page stack is " + app.DescribeStack() + Environment.NewLine + server.Output);
        session.List = (AssignmentLandingViewModel)list.BindingContext;
        return session;
    }

    public static Task<T> WaitForAsync<T>(Func<Task<T>> read, Func<T, bool> done) =>
        IxroTra.Tests.App.JobHelpers.UserSteps.WaitForAsync(read, done, Wait);

    /// <summary>Reads the app's SQLite database through its own context.</summary>
    public static async Task<List<T>> Stored<T>(HeadlessApp app) where T : class
    {
        using var scope = app.Container.CreateScope();
        var context = (DbContext)scope.Resolve<IDatabaseContext>();
        return await context.Set<T>().AsNoTracking().ToListAsync();
    }
}
