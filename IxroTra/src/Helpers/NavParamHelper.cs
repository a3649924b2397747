/*
 * Marks Prism navigation as modal by setting the useModalNavigation key to true.
 */
using Prism.Navigation;

namespace IxroTra.Helpers;

public static class NavParamHelper
{
    /// <summary>
    /// Builds a fresh parameter set on every read, so callers never share one instance.
    /// </summary>
    public static INavigationParameters UseModalNavigation => new NavigationParameters { { "useModalNavigation", true } };

    public static INavigationParameters AddUseModalNavigation(INavigationParameters param)
    {
        return param.AddModalNav();
    }

    public static INavigationParameters AddModalNav(this INavigationParameters param)
    {
        param.Add("useModalNavigation", true);
        return param;
    }
}
