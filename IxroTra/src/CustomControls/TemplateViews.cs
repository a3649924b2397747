using Syncfusion.Maui.Shimmer;

namespace IxroTra.CustomControls;

// Item views of the pages written in C# whose own item templates were not kept: each shows the
// fields its list's items carry, in the style of the sibling cells.

/// <summary>
/// One placeholder row of a SkeletonListView while a list loads: a shimmer block 65 high.
/// </summary>
public class SkeletonItemCell : ViewCell
{
    public SkeletonItemCell()
    {
        var shimmer = new SfShimmer
        {
            HeightRequest = 65,
            Margin = new Thickness(0, 0, 0, 4),
            BackgroundColor = Colors.White,
        };
        if (Application.Current?.Resources.TryGetValue("SkeletonBackgroundColor", out var fill) == true && fill is Color color)
        {
            shimmer.Fill = new SolidColorBrush(color);
        }

        View = shimmer;
    }
}

/// <summary>
/// A line of a purchase order: item code and description, then ordered and received quantities.
/// </summary>
public class PurchaseOrderItemView : ContentView
{
    public PurchaseOrderItemView()
    {
        var grid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
            Padding = new Thickness(16, 6),
        };
        var code = new Label { FontAttributes = FontAttributes.Bold, FontSize = 14 };
        code.SetBinding(Label.TextProperty, "ItemCode");
        var description = new Label { FontSize = 13 };
        description.SetBinding(Label.TextProperty, "ItemDescription");
        var ordered = new Label { FontSize = 13, HorizontalTextAlignment = TextAlignment.End };
        ordered.SetBinding(Label.TextProperty, new Binding("QuantityOrdered", stringFormat: "{0:0.##}"));
        var received = new Label { FontSize = 13, HorizontalTextAlignment = TextAlignment.End };
        received.SetBinding(Label.TextProperty, new Binding("QuantityReceived", stringFormat: "{0:0.##}"));
        grid.Add(code, 0, 0);
        grid.Add(description, 0, 1);
        grid.Add(ordered, 1, 0);
        grid.Add(received, 1, 1);
        Content = grid;
    }
}

/// <summary>
/// The footer of a signature list: the word Total and the list's invoice amount (shown only
/// while pricing may be shown).
/// </summary>
public class SignatureTotalFooterView : ContentView
{
    public SignatureTotalFooterView()
    {
        var grid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Padding = new Thickness(16, 10),
        };
        grid.SetBinding(IsVisibleProperty, "LoadingState.IsContentVisible");
        var total = new Label { Text = IxroTra.Strings.SignatureLocalization.Total, FontAttributes = FontAttributes.Bold };
        var amount = new Label { HorizontalTextAlignment = TextAlignment.End };
        amount.SetBinding(IsVisibleProperty, "CanShowPricing");
        amount.SetBinding(Label.TextProperty, new Binding("TotalInvoiceAmount", stringFormat: "{0:C2}"));
        grid.Add(total, 0, 0);
        grid.Add(amount, 1, 0);
        Content = grid;
    }
}

/// <summary>
/// Views the C#-bodied pages' templates share.
/// </summary>
public static class TemplateViews
{
    /// <summary>
    /// A group header: the group's key in bold on the list's background.
    /// </summary>
    public static View GroupHeader()
    {
        var key = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 14,
            Padding = new Thickness(16, 10, 16, 4),
        };
        key.SetBinding(Label.TextProperty, "Key");
        return key;
    }

    /// <summary>
    /// A list header line with the given text.
    /// </summary>
    public static View Header(string text)
    {
        return new Label
        {
            Text = text,
            FontAttributes = FontAttributes.Bold,
            FontSize = 14,
            Padding = new Thickness(16, 10, 16, 4),
        };
    }

    /// <summary>
    /// Binds a cell's command property to a command of the page's view model, so a row's command
    /// reaches the page rather than the row item.
    /// </summary>
    public static T WithPageCommand<T>(this T cell, BindableProperty property, Page page, string commandName) where T : BindableObject
    {
        cell.SetBinding(property, new Binding("BindingContext." + commandName, source: page));
        return cell;
    }
}
