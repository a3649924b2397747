/*
 * Builds the loading placeholder template for the list: each row is a ViewCell holding a
 * fixed-height grid with one SfShimmer, whose custom view is a two-column grid with a wide title
 * bar on the left and a small bar on the right. The shimmer fill comes from a
 * "SkeletonBackgroundColor" resource, looked up on the page first and then on the application.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui;
using Syncfusion.Maui.ListView;
using CommunityToolkit.Maui;
using IxroTra.Commons;
using Microsoft.Maui.Media;
using Syncfusion.Maui.PullToRefresh;
using Syncfusion.Maui.ListView;
using CommunityToolkit.Maui.Behaviors;
using System.Linq.Expressions;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;
using System.Runtime.CompilerServices;

namespace IxroTra.Modules.Forms.Views
{
    public partial class FormsLandingPage : BasePage
    {

        /// <summary>
        /// Builds the placeholder row shown while the list is loading.
        /// </summary>
        private DataTemplate CreateShimmerItemTemplate()
        {
            // The factory runs each time a cell is created, so every placeholder row gets its own
            // controls and no instances are shared between rows.
            return new DataTemplate(() =>
            {
                var cell = new ViewCell();

                // Each placeholder row is 50 units tall with a 4-unit gap below it.
                var rowGrid = new Grid
                {
                    RowDefinitions = { new RowDefinition(new GridLength(50d)) },
                    Margin = new Thickness(0d, 0d, 0d, 4d)
                };

                var shimmer = new SfShimmer();
                Grid.SetRow(shimmer, 0);

                object fill = null;
                // If the page's resources have no such key, the application's resources are
                // searched; the ?. skips that search when there is no current application.
                if (!Resources.TryGetValue("SkeletonBackgroundColor", out fill))
                {
                    Application.Current?.Resources.TryGetValue("SkeletonBackgroundColor", out fill);
                }
                // When neither lookup finds the key, the fill is left at the shimmer's own
                // default.
                if (fill != null)
                {
                    shimmer.SetValue(SfShimmer.FillProperty, fill);
                }
                shimmer.BackgroundColor = Colors.White;

                // The two equal star columns split the width evenly, after 10 units of padding on
                // each side.
                var customGrid = new Grid
                {
                    Padding = new Thickness(10d, 0d, 10d, 0d),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                        new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
                    }
                };

                // With no column set, the title bar sits in column 0.
                var titleBar = new ShimmerView
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HeightRequest = 15d
                };
                customGrid.Children.Add(titleBar);

                var sideBar = new ShimmerView
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 24d,
                    HeightRequest = 15d
                };
                // Column 1 with End alignment pins this 24×15 bar to the right edge.
                Grid.SetColumn(sideBar, 1);
                customGrid.Children.Add(sideBar);

                shimmer.CustomView = customGrid;
                rowGrid.Children.Add(shimmer);
                cell.View = rowGrid;
                return cell;
            });
        }
    }
}
