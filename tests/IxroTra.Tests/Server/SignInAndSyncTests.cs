/*
 * Signs the app in against the test server, checks what the first download stores and lists, then
 * checks how later pushes and pulls carry changes each way. The private SignInAsync keeps the
 * session in _session, so the base class signs it out after each test. WaitForAsync and Stored
 * forward to ServerApp, so every poll shares one time limit and every read goes through the app's
 * own database context. Because the server is shared by the class, tests that hold a route or
 * change its data release or restore it in a finally block.
 */
using System.Diagnostics;
using System.Text.Json.Nodes;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.Enums;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Modules.Login.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using IxroTra.Entityframework.Database;
using Prism.Ioc;
using Labor = IxroTra.Models.Labor;
using Status = IxroTra.Models.Status;
using WorkOrder = IxroTra.Models.WorkOrder;

namespace IxroTra.Tests.Server;

/// <summary>
/// The app, started as the host starts it, against the stand-in on loopback: the localhost data
/// centre picked on the environment page, sign-in on the login page, the first download, and
/// later pushes and pulls. Runs with the app's own tests, one at a time (the app keeps static
/// state).
/// </summary>
[Collection("AppStartCollection")]
public class SignInAndSyncTests : ServerAppTests
{
    public SignInAndSyncTests(StandInServer server) : base(server) { }

    private async Task<(HeadlessApp App, AssignmentLandingViewModel List)> SignInAsync()
    {
        _session = await ServerApp.SignInAsync(_server, _dataDirectory);
        return (_session.App, _session.List);
    }

    private static Task<T> WaitForAsync<T>(Func<Task<T>> read, Func<T, bool> done) => ServerApp.WaitForAsync(read, done);

    private static Task<List<T>> Stored<T>(HeadlessApp app) where T : class => ServerApp.Stored<T>(app);

    [RetryFact]
    public async Task Signing_in_on_the_localhost_data_centre_downloads_the_work_orders_their_records_and_the_reference_data()
    {
        var (app, list) = await SignInAsync();
        await AssertDownloadedAsync(app, list);
    }

    /// <summary>Passes what an observable (EF Core's diagnostic source) reports to an action.</summary>
    private sealed class Observer<T>(Action<T> next) : IObserver<T>
    {
        /// <summary>
        /// Only OnNext acts; completion and errors from the source are ignored.
        /// </summary>
        public void OnNext(T value) => next(value);

        public void OnCompleted() { }

        public void OnError(Exception error) { }
    }

