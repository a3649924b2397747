/*
 * Builds one list cell that mimics a charge row with grey bars under a shimmer effect. The cell is
 * a 65-unit grid holding an SfShimmer whose custom view is a white two-row grid of three bars. The
 * bar and fill colours come from LookupResource, which checks the page's resources before the
 * application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views
{
    /// <summary>
    /// Signature Other Charges List Page
    /// </summary>
    public partial class SignatureOtherChargesListPage : BasePage
    {
        /// <summary>
        /// Builds the skeleton cell shown while the charges are loading.
        /// </summary>
        private ViewCell CreateSkeletonCell()
        {
            // The single fixed 65-unit row sets the cell height, and the 4-unit bottom margin
            // leaves a gap between stacked cells.
            var cellGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(new GridLength(65d)) },
                Margin = new Thickness(0d, 0d, 0d, 4d)
            };

            var shimmer = new SfShimmer
            {
                BackgroundColor = Colors.White
            };
            Grid.SetRow(shimmer, 0);
            // The fill is set through its bindable property because the value comes from a
            // resource lookup and is only typed as object.
            shimmer.SetValue(SfShimmer.FillProperty, LookupResource("SkeletonBackgroundColor"));

            // Columns 0 and 5 are 3-unit gutters, and the four star columns split the rest
            // 0.2/0.3/0.3/0.2. For example, 300 units of remaining width gives columns of 60, 90,
            // 90 and 60.
            var content = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(20d)),
                    new RowDefinition(new GridLength(20d))
                },
                Margin = new Thickness(16d, 3d, 16d, 0d),
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(3d)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(3d))
                },
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15d
            };

            // This nested SfShimmer is the lower-left bar, placed in row 1 and the first star
            // column.
            var innerShimmer = new SfShimmer
            {
                HeightRequest = 15d,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(innerShimmer, 1);
            Grid.SetColumn(innerShimmer, 1);
            innerShimmer.SetValue(VisualElement.BackgroundColorProperty, LookupResource("VcsSteel"));
            content.Children.Add(innerShimmer);

            // The lower-right bar sits in column 4, the last star column, on the same row as the
            // lower-left bar.
            var rightBar = new ShimmerView
            {
                HeightRequest = 15d,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(rightBar, 1);
            Grid.SetColumn(rightBar, 4);
            rightBar.SetValue(VisualElement.BackgroundColorProperty, LookupResource("VcsSteel"));
            content.Children.Add(rightBar);

            // Spanning columns 1 and 2 makes the title bar 0.5 of the star width, which is 150
            // units in the 300-unit example.
            var titleBar = new ShimmerView
            {
                HeightRequest = 15d,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(titleBar, 0);
            Grid.SetColumn(titleBar, 1);
            Grid.SetColumnSpan(titleBar, 2);
            titleBar.SetValue(VisualElement.BackgroundColorProperty, LookupResource("VcsSteel"));
            content.Children.Add(titleBar);

            // The content grid becomes the outer shimmer's custom view, so the shimmer animates
            // over this bar layout.
            shimmer.CustomView = content;
            cellGrid.Children.Add(shimmer);

            return new ViewCell { View = cellGrid };
        }

        /// <summary>
        /// Looks up a resource on the page first and then on the application.
        /// </summary>
        private object LookupResource(string key)
        {
            // Page-level resources take precedence, and the null check guards a page with no
            // dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Application.Current is checked because there may be no running application.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // When neither dictionary has the key, null is returned and then passed straight to
            // SetValue by the caller.
            return null;
        }
    }
}
