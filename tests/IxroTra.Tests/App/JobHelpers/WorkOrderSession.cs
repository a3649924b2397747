/*
 * Starts the demo, opens a work order, and then replaces the app's page-dialog and alert-popup
 * services with ones that record each message in Shown and pick a button through Answer. A work
 * order due today is opened through UserSteps. One scheduled later is opened through the
 * assignment list's date filter. Lines traced after the start are gathered in Errors and added to
 * the message when a page wait fails. The test and the replacement services share Shown, Answer
 * and Errors, so a test can set Answer just before the step that raises a dialog.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Host;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.Models.Enums;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using Microsoft.Maui.Controls;
using Prism.Ioc;
using Prism.Services;

namespace IxroTra.Tests.App.JobHelpers;

/// <summary>
/// The demo started from the program's start with dialogs answered by the test (MAUI's alerts never
/// complete without a screen), then a work order's module page opened from its tile.
/// </summary>
public sealed class WorkOrderSession
{
    public HeadlessApp App { get; private init; }

    public WorkOrderDetailViewModel Detail { get; private init; }

    /// <summary>What the app showed in alerts and action sheets, in order.</summary>
    public List<string> Shown { get; } = new();

    /// <summary>The button an action sheet or a two-button alert is answered with (by name); null cancels.</summary>
    public Func<IReadOnlyList<string>, string> Answer { get; set; } = buttons => null;

    /// <summary>Navigation failures the Prism stand-in traced.</summary>
    public List<string> Errors { get; private init; }

    public static async Task<WorkOrderSession> OpenDemoWorkOrderAsync(string dataDirectory, string workOrderCode, int daysAhead = 0)
    {
        var errors = new List<string>();
        // The listener is added before the app starts, so lines traced during the opening steps
        // are kept as well.
        System.Diagnostics.Trace.Listeners.Add(new ErrorListener(errors));
        // A daysAhead of zero or below takes the plain path through the unfiltered list.
        var (app, detail) = daysAhead > 0
            ? await OpenScheduledWorkOrderAsync(dataDirectory, workOrderCode, daysAhead)
            : await UserSteps.OpenDemoWorkOrderAsync(dataDirectory, workOrderCode);
        var session = new WorkOrderSession { App = app, Detail = detail, Errors = errors };
        // These services are registered only once the work order is open, so dialogs raised during
        // the opening steps are not recorded in Shown.
        var registry = app.Container.Resolve<IContainerRegistry>();
        registry.RegisterInstance<IPageDialogService>(new Dialogs(session));
        registry.RegisterInstance<IAlertPopupService>(new Alerts(session));
        return session;
    }

    /// <summary>
    /// A work order scheduled after today: the assignment list's filter set to the dates from today
    /// to <paramref name="daysAhead"/> days on, then the work order opened.
    /// </summary>
    private static async Task<(HeadlessApp, WorkOrderDetailViewModel)> OpenScheduledWorkOrderAsync(string dataDirectory, string workOrderCode, int daysAhead)
    {
        var app = HeadlessApp.Start(dataDirectory);
        var intro = await app.WaitForPageAsync<IntroPage>(UserSteps.Timeout);
        app.TapDemo(intro);
        var list = await app.WaitForPageAsync<AssignmentLandingPage>(UserSteps.Timeout);
        Assert.True(list is not null, "The page stack is " + app.DescribeStack());
        var landing = (AssignmentLandingViewModel)list.BindingContext;
        // A null list gives a null count, and c > 0 is false for it, so reading goes on until the
        // list has at least one item or the wait times out.
        await WaitForAsync(() => landing.ItemList?.Count, c => c > 0);
        await app.WaitForStackAsync(UserSteps.Timeout);
        landing.ChangeFilterCommand.Execute(null);
        var filtersPage = await app.WaitForPageAsync<AssignmentFiltersPage>(UserSteps.Timeout);
        Assert.True(filtersPage is not null, "The page stack is " + app.DescribeStack());
        await app.WaitForStackAsync(UserSteps.Timeout);
        var filters = (AssignmentFiltersViewModel)filtersPage.BindingContext;
        // For example, daysAhead 3 sets the range from today's midnight to midnight three days on.
        filters.SelectedDateFilterType = DateFilterType.Date;
        filters.ScheduledDateFrom = DateTime.Today;
        filters.ScheduledDateTo = DateTime.Today.AddDays(daysAhead);
        Assert.True(filters.CanApply, "the filter cannot be applied");
        // CanApply is checked first, so a filter that cannot apply fails with a clear message
        // rather than a missing page; RightButton is the filter page's confirming action.
        await filters.RightButton();
        Assert.NotNull(await app.WaitForPageAsync<AssignmentLandingPage>(UserSteps.Timeout));
        // The landing view model captured before the filter page opened is read again here, now
        // showing the filtered list.
        var cell = await WaitForAsync(() => landing.ItemList?.FirstOrDefault(i => i.Assignment?.WorkOrder?.WorkOrderCode == workOrderCode),
            c => c is not null);
        if (cell is null) Assert.Fail(string.Join(",", landing.ItemList.Select(i => i.Assignment?.WorkOrder?.WorkOrderCode)));
        await app.WaitForStackAsync(UserSteps.Timeout);
        landing.OpenDetailsCommand.Execute(cell);
        var detailPage = await app.WaitForPageAsync<WorkOrderDetailPage>(UserSteps.Timeout);
        Assert.True(detailPage is not null, "The page stack is " + app.DescribeStack());
        var detail = (WorkOrderDetailViewModel)detailPage.BindingContext;
        // Waiting for WorkOrderData lets callers read Detail.WorkOrderData as soon as the session
        // is returned.
        await WaitForAsync(() => detail.WorkOrderData, w => w is not null);
        await app.WaitForStackAsync(UserSteps.Timeout);
        return (app, detail);
    }

    private string[] ErrorsNow()
    {
        // The copy is taken under the same lock the listener adds under, since traces may come
        // from any thread.
        lock (Errors) return Errors.ToArray();
    }

    public T Resolve<T>() => App.Container.Resolve<T>();

    public async Task<TPage> TapTileAsync<TPage>(string viewName) where TPage : Page
        => await UserSteps.TapTileAsync<TPage>(App, Detail, viewName);

    public async Task<TPage> WaitForPageAsync<TPage>() where TPage : Page
    {
        var page = await App.WaitForPageAsync<TPage>(UserSteps.Timeout);
        Assert.True(page is not null, "The page stack is " + App.DescribeStack() + Environment.NewLine + string.Join(Environment.NewLine, ErrorsNow()));
        await App.WaitForStackAsync(UserSteps.Timeout, TimeSpan.FromMilliseconds(300));
        return page;
    }

    /// <summary>Reads until <paramref name="done"/> or the timeout; a list changing under the read is read again.</summary>
    public static Task<T> WaitForAsync<T>(Func<T> read, Func<T, bool> done) => UserSteps.WaitForAsync(read, done);

    /// <summary>
    /// Only WriteLine calls are kept, each as one entry; partial Write calls are dropped.
    /// </summary>
    private sealed class ErrorListener(List<string> errors) : System.Diagnostics.TraceListener
    {
        public override void Write(string message) { }

        public override void WriteLine(string message)
        {
            lock (errors) errors.Add(message);
        }
    }

    private sealed class Dialogs(WorkOrderSession session) : IPageDialogService
    {
        public Task DisplayAlertAsync(string title, string message, string cancelButton)
        {
            session.Shown.Add(message);
            return Task.CompletedTask;
        }

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
        {
            session.Shown.Add(title);
            // The destroy button comes first, then the others, and null names are removed. For
            // example, a null destroy with others A and B gives [A, B]. If Answer returns null,
            // the cancel button's name is returned, as when the user cancels.
            var buttons = new[] { destroyButton }.Concat(otherButtons ?? Array.Empty<string>()).Where(b => b != null).ToList();
            return Task.FromResult(session.Answer(buttons) ?? cancelButton);
        }
    }

    private sealed class Alerts(WorkOrderSession session) : IAlertPopupService
    {
        public Task DisplayAlertPoup(string title, string message, IEnumerable<AlertButton> buttons)
        {
            session.Shown.Add(message);
            var list = buttons?.ToList() ?? new List<AlertButton>();
            // With no buttons, Answer is not called. A name that matches no button leaves chosen
            // null, so no action runs.
            var name = list.Count == 0 ? null : session.Answer(list.Select(b => b.ButtonName).ToList());
            var chosen = list.FirstOrDefault(b => b.ButtonName == name);
            // The user taps once the alert is shown, after the call has returned.
            IxroTra.Helpers.MainThreadHelper.BeginInvokeOnMainThread(() => chosen?.ButtonAction?.Invoke(chosen.ButtonName));
            return Task.CompletedTask;
        }
    }
}