    /// <summary>
    /// The stand-in holds the customers' and the sites' answers. The assignment list's work order
    /// pull marks a work order's customer and site new and saves; as the save starts, the customer
    /// pull beside it gets its answer and stores the customers; as the next save starts, the site
    /// pull stores the sites.
    /// </summary>
    [RetryFact]
    public async Task A_work_order_whose_customer_and_site_the_pulls_beside_its_merge_store_during_its_saves_is_stored_and_listed()
    {
        // merging is set once, to the first context seen saving an added work order together with
        // an added customer. Saves of every other context are ignored after that.
        DbContext merging = null;
        // The queue fixes the order: customers are released at the first qualifying save, sites at
        // the next. Each entry names the held route, the model whose table is counted, and the row
        // count to wait for (2 customers, 3 sites).
        var releases = new System.Collections.Concurrent.ConcurrentQueue<(string Route, Type Model, int Seeded)>(
            [("customers", typeof(IxroTra.Models.Customer), 2), ("sites", typeof(IxroTra.Models.Site), 3)]);
        void OnSaveStarting(KeyValuePair<string, object> e)
        {
            // Only save-starting events pass whose context is the app's DatabaseContext with a
            // connection string inside this test's data folder.
            if (e.Key != CoreEventId.SaveChangesStarting.Name || e.Value is not DbContextEventData { Context: DatabaseContext context }
                || !context.Database.GetConnectionString()!.Contains(_dataDirectory)) return;
            if (context.ChangeTracker.Entries<WorkOrder>().Any(w => w.State == EntityState.Added)
                && context.ChangeTracker.Entries<IxroTra.Models.Customer>().Any(c => c.State == EntityState.Added))
            {
                // CompareExchange keeps the first such context even if saves on several threads
                // race.
                Interlocked.CompareExchange(ref merging, context, null);
            }

            // Each save of the merging context releases at most one route, and nothing more
            // happens once the queue is empty.
            if (merging != context || !releases.TryDequeue(out var release)) return;
            // The handler runs synchronously on the saving thread. It blocks on the release, then
            // polls a separate SQLite connection until the seeded rows are in the table, so the
            // save goes on only after the pull beside it has stored them.
            _server.Admin(HttpMethod.Post, "release/" + release.Route).GetAwaiter().GetResult();
            using var connection = new SqliteConnection(context.Database.GetConnectionString());
            connection.Open();
            using var count = connection.CreateCommand();
            // The table name comes from the EF model for the entity type and is quoted for SQL.
            count.CommandText = $"SELECT COUNT(*) FROM \"{context.Model.FindEntityType(release.Model)!.GetTableName()}\"";
            WaitForAsync(() => Task.FromResult(Convert.ToInt32(count.ExecuteScalar())), n => n == release.Seeded).GetAwaiter().GetResult();
        }

        var subscriptions = new List<IDisposable>();
        // Subscribing to every diagnostic listener, and then to the one named for EF Core's
        // database category, lets the handler see each context's save events. The list is locked
        // because listeners can be added on other threads while it is disposed at the end.
        subscriptions.Add(DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
        {
            if (listener.Name == DbLoggerCategory.Name) lock (subscriptions) subscriptions.Add(listener.Subscribe(new Observer<KeyValuePair<string, object>>(OnSaveStarting)));
        })));
        // The reset and both holds come before sign-in, so the first download's customer and site
        // pulls wait on the server until the handler releases them.
        await _server.Admin(HttpMethod.Post, "reset");
        await _server.Admin(HttpMethod.Post, "hold/customers");
        await _server.Admin(HttpMethod.Post, "hold/sites");
        try
        {
            var (app, list) = await SignInAsync();
            await AssertDownloadedAsync(app, list);
            // An empty queue shows that both releases happened inside the merging context's saves.
            Assert.Empty(releases);
        }
        finally
        {
            lock (subscriptions) subscriptions.ForEach(s => s.Dispose());
            // Releasing again in finally frees the routes even if the handler never reached them,
            // so the shared server stops holding them for the tests that follow.
            await _server.Admin(HttpMethod.Post, "release/customers");
            await _server.Admin(HttpMethod.Post, "release/sites");
        }
    }

    /// <summary>
    /// Every count is polled rather than read once, because the lists and tables fill as the first
    /// download's pulls finish. The seed gives three listed work orders, a 2-hour labor on 1001,
    /// six statuses, two customers, two notes and one material.
    /// </summary>
    private static async Task AssertDownloadedAsync(HeadlessApp app, AssignmentLandingViewModel list)
    {
        var codes = await WaitForAsync(() => Task.FromResult(list.ItemList?.Select(i => i.Assignment?.WorkOrder?.WorkOrderCode).ToList()),
            c => c is { Count: 3 });
        // The codes are sorted before comparing, so the list's own order does not matter.
        Assert.Equal(new[] { "1001", "1002", "1004" }, codes.OrderBy(c => c));
        var labors = await WaitForAsync(() => Stored<Labor>(app), l => l.Count >= 2);
        Assert.Contains(labors, l => l.Hours == 2 && l.WorkOrderCode == "1001");
        Assert.Equal(6, (await WaitForAsync(() => Stored<Status>(app), s => s.Count == 6)).Count);
        Assert.Equal(2, (await WaitForAsync(() => Stored<IxroTra.Models.Customer>(app), c => c.Count == 2)).Count);
        Assert.Equal(2, (await WaitForAsync(() => Stored<IxroTra.Models.Note>(app), n => n.Count >= 2)).Count);
        Assert.Single(await WaitForAsync(() => Stored<IxroTra.Models.Material>(app), m => m.Count > 0));
    }

    [RetryFact]
    public async Task A_status_changed_in_the_app_reaches_the_server_and_a_labor_changed_on_the_server_reaches_the_app()
    {
        var (app, _) = await SignInAsync();
        var workOrders = await WaitForAsync(() => Stored<WorkOrder>(app), w => w.Any(x => x.WorkOrderCode == "1001"));
        Assert.True(workOrders.Any(w => w.WorkOrderCode == "1001"), $"stored: {string.Join(",", workOrders.Select(w => w.WorkOrderCode))}; listed: {_session.List.ItemList.Count}; {app.DescribeStack()}");
        var workOrder = workOrders.Single(w => w.WorkOrderCode == "1001");
        // The Arrived status is taken from the downloaded status records, so the update uses a
        // status the app already stores.
        var working = (await WaitForAsync(() => Stored<Status>(app), l => l.Any(s => s.StatusFlag == "Arrived"))).Single(s => s.StatusFlag == "Arrived");

        await app.Container.Resolve<IWorkOrderService>().UpdateWorkOrderStatus(workOrder.Id, working);
        // The status change stays local until this push; the server's record is then polled until
        // its statusFlag reads Arrived.
        app.Container.Resolve<ISyncManager>().StartBackgroundPush();
        var pushed = await WaitForAsync(() => _server.AdminGet($"data/workOrders/{workOrder.Id}"), w => (string)w?["statusFlag"] == "Arrived");
        Assert.Equal("Arrived", (string)pushed["statusFlag"]);

        var labor = (await WaitForAsync(() => Stored<Labor>(app), l => l.Any(x => x.WorkOrderCode == "1001"))).Single(l => l.WorkOrderCode == "1001");
        // The labor's hours become 5 on the server, then a work order pull is started. The test
        // expects that pull to bring the new hours into the local labor.
        await _server.Admin(HttpMethod.Put, $"data/labors/{labor.Id}", "{\"hours\": 5, \"hoursBilled\": 5}");
        app.Container.Resolve<ISyncManager>().StartBackgroundPull<WorkOrder>(true, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });
        var pulled = await WaitForAsync(() => Stored<Labor>(app), l => l.Any(x => x.Id == labor.Id && x.Hours == 5));
        Assert.Contains(pulled, l => l.Id == labor.Id && l.Hours == 5);
    }

    /// <summary>
    /// Every note comes back as a conflict through the first download; once the server lets them
    /// go (unchanged since the seed), the next pull of the notes brings them.
    /// </summary>
    [RetryFact]
    public async Task Notes_in_conflict_through_the_first_download_arrive_with_the_next_pull()
    {
        var notes = (JsonArray)await _server.AdminGet("data/notes");
        // The deep clone leaves notes untouched, so the finally block can write the original list
        // back after every copy has been marked locked.
        var locked = (JsonArray)notes.DeepClone();
        foreach (var note in locked) note["locked"] = true;
        await _server.Admin(HttpMethod.Put, "data/notes", locked.ToJsonString());
        try
        {
            var (app, _) = await SignInAsync();
            await WaitForAsync(() => Stored<WorkOrder>(app), w => w.Count >= 3);
            // The app must be quiet before the notes are unlocked, so the first download cannot
            // pick them up after the restore.
            await _session.WaitForSyncsToEndAsync();
        }
        finally
        {
            await _server.Admin(HttpMethod.Put, "data/notes", notes.ToJsonString());
        }

        // The notes' pull of the work orders, as the work order pull makes it.
        var ids = (await Stored<WorkOrder>(_session.App)).Select(w => w.Id.ToString()).ToList();
        // The note processor's pull is given every stored work order's Id as a string, with the
        // note type and a work order parent.
        await _session.App.Container.Resolve<ISyncManager>().GetSyncProcessorByModel<IxroTra.Models.Note>()
            .Pull(true, new EntityItemIdentifier { ItemType = EntityItemType.Note, ParentItemType = EntityItemType.WorkOrder }, default, ids);
        // Two General notes must arrive; notes of other categories are not counted.
        var stored = await WaitForAsync(() => Stored<IxroTra.Models.Note>(_session.App), n => n.Count(x => x.NoteCategory == "General") == 2);
        Assert.Equal(2, stored.Count(n => n.NoteCategory == "General"));
    }

    [RetryFact]
    public async Task A_task_changed_again_while_its_push_is_on_the_way_keeps_the_change()
    {
        var (app, _) = await SignInAsync();
        // The first stored task is edited only after syncs have ended, so the edits start from a
        // quiet app.
        var stored = (await WaitForAsync(() => Stored<IxroTra.Models.WorkOrderTask>(app), t => t.Count > 0)).First();
        await _session.WaitForSyncsToEndAsync();
        var tasks = app.Container.Resolve<ITaskService>();
        var task = await tasks.GetTaskAsync(stored.Id);
        task.Quantity = 2;
        await tasks.UpdateTask(task);

        // Holding the tasks route keeps the push of Quantity 2 waiting on the server. The
        // two-second delay gives it time to start before Quantity becomes 3 locally. Only then is
        // the route released and the push awaited.
        await _server.Admin(HttpMethod.Post, "hold/tasks");
        try
        {
            var push = app.Container.Resolve<ITaskSyncProcessor>().Push();
            await Task.Delay(TimeSpan.FromSeconds(2));
            task.Quantity = 3;
            await tasks.UpdateTask(task);
            await _server.Admin(HttpMethod.Post, "release/tasks");
            await push;
        }
        finally
        {
            // The route is released again in finally, so a failed step does not leave it held on
            // the shared server.
            await _server.Admin(HttpMethod.Post, "release/tasks");
        }

        // A stored quantity of 3 means the returning push did not overwrite the change made while
        // it was on the way.
        Assert.Equal(3m, (await Stored<IxroTra.Models.WorkOrderTask>(app)).Single(t => t.Id == task.Id).Quantity);
    }

    [RetryFact]
    public async Task A_token_the_server_refuses_makes_the_app_ask_for_sign_in_again()
    {
        var (app, _) = await SignInAsync();
        await WaitForAsync(() => Stored<WorkOrder>(app), w => w.Count >= 3);

        // After the server revokes its tokens, a work order pull must end on the intro page with
        // no token kept.
        await _server.Admin(HttpMethod.Post, "tokens/revoke");
        app.Container.Resolve<ISyncManager>().StartBackgroundPull<WorkOrder>(true, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder });

        var intro = await app.WaitForPageAsync<IntroPage>(ServerApp.Wait);
        Assert.True(intro is not null, "The page stack is " + app.DescribeStack());
        Assert.False(app.Container.Resolve<IAuthenticationService>().HasToken);
    }
}
