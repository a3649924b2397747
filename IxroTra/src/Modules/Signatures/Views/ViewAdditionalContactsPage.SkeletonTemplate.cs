/*
 * Builds a static list-row template whose cells are shimmering placeholder rows, and takes a
 * UserId from the navigation query. Each time the template creates a cell,
 * CreateSkeletonContactCell lays out three bars with CreateLineShimmer inside a grid and wraps
 * that grid in a shimmer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Prism.Ioc;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views
{
    [QueryProperty(nameof(UserId), nameof(UserId))]
    public partial class ViewAdditionalContactsPage : BasePage
    {

        #region Parameters

        /// <summary>
        /// Filled from the Shell query parameter named "UserId".
        /// </summary>
        public int UserId { get; set; }

        #endregion

        #region Templates

        /// <summary>
        /// Static, so every page instance shares one template, while its factory builds a new cell
        /// each time it runs.
        /// </summary>
        private static readonly DataTemplate SkeletonContactTemplate = new DataTemplate(CreateSkeletonContactCell);

        private static object CreateSkeletonContactCell()
        {
            // The star widths 0.5, 0.25 and 0.25 give the columns half, a quarter and a quarter of
            // the row width.
            var contentGrid = new Grid
            {
                Margin = new Thickness(15, 0),
                BackgroundColor = Colors.White,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.25, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.25, GridUnitType.Star))
                },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 15,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // The bars are top-left in column 0, top-right across columns 1–2 with an 80 left
            // inset, and a second-row bar across columns 0–1.
            contentGrid.Children.Add(CreateLineShimmer(0, 0, 1, new Thickness(11, 15, 20, 0)));
            contentGrid.Children.Add(CreateLineShimmer(0, 1, 2, new Thickness(80, 15, 11, 0)));
            contentGrid.Children.Add(CreateLineShimmer(1, 0, 2, new Thickness(11, 0, 0, 0)));

            var rowShimmer = new SfShimmer
            {
                BackgroundColor = Colors.White
            };
            Grid.SetRow(rowShimmer, 0);
            // A dynamic resource, so the fill follows later changes to "SkeletonBackgroundColor".
            rowShimmer.SetDynamicResource(SfShimmer.FillProperty, "SkeletonBackgroundColor");
            // The bar grid becomes the shimmer's custom view, so the bars give the placeholder its
            // shape.
            rowShimmer.CustomView = contentGrid;

            // A fixed 75-high row plus a 4 bottom margin gives each placeholder the same height
            // and spacing.
            var rootGrid = new Grid
            {
                Margin = new Thickness(0, 0, 0, 4),
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(75))
                }
            };
            rootGrid.Children.Add(rowShimmer);

            return new ViewCell { View = rootGrid };
        }

        private static SfShimmer CreateLineShimmer(int row, int column, int columnSpan, Thickness margin)
        {
            var shimmer = new SfShimmer
            {
                Margin = margin,
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(shimmer, row);
            Grid.SetColumn(shimmer, column);
            // The span is set only above 1, because 1 is already the grid default.
            if (columnSpan > 1)
            {
                Grid.SetColumnSpan(shimmer, columnSpan);
            }
            return shimmer;
        }

        #endregion
    }
}
