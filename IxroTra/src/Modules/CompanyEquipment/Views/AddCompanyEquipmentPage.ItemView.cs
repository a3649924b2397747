/*
 * Builds in code the row view for a list of equipment items, with each row bound to an
 * AddCompanyEquipmentItemCellViewModel. A three-column grid shows the item code, the description
 * and a tick image that is visible only while the item is selected, with a divider underneath.
 * Tapping the row runs the page view model's select command on that item and also raises a page
 * tap handler. Fonts, colours and styles are looked up first in the page's resources and then in
 * the application's, and automation ids come from a markup extension called directly.
 */
using IxroTra.Modules.CompanyEquipment.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using IxroTra.CustomControls;
using Syncfusion.Maui.PullToRefresh;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.Commons;
using Microsoft.Maui.Layouts;
using IxroTra.MVVM.Views.Base;
using Color = Microsoft.Maui.Graphics.Color;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class AddCompanyEquipmentPage : BasePage
{
    private View CreateCompanyEquipmentItemView()
    {
        // The star weights add up to 1, so they act as fractions. For example, a 300-wide row
        // loses 6 to the two 3-unit gaps, leaving 294, which splits into about 88, 171 and 35. The
        // second row is a fixed 4 units and holds the divider.
        var itemGrid = new Grid
        {
            BackgroundColor = Colors.White,
            ColumnSpacing = 3d,
            HeightRequest = 51d,
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.58, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.12, GridUnitType.Star))),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(4d)))
        };

        var selectItemRecognizer = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // Using the page as the binding source makes this resolve on the page's view model, not on
        // the row's.
        selectItemRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectCompanyEquipmentItemCommand", source: this));
        // Binding to "." passes the row's own cell view model as the parameter, so the command
        // knows which item was tapped.
        selectItemRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        selectItemRecognizer.Tapped += SelectItemRecognizer_Tapped;
        itemGrid.GestureRecognizers.Add(selectItemRecognizer);

        var itemCodeLabel = new Label
        {
            Padding = new Thickness(15d, 0d, 0d, 0d),
            AutomationId = GetAutomationId("NewEquipment_EquipmentItemCode"),
            FontSize = 14d,
            HorizontalOptions = LayoutOptions.Start,
            VerticalTextAlignment = TextAlignment.Center
        };
        itemCodeLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        itemCodeLabel.SetBinding(Label.TextProperty, nameof(AddCompanyEquipmentItemCellViewModel.CompanyEquipmentItemCode));
        itemCodeLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecAsphaltMedium"));
        itemGrid.Children.Add(itemCodeLabel);

        var descriptionLabel = new Label
        {
            Margin = new Thickness(20d, 0d, 0d, 0d),
            AutomationId = GetAutomationId("NewEquipment_EquipmentItemDesc"),
            FontSize = 16d,
            HorizontalOptions = LayoutOptions.Start,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(descriptionLabel, 1);
        descriptionLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        descriptionLabel.SetBinding(Label.TextProperty, nameof(AddCompanyEquipmentItemCellViewModel.Description));
        descriptionLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecAsphaltMedium"));
        itemGrid.Children.Add(descriptionLabel);

        var selectedImage = new TintImage
        {
            Margin = new Thickness(5d, 0d, 15d, 0d),
            HeightRequest = 24d,
            WidthRequest = 24d,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(selectedImage, 2);
        selectedImage.SetBinding(VisualElement.IsVisibleProperty, nameof(AddCompanyEquipmentItemCellViewModel.IsSelected));
        selectedImage.SetValue(Image.SourceProperty, (ImageSource)"tickmark.png");
        selectedImage.SetValue(TintImage.TintColorProperty, GetStaticResource("BritetecBlue"));
        itemGrid.Children.Add(selectedImage);

        var divider = new BoxView
        {
            HeightRequest = 4d
        };
        Grid.SetRow(divider, 1);
        Grid.SetColumnSpan(divider, 3);
        divider.SetValue(VisualElement.StyleProperty, GetStaticResource("HorizontalDividerStyle"));
        divider.SetValue(BoxView.ColorProperty, GetStaticResource("BritetecAluminum"));
        itemGrid.Children.Add(divider);

        return itemGrid;
    }

    /// <summary>
    /// ProvideValue gets a null service provider because the extension is used outside XAML
    /// parsing. If the result is not a string, the "as" cast yields null.
    /// </summary>
    private static string GetAutomationId(string key)
    {
        var extension = new WorkOrderAutomationIdsExtension { Text = key };
        return ((IMarkupExtension)extension).ProvideValue(null) as string;
    }

    /// <summary>
    /// A key that exists in neither dictionary gives null, and the callers set that null as the
    /// property value.
    /// </summary>
    private object GetStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // When Application.Current is null, the comparison with true is false, so the method falls
        // through to null.
        if (Application.Current?.Resources.TryGetValue(key, out value) == true)
            return value;
        return null;
    }
}
