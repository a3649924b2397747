/*
 * Builds a list-cell template of skeleton placeholders, where each cell shows a shimmer effect
 * drawn over a custom grid holding a wide left bar and a small right-aligned bar. The shimmer fill
 * comes from page or application resources when either defines it.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Timekeeping.Views
{
    public partial class PayrollLandingPage : BasePage
    {
        private DataTemplate CreateLoadingItemTemplate()
        {
            // The lambda runs each time the list needs a new cell, so each cell gets its own
            // views.
            return new DataTemplate(() =>
            {
                // Two equal star columns split the width in half. The left bar expands within its
                // half, while the right bar stays a fixed 24 by 15 at the far end.
                var content = new Grid
                {
                    Padding = new Thickness(10, 0, 10, 0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
                    }
                };

                var leftBar = new ShimmerView
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HeightRequest = 15
                };
                content.Children.Add(leftBar);

                var rightBar = new ShimmerView
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 24,
                    HeightRequest = 15
                };
                Grid.SetColumn(rightBar, 1);
                content.Children.Add(rightBar);

                var shimmer = new SfShimmer
                {
                    BackgroundColor = Colors.White,
                    CustomView = content
                };
                Grid.SetRow(shimmer, 0);

                object fill = null;
                // Page resources are checked first, then application resources. If neither defines
                // the key, fill stays null and the shimmer keeps its default fill.
                if (!Resources.TryGetValue("SkeletonBackgroundColor", out fill))
                {
                    Application.Current?.Resources.TryGetValue("SkeletonBackgroundColor", out fill);
                }
                if (fill != null)
                {
                    shimmer.SetValue(SfShimmer.FillProperty, fill);
                }

                // The single fixed 50-unit row sets each placeholder's height, and the bottom
                // margin of 4 separates neighbouring rows.
                var root = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 4),
                    RowDefinitions =
                    {
                        new RowDefinition(new GridLength(50))
                    }
                };
                root.Children.Add(shimmer);

                return new ViewCell { View = root };
            });
        }
    }
}
