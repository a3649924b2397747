// Stand-in for Mopups' MopupService (the package is not served): one popup stack for the app. A popup is
// pushed as a modal page over whatever page the app's window shows, and popped from there.
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public static partial class MopupService
{
    private static IPopupNavigation _instance;

    public static IPopupNavigation Instance
    {
        get => _instance ??= new PopupNavigationImpl();
        set => _instance = value;
    }
}

public partial class PopupNavigationImpl : IPopupNavigation
{
    private readonly List<PopupPage> _stack = new();
    private readonly SemaphoreSlim _lock = new(1, 1);

    public IReadOnlyList<PopupPage> PopupStack => _stack.AsReadOnly();

    public async Task PushAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        await _lock.WaitAsync();
        try
        {
            if (_stack.Contains(page))
                throw new InvalidOperationException("The popup is already shown.");
            // Here the popup goes onto MAUI's modal stack over the shown page, without MAUI's own
            // animation; Mopups itself shows a popup by adding its native view over the app's
            // window, so there the popup is not in ModalStack.
            await CurrentNavigation().PushModalAsync(page, false);
            _stack.Add(page);
        }
        finally
        {
            _lock.Release();
        }
        if (animate)
            await page.AppearingAnimation();
    }

    public async Task PopAsync(bool animate = true)
    {
        var top = _stack.LastOrDefault() ?? throw new InvalidOperationException("No popup is shown.");
        await RemovePageAsync(top, animate);
    }

    public async Task PopAllAsync(bool animate = true)
    {
        foreach (var page in _stack.AsEnumerable().Reverse().ToList())
            await RemovePageAsync(page, animate);
    }

    public async Task RemovePageAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        if (!_stack.Contains(page))
            throw new InvalidOperationException("The popup is not shown.");
        if (animate)
            await page.DisappearingAnimation();
        await _lock.WaitAsync();
        try
        {
            _stack.Remove(page);
            var navigation = page.Navigation;
            var modals = navigation?.ModalStack;
            if (modals != null && modals.Count > 0 && ReferenceEquals(modals[^1], page))
                await navigation.PopModalAsync(false);
            else if (modals != null && modals.Contains(page))
                navigation.RemovePage(page);
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>The navigation of the page the app shows now: its top modal page, or its window's page.</summary>
    private static INavigation CurrentNavigation()
    {
        var windowPage = Application.Current?.Windows.FirstOrDefault()?.Page
            ?? throw new InvalidOperationException("The app shows no page to put a popup over.");
        return windowPage.Navigation;
    }
}
