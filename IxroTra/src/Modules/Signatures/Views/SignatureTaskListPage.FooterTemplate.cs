/*
 * Builds in code the footer row template for the signature task list. Each footer is a two-column
 * grid inside a ViewCell, with a localized "Total" caption on the left and a bold,
 * currency-formatted invoice total on the right. Colors, fonts and the converter come from
 * FindResource, while caption text and automation ids come from markup extensions evaluated at
 * once by ProvideExtensionValue.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
namespace IxroTra.Modules.Signatures.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SignatureTaskListPage : BasePage
{

    private DataTemplate CreateFooterTemplate()
    {
        // The factory lambda runs once per template instantiation, so each footer gets its own
        // grid and labels.
        return new DataTemplate(() =>
        {
            // Rows of height 1 above and below frame the star row that holds both labels, and the
            // star columns split the width 35:66, roughly 35% and 65%.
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
                    new ColumnDefinition(new GridLength(35, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(66, GridUnitType.Star))
                }
            };
            // Hides the whole footer while LoadingState.IsContentVisible on the binding context is
            // false.
            footerGrid.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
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
            totalLabel.SetValue(Element.AutomationIdProperty, ProvideExtensionValue(new SignatureAutomationIdExtension { Text = "Signature_Task_FooterTotal" }));
            totalLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansRegular"));
            totalLabel.SetValue(Label.TextProperty, ProvideExtensionValue(new SignatureLocalizationExtension { Text = "Total" }));
            totalLabel.SetValue(Label.TextColorProperty, FindResource("BritetecGray"));
            footerGrid.Children.Add(totalLabel);

            var amountLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0, 0, 15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(amountLabel, 1);
            Grid.SetColumn(amountLabel, 1);
            amountLabel.SetValue(Element.AutomationIdProperty, ProvideExtensionValue(new SignatureAutomationIdExtension { Text = "Signature_Task_FooterTotalInvoiceAmount" }));
            amountLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansBold"));
            // Only the amount depends on CanShowPricing, so the "Total" caption stays visible when
            // pricing is hidden.
            amountLabel.SetBinding(VisualElement.IsVisibleProperty, "CanShowPricing");
            // The cast throws InvalidCastException if the resource is not an IValueConverter.
            amountLabel.SetBinding(Label.TextProperty, new Binding("TotalInvoiceAmount", converter: (IValueConverter)FindResource("CurrencyNegativePatternConverter")));
            amountLabel.SetValue(Label.TextColorProperty, FindResource("BritetecGray"));
            footerGrid.Children.Add(amountLabel);

            // The grid is wrapped in a ViewCell, the cell type the list instantiates from this
            // template.
            return new ViewCell { View = footerGrid };
        });
    }

    private static object ProvideExtensionValue(IMarkupExtension extension)
    {
        // A null service provider is passed, so the extension gets no XAML parsing context.
        return extension.ProvideValue(null);
    }
}
