/*
 * Builds in code the footer template for the signature material list: a cell that shows a
 * localized "Total" caption next to the invoice total, formatted as currency. Colours, fonts and
 * the converter come from FindResource, which checks the page's resources before the application's
 * and returns null when neither has the key. Bindings resolve against the cell's binding context
 * and read LoadingState.IsContentVisible, CanShowPricing and TotalInvoiceAmount.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureMaterialListPage : BasePage
{
    #region Constructors

    #endregion

    #region Templates

    /// <summary>
    /// Creates the footer of the material list with the total invoice amount
    /// </summary>
    /// <returns>Footer data template</returns>
    private DataTemplate CreateMaterialFooterTemplate()
    {
        // The factory lambda runs each time the template is instantiated, so every footer cell
        // gets its own grid and labels.
        return new DataTemplate(() =>
        {
            // The labels sit in the middle star row, between two rows one unit high. The columns
            // split the width 60:40, so 300 units of width become 180 and 120.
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
                    new ColumnDefinition(new GridLength(60, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(40, GridUnitType.Star))
                }
            };
            // The whole footer, caption included, is hidden while LoadingState.IsContentVisible is
            // false.
            footerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
            // A missing key makes FindResource return null, and that null is assigned as the
            // background.
            footerGrid.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecWhite"));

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
            // ProvideValue is called directly with a null service provider, outside XAML parsing.
            totalLabel.SetValue(Element.AutomationIdProperty, new SignatureAutomationIdExtension { Text = "Signature_Material_FooterTotal" }.ProvideValue(null));
            totalLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansRegular"));
            totalLabel.SetValue(Label.TextProperty, new SignatureLocalizationExtension { Text = "Total" }.ProvideValue(null));
            totalLabel.SetValue(Label.TextColorProperty, FindResource("BritetecGray"));
            footerGrid.Children.Add(totalLabel);

            var totalAmountLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0, 0, 15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(totalAmountLabel, 1);
            Grid.SetColumn(totalAmountLabel, 1);
            totalAmountLabel.SetValue(Element.AutomationIdProperty, new SignatureAutomationIdExtension { Text = "Signature_Material_FooterTotalInvoiceAmount" }.ProvideValue(null));
            totalAmountLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansBold"));
            // Only the amount follows CanShowPricing; the "Total" caption stays visible when
            // pricing is hidden.
            totalAmountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanShowPricing"));
            // If the converter resource is missing or is not an IValueConverter, the `as` cast
            // yields null and the binding runs without a converter.
            totalAmountLabel.SetBinding(Label.TextProperty, new Binding("TotalInvoiceAmount", converter: FindResource("CurrencyNegativePatternConverter") as IValueConverter));
            totalAmountLabel.SetValue(Label.TextColorProperty, FindResource("BritetecGray"));
            footerGrid.Children.Add(totalAmountLabel);

            return new ViewCell { View = footerGrid };
        });
    }

    /// <summary>
    /// Looks up a resource in the page resources and then in the application resources
    /// </summary>
    /// <param name="key">Resource key</param>
    /// <returns>Resource value or null</returns>
    private object FindResource(string key)
    {
        // Page resources take precedence, so a key defined on both the page and the application
        // resolves to the page's value.
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // The null-conditional covers a missing Application.Current and returns null instead of
        // throwing.
        return Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
    }

    #endregion
}
