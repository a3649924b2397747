// Stand-in for Prism.Common.MvvmHelpers (Prism.Maui, not served): finds the page a user sees, and the
// page / view-model pair that navigation callbacks go to.
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace Prism.Common;

public static class MvvmHelpers
{
    /// <summary>The page shown on top, starting from <paramref name="mainPage"/>: the top modal if any,
    /// then down through navigation pages, flyout details and selected tabs.</summary>
    public static Page GetCurrentPage(Page mainPage)
    {
        if (mainPage == null)
        {
            return null;
        }

        var modal = mainPage.Navigation?.ModalStack?.LastOrDefault();
        return GetVisibleLeaf(modal ?? mainPage);
    }

    internal static Page GetVisibleLeaf(Page page)
    {
        while (true)
        {
            switch (page)
            {
                case NavigationPage navigationPage when navigationPage.CurrentPage != null:
                    page = navigationPage.CurrentPage;
                    break;
                case FlyoutPage flyoutPage when flyoutPage.Detail != null:
                    page = flyoutPage.Detail;
                    break;
                case TabbedPage tabbedPage when tabbedPage.CurrentPage != null:
                    page = tabbedPage.CurrentPage;
                    break;
                default:
                    return page;
            }
        }
    }

    private static readonly ConditionalWeakTable<Page, object> ViewModels = new ConditionalWeakTable<Page, object>();

    /// <summary>Records the view model a page was created with.</summary>
    internal static void SetViewModel(Page page, object viewModel)
    {
        ViewModels.AddOrUpdate(page, viewModel);
    }

    /// <summary>The page itself and, when it has one, its view model: the one it was created with, else
    /// its own binding context (not one inherited from the page containing it).</summary>
    internal static IEnumerable<object> PageAndViewModel(Page page)
    {
        if (page == null)
        {
            yield break;
        }
        yield return page;

        if (!ViewModels.TryGetValue(page, out var viewModel))
        {
            var context = page.BindingContext;
            var inherited = page.Parent != null && ReferenceEquals(page.Parent.BindingContext, context);
            viewModel = inherited ? null : context;
        }
        if (viewModel != null && !ReferenceEquals(viewModel, page))
        {
            yield return viewModel;
        }
    }
}
