// Stand-in for Prism.Services' IPageDialogService (Prism.Maui, not served): alerts and action sheets
// shown through the page the service belongs to (or the page currently shown) with MAUI's own dialogs.
using Microsoft.Maui.Controls;
using Prism.Common;
using Prism.Navigation;

namespace Prism.Services;

public interface IPageDialogService
{
    Task DisplayAlertAsync(string title, string message, string cancelButton);

    /// <summary>Returns the text of the button pressed, or null when dismissed.</summary>
    Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
}

internal sealed class PageDialogService : IPageDialogService
{
    private readonly PrismWindowManager _windows;
    private readonly Func<Page> _page;

    public PageDialogService(PrismWindowManager windows, Func<Page> page)
    {
        _windows = windows;
        _page = page;
    }

    /// <summary>The service's own page while it is shown in a window, else the page on top.</summary>
    private Page Target
    {
        get
        {
            var own = _page?.Invoke();
            if (own?.Window != null)
            {
                return own;
            }
            var window = _windows.Resolve(null);
#pragma warning disable CS0618 // MainPage is the window-less fallback.
            var root = window != null ? window.Page : Application.Current?.MainPage;
#pragma warning restore CS0618
            return MvvmHelpers.GetCurrentPage(root) ?? own
                ?? throw new InvalidOperationException("There is no page to show the dialog on.");
        }
    }

    public Task DisplayAlertAsync(string title, string message, string cancelButton)
    {
        return Target.DisplayAlertAsync(title, message, cancelButton);
    }

    public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons)
    {
        return Target.DisplayActionSheetAsync(title, cancelButton, destroyButton, otherButtons);
    }
}
