// Stand-in for Prism.Controls.PrismNavigationPage (Prism.Maui, not served): a NavigationPage whose
// pops by the user (back button) reach the view models as navigation, like the navigation service's.
using Microsoft.Maui.Controls;
using Prism.Common;
using Prism.Navigation;

namespace Prism.Controls;

public class PrismNavigationPage : NavigationPage
{
    private Page _shown;

    public PrismNavigationPage()
    {
    }

    public PrismNavigationPage(Page root) : base(root)
    {
    }

    /// <summary>Set while the navigation service itself pushes or pops, which tells the pages.</summary>
    internal int ServiceNavigating { get; set; }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName != nameof(CurrentPage))
        {
            return;
        }

        // The page shown before has left the stack: the user went back (a pop not made by the service).
        var left = _shown;
        _shown = CurrentPage;
        if (ServiceNavigating > 0 || left == null || Navigation.NavigationStack.Contains(left))
        {
            return;
        }

        var parameters = new NavigationParameters { { NavigationParametersExtensions.NavigationModeKey, Prism.Navigation.NavigationMode.Back } };
        PageFactory.OnNavigatedFrom(MvvmHelpers.GetVisibleLeaf(left), parameters);
        PageFactory.Destroy(left);
        if (CurrentPage != null)
        {
            PageFactory.OnNavigatedTo(MvvmHelpers.GetVisibleLeaf(CurrentPage), parameters);
        }
    }
}
