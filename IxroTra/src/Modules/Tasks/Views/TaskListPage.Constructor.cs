/*
 * Builds a data template for placeholder rows and stores it in _skeletonItemTemplate when the page
 * is constructed. Each time the template is used, it creates a ViewCell holding a fixed-height
 * grid with one Syncfusion SfShimmer. That shimmer's custom view is a three-row, three-column card
 * grid holding five thin shimmer bars. The shimmer fill comes from a SkeletonBackgroundColor
 * resource, read from the page first and the application second.
 */
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Tasks.Views;

public partial class TaskListPage : BasePage
{
    /// <summary>The placeholder row of the skeleton list (LoadSkeletonItemTemplate builds it).</summary>
    private DataTemplate _skeletonItemTemplate;

    public TaskListPage()
    {
        // Loads the XAML-defined page first; the template below only stores a factory, so nothing
        // inside it runs until a row is created from it.
        InitializeComponent();

        // The lambda runs once per row created from the template, so each placeholder gets its own
        // controls and its own resource lookup.
        _skeletonItemTemplate = new DataTemplate(() =>
        {
            var card = new ViewCell();
            // Fixes each placeholder row at 120 units high, with a 4-unit gap beneath it.
            var grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(120) }
                },
                Margin = new Thickness(0, 0, 0, 4)
            };

            object skeletonFill = null;
            // If neither the page nor the application holds the key, skeletonFill stays null, and
            // that null is what gets assigned to FillProperty below.
            if (!Resources.TryGetValue("SkeletonBackgroundColor", out skeletonFill))
            {
                Application.Current?.Resources.TryGetValue("SkeletonBackgroundColor", out skeletonFill);
            }

            var shimmer = new SfShimmer
            {
                BackgroundColor = Colors.White
            };
            Grid.SetRow(shimmer, 0);
            shimmer.SetValue(SfShimmer.FillProperty, skeletonFill);

            // Card Grid
            var cardGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) }
                },
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(15, 0),
                RowSpacing = 15
            };

            // The columns split the width 2:1:1; for a 330-wide row, the 15-unit side margins
            // leave 300, giving columns of 150, 75 and 75.
            var firstBar = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, 15, 20, 0)
            };
            Grid.SetRow(firstBar, 0);
            Grid.SetColumn(firstBar, 0);
            cardGrid.Children.Add(firstBar);

            // Spans rows 0–1 and columns 1–2; in the 300 example, its 150-wide span minus margins
            // of 80 and 11 leaves a 59-wide bar.
            var secondBar = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(80, 15, 11, 0)
            };
            Grid.SetRow(secondBar, 0);
            Grid.SetRowSpan(secondBar, 2);
            Grid.SetColumn(secondBar, 1);
            Grid.SetColumnSpan(secondBar, 2);
            cardGrid.Children.Add(secondBar);

            // Covers columns 0–1 in row 1; in the example, 225 minus margins of 11 and 80 leaves
            // 134.
            var thirdBar = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, 0, 80, 0)
            };
            Grid.SetRow(thirdBar, 1);
            Grid.SetColumn(thirdBar, 0);
            Grid.SetColumnSpan(thirdBar, 2);
            cardGrid.Children.Add(thirdBar);

            var fourthBar = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, 0, 0, 0)
            };
            // Row 2 holds this bar in column 0 and the next bar starting at column 1, side by
            // side.
            Grid.SetRow(fourthBar, 2);
            Grid.SetColumn(fourthBar, 0);
            Grid.SetColumnSpan(fourthBar, 1);
            cardGrid.Children.Add(fourthBar);

            var fifthBar = new SfShimmer
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(11, 0, 0, 0)
            };
            Grid.SetRow(fifthBar, 2);
            Grid.SetColumn(fifthBar, 1);
            Grid.SetColumnSpan(fifthBar, 3);
            cardGrid.Children.Add(fifthBar);

            // The card grid becomes the outer shimmer's custom view, and that shimmer is the
            // single child of the 120-high row.
            shimmer.CustomView = cardGrid;
            grid.Children.Add(shimmer);

            card.View = grid;
            return card;
        });
    }
}
