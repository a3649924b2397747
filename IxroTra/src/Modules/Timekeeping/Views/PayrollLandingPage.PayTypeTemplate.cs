/*
 * Builds the visual tree for one pay-type item: a ContentView wrapping a vertical, centered
 * StackLayout that holds two centered labels. The first label shows PayType and the second shows
 * HoursWorked, formatted with a localized format string. Automation ids and that format string
 * come from markup extensions that are evaluated in code through ProvideMarkupValue.
 */
namespace IxroTra.Modules.Timekeeping.Views;

using Commons.Models;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using MVVM.Views.Base;
using Strings.XamlMarkupExtension;

public partial class PayrollLandingPage : BasePage
{
    private sealed partial class PayTypeItemTemplate
    {
        /// <summary>
        /// Each call builds a new tree. Its bindings have no explicit source, so they resolve
        /// against the BindingContext the item later receives, which is expected to be a
        /// PayTypeDetail.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var cvContent = new ContentView();
            var grdPayTypeLandingItem = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var lbl = new Label();
            // Dynamic resources are looked up by key and follow runtime changes to the resource
            // dictionaries.
            lbl.SetDynamicResource(Label.FontFamilyProperty, "OpenSansRegular");
            lbl.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayTypeDescription" }));
            lbl.FontSize = 14;
            lbl.SetDynamicResource(Label.TextColorProperty, "BritetecAsphaltLight");
            lbl.SetBinding(Label.TextProperty, static (PayTypeDetail detail) => detail.PayType);
            lbl.HorizontalTextAlignment = TextAlignment.Center;
            grdPayTypeLandingItem.Children.Add(lbl);

            var lblHoursWorked = new Label();
            lblHoursWorked.SetDynamicResource(Label.FontFamilyProperty, "OpenSansRegular");
            lblHoursWorked.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayTypeHours" }));
            lblHoursWorked.FontSize = 18;
            lblHoursWorked.SetDynamicResource(Label.TextColorProperty, "BritetecAsphaltLight");
            // The format string is resolved once per call, and the cast throws if the extension
            // returns something other than a string.
            var hoursFormat = (string)ProvideMarkupValue(new TimekeepingLocalizationExtension { Text = "TimeFormat_Decimal" });
            lblHoursWorked.SetBinding(Label.TextProperty, static (PayTypeDetail detail) => detail.HoursWorked, stringFormat: hoursFormat);
            // Long hour values stay on one line and are cut at the end.
            lblHoursWorked.LineBreakMode = LineBreakMode.TailTruncation;
            lblHoursWorked.HorizontalTextAlignment = TextAlignment.Center;
            grdPayTypeLandingItem.Children.Add(lblHoursWorked);

            cvContent.Content = grdPayTypeLandingItem;
            return cvContent;
        }

        /// <summary>
        /// Passes no service provider, so this only works for extensions whose ProvideValue ignores
        /// it.
        /// </summary>
        private static object ProvideMarkupValue(IMarkupExtension extension) => extension.ProvideValue(null!);
    }
}
