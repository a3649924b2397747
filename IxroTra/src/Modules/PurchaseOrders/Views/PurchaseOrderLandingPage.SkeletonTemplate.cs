/*
 * Builds the loading placeholder for a list on this page. It is a DataTemplate whose cells show a
 * shimmer over a fixed grid of bars. Colours come from FindResource, which looks in the page's
 * resources first and then in the application's, and returns null when neither has the key.
 */
namespace IxroTra.Modules.PurchaseOrders.Views;

using Microsoft.Maui.Controls;
using Syncfusion.Maui.Shimmer;
using IxroTra.MVVM.Views.Base;

public partial class PurchaseOrderLandingPage : BasePage
{
    private DataTemplate LoadDataTemplate()
    {
        // The factory runs each time a cell is created, so every cell gets its own new controls. A
        // view can have only one parent, so these controls cannot be shared between cells.
        return new DataTemplate(() =>
        {
            var container = new Grid();
            container.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection { new RowDefinition { Height = new Microsoft.Maui.GridLength(140) } });
            container.SetValue(View.MarginProperty, new Microsoft.Maui.Thickness(0, 0, 0, 4));

            var shimmer = new SfShimmer();
            shimmer.SetValue(Grid.RowProperty, 0);
            // If the key is not found, FindResource returns null and null becomes the fill.
            shimmer.SetValue(SfShimmer.FillProperty, FindResource("SkeletonBackgroundColor"));
            shimmer.SetValue(VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.White);

            var content = new Grid();
            // There are four rows of 20 with 15 of spacing between them, so 4×20 + 3×15 = 125.
            // Adding the top margin of 3 gives 128, which fits inside the container's 140-high
            // row.
            content.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection { new RowDefinition { Height = new Microsoft.Maui.GridLength(20) }, new RowDefinition { Height = new Microsoft.Maui.GridLength(20) }, new RowDefinition { Height = new Microsoft.Maui.GridLength(20) }, new RowDefinition { Height = new Microsoft.Maui.GridLength(20) } });
            content.SetValue(View.MarginProperty, new Microsoft.Maui.Thickness(16, 3, 16, 0));
            // The two outer 3-unit columns act as gutters, and the rest is split 0.2/0.6/0.2. For
            // example, a width of 206 leaves 200, which gives columns of 40, 120 and 40.
            content.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection { new ColumnDefinition { Width = new Microsoft.Maui.GridLength(3) }, new ColumnDefinition { Width = new Microsoft.Maui.GridLength(0.2, Microsoft.Maui.GridUnitType.Star) }, new ColumnDefinition { Width = new Microsoft.Maui.GridLength(0.6, Microsoft.Maui.GridUnitType.Star) }, new ColumnDefinition { Width = new Microsoft.Maui.GridLength(0.2, Microsoft.Maui.GridUnitType.Star) }, new ColumnDefinition { Width = new Microsoft.Maui.GridLength(3) } });
            content.SetValue(VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.White);
            content.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            content.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            content.SetValue(Grid.RowSpacingProperty, 15d);

            // This local helper captures content, places one 15-high bar in the given cells and
            // adds it to content.
            void AddBar(View bar, int row, int column, int rowSpan, int columnSpan, LayoutOptions verticalOptions, Microsoft.Maui.Thickness margin)
            {
                bar.SetValue(Grid.RowProperty, row);
                bar.SetValue(Grid.ColumnProperty, column);
                bar.SetValue(Grid.RowSpanProperty, rowSpan);
                bar.SetValue(Grid.ColumnSpanProperty, columnSpan);
                bar.SetValue(VisualElement.HeightRequestProperty, 15d);
                bar.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);
                bar.SetValue(View.VerticalOptionsProperty, verticalOptions);
                bar.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecSteel"));
                bar.SetValue(View.MarginProperty, margin);
                content.Children.Add(bar);
            }

            // Bars in columns 1 and 3 span two rows and are centred. The column-1 bars are raised
            // by a -10 top margin. The row 1 and row 3 bars span columns 1–2 and sit at the top of
            // their row.
            AddBar(new SfShimmer(), 0, 1, 2, 1, LayoutOptions.Center, new Microsoft.Maui.Thickness(0, -10, 0, 0));
            AddBar(new ShimmerView(), 0, 3, 2, 1, LayoutOptions.Center, new Microsoft.Maui.Thickness(0));
            AddBar(new SfShimmer(), 1, 1, 1, 2, LayoutOptions.Start, new Microsoft.Maui.Thickness(0));
            AddBar(new SfShimmer(), 2, 1, 2, 1, LayoutOptions.Center, new Microsoft.Maui.Thickness(0, -10, 0, 0));
            AddBar(new ShimmerView(), 2, 3, 2, 1, LayoutOptions.Center, new Microsoft.Maui.Thickness(0));
            AddBar(new SfShimmer(), 3, 1, 1, 2, LayoutOptions.Start, new Microsoft.Maui.Thickness(0));

            // The bar grid becomes the shimmer's custom view, so the shimmer takes the shape of
            // this layout.
            shimmer.SetValue(SfShimmer.CustomViewProperty, content);
            container.Children.Add(shimmer);

            // The template yields a ViewCell that holds the container.
            var cell = new ViewCell();
            cell.View = container;
            return cell;
        });
    }

    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
