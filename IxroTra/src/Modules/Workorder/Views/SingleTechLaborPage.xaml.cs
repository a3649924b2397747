/*
 * Builds a placeholder list row for the labor page that shows shimmering bars while real content
 * loads. CreateSkeletonCell lays out a five-column grid of bars, each made by CreateSkeletonLine,
 * and hands that grid to an outer shimmer as its custom view. The outer shimmer's fill colour is
 * looked up by key through FindSkeletonResource. The finished shimmer is wrapped in a fixed-height
 * container and returned as a ViewCell.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Workorder.Views
{
    public partial class SingleTechLaborPage : BasePage
    {
        /// <summary>
        /// Builds one placeholder row: a fixed-height cell whose shimmer draws the skeleton grid
        /// below as its custom view.
        /// </summary>
        private ViewCell CreateSkeletonCell()
        {
            // Column stars add up to 1.0, so each column gets that fraction of the width (0.3 is
            // 30%).
            var content = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(new GridLength(0.3, GridUnitType.Star)),
                    new RowDefinition(new GridLength(0.3, GridUnitType.Star)),
                    new RowDefinition(new GridLength(0.4, GridUnitType.Star))
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.1, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))
                },
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15d
            };

            // Row 0 holds three header bars in column 0, columns 1 to 2 and column 4, with column
            // 3 left empty. The span-2 bar covers 0.1 plus 0.2, which is 30% of the width.
            content.Children.Add(CreateSkeletonLine(0, 0, 1, 15d, LayoutOptions.Center, new Thickness(11d, 8d, 10d, 0d)));
            content.Children.Add(CreateSkeletonLine(0, 1, 2, 15d, LayoutOptions.Center, new Thickness(5d, 8d, 10d, 0d)));
            content.Children.Add(CreateSkeletonLine(0, 4, 1, 15d, LayoutOptions.Center, new Thickness(5d, 8d, 10d, 0d)));
            // Row 1 splits the width into two bars: columns 0 to 1 (40%) and columns 2 to 4 (60%).
            // The negative top margins pull the bars up toward the Auto-sized header row.
            content.Children.Add(CreateSkeletonLine(1, 0, 2, 13d, LayoutOptions.StartAndExpand, new Thickness(11d, -5d, 10d, 0d)));
            content.Children.Add(CreateSkeletonLine(1, 2, 3, 13d, LayoutOptions.StartAndExpand, new Thickness(11d, -5d, 35d, 0d)));
            // Row 2 has bars only in column 0 (30%) and columns 2 to 3 (40%), which leaves gaps in
            // columns 1 and 4.
            content.Children.Add(CreateSkeletonLine(2, 0, 1, 13d, LayoutOptions.Start, new Thickness(11d, -8d, 0d, 0d)));
            content.Children.Add(CreateSkeletonLine(2, 2, 2, 13d, LayoutOptions.Start, new Thickness(11d, -8d, 0d, 0d)));
            // The last line spans all five columns (0 to 4), so column plus span must stay at most
            // 5.
            content.Children.Add(CreateSkeletonLine(3, 0, 5, 13d, LayoutOptions.Center, new Thickness(11d, -13d, 25d, 5d)));

            var shimmer = new SfShimmer
            {
                BackgroundColor = Colors.White,
                CustomView = content
            };
            // Places the shimmer in the container's only row, which is 100 units high.
            Grid.SetRow(shimmer, 0);
            // A page resource with this key overrides an application-wide one.
            shimmer.SetValue(SfShimmer.FillProperty, FindSkeletonResource("SkeletonBackgroundColor"));

            // The fixed 100-unit row splits its height among the three star rows in a 0.3/0.3/0.4
            // ratio, after the Auto header row takes its share. The 16-unit bottom margin
            // separates stacked placeholder cells.
            var container = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(100d))
                },
                Margin = new Thickness(0d, 0d, 0d, 16d)
            };
            container.Children.Add(shimmer);

            return new ViewCell
            {
                View = container
            };
        }

        /// <summary>
        /// Row, column and span are attached properties, so they only take effect once the bar is
        /// added to a Grid's children, as CreateSkeletonCell does.
        /// </summary>
        private static SfShimmer CreateSkeletonLine(int row, int column, int columnSpan, double height, LayoutOptions verticalOptions, Thickness margin)
        {
            var line = new SfShimmer
            {
                HeightRequest = height,
                VerticalOptions = verticalOptions,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = margin
            };
            Grid.SetRow(line, row);
            Grid.SetColumn(line, column);
            // The span stays at the grid default of 1 unless it is larger.
            if (columnSpan > 1)
            {
                Grid.SetColumnSpan(line, columnSpan);
            }
            return line;
        }

        /// <summary>
        /// Page resources win over application resources. The result is null when neither has the
        /// key or there is no current application.
        /// </summary>
        private object FindSkeletonResource(string key)
        {
            // The page's own dictionary is checked first.
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // The null-conditional makes the comparison a nullable bool, so "== true" turns a
            // missing application into false and therefore null. The out variable from the first
            // lookup is reused here.
            return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
        }
    }
}
