/*
 * Builds in code the footer template for the labor list: a three-column grid with a localized
 * "Total" caption, the total billing hours in a localized format, and the invoice amount passed
 * through a currency converter. The values come from bindings on the cell's binding context.
 * Colors, fonts and the converter are looked up by key, first in the page's resources and then in
 * the application's. The localization and automation-ID markup extensions are evaluated directly
 * instead of through XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prism.Navigation;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureLaborListPage : BasePage
{
    /// <summary>
    /// The factory runs once for each footer cell it creates, so each cell gets its own grid and
    /// labels.
    /// </summary>
    private DataTemplate CreateLaborFooterTemplate() => new DataTemplate(() =>
    {
        // Rows 0 and 2 are one unit tall and every label sits in the star row 1. The column
        // weights 0.21, 0.37 and 0.37 add up to 0.95, so the caption column gets about 22% of the
        // width and each value column about 39%.
        var footerGrid = new Grid
        {
            Margin = new Thickness(16, 15, 16, 10),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HeightRequest = 55,
            RowDefinitions =
            {
                new RowDefinition(new GridLength(1)),
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(1))
            },
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.21, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.37, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.37, GridUnitType.Star))
            }
        };
        // Visibility follows LoadingState.IsContentVisible on the binding context, so the footer
        // can stay hidden while content is still loading.
        footerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        footerGrid.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecWhite"));

        var totalLabel = new Label
        {
            FontAttributes = FontAttributes.None,
            FontSize = 16,
            HorizontalOptions = LayoutOptions.Start,
            Padding = new Thickness(15, 0, 0, 0),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(totalLabel, 1);
        Grid.SetColumn(totalLabel, 0);
        totalLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "Signature_Labor_FooterTotal" }));
        totalLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
        totalLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new SignatureLocalizationExtension { Text = "Total" }));
        totalLabel.SetValue(Label.TextColorProperty, FindStaticResource("BritetecGray"));
        footerGrid.Children.Add(totalLabel);

        var totalHoursLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 16,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Padding = new Thickness(0, 0, 2, 0),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(totalHoursLabel, 1);
        Grid.SetColumn(totalHoursLabel, 1);
        totalHoursLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "Signature_Labor_FooterTotalHours" }));
        totalHoursLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansBold"));
        // The `as` cast gives null if the lookup does not return a string, and then the hours
        // appear without the localized format.
        var hoursFormat = ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "TimeFormatWithHrs" }) as string;
        totalHoursLabel.SetBinding(Label.TextProperty, new Binding("TotalBillingHours", stringFormat: hoursFormat));
        totalHoursLabel.SetValue(Label.TextColorProperty, FindStaticResource("BritetecGray"));
        footerGrid.Children.Add(totalHoursLabel);

        var totalInvoiceAmountLabel = new Label
        {
            FontAttributes = FontAttributes.Bold,
            FontSize = 16,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Padding = new Thickness(0, 0, 15, 0),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(totalInvoiceAmountLabel, 1);
        Grid.SetColumn(totalInvoiceAmountLabel, 2);
        totalInvoiceAmountLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "Signature_Labor_FooterTotalInvoiceAmount" }));
        totalInvoiceAmountLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansBold"));
        // The invoice amount appears only when CanShowPricing on the binding context is true.
        totalInvoiceAmountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanShowPricing"));
        // If neither resource dictionary has this key, the converter is null and the binding shows
        // the raw TotalInvoiceAmount value.
        var currencyConverter = FindStaticResource("CurrencyNegativePatternConverter") as IValueConverter;
        totalInvoiceAmountLabel.SetBinding(Label.TextProperty, new Binding("TotalInvoiceAmount", converter: currencyConverter));
        totalInvoiceAmountLabel.SetValue(Label.TextColorProperty, FindStaticResource("BritetecGray"));
        footerGrid.Children.Add(totalInvoiceAmountLabel);

        // The grid is wrapped in a ViewCell because the template factory must return a cell.
        return new ViewCell { View = footerGrid };
    });

    /// <summary>
    /// Page resources are checked first, so a page-level key takes precedence over an
    /// application-level key with the same name. The method returns null when neither dictionary
    /// has the key.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            return appValue;
        return null;
    }

    /// <summary>
    /// No service provider is passed, so each extension has to produce its value without any XAML
    /// parsing context.
    /// </summary>
    private static object ProvideMarkupValue(IMarkupExtension extension) => extension.ProvideValue(null);
}
