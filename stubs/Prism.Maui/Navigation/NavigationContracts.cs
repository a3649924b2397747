// Stand-in for Prism.Navigation's contracts (Prism.Maui, not served): the navigation service, its
// result, the navigation mode and the aware-interfaces pages and view models implement.
namespace Prism.Navigation;

public interface INavigationService
{
    /// <summary>Navigates by URI: "/A/B" (or "scheme:///A/B") replaces the window's page stack;
    /// "A", "A/B" push relative to the page this service belongs to; ".." segments go back.</summary>
    Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters);

    /// <summary>Goes back one page (or closes the top modal); the revealed page is told with
    /// <see cref="NavigationMode.Back"/>.</summary>
    Task<INavigationResult> GoBackAsync(INavigationParameters parameters);

    Task<INavigationResult> NavigateAsync(string name) => NavigateAsync(name, null);

    Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters) =>
        NavigateAsync(new Uri(name, UriKind.RelativeOrAbsolute), parameters);

    Task<INavigationResult> GoBackAsync() => GoBackAsync(null);
}

public interface INavigationResult
{
    bool Success { get; }

    Exception Exception { get; }
}

public class NavigationResult : INavigationResult
{
    public NavigationResult(bool success, Exception exception = null)
    {
        Success = success;
        Exception = exception;
    }

    public bool Success { get; }

    public Exception Exception { get; }
}

public enum NavigationMode
{
    Back,
    New
}

/// <summary>Told when its page is navigated away from and to.</summary>
public interface INavigatedAware
{
    void OnNavigatedFrom(INavigationParameters parameters);

    void OnNavigatedTo(INavigationParameters parameters);
}

public interface INavigationAware : INavigatedAware
{
}

/// <summary>Called once, with the navigation parameters, when its page is created by navigation,
/// before the page is shown.</summary>
public interface IInitialize
{
    void Initialize(INavigationParameters parameters);
}

/// <summary>Called when its page leaves the navigation stack for good.</summary>
public interface IDestructible
{
    void Destroy();
}

public static class NavigationParametersExtensions
{
    internal const string NavigationModeKey = "__NavigationMode";

    /// <summary>The mode of the navigation that delivered these parameters.</summary>
    public static NavigationMode GetNavigationMode(this INavigationParameters parameters)
    {
        if (parameters == null)
        {
            throw new ArgumentNullException(nameof(parameters));
        }
        if (parameters[NavigationModeKey] is NavigationMode mode)
        {
            return mode;
        }
        throw new ArgumentException("The parameters carry no navigation mode.", nameof(parameters));
    }
}
