/*
 * Pushes one modal loading page onto the first window's navigation and later pops it. If
 * InitLoadingPage was not called, a LoadingIndicatorPage is created on the first show. The
 * _isShown flag stops repeated shows from pushing the page twice. Both methods are async void, so
 * callers cannot await the push or the pop.
 */
using IxroTra.Interfaces.LoadingService;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Shows a modal overlay page (LoadingIndicatorPage) over the current page while a long save runs.
/// </summary>
public class LoadingPageService : ILoadingPageService
{
    private ContentPage _loadingPage;
    private bool _isShown;

    public void InitLoadingPage(ContentPage loadingIndicatorPage)
    {
        _loadingPage = loadingIndicatorPage;
    }

    public async void ShowLoadingPage()
    {
        _loadingPage ??= new global::IxroTra.CommonViews.LoadingIndicatorPage();
        var navigation = Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;
        if (_isShown || navigation is null)
            return;
        _isShown = true;
        await navigation.PushModalAsync(_loadingPage, false);
    }

    public async void HideLoadingPage()
    {
        var navigation = Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;
        if (!_isShown || navigation is null)
            return;
        _isShown = false;
        // The page is popped only when it is on top of the modal stack, so a modal pushed over it
        // is never removed; _isShown is cleared in either case.
        if (navigation.ModalStack.LastOrDefault() == _loadingPage)
            await navigation.PopModalAsync(false);
    }
}
