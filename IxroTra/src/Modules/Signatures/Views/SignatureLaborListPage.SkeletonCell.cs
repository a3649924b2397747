/*
 * Builds a placeholder list cell for the signature labor list page: a 60-unit-tall row whose
 * shimmer wraps a white content grid holding two 15-unit bars. Colors come by resource key through
 * GetStaticResource, which checks the page's resources before the application's.
 */
using CommunityToolkit.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureLaborListPage : BasePage
{
    private SignatureLaborListViewModel _viewModel;

    /// <summary>
    /// Each call builds a fresh control tree, so no two placeholder rows share controls.
    /// </summary>
    private ViewCell CreateSkeletonCell()
    {
        var rowGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(60d))),
            Margin = new Thickness(0d, 0d, 0d, 4d)
        };

        var rowShimmer = new SfShimmer();
        Grid.SetRow(rowShimmer, 0);
        rowShimmer.SetValue(SfShimmer.FillProperty, GetStaticResource("SkeletonBackgroundColor"));
        rowShimmer.BackgroundColor = Colors.White;

        // Two fixed 3-unit edge columns are taken first, and the rest is split 0.2/0.6/0.2 by star
        // weight. With 300 units left, each bar gets 60 and the empty middle column gets 180.
        var contentGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20d))),
            Margin = new Thickness(16d, 3d, 16d, 0d),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(3d)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(3d))),
            BackgroundColor = Colors.White,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 15d
        };

        var leftBar = new SfShimmer
        {
            HeightRequest = 15d,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(leftBar, 0);
        Grid.SetColumn(leftBar, 1);
        leftBar.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecSteel"));
        contentGrid.Children.Add(leftBar);

        var rightBar = new ShimmerView
        {
            HeightRequest = 15d,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(rightBar, 0);
        Grid.SetColumn(rightBar, 3);
        rightBar.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecSteel"));
        contentGrid.Children.Add(rightBar);

        // The content grid becomes the shimmer's custom view, so the placeholder takes the shape
        // of the two bars.
        rowShimmer.CustomView = contentGrid;
        rowGrid.Children.Add(rowShimmer);

        return new ViewCell { View = rowGrid };
    }

    /// <summary>
    /// Page resources win over application resources that use the same key. When neither has the
    /// key, the result is null, and callers pass that straight to SetValue.
    /// </summary>
    private object GetStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
