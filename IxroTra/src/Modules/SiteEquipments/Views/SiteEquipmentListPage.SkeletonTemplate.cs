/*
 * Builds the loading placeholder for the equipment list: a DataTemplate whose factory creates a
 * shimmer cell showing three bars in place of real item content. The shimmer fill colour is looked
 * up by key, first in the page's resources and then in the application's, and the control default
 * is kept when neither has it.
 */
using System.Text.Json;
using CommunityToolkit.Maui.Views;
using Mopups.Services;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Entityframework;
using IxroTra.Models;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.SiteEquipments.Views;

public partial class SiteEquipmentListPage : BasePage
{
    private DataTemplate CreateSkeletonItemTemplate()
    {
        // Passing the method, not a built view, makes the template call it once per cell, so each
        // row gets its own view tree, since a view can have only one parent.
        return new DataTemplate(LoadSkeletonItem);
    }

    private ViewCell LoadSkeletonItem()
    {
        // A fixed 60-unit row keeps every placeholder the same height; the bottom margin of 4
        // spaces the cells apart.
        var itemGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(new GridLength(60d)) },
            Margin = new Thickness(0d, 0d, 0d, 4d)
        };

        var shimmer = new SfShimmer();
        Grid.SetRow(shimmer, 0);
        var fill = FindResourceValue("SkeletonBackgroundColor");
        // When the key is not found, the assignment is skipped and the shimmer keeps its own fill.
        if (fill != null)
        {
            shimmer.SetValue(SfShimmer.FillProperty, fill);
        }
        shimmer.BackgroundColor = Colors.White;

        // Star widths split the space left after the 16-unit side margins: on a 400-unit row, 368
        // remain, giving columns of about 74, 110, 74 and 110.
        var skeletonGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(new GridLength(0.5, GridUnitType.Star)),
                new RowDefinition(new GridLength(0.5, GridUnitType.Star))
            },
            Margin = new Thickness(16d, 3d, 16d, 0d),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star))
            },
            BackgroundColor = Colors.White,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 15d
        };

        var firstLineStart = new ShimmerView
        {
            HeightRequest = 12d,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Fill,
            Margin = new Thickness(0d, 0d, 10d, 0d)
        };
        Grid.SetRow(firstLineStart, 0);
        Grid.SetColumn(firstLineStart, 0);
        Grid.SetColumnSpan(firstLineStart, 1);
        skeletonGrid.Children.Add(firstLineStart);

        var firstLineEnd = new ShimmerView
        {
            HeightRequest = 12d,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(firstLineEnd, 0);
        Grid.SetColumn(firstLineEnd, 1);
        // Spanning columns 1 and 2 (0.3 + 0.2) makes this bar half the content width.
        Grid.SetColumnSpan(firstLineEnd, 2);
        skeletonGrid.Children.Add(firstLineEnd);

        var secondLine = new ShimmerView
        {
            HeightRequest = 15d,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetRow(secondLine, 1);
        Grid.SetColumn(secondLine, 0);
        Grid.SetColumnSpan(secondLine, 2);
        // Columns 0 and 1 also total half the width; column 3 stays empty in both rows.
        skeletonGrid.Children.Add(secondLine);

        shimmer.CustomView = skeletonGrid;
        itemGrid.Children.Add(shimmer);

        return new ViewCell { View = itemGrid };
    }

    private object FindResourceValue(string key)
    {
        // Page resources are checked first, so a page can override an application-wide value.
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
