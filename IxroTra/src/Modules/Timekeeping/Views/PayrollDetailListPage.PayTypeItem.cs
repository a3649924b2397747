/*
 * Builds in code the view for one pay-type entry: a centered vertical stack of two labels, one
 * bound to PayType and one bound to HoursWorked. Fonts and colors come from resource lookups,
 * while automation ids and the hours format string come from the Timekeeping markup extensions,
 * which are called directly rather than from XAML.
 */
using IxroTra.MVVM.Views.Base;
using DryIoc;
using IxroTra.Strings.XamlMarkupExtension;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace IxroTra.Modules.Timekeeping.Views;

public partial class PayrollDetailListPage : BasePage
{
    #region Constructors
    #endregion

    #region Private methods.
    /// <summary>
    /// The bindings set no Source, so they resolve against whatever BindingContext the returned
    /// view inherits, such as the item it displays.
    /// </summary>
    private View CreatePayTypeItemView()
    {
        var container = new ContentView();

        var stackLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0d,
            Margin = new Thickness(10d),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };

        var payTypeLabel = new Label();
        payTypeLabel.SetValue(Element.AutomationIdProperty, ProvideAutomationId("PayTypeDescription"));
        // If a key is found in neither resource dictionary, FindResource yields null and that null
        // is what SetValue receives.
        payTypeLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansRegular"));
        payTypeLabel.SetValue(Label.FontSizeProperty, 14d);
        payTypeLabel.SetValue(Label.TextColorProperty, FindResource("VcsGrayLight"));
        payTypeLabel.SetBinding(Label.TextProperty, new Binding("PayType"));
        payTypeLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
        stackLayout.Children.Add(payTypeLabel);

        var hoursLabel = new Label();
        hoursLabel.SetValue(Element.AutomationIdProperty, ProvideAutomationId("PayTypeHours"));
        hoursLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansSemiBold"));
        hoursLabel.SetValue(Label.FontSizeProperty, 18d);
        hoursLabel.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
        hoursLabel.SetValue(Label.TextColorProperty, new Color(0.09019608f, 0.11372549f, 0.12941177f, 1f));
        // The localized value is cast to string for use as the binding's format, so a non-string
        // result from the extension throws here.
        hoursLabel.SetBinding(Label.TextProperty, new Binding("HoursWorked", stringFormat: (string)ProvideLocalizedText("TimeFormat_Decimal")));
        hoursLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
        stackLayout.Children.Add(hoursLabel);

        container.Content = stackLayout;
        return container;
    }

    private static object ProvideAutomationId(string key)
    {
        var extension = new TimekeepingAutomationIdExtension();
        extension.Text = key;
        // Null is passed as the service provider because no XAML parse context exists when this
        // runs in code.
        return ((IMarkupExtension)extension).ProvideValue(null);
    }

    private static object ProvideLocalizedText(string key)
    {
        var extension = new TimekeepingLocalizationExtension();
        extension.Text = key;
        return ((IMarkupExtension)extension).ProvideValue(null);
    }

    /// <summary>
    /// Page resources are searched first, so a page entry wins over an application entry with the
    /// same key.
    /// </summary>
    private object FindResource(string key)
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
    #endregion
}
