/*
 * Builds a placeholder row template made of shimmer bars. Each row is a 120-unit-high grid holding
 * a white shimmer whose custom view is a three-column grid of five 15-unit-high shimmer bars.
 * CreateSkeletonItemTemplate composes the row, calls CreateSkeletonLine for each bar, and calls
 * FindSkeletonResource to look up the shimmer's fill colour, first in the page's resources and
 * then in the application's.
 */
using IxroTra.MVVM.Views.Base;
using IxroTra.Models.Enums;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Workorder.Views
{
    public partial class CreateNewWOLandingPage : BasePage
    {

        private DataTemplate CreateSkeletonItemTemplate()
        {
            // The lambda runs each time the template creates content, so rows never share view
            // instances.
            return new DataTemplate(() =>
            {
                var rootGrid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 4),
                    RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(120)))
                };

                var shimmer = new SfShimmer
                {
                    BackgroundColor = Colors.White
                };
                Grid.SetRow(shimmer, 0);

                // If neither resource dictionary has this key, the shimmer keeps its default fill.
                object fill = FindSkeletonResource("SkeletonBackgroundColor");
                if (fill != null)
                {
                    shimmer.SetValue(SfShimmer.FillProperty, fill);
                }

                // The star widths 0.5, 0.25 and 0.25 split the available width 2:1:1 across the
                // three columns.
                var contentGrid = new Grid
                {
                    Margin = new Thickness(15, 0),
                    BackgroundColor = Colors.White,
                    ColumnDefinitions = new ColumnDefinitionCollection(
                        new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.25, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.25, GridUnitType.Star))),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = new RowDefinitionCollection(
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto)),
                    RowSpacing = 15,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                contentGrid.Children.Add(CreateSkeletonLine(0, 0, 1, new Thickness(11, 15, 20, 0)));
                // Starting at column 1 with a span of 2, this bar covers the right half of row 0,
                // beside the first bar.
                contentGrid.Children.Add(CreateSkeletonLine(0, 1, 2, new Thickness(80, 15, 11, 0)));
                // The 80-unit right margin makes this bar clearly shorter than the row 2 bar,
                // which has no right margin.
                contentGrid.Children.Add(CreateSkeletonLine(1, 0, 2, new Thickness(11, 0, 80, 0)));
                contentGrid.Children.Add(CreateSkeletonLine(1, 1, 2, new Thickness(11, 0, 80, 0)));
                contentGrid.Children.Add(CreateSkeletonLine(2, 0, 2, new Thickness(11, 0, 0, 0)));

                shimmer.CustomView = contentGrid;
                rootGrid.Children.Add(shimmer);

                // The template returns a ViewCell, so it suits a list control that expects Cell
                // items.
                return new ViewCell { View = rootGrid };
            });
        }

        private static SfShimmer CreateSkeletonLine(int row, int column, int columnSpan, Thickness margin)
        {
            var line = new SfShimmer
            {
                Margin = margin,
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(line, row);
            Grid.SetColumn(line, column);
            // A span of 1 is the grid's default, so the span is set only when it is wider.
            if (columnSpan > 1)
            {
                Grid.SetColumnSpan(line, columnSpan);
            }
            return line;
        }

        /// <summary>
        /// The page's own resources are checked first, so a page value overrides an application
        /// value with the same key. Returns null when the key is in neither dictionary or when
        /// Application.Current is null.
        /// </summary>
        private object FindSkeletonResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
