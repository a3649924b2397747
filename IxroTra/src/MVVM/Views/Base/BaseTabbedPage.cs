using IxroTra.Commons;

namespace IxroTra.MVVM.Views.Base;

/// <summary>
/// Base class for all tabbed pages.
/// </summary>
public abstract class BaseTabbedPage : TabbedPage, INavigatedAware
{
    private readonly IMasterMenuHelperService<MasterMenuItemModel> _masterMenuItemHelperService;

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseTabbedPage"/> class.
    /// </summary>
    protected BaseTabbedPage()
    {
        // Resolved through the service locator because the constructor takes no parameters.
        _masterMenuItemHelperService = ServiceLocator.Instance.Resolve<IMasterMenuHelperService<MasterMenuItemModel>>();
        // Runs in the base constructor, so every derived tabbed page hands its own Navigation to
        // the helper before the derived constructor body runs.
        _masterMenuItemHelperService.ProcessPopupNavigationFunctions(Navigation);
    }

    /// <inheritdoc cref="INavigatedAware.OnNavigatedFrom(INavigationParameters)"/>
    public virtual void OnNavigatedFrom(INavigationParameters parameters)
    {
        // Do nothing as an explicit page should handle it.
    }

    /// <inheritdoc cref="INavigatedAware.OnNavigatedTo(INavigationParameters)"/>
    public virtual void OnNavigatedTo(INavigationParameters parameters)
    {
        // Do nothing as an explicit page should handle it.
    }
}
