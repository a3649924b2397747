// Stand-in for Prism.Maui's page navigation service (package not served), written from the app's
// calls: absolute URIs replace the window's page stack, relative ones push from the page the service
// belongs to (pushes inside its NavigationPage, modals otherwise or with useModalNavigation), ".."
// segments go back; segments naming a NavigationPage or FlyoutPage become containers for the pages
// after them; view models hear Initialize / OnNavigatedFrom / OnNavigatedTo / Destroy.
using System.Diagnostics;
using Microsoft.Maui.Controls;
using Prism.Common;
using Prism.Controls;

namespace Prism.Navigation;

internal sealed class PageNavigationService : INavigationService
{
    private const string UseModalNavigationKey = "useModalNavigation";

    private readonly PageFactory _factory;

    public PageNavigationService(PageFactory factory)
    {
        _factory = factory;
    }

    /// <summary>The page this service navigates from; null for the application's own service, which
    /// navigates from the page currently shown.</summary>
    public Page Page { get; set; }

    private sealed class Segment
    {
        public string Name;
        public string Query;
    }

    public async Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters)
    {
        try
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            var segments = Parse(uri.OriginalString, out var absolute);
            if (segments.Count == 0)
            {
                throw new ArgumentException($"The navigation URI '{uri.OriginalString}' names no page.", nameof(uri));
            }

            if (absolute)
            {
                await ResetAsync(segments, parameters);
            }
            else
            {
                await NavigateRelativeAsync(segments, parameters);
            }
            return new NavigationResult(true);
        }
        catch (Exception e)
        {
            Trace.TraceError($"Navigation to '{uri?.OriginalString}' failed: {e}");
            return new NavigationResult(false, e);
        }
    }

    public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters)
    {
        try
        {
            var revealed = await GoBackCoreAsync(Origin(), parameters, true);
            return revealed == null
                ? new NavigationResult(false, new InvalidOperationException("There is no page to go back to."))
                : new NavigationResult(true);
        }
        catch (Exception e)
        {
            Trace.TraceError($"Going back failed: {e}");
            return new NavigationResult(false, e);
        }
    }

    #region URI

    /// <summary>"scheme:///A/B?x=1", "/A/B" are absolute; "A", "A/B", "../", "../X" are relative.</summary>
    private static List<Segment> Parse(string text, out bool absolute)
    {
        var path = text.Trim();
        var schemeEnd = path.IndexOf("://", StringComparison.Ordinal);
        var queryStart = path.IndexOf('?');
        if (schemeEnd >= 0 && (queryStart < 0 || schemeEnd < queryStart))
        {
            absolute = true;
            path = path.Substring(schemeEnd + 3);
        }
        else
        {
            absolute = path.StartsWith('/');
        }

        var segments = new List<Segment>();
        foreach (var part in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
        {
            var separator = part.IndexOf('?');
            segments.Add(new Segment
            {
                Name = Uri.UnescapeDataString(separator < 0 ? part : part.Substring(0, separator)),
                Query = separator < 0 ? string.Empty : part.Substring(separator + 1)
            });
        }
        return segments;
    }

    /// <summary>A segment's parameters: its query string, then the parameters passed to the call, then
    /// the navigation mode.</summary>
    private static INavigationParameters BuildParameters(string query, INavigationParameters given, NavigationMode mode)
    {
        var parameters = new NavigationParameters(query);
        if (given != null)
        {
            foreach (var entry in given)
            {
                if (entry.Key != NavigationParametersExtensions.NavigationModeKey && !parameters.ContainsKey(entry.Key))
                {
                    parameters.Add(entry.Key, entry.Value);
                }
            }
        }
        parameters.Add(NavigationParametersExtensions.NavigationModeKey, mode);
        return parameters;
    }

    private static bool IsModalRequested(INavigationParameters parameters)
    {
        return parameters.TryGetValue<bool>(UseModalNavigationKey, out var modal) && modal;
    }

    private static bool IsContainer(Page page) => page is NavigationPage || page is FlyoutPage;

    #endregion

    #region Absolute

    private async Task ResetAsync(List<Segment> segments, INavigationParameters given)
    {
        if (segments.Any(s => s.Name == ".."))
        {
            throw new ArgumentException("An absolute navigation URI cannot go back ('..').");
        }

        var window = _factory.Windows.Resolve(Page);
        var application = Application.Current;
        if (window == null && application == null)
        {
            throw new InvalidOperationException("There is no application window to navigate in.");
        }

        var oldRoot = window != null ? window.Page : MainPageOf(application);
        var oldModals = oldRoot?.Navigation?.ModalStack?.ToList() ?? new List<Page>();
        var oldLeaf = MvvmHelpers.GetCurrentPage(oldRoot);

        // The new stack is built apart from the window, then replaces its page in one step.
        var created = CreatePages(segments, given, NavigationMode.New);
        Page root = null;
        Page container = null;
        var modalRoots = new List<Page>();
        foreach (var (page, _) in created)
        {
            if (container is NavigationPage navigationPage && !IsContainer(page))
            {
                await PushIntoAsync(navigationPage, page);
                continue;
            }
            if (container is FlyoutPage flyoutPage)
            {
                flyoutPage.Detail = page;
                container = page is NavigationPage ? page : null;
                continue;
            }

            // A page after a plain page is shown modally over it.
            if (root == null)
            {
                root = page;
            }
            else
            {
                modalRoots.Add(page);
            }
            container = IsContainer(page) ? page : null;
        }

        // MAUI refuses a flyout page without its detail as it is shown, and a window whose page
        // failed that way takes no later page: such a navigation fails before the window is touched.
        if (root is FlyoutPage { Detail: null })
        {
            throw new InvalidOperationException("A FlyoutPage needs its detail page before it is shown.");
        }

        if (window != null)
        {
            // Replacing the window's page also clears its modal stack.
            window.Page = root;
        }
        else
        {
            SetMainPage(application, root);
        }
        foreach (var modal in modalRoots)
        {
            await root.Navigation.PushModalAsync(modal, false);
        }

        if (oldLeaf != null)
        {
            PageFactory.OnNavigatedFrom(oldLeaf, created[0].Parameters);
        }
        foreach (var modal in Enumerable.Reverse(oldModals))
        {
            PageFactory.Destroy(modal);
        }
        PageFactory.Destroy(oldRoot);

        foreach (var (page, parameters) in created)
        {
            PageFactory.OnNavigatedTo(page, parameters);
        }
    }

#pragma warning disable CS0618 // MainPage is the window-less fallback: the page a window is created with.
    private static Page MainPageOf(Application application) => application?.MainPage;

    private static void SetMainPage(Application application, Page root) => application.MainPage = root;
#pragma warning restore CS0618

    #endregion

    #region Relative

    private Page Origin()
    {
        if (Page != null)
        {
            return Page;
        }
        var window = _factory.Windows.Resolve(null);
        var root = window != null ? window.Page : MainPageOf(Application.Current);
        return MvvmHelpers.GetCurrentPage(root);
    }

    private async Task NavigateRelativeAsync(List<Segment> segments, INavigationParameters given)
    {
        var origin = Origin();
        var backCount = segments.TakeWhile(s => s.Name == "..").Count();
        var forward = segments.Skip(backCount).ToList();
        if (forward.Any(s => s.Name == ".."))
        {
            throw new ArgumentException("'..' may only start a navigation URI.");
        }

        for (var i = 0; i < backCount; i++)
        {
            // Only the page finally revealed is told it was navigated to.
            var last = i == backCount - 1 && forward.Count == 0;
            origin = await GoBackCoreAsync(origin, given, last)
                ?? throw new InvalidOperationException("There is no page to go back to.");
        }
        if (forward.Count == 0)
        {
            return;
        }

        if (origin == null)
        {
            throw new InvalidOperationException("There is no page to navigate from.");
        }

        var created = CreatePages(forward, given, NavigationMode.New);
        var modal = IsModalRequested(created[0].Parameters);
        var fromLeaf = MvvmHelpers.GetVisibleLeaf(origin);

        // Where the first page goes: into the origin's navigation page, as the origin flyout's detail,
        // or (for plain pages and on request) as a modal.
        Page container = null;
        if (!modal)
        {
            container = origin switch
            {
                NavigationPage navigationPage => navigationPage,
                FlyoutPage flyoutPage => flyoutPage,
                _ => fromLeaf.Parent as NavigationPage
            };
        }

        var replaced = new List<Page>();
        var window = _factory.Windows.Resolve(origin);
        var modalHost = window?.Navigation ?? origin.Navigation;
        Page pendingModal = null;
        foreach (var (page, _) in created)
        {
            if (container is NavigationPage navigationPage && !IsContainer(page))
            {
                await PushIntoAsync(navigationPage, page);
                continue;
            }
            if (container is FlyoutPage flyoutPage)
            {
                replaced.Add(flyoutPage.Detail);
                flyoutPage.Detail = page;
                container = page is NavigationPage ? page : null;
                continue;
            }

            // A container shown modally is filled before it is pushed.
            if (pendingModal != null)
            {
                await modalHost.PushModalAsync(pendingModal, false);
            }
            pendingModal = page;
            container = IsContainer(page) ? page : null;
        }
        if (pendingModal != null)
        {
            await modalHost.PushModalAsync(pendingModal, false);
        }

        PageFactory.OnNavigatedFrom(fromLeaf, created[0].Parameters);
        foreach (var page in replaced)
        {
            PageFactory.Destroy(page);
        }
        foreach (var (page, parameters) in created)
        {
            PageFactory.OnNavigatedTo(page, parameters);
        }
    }

    /// <summary>Leaves the page on top of <paramref name="from"/>'s stack: pops its navigation page, or
    /// closes the top modal. Returns the page now shown, or null when there was nothing to leave.</summary>
    private async Task<Page> GoBackCoreAsync(Page from, INavigationParameters given, bool notifyRevealed)
    {
        if (from == null)
        {
            return null;
        }

        var parameters = BuildParameters(string.Empty, given, NavigationMode.Back);
        var leaf = MvvmHelpers.GetVisibleLeaf(from);
        var window = _factory.Windows.Resolve(leaf);
        var navigationPage = leaf.Parent as NavigationPage;

        Page left;
        Page revealed;
        if (navigationPage != null && navigationPage.Navigation.NavigationStack.Count > 1)
        {
            left = navigationPage.CurrentPage;
            await PopFromAsync(navigationPage);
            revealed = MvvmHelpers.GetVisibleLeaf(navigationPage.CurrentPage);
        }
        else if (window != null && window.Navigation.ModalStack.Count > 0)
        {
            left = await window.Navigation.PopModalAsync(false);
            revealed = MvvmHelpers.GetCurrentPage(window.Page);
        }
        else if (window == null && leaf.Navigation.ModalStack.Count > 0)
        {
            left = await leaf.Navigation.PopModalAsync(false);
            revealed = MvvmHelpers.GetCurrentPage(MainPageOf(Application.Current));
        }
        else
        {
            return null;
        }

        PageFactory.OnNavigatedFrom(MvvmHelpers.GetVisibleLeaf(left), parameters);
        PageFactory.Destroy(left);
        if (notifyRevealed && revealed != null)
        {
            PageFactory.OnNavigatedTo(revealed, parameters);
        }
        return revealed;
    }

    #endregion

    #region Pages

    private List<(Page Page, INavigationParameters Parameters)> CreatePages(List<Segment> segments, INavigationParameters given, NavigationMode mode)
    {
        var created = new List<(Page, INavigationParameters)>();
        foreach (var segment in segments)
        {
            var parameters = BuildParameters(segment.Query, given, mode);
            var page = _factory.CreatePage(segment.Name);
            PageFactory.Initialize(page, parameters);
            created.Add((page, parameters));
        }
        return created;
    }

    private static async Task PushIntoAsync(NavigationPage navigationPage, Page page)
    {
        if (navigationPage is PrismNavigationPage prismNavigationPage)
        {
            prismNavigationPage.ServiceNavigating++;
        }
        try
        {
            // Every push, pop and modal change in this stub runs unanimated and no "animated"
            // navigation parameter is read, unlike Prism.Maui, whose navigation animates by
            // default unless the parameters turn it off.
            await navigationPage.PushAsync(page, false);
        }
        finally
        {
            if (navigationPage is PrismNavigationPage prismPage)
            {
                prismPage.ServiceNavigating--;
            }
        }
    }

    private static async Task PopFromAsync(NavigationPage navigationPage)
    {
        if (navigationPage is PrismNavigationPage prismNavigationPage)
        {
            prismNavigationPage.ServiceNavigating++;
        }
        try
        {
            await navigationPage.PopAsync(false);
        }
        finally
        {
            if (navigationPage is PrismNavigationPage prismPage)
            {
                prismPage.ServiceNavigating--;
            }
        }
    }

    #endregion
}
