/*
 * Builds in code the list cell for one payroll row: a centered vertical stack with a pay-type
 * label above an hours label, both bound to the row's data context. Fonts and colors come from
 * application resources, and automation IDs and the hours format come from markup extensions
 * called directly.
 */
using IxroTra.Mobile.Common.Views;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
	public partial class PayrollListPage : TelemetryMenuContainerPage
	{
		private static object GetResource(string key)
		{
			object value;
			// Gives null instead of throwing when there is no current application or the key is
			// missing.
			return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
		}

		private sealed partial class PayrollItemTemplate
		{
			internal object LoadDataTemplate()
			{
				var layout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Spacing = 0d,
					Margin = new Thickness(10d),
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};

				var payTypeLabel = new Label
				{
					FontFamily = (string)GetResource("FiraSansRegular"),
					AutomationId = (string)((IMarkupExtension)new TimekeepingAutomationIdExtension { Text = "PayTypeDescription" }).ProvideValue(null),
					FontSize = 14d,
					TextColor = (Color)GetResource("BritetecSecondaryGray")
				};
				payTypeLabel.SetBinding(Label.TextProperty, new Binding("PayType"));
				payTypeLabel.HorizontalTextAlignment = TextAlignment.Center;
				layout.Children.Add(payTypeLabel);

				var hoursLabel = new Label
				{
					FontFamily = (string)GetResource("FiraSansRegular"),
					AutomationId = (string)((IMarkupExtension)new TimekeepingAutomationIdExtension { Text = "PayTypeHours" }).ProvideValue(null),
					FontSize = 18d,
					TextColor = (Color)GetResource("BritetecBlack")
				};
				// The localized format is passed to the binding, so HoursWorked is reformatted
				// whenever it changes.
				var hoursFormat = (string)((IMarkupExtension)new TimekeepingLocalizationExtension { Text = "TimeFormat_Decimal" }).ProvideValue(null);
				hoursLabel.SetBinding(Label.TextProperty, new Binding("HoursWorked", stringFormat: hoursFormat));
				// Long hour text is cut with an ellipsis rather than wrapped onto more lines.
				hoursLabel.LineBreakMode = LineBreakMode.TailTruncation;
				hoursLabel.HorizontalTextAlignment = TextAlignment.Center;
				layout.Children.Add(hoursLabel);

				// The stack is wrapped in a ViewCell, so each row gets a cell.
				return new ViewCell { View = layout };
			}
		}
	}
}
