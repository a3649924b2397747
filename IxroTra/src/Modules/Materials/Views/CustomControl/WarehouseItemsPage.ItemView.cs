/*
 * Builds the row view for one warehouse item in code: a two-column grid of fixed height, with the
 * bound item code on the left and the description, followed by its unit of measure in smaller
 * text, on the right. Fonts and colours come from FindResource, and automation ids come from the
 * materials automation-id markup extension. The bindings give only paths, so they resolve against
 * whatever BindingContext the returned view later receives.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Materials.Views.CustomControl;

public partial class WarehouseItemsPage : BasePage
{
    private View CreateWarehouseItemView()
    {
        var itemGrid = new Grid
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0, 0, 0, 0)
        };
        itemGrid.SetValue(Element.AutomationIdProperty, ProvideAutomationId("MaterialItem"));
        itemGrid.BackgroundColor = Colors.White;
        // Star widths split the row 2.5 to 7.5, so a row 400 units wide gives the code column 100
        // and the description column 300.
        itemGrid.ColumnDefinitions = new ColumnDefinitionCollection(
            new ColumnDefinition(new GridLength(2.5, GridUnitType.Star)),
            new ColumnDefinition(new GridLength(7.5, GridUnitType.Star)));
        itemGrid.HeightRequest = 50;
        itemGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star));

        var itemCode = new Label { StyleId = "ItemCode" };
        Grid.SetColumn(itemCode, 0);
        itemCode.Padding = new Thickness(15, 0, 5, 0);
        itemCode.SetValue(Element.AutomationIdProperty, ProvideAutomationId("ItemCode"));
        itemCode.FontAttributes = FontAttributes.Bold;
        // FindResource returns null when neither the page nor the application defines the key.
        itemCode.SetValue(Label.FontFamilyProperty, FindResource("OpenSansRegular"));
        itemCode.FontSize = 14;
        itemCode.HorizontalTextAlignment = TextAlignment.Start;
        itemCode.SetBinding(Label.TextProperty, new Binding("ItemCode"));
        itemCode.SetValue(Label.TextColorProperty, FindResource("BritetecGrayLight"));
        itemCode.VerticalOptions = LayoutOptions.Center;
        itemCode.VerticalTextAlignment = TextAlignment.Center;
        itemGrid.Children.Add(itemCode);

        var itemDescriptionAndUnit = new Label { StyleId = "ItemDescriptionAndUM" };
        Grid.SetColumn(itemDescriptionAndUnit, 1);
        itemDescriptionAndUnit.SetValue(Element.AutomationIdProperty, ProvideAutomationId("ItemDescriptionAndUM"));
        itemDescriptionAndUnit.SetValue(Label.FontFamilyProperty, FindResource("OpenSansRegular"));
        itemDescriptionAndUnit.FontSize = 16;
        itemDescriptionAndUnit.HorizontalTextAlignment = TextAlignment.Start;
        itemDescriptionAndUnit.SetValue(Label.TextColorProperty, FindResource("BritetecAsphaltLight"));
        itemDescriptionAndUnit.VerticalOptions = LayoutOptions.Center;
        itemDescriptionAndUnit.VerticalTextAlignment = TextAlignment.Center;

        // Two spans share one label, so the unit flows directly after the description text instead
        // of sitting in its own column.
        var formattedText = new FormattedString();

        var descriptionSpan = new Span();
        descriptionSpan.SetBinding(Span.TextProperty, new Binding("ItemDescription"));
        formattedText.Spans.Add(descriptionSpan);

        var unitSpan = new Span { FontSize = 12 };
        // The format wraps the unit in parentheses after a leading space, so "kg" is shown as "
        // (kg)".
        unitSpan.SetBinding(Span.TextProperty, new Binding("UnitOfMeasure", stringFormat: " ({0})"));
        unitSpan.SetValue(Span.TextColorProperty, FindResource("BritetecGravelLight"));
        formattedText.Spans.Add(unitSpan);

        itemDescriptionAndUnit.FormattedText = formattedText;
        itemGrid.Children.Add(itemDescriptionAndUnit);

        return itemGrid;
    }

    /// <summary>
    /// Calls the markup extension directly, passing a null service provider in place of the one
    /// XAML would supply.
    /// </summary>
    private static object ProvideAutomationId(string text)
    {
        IMarkupExtension extension = new MaterialAutomationIdsExtension { Text = text };
        return extension.ProvideValue(null!);
    }

    /// <summary>
    /// Page resources are searched before application resources, so the page's value wins when both
    /// define the same key.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null!;
    }
}
