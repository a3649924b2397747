/*
 * Lays out one pay type total as a centred name over its hours, both bound to a PayTypeDetail
 * binding context. The hours use the localized decimal format when one is available.
 */
using IxroTra.Commons.Models;
using IxroTra.Strings;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl;

/// <summary>
/// One pay type total of the payroll detail header: the pay type's name over its hours, centred,
/// as the payroll landing page shows them.
/// </summary>
public class PayTypeDetailView : ContentView
{
    public PayTypeDetailView()
    {
        var name = new Label { FontSize = 14, HorizontalTextAlignment = TextAlignment.Center };
        name.SetDynamicResource(Label.FontFamilyProperty, "OpenSansRegular");
        name.SetDynamicResource(Label.TextColorProperty, "BritetecAsphaltLight");
        // Binds to PayType on the view's binding context, expected to be a PayTypeDetail.
        name.SetBinding(Label.TextProperty, nameof(PayTypeDetail.PayType));

        var hours = new Label
        {
            FontSize = 18,
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.TailTruncation,
        };
        hours.SetDynamicResource(Label.FontFamilyProperty, "OpenSansRegular");
        hours.SetDynamicResource(Label.TextColorProperty, "BritetecAsphaltLight");
        // A missing format, or one without a placeholder brace, falls back to two decimals: 7.5
        // hours shows as 7.50.
        var format = TimekeepingLocalization.ResourceManager.GetString("TimeFormat_Decimal", TimekeepingLocalization.Culture);
        hours.SetBinding(Label.TextProperty, new Binding(nameof(PayTypeDetail.HoursWorked),
            stringFormat: string.IsNullOrEmpty(format) || !format.Contains('{') ? "{0:0.00}" : format));

        Content = new VerticalStackLayout
        {
            Spacing = 0,
            Margin = new Thickness(10),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            Children = { name, hours },
        };
    }
}
