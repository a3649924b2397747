using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Prism.Events;
using IxroTra.Commons.Models;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.MVVM.Views.Base;
public abstract partial class BasePage : ContentPage, IBackButtonHandler
{
    #region FIELDS
    #region PRISM
    public IEventAggregator? EventAggregator { get; }
    #endregion

    /// <summary>
    /// Pages without a navigation-bar shadow (for example the new work order page) set this to false.
    /// </summary>
    public static readonly BindableProperty NavBarHasShadowProperty =
        BindableProperty.Create(nameof(NavBarHasShadow), typeof(bool), typeof(BasePage), true);

    public bool NavBarHasShadow
    {
        get => (bool)GetValue(NavBarHasShadowProperty);
        set => SetValue(NavBarHasShadowProperty, value);
    }
    #endregion

    #region LIFE_CYCLE_METHODS
    /// <summary>
    /// The hardware back button (the Android head asks the current page through
    /// IBackButtonHandler; elsewhere MAUI calls OnBackButtonPressed). Returning true means the page
    /// handled it; the base lets the default back navigation run.
    /// </summary>
    public virtual bool OnBackButtonPressedCallback() => false;

    protected override bool OnBackButtonPressed() => OnBackButtonPressedCallback() || base.OnBackButtonPressed();

    /// <summary>
    /// Reports the screen to usage analytics under a readable name.
    /// </summary>
    protected void InitializeAlsatoNavigationMetaData(string screenName)
    {
        Brimeto.Firebase.CrashAnalytics.Instance?.LogEvent("ScreenView", new Dictionary<string, object> { { "ScreenName", screenName } });
    }
    #endregion

    #region OVERRIDE_METHODS

    #endregion

    #region PRIVATE_METHODS

    /// <summary>
    /// UpdateShimmer
    /// </summary>
    protected virtual void UpdateShimmer()
    {
        // Matching is case-insensitive on the lowercased shell location, and the leading "/" keeps
        // a page name from matching only as the tail of a longer segment.
        if (Shell.Current.CurrentState.FullLocation.ToLower().Contains("/" + LocalConstants.NavigationPath.LinksPageName) ||
       Shell.Current.CurrentState.FullLocation.ToLower().Contains("/" + LocalConstants.NavigationPath.LoginPageName) ||
       Shell.Current.CurrentState.FullLocation.ToLower().Contains("/" + LocalConstants.NavigationPath.SplashScreenPageName))
            return;

        // The walk starts at the page itself, so a ShimmerMapper declared in the page's own
        // resources is handled too.
        UpdateShimmerSelf(this);
    }

    /// <summary>
    /// UpdateShimmerSelf
    /// </summary>
    /// <param name="element"></param>
    private void UpdateShimmerSelf(Element element)
    {
        if (element is not VisualElement visualElement)
            return;

        // Only an element that carries a "ShimmerMapper" resource gets a placeholder; others are
        // just descended into.
        if (visualElement.Resources.ContainsKey("ShimmerMapper"))
        {
            var mapper = visualElement.Resources["ShimmerMapper"] as ShimmerMapper;
            if (mapper != null)
                UpdateShimmerInVisualElement(visualElement, mapper);
        }

        // Runs even when this element had no mapper, so nested mappers are still reached.
        UpdateShimmerChildren(visualElement);
    }

