/*
 * Builds a placeholder list row, shown while data loads, from a shimmer whose custom view is a
 * grid of grey bars. The bar colours come from FindStaticResource, which checks the page's
 * resources and then the application's, and returns null if neither has the key.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class OtherChargesLandingPage : BasePage
{
    /// <summary>
    /// Each call builds a new, unshared view tree, so the method can serve as a template factory
    /// for many rows.
    /// </summary>
    private ViewCell LoadDataTemplate()
    {
        Grid rootGrid = new Grid();
        // A single fixed 60-unit row, with a 4-unit bottom margin that keeps the placeholder rows
        // apart.
        rootGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(60.0)));
        rootGrid.Margin = new Thickness(0.0, 0.0, 0.0, 4.0);

        SfShimmer rowShimmer = new SfShimmer();
        Grid.SetRow(rowShimmer, 0);
        rowShimmer.SetValue(SfShimmer.FillProperty, FindStaticResource("SkeletonBackgroundColor"));
        rowShimmer.BackgroundColor = Colors.White;

        Grid barsGrid = new Grid();
        barsGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20.0)), new RowDefinition(new GridLength(20.0)));
        barsGrid.Margin = new Thickness(16.0, 3.0, 16.0, 0.0);
        // Fixed 3-unit gutters sit at the outer edges, and the middle width is split by stars in a
        // 0.2:0.6:0.2 ratio. For example, 200 units of remaining width become 40, 120 and 40.
        barsGrid.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(3.0)), new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)), new ColumnDefinition(new GridLength(3.0)));
        barsGrid.BackgroundColor = Colors.White;
        barsGrid.VerticalOptions = LayoutOptions.FillAndExpand;
        barsGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
        barsGrid.RowSpacing = 15.0;

        SfShimmer titleShimmer = new SfShimmer();
        Grid.SetRow(titleShimmer, 0);
        // The bar spans both rows and is centred, and its -10 top margin lifts it above the
        // midline.
        Grid.SetRowSpan(titleShimmer, 2);
        Grid.SetColumn(titleShimmer, 1);
        titleShimmer.HeightRequest = 15.0;
        titleShimmer.VerticalOptions = LayoutOptions.Center;
        titleShimmer.HorizontalOptions = LayoutOptions.Fill;
        titleShimmer.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecSteel"));
        titleShimmer.Margin = new Thickness(0.0, -10.0, 0.0, 0.0);
        barsGrid.Children.Add(titleShimmer);

        ShimmerView valueView = new ShimmerView();
        Grid.SetRow(valueView, 0);
        Grid.SetColumn(valueView, 3);
        Grid.SetRowSpan(valueView, 2);
        valueView.HeightRequest = 15.0;
        valueView.HorizontalOptions = LayoutOptions.Fill;
        valueView.VerticalOptions = LayoutOptions.Center;
        valueView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecSteel"));
        barsGrid.Children.Add(valueView);

        SfShimmer detailShimmer = new SfShimmer();
        Grid.SetRow(detailShimmer, 1);
        Grid.SetColumn(detailShimmer, 1);
        // Spanning columns 1 and 2 gives this bar 80% of the star width, aligned to the top of the
        // second row.
        Grid.SetColumnSpan(detailShimmer, 2);
        detailShimmer.HeightRequest = 15.0;
        detailShimmer.HorizontalOptions = LayoutOptions.Fill;
        detailShimmer.VerticalOptions = LayoutOptions.Start;
        detailShimmer.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecSteel"));
        barsGrid.Children.Add(detailShimmer);

        // The bars grid becomes the shimmer's custom view, so the shimmer takes the shape of these
        // bars.
        rowShimmer.CustomView = barsGrid;
        rootGrid.Children.Add(rowShimmer);

        ViewCell viewCell = new ViewCell();
        viewCell.View = rootGrid;
        return viewCell;
    }

    private object FindStaticResource(string key)
    {
        // Page resources are searched first, so a page-level key takes precedence over an
        // application-level one.
        if (Resources != null && Resources.TryGetValue(key, out object value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // Callers pass this null straight to SetValue when the key exists in neither dictionary.
        return null;
    }
}
