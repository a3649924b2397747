using System.Diagnostics;
using System.Reflection;
using IxroTra.Commons.Interface;
using IxroTra.Host;
using IxroTra.Intro.Views;
using IxroTra.Strings;
using IxroTra.Tests.App.JobHelpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Prism.Ioc;
using Status = IxroTra.Models.Status;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Tests.Server;

/// <summary>
/// Sign-out from the side menu on the server stand-in, with the app's own alerts: with a change
/// waiting to be pushed, and while a pull runs.
/// </summary>
[Collection("AppStartCollection")]
public class SignOutServerTests : ServerAppTests
{
    private static readonly FieldInfo PendingActions = typeof(Page).GetField("_pendingActions", BindingFlags.Instance | BindingFlags.NonPublic);

    public SignOutServerTests(StandInServer server) : base(server) { }

    /// <summary>Signs in and waits for the first download to end.</summary>
    private async Task<HeadlessApp> SignInAsync()
    {
        await _server.Admin(HttpMethod.Post, "reset");
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        var settings = _session.App.Container.Resolve<IAppSettingService>();
        await ServerApp.WaitForAsync(() => Task.FromResult(settings.SyncProgressPercentage), p => p == 100);
        await _session.WaitForSyncsToEndAsync();
        return _session.App;
    }

    /// <summary>Opens the side menu and taps its Sign Out.</summary>
    private static void TapSignOut(HeadlessApp app)
    {
        var flyout = app.PageStack.OfType<FlyoutPage>().First();
        flyout.IsPresented = true;
        ((View)flyout.Flyout.Find<Label>(l => l.Text == IxroTraLocalization.SignOut).Parent).Tap();
    }

    /// <summary>
    /// Answers the alert the app shows on its window's page as the platform's dialog does when the
    /// user taps one of its buttons (AlertArguments.SetResult). MAUI holds a page's alert request
    /// until the page has a platform view, which it never has headless; the request is read there.
    /// </summary>
    private static async Task AnswerAlertAsync(HeadlessApp app, bool accept)
    {
        AlertArguments Shown()
        {
            try
            {
                return ((List<Action>)PendingActions.GetValue(app.Window.Page)).ToList()
                    .Select(a => a.Target?.GetType().GetField("args")?.GetValue(a.Target)).OfType<AlertArguments>()
                    .LastOrDefault(a => !a.Result.Task.IsCompleted);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        var alert = await ServerApp.WaitForAsync(() => Task.FromResult(Shown()), a => a is not null);
        Assert.True(alert is not null, "no alert is shown");
        Assert.Equal(IxroTraLocalization.SignOut_Warning_Title, alert.Title);
        alert.SetResult(accept);
    }

    [RetryFact]
    public async Task Sign_out_with_a_change_waiting_asks_first_Cancel_pushes_the_change_and_Sign_Out_shows_the_intro_page()
    {
        var app = await SignInAsync();
        var workOrder = (await ServerApp.Stored<WorkOrder>(app)).Single(w => w.WorkOrderCode == "1001");
        var statuses = await ServerApp.Stored<Status>(app);
        var workOrders = app.Container.Resolve<IWorkOrderService>();
        await workOrders.UpdateWorkOrderStatus(workOrder.Id, statuses.Single(s => s.StatusFlag == "Arrived"));

        // Answered Cancel: the change is pushed and the user stays signed in.
        TapSignOut(app);
        await AnswerAlertAsync(app, accept: false);
        var pushed = await ServerApp.WaitForAsync(() => _server.AdminGet($"data/workOrders/{workOrder.Id}"), w => (string)w?["statusFlag"] == "Arrived");
        Assert.Equal("Arrived", (string)pushed?["statusFlag"]);
        await _session.WaitForSyncsToEndAsync();

        // Answered Sign Out: the intro page.
        await workOrders.UpdateWorkOrderStatus(workOrder.Id, statuses.First(s => s.StatusFlag != "Arrived"));
        TapSignOut(app);
        await AnswerAlertAsync(app, accept: true);
        var intro = await app.WaitForPageAsync<IntroPage>(ServerApp.Wait);
        Assert.True(intro is not null, "The page stack is " + app.DescribeStack());
    }

    /// <summary>
    /// The app's HTTP client, holding the answers to the pulls it sends from <see cref="Hold"/> on
    /// until <see cref="Release"/>: the server has answered, and the answers come in later.
    /// </summary>
    private sealed class HeldAnswers : DelegatingHandler, IHttpClientBuilder
    {
        private readonly HttpClient _client;
        private readonly TaskCompletionSource _release = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private int _held;

        public HeldAnswers() : base(new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.All }) => _client = new HttpClient(this);

        public bool Hold { get; set; }

        public int Held => Volatile.Read(ref _held);

        public void Release() => _release.TrySetResult();

        public HttpClient GetHttpClient() => _client;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            if (Hold)
            {
                await response.Content.LoadIntoBufferAsync();
                Interlocked.Increment(ref _held);
                await _release.Task;
            }

            return response;
        }
    }

