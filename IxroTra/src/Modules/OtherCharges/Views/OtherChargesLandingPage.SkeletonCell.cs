using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class OtherChargesLandingPage : BasePage
{
    /// <summary>
    /// Builds one placeholder row: an outer shimmer whose custom view is a grid of three grey bars
    /// laid out like a real charge row.
    /// </summary>
    private ViewCell LoadDataTemplate()
    {
        Grid grid2 = new Grid();
        grid2.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(60.0)));
        grid2.Margin = new Thickness(0.0, 0.0, 0.0, 4.0);

        SfShimmer sfShimmer3 = new SfShimmer();
        Grid.SetRow(sfShimmer3, 0);
        sfShimmer3.SetValue(SfShimmer.FillProperty, FindStaticResource("SkeletonBackgroundColor"));
        sfShimmer3.BackgroundColor = Colors.White;

        Grid grid = new Grid();
        grid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20.0)), new RowDefinition(new GridLength(20.0)));
        grid.Margin = new Thickness(16.0, 3.0, 16.0, 0.0);
        // Columns are 3px, 0.2*, 0.6*, 0.2*, 3px, so on a 300px-wide grid the star columns get 59,
        // 176 and 59px after the 6px of fixed edges.
        grid.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(3.0)), new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)), new ColumnDefinition(new GridLength(3.0)));
        grid.BackgroundColor = Colors.White;
        grid.VerticalOptions = LayoutOptions.FillAndExpand;
        grid.HorizontalOptions = LayoutOptions.FillAndExpand;
        grid.RowSpacing = 15.0;

        SfShimmer sfShimmer = new SfShimmer();
        Grid.SetRow(sfShimmer, 0);
        // Spanning both 20px rows and centring lets this bar sit between the rows; the -10 top
        // margin then lifts it toward the first row.
        Grid.SetRowSpan(sfShimmer, 2);
        Grid.SetColumn(sfShimmer, 1);
        sfShimmer.HeightRequest = 15.0;
        sfShimmer.VerticalOptions = LayoutOptions.Center;
        sfShimmer.HorizontalOptions = LayoutOptions.Fill;
        sfShimmer.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecSteel"));
        sfShimmer.Margin = new Thickness(0.0, -10.0, 0.0, 0.0);
        grid.Children.Add(sfShimmer);

        ShimmerView shimmerView = new ShimmerView();
        Grid.SetRow(shimmerView, 0);
        Grid.SetColumn(shimmerView, 3);
        Grid.SetRowSpan(shimmerView, 2);
        shimmerView.HeightRequest = 15.0;
        shimmerView.HorizontalOptions = LayoutOptions.Fill;
        shimmerView.VerticalOptions = LayoutOptions.Center;
        shimmerView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecSteel"));
        grid.Children.Add(shimmerView);

        SfShimmer sfShimmer2 = new SfShimmer();
        Grid.SetRow(sfShimmer2, 1);
        Grid.SetColumn(sfShimmer2, 1);
        // Spans the 0.2* and 0.6* columns so the lower bar is wider than the upper one.
        Grid.SetColumnSpan(sfShimmer2, 2);
        sfShimmer2.HeightRequest = 15.0;
        sfShimmer2.HorizontalOptions = LayoutOptions.Fill;
        sfShimmer2.VerticalOptions = LayoutOptions.Start;
        sfShimmer2.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecSteel"));
        grid.Children.Add(sfShimmer2);

        // The inner bars show only through the outer shimmer's custom view, so the grid must be
        // assigned before the row is returned.
        sfShimmer3.CustomView = grid;
        grid2.Children.Add(sfShimmer3);

        ViewCell viewCell = new ViewCell();
        viewCell.View = grid2;
        return viewCell;
    }

    /// <summary>
    /// Page resources win over application resources; a key found in neither gives null, which is
    /// then set as the value.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out object value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
