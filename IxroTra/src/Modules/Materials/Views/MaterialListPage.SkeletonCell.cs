/*
 * Builds a placeholder list row out of shimmer effects. CreateSkeletonCell puts one outer shimmer
 * in a 60-unit-high grid and gives it a custom view: a grid of smaller shimmer bars laid out like
 * a row. Colors come from GetStaticResource, so a missing key stops the cell from being built.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Materials.Views;

public partial class MaterialListPage
{
    ViewCell CreateSkeletonCell()
    {
        var cell = new ViewCell();

        var rootGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(60d))),
            Margin = new Thickness(0d, 0d, 0d, 4d)
        };

        var shimmer = new SfShimmer();
        Grid.SetRow(shimmer, 0);
        shimmer.SetValue(SfShimmer.FillProperty, GetStaticResource("SkeletonBackgroundColor"));
        shimmer.BackgroundColor = Colors.White;

        // After the 16-unit side margins and two 3-unit gutter columns, the star columns split the
        // width 0.2/0.6/0.2. For example, a 338-unit row leaves 300, giving 60, 180 and 60.
        var contentGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(20d)),
                new RowDefinition(new GridLength(20d))),
            Margin = new Thickness(16d, 3d, 16d, 0d),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(3d)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(3d))),
            BackgroundColor = Colors.White,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 15d
        };

        var titleShimmer = new SfShimmer
        {
            HeightRequest = 15d,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(titleShimmer, 0);
        // Spanning both 20-unit rows with Center alignment puts the bar midway down the grid. The
        // -10 top margin then lifts it above the detail bar.
        Grid.SetRowSpan(titleShimmer, 2);
        Grid.SetColumn(titleShimmer, 1);
        titleShimmer.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecSteel"));
        titleShimmer.Margin = new Thickness(0d, -10d, 0d, 0d);
        contentGrid.Children.Add(titleShimmer);

        // Sits in the right-hand 0.2 column and spans both rows, next to the title and detail
        // bars.
        var valueView = new ShimmerView
        {
            HeightRequest = 15d,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(valueView, 0);
        Grid.SetColumn(valueView, 3);
        Grid.SetRowSpan(valueView, 2);
        valueView.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecSteel"));
        contentGrid.Children.Add(valueView);

        var detailShimmer = new SfShimmer
        {
            HeightRequest = 15d,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(detailShimmer, 1);
        Grid.SetColumn(detailShimmer, 1);
        // Spanning columns 1 and 2 gives this bar 0.8 of the star width, 240 of 300 in the example
        // above.
        Grid.SetColumnSpan(detailShimmer, 2);
        detailShimmer.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecSteel"));
        contentGrid.Children.Add(detailShimmer);

        // The outer shimmer draws its effect in the shape of this grid's bars.
        shimmer.CustomView = contentGrid;
        rootGrid.Children.Add(shimmer);

        cell.View = rootGrid;
        return cell;
    }

    /// <summary>
    /// Page resources are checked first, so a page key wins over an application key with the same
    /// name. A null Application.Current skips the second lookup.
    /// </summary>
    object GetStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
