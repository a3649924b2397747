using IxroTra.MVVM.ViewModels.Base;

namespace IxroTra.MVVM.Views.Base;

/// <summary>
/// The app's root once someone is signed in: the hamburger menu (NavigationMenuView) as flyout,
/// the page stack as detail. Choosing a menu entry closes the flyout through the view model's
/// HideMenu.
/// </summary>
public partial class NavigationMenuFlyout : FlyoutPage
{
    public NavigationMenuFlyout()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        NavigationMenu.BindingContext = BindingContext;
        if (BindingContext is NavigationMenuViewModel viewModel)
            viewModel.HideMenu = () => IsPresented = false;
    }
}
