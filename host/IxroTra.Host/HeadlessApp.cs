using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Prism.Ioc;

namespace IxroTra.Host;

/// <summary>
/// The app started as the Android head starts it, without a screen: MauiProgram.CreateMauiApp,
/// the Application's window, start; later sleep. Used by the host program and by the tests.
/// </summary>
public sealed class HeadlessApp
{
    private static HeadlessApp _running;

    private HeadlessApp(MauiApp mauiApp, Application application, Window window)
    {
        MauiApp = mauiApp;
        Application = application;
        Window = window;
    }

    public MauiApp MauiApp { get; }

    public Application Application { get; }

    public Window Window { get; }

    /// <summary>The app's Prism container (its registrations, as MauiProgram made them).</summary>
    public IContainerProvider Container => MauiApp.Services.GetRequiredService<IContainerProvider>();

    /// <summary>
    /// Begins as a new process would (see FreshProcessState), installs this machine's Essentials
    /// over <paramref name="dataDirectory"/>, builds the app,
    /// creates its window (which runs MauiProgram.OnInitialized and so the launch), gives it its
    /// handler, as the phone's head does, and sends start.
    /// </summary>
    public static HeadlessApp Start(string dataDirectory, bool online = true)
    {
        // An app started earlier in this process (a test before this one) is stopped as its
        // process would be: its outstanding syncs are cancelled, so they do not keep writing
        // through the Essentials this start replaces, and its pages are destroyed, so their view
        // models stop listening to its sync events (which would read its removed database).
        _running?.Stop();
        FreshProcessState.Reset();
        HeadlessEssentials.Install(dataDirectory, online);
        var mauiApp = MauiProgram.CreateMauiApp();
        var application = (Application)mauiApp.Services.GetRequiredService<IApplication>();
        var context = new MauiContext(mauiApp.Services);
        var window = (Window)((IApplication)application).CreateWindow(new ActivationState(context));
        window.Handler = new WindowHandlerStandIn(context);
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        return _running = new HeadlessApp(mauiApp, application, window);
    }

    /// <summary>
    /// The pages the user sees, bottom to top: the navigation stack of the window's page (through a
    /// flyout to its detail), then the modal pages.
    /// </summary>
    public IReadOnlyList<Page> PageStack
    {
        get
        {
            var pages = new List<Page>();
            AddPages(Window.Page, pages);
            foreach (var modal in Window.Navigation.ModalStack)
            {
                AddPages(modal, pages);
            }

            return pages;
        }
    }

    /// <summary>The page on top of the stack, or null before the first navigation.</summary>
    public Page CurrentPage => PageStack.LastOrDefault();

    /// <summary>The stack as page type names, for example "IntroPage" or "NavigationMenuFlyout > AssignmentLandingPage".</summary>
    public string DescribeStack() =>
        PageStack.Count == 0 ? "(no page)" : string.Join(" > ", PageStack.Select(p => p.GetType().Name));

    /// <summary>
    /// Waits until the stack is non-empty and has not changed for <paramref name="settle"/>, or
    /// <paramref name="timeout"/> has passed; returns the stack's description.
    /// </summary>
    public async Task<string> WaitForStackAsync(TimeSpan timeout, TimeSpan? settle = null)
    {
        var quiet = settle ?? TimeSpan.FromMilliseconds(750);
        var deadline = DateTime.UtcNow + timeout;
        var last = DescribeStack();
        var since = DateTime.UtcNow;
        while (DateTime.UtcNow < deadline)
        {
            await Task.Delay(50);
            var now = DescribeStack();
            if (now != last)
            {
                last = now;
                since = DateTime.UtcNow;
            }
            else if (PageStack.Count > 0 && DateTime.UtcNow - since >= quiet)
            {
                break;
            }
        }

        return last;
    }

    /// <summary>Waits until the page on top is a <typeparamref name="TPage"/>; returns it, or null on timeout.</summary>
    public async Task<TPage> WaitForPageAsync<TPage>(TimeSpan timeout) where TPage : Page
    {
        var deadline = DateTime.UtcNow + timeout;
        while (DateTime.UtcNow < deadline)
        {
            if (CurrentPage is TPage page)
            {
                return page;
            }

            await Task.Delay(50);
        }

        return CurrentPage as TPage;
    }

    /// <summary>
    /// Sends sleep (the window stops), as the phone does when the app leaves the screen: the app's
    /// OnSleep saves the navigation stack and the state to restore. OnSleep is async void, so the
    /// host gives it <paramref name="grace"/> to finish.
    /// </summary>
    public async Task SleepAsync(TimeSpan? grace = null)
    {
        ((IWindow)Window).Deactivated();
        ((IWindow)Window).Stopped();
        await Task.Delay(grace ?? TimeSpan.FromSeconds(1));
    }

    private void Stop()
    {
        try
        {
            Container.Resolve<IxroTra.Commons.Interface.ISyncManager>().CancelAllRequests();
        }
        catch (Exception exception) when (exception is InvalidOperationException or ObjectDisposedException)
        {
            // An app whose container cannot give its sync manager has nothing syncing.
        }

        foreach (var page in PageStack)
        {
            (page.BindingContext as Prism.Navigation.IDestructible)?.Destroy();
        }
    }

    private static void AddPages(Page page, List<Page> pages)
    {
        switch (page)
        {
            case null:
                return;
            case FlyoutPage flyout:
                pages.Add(flyout);
                AddPages(flyout.Detail, pages);
                return;
            case NavigationPage navigation:
                pages.AddRange(navigation.Navigation.NavigationStack);
                return;
            default:
                pages.Add(page);
                return;
        }
    }
}
