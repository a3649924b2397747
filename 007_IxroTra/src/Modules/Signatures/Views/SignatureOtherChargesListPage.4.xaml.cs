using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using IxroTra.Constants;
using IxroTra.Commons.Extensions;
using IxroTra.Modules.Signatures;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.CustomControls;
using IxroTra.Modules.Signatures.Views.CustomControl;
using IxroTra.Strings;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views;

[XamlFilePath("Modules\\Signatures\\Views\\SignatureOtherChargesListPage.xaml")]
public partial class SignatureOtherChargesListPage : BasePage
{
    private DataTemplate CreateFooterTemplate()
    {
        // The factory runs each time the template is instantiated, so every footer gets its own
        // grid and labels.
        return new DataTemplate(() =>
        {
            // The two 1-unit rows frame a star row that holds both labels. The 60/40 star columns
            // split the width left after margins: at 300 units, the caption gets 180 and the
            // amount 120.
            var footerGrid = new Grid
            {
                Margin = new Thickness(16, 15, 16, 10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55,
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(new GridLength(1)),
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(new GridLength(1))),
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(60, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(40, GridUnitType.Star)))
            };
            // The binding resolves against the inherited binding context, so the footer stays
            // hidden until content is visible.
            footerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
            footerGrid.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));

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
            totalLabel.SetValue(Element.AutomationIdProperty,
                ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "Signature_OtherCharges_FooterTotal" }));
            totalLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
            totalLabel.SetValue(Label.TextProperty,
                ProvideMarkupValue(new SignatureLocalizationExtension { Text = "Total" }));
            totalLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
            footerGrid.Children.Add(totalLabel);

            var totalInvoiceAmountLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(0, 0, 15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(totalInvoiceAmountLabel, 1);
            Grid.SetColumn(totalInvoiceAmountLabel, 1);
            totalInvoiceAmountLabel.SetValue(Element.AutomationIdProperty,
                ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "Signature_OtherCharges_FooterTotalInvoiceAmount" }));
            totalInvoiceAmountLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansBold"));
            // Only the amount hides when pricing is not allowed; the caption stays.
            totalInvoiceAmountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanShowPricing"));
            totalInvoiceAmountLabel.SetBinding(Label.TextProperty, new Binding("TotalInvoiceAmount")
            {
                Converter = GetStaticResource("CurrencyNegativePatternConverter") as IValueConverter
            });
            totalInvoiceAmountLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
            footerGrid.Children.Add(totalInvoiceAmountLabel);

            return new ViewCell { View = footerGrid };
        });
    }

    /// <summary>
    /// Page resources are checked before application resources, so a page key overrides an
    /// application key of the same name. A key found in neither gives null.
    /// </summary>
    private object GetStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }

    private static object ProvideMarkupValue(IMarkupExtension extension)
    {
        // The extensions get no service provider here, so this only works for extensions whose
        // ProvideValue never uses it.
        return extension.ProvideValue(null);
    }
}