    /// <summary>
    /// UpdateShimmerInVisualElement
    /// </summary>
    /// <param name="viewElement"></param>
    /// <param name="mapper"></param>
    private void UpdateShimmerInVisualElement(VisualElement? viewElement, ShimmerMapper? mapper)
    {
        if (viewElement is not VisualElement visualElement || mapper is null)
            return;

        if (visualElement.Resources != null &&
            visualElement.Resources.ContainsKey("ShimmerMapper") &&
            visualElement.Resources["ShimmerMapper"] is ShimmerMapper) // Ensure it's not null
        {
            var shimmerMapper = visualElement.Resources["ShimmerMapper"] as ShimmerMapper; ;
            // An Item of 1 is the only value that adds a placeholder label; any other value leaves
            // the tree unchanged.
            int item = shimmerMapper!.Item;
            var size = mapper.Size;

            if (item == 1)
            {
                // The label takes its size from the mapper passed in, not from the resource read
                // above, so both must describe the same box.
                var label = new Label()
                {
                    WidthRequest = size.Width,
                    HeightRequest = size.Height,
                    Margin = new Thickness(6)
                };

                var containerElement = visualElement.Parent;
                var element = visualElement.Parent as Element;

                if (element is null)
                    return;

                // Ensure the container is a Grid before attempting to manipulate children
                if (containerElement is Grid)
                {
                    var grid = containerElement as Grid;
                    if (grid != null)
                    {
                        // Existing ShimmerView and ShimmerMapper children are cleared first, so a
                        // repeated pass leaves the grid without stale placeholders.
                        RemoveShimmerChildrenFromGrid(grid);

                        grid.Children.Add(label);

                        if (element is ScrollView)
                            RemoveParentIfNeeded((element as ScrollView)!, grid);
                    }
                }
                else if (containerElement is ShimmerView)
                {
                    var element1 = visualElement.Parent as Element;
                    if (element1 is null)
                        return;

                    // Under a ShimmerView the grid is looked for one level higher, at the
                    // ShimmerView's parent.
                    var parentElement = element1.Parent;
                    if (parentElement is not Grid)
                        return;

                    var grid = element1.Parent as Grid;
                    if (grid != null)
                    {
                        RemoveShimmerChildrenFromGrid(grid);

                        grid.Children.Add(label);

                        if (element is ScrollView)
                            RemoveParentIfNeeded((element as ScrollView)!, grid);
                    }
                }
            }
        }
    }

    /// <summary>
    /// RemoveShimmerChildrenFromGrid
    /// </summary>
    /// <param name="grid"></param>
    private void RemoveShimmerChildrenFromGrid(Grid grid)
    {
        // Create a list of children to remove
        var childrenToRemove = new List<IView>();
        foreach (IView child in grid.Children)
        {
            if (child is ShimmerView or ShimmerMapper)
            {
                childrenToRemove.Add(child);
            }
        }

        // Remove the children from the grid
        foreach (var child in childrenToRemove)
        {
            grid.Children.Remove(child);
        }
    }

    /// <summary>
    /// RemoveParentIfNeeded
    /// </summary>
    /// <param name="scrollView"></param>
    /// <param name="grid"></param>
    private void RemoveParentIfNeeded(ScrollView scrollView, Grid grid)
    {
        (scrollView.Parent as Grid)?.RemoveFromVisualTreeHierarchy(scrollView);
        // Re-parenting happens only in the visual tree hierarchy; the grid's Children collection
        // does not change.
        grid.AddToVisualTreeHierarchy(scrollView);
    }

    /// <summary>
    /// UpdateShimmerChildren
    /// </summary>
    /// <param name="element"></param>
    private void UpdateShimmerChildren(Element element)
    {
        if (element is not VisualElement VisualElement)
            return;

        // An element with no descendants ends the recursion here.
        if (VisualElement.GetVisualTreeDescendants().Any() is false) return;

        // Iterate through all children to update shimmer views
        foreach (var child in VisualElement.GetVisualTreeDescendants().ToList())
        {
            // Each descendant also starts its own recursive walk, so deep elements are visited
            // more than once; every pass must give the same result when repeated.
            if (child is Element childElement)
                UpdateShimmerSelf(childElement);

            // Retrieve ShimmerMapper from resources if it exists
            if (child is VisualElement visualElement &&
                visualElement.Resources != null &&
                visualElement.Resources.ContainsKey("ShimmerMapper") &&
                visualElement.Resources["ShimmerMapper"] is ShimmerMapper)
            {
                var mapper = visualElement.Resources["ShimmerMapper"] as ShimmerMapper;
                UpdateShimmerInVisualElement(visualElement, mapper!);
            }
        }
    }
    #endregion
}
