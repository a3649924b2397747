/*
 * Builds in code the row template for the list of new other charges on this page. Each row is a
 * grid with the charge code, the description and a tick image, laid over a thin divider. Tapping a
 * row sends that row's data item to the SelectNewChargeCommand of the page's view model. Colours,
 * fonts and the divider style are looked up by key, first in the page's resources and then in the
 * application's resources, and automation ids come from the other-charges markup extension.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class AddNewOtherChargePage : BasePage
{
    private DataTemplate CreateNewChargeItemTemplate()
    {
        // The factory delegate runs once for each row the list creates, so every row gets its own
        // grid and controls.
        return new DataTemplate(CreateNewChargeItemView);
    }

    private View CreateNewChargeItemView()
    {
        // The content fills the star row, and the divider takes the fixed 4-unit row below it. The
        // columns split the width 3:6:1 after spacing. For example, a 306-unit row loses 6 units
        // to the two 3-unit gaps, leaving 90, 180 and 30.
        var grid = new Grid
        {
            Margin = new Thickness(0),
            HeightRequest = 51,
            Padding = new Thickness(0, 0, 0, 0),
            BackgroundColor = Colors.White,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(4))
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.6, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.1, GridUnitType.Star))
            },
            ColumnSpacing = 3
        };

        var tap = new TapGestureRecognizer();
        // The source is the page rather than the row, because the row's BindingContext is the
        // charge item. The command is therefore reached through the page's BindingContext, while
        // the "." binding below passes the item itself as the parameter.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectNewChargeCommand", source: this));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tap.NumberOfTapsRequired = 1;
        grid.GestureRecognizers.Add(tap);

        var codeLabel = new Label();
        Grid.SetColumn(codeLabel, 0);
        codeLabel.SetBinding(Label.TextProperty, new Binding("OtherCostItemCode"));
        codeLabel.SetValue(Element.AutomationIdProperty, GetAutomationId("NewChargesCode"));
        codeLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGrayLight"));
        codeLabel.FontSize = 14;
        codeLabel.Padding = new Thickness(15, 0, 0, 0);
        codeLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        codeLabel.HorizontalOptions = LayoutOptions.Start;
        codeLabel.VerticalTextAlignment = TextAlignment.Center;
        grid.Children.Add(codeLabel);

        var descriptionLabel = new Label();
        descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
        descriptionLabel.SetValue(Element.AutomationIdProperty, GetAutomationId("NewChargesDesc"));
        Grid.SetColumn(descriptionLabel, 1);
        descriptionLabel.Margin = new Thickness(20, 0, 3, 0);
        descriptionLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecAsphaltLight"));
        descriptionLabel.FontSize = 16;
        descriptionLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        descriptionLabel.HorizontalOptions = LayoutOptions.Start;
        descriptionLabel.VerticalTextAlignment = TextAlignment.Center;
        grid.Children.Add(descriptionLabel);

        var tickImage = new TintImage();
        Grid.SetColumn(tickImage, 2);
        // The tick shows only while the bound item's IsSelected is true.
        tickImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelected"));
        tickImage.HeightRequest = 24;
        tickImage.WidthRequest = 24;
        tickImage.HorizontalOptions = LayoutOptions.End;
        tickImage.VerticalOptions = LayoutOptions.Center;
        tickImage.Margin = new Thickness(10, 0, 15, 0);
        tickImage.SetValue(TintImage.TintColorProperty, GetStaticResource("BritetecBlue"));
        tickImage.Source = "tickmark.png";
        grid.Children.Add(tickImage);

        var divider = new BoxView();
        Grid.SetColumnSpan(divider, 3);
        Grid.SetRow(divider, 1);
        divider.HeightRequest = 4;
        divider.SetValue(BoxView.ColorProperty, GetStaticResource("BritetecAluminum"));
        // The colour above is a local value, so it takes precedence over any colour setter in this
        // style.
        divider.SetValue(VisualElement.StyleProperty, GetStaticResource("HorizontalDividerStyle"));
        grid.Children.Add(divider);

        return grid;
    }

    /// <summary>
    /// Page resources are checked first, so a page key overrides an application key with the same
    /// name. If neither contains the key, null is returned and handed to the caller's SetValue.
    /// </summary>
    private object GetStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }

    private static object GetAutomationId(string key)
    {
        // Creates the extension directly in code with no service provider and returns whatever
        // value it yields for the key.
        return new OtherChargesAutomationIdsExtension { Text = key }.ProvideValue(null);
    }
}