    [RetryFact]
    public async Task Sign_out_from_the_menu_while_a_pull_runs_shows_the_intro_page_and_the_app_goes_on()
    {
        var app = await SignInAsync();
        var answers = new HeldAnswers { Hold = true };
        ((IContainerRegistry)app.Container).RegisterInstance<IHttpClientBuilder>(answers);
        // Opening the work order pulls it and its records; the user signs out while their answers come in.
        await _session.OpenWorkOrderAsync("1001");
        Assert.True(await ServerApp.WaitForAsync(() => Task.FromResult(answers.Held), h => h > 0) > 0, "no pull was answered");
        TapSignOut(app);
        answers.Release();

        var intro = await app.WaitForPageAsync<IntroPage>(ServerApp.Wait);
        Assert.True(intro is not null, "The page stack is " + app.DescribeStack());
        await _session.WaitForSyncsToEndAsync();
        Assert.Equal("IntroPage", app.DescribeStack());

        // Signed in again, the user signs out while the profile is still coming in: the profile
        // that comes in after sign-out is not kept.
        using var profile = new HeldProfile();
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        app = _session.App;
        // Signing in asks for the profile twice: once the enterprise is known, and for the list.
        Assert.True(await ServerApp.WaitForAsync(() => Task.FromResult(profile.Held), n => n >= 2) >= 2, "the profile was not asked for");
        TapSignOut(app);
        intro = await app.WaitForPageAsync<IntroPage>(ServerApp.Wait);
        profile.Release();
        Assert.True(intro is not null, "The page stack is " + app.DescribeStack());
        Assert.True(await ServerApp.WaitForAsync(() => Task.FromResult(profile.Open), n => n == 0) == 0, "a profile request did not end");
        // A profile answer handled after sign-out would set the technician within moments.
        var settings = app.Container.Resolve<IAppSettingService>();
        await UserSteps.WaitForAsync(() => settings.LoggedInTechnicianCode, t => !string.IsNullOrEmpty(t), TimeSpan.FromSeconds(2));
        Assert.True(string.IsNullOrEmpty(settings.LoggedInTechnicianCode), "technician " + settings.LoggedInTechnicianCode);
        Assert.True(string.IsNullOrEmpty(settings.CurrentCompanyCode), "company " + settings.CurrentCompanyCode);
        Assert.Equal("IntroPage", app.DescribeStack());
    }

    /// <summary>
    /// Holds the app's requests for the profile from the mobile API until <see cref="Release"/>,
    /// as the HTTP client's diagnostic events report them: the request is made and waits to go
    /// out. Counts the requests made and ended (answered or cancelled).
    /// </summary>
    private sealed class HeldProfile : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>, IDisposable
    {
        private readonly List<IDisposable> _subscriptions = new();
        private readonly ManualResetEventSlim _release = new();
        private int _held, _ended;

        public HeldProfile()
        {
            lock (_subscriptions) _subscriptions.Add(DiagnosticListener.AllListeners.Subscribe(this));
        }

        public int Held => Volatile.Read(ref _held);

        public int Open => Held - Volatile.Read(ref _ended);

        public void Release() => _release.Set();

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener") lock (_subscriptions) _subscriptions.Add(listener.Subscribe(this));
        }

        public void OnNext(KeyValuePair<string, object> e)
        {
            var request = e.Value?.GetType().GetProperty("Request")?.GetValue(e.Value) as HttpRequestMessage;
            if (request?.RequestUri?.AbsolutePath != "/api/profile") return;
            if (e.Key == "System.Net.Http.HttpRequestOut.Start")
            {
                Interlocked.Increment(ref _held);
                _release.Wait();
            }

            if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Increment(ref _ended);
        }

        public void OnCompleted() { }

        public void OnError(Exception error) { }

        public void Dispose()
        {
            Release();
            lock (_subscriptions) _subscriptions.ForEach(s => s.Dispose());
        }
    }
}
