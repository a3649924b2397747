// Stand-in for Prism.Controls.PrismNavigationPage (Prism.Maui, not served): a NavigationPage whose
// pops by the user (back button) reach the view models as navigation, like the navigation service's.
using Microsoft.Maui.Controls;
using Prism.Common;
using Prism.Navigation;

namespace Prism.Controls;

public class PrismNavigationPage : NavigationPage
{
    public PrismNavigationPage()
    {
        Popped += OnPopped;
    }

    public PrismNavigationPage(Page root) : base(root)
    {
        Popped += OnPopped;
    }

    /// <summary>Set while the navigation service itself pushes or pops, which tells the pages.</summary>
    internal int ServiceNavigating { get; set; }

    private void OnPopped(object sender, NavigationEventArgs e)
    {
        if (ServiceNavigating > 0)
        {
            return;
        }

        var parameters = new NavigationParameters { { NavigationParametersExtensions.NavigationModeKey, Prism.Navigation.NavigationMode.Back } };
        PageFactory.OnNavigatedFrom(MvvmHelpers.GetVisibleLeaf(e.Page), parameters);
        PageFactory.Destroy(e.Page);
        if (CurrentPage != null)
        {
            PageFactory.OnNavigatedTo(MvvmHelpers.GetVisibleLeaf(CurrentPage), parameters);
        }
    }
}
