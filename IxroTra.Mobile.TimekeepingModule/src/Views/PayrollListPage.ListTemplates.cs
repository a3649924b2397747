/*
 * Builds the data templates for the payroll list: item cells, a tappable footer label that toggles
 * weekend display, and skeleton cells shown while loading. Item cells get their command from the
 * page's view model, while the footer binds to its own BindingContext.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Views;
using IxroTra.Strings.XamlMarkupExtensions;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
	public partial class PayrollListPage : TelemetryMenuContainerPage
	{
		private DataTemplate CreatePayrollItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var cell = new PayrollListItemCell();
				// The page is the binding source, so the path resolves against the page's
				// BindingContext rather than the row's item.
				cell.SetBinding(PayrollListItemCell.OpenPayrollDetailsCommandProperty,
					new Binding("BindingContext.NavigateToPayrollDetailsCommand", source: this));
				return cell;
			});
		}

		private DataTemplate CreateShowWeekendFooterTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Margin = new Thickness(0, 15, 0, 20),
					AutomationId = (string)((IMarkupExtension)new TimekeepingAutomationIdExtension { Text = "ShowWeekendButton" }).ProvideValue(null),
					TextColor = (Color)FindStaticResource("BritetecBlueMedium"),
					FontFamily = (string)FindStaticResource("FiraSansMedium"),
					FontSize = 14,
					BackgroundColor = Color.Transparent,
					HorizontalOptions = LayoutOptions.Center
				};
				label.SetBinding(Label.TextProperty, "ShowOrHideWeekEndButtonText");

				var tapGesture = new TapGestureRecognizer();
				// Binding is relative to the footer's BindingContext, like the text binding.
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ShowOrHideWeekEndCommand");
				label.GestureRecognizers.Add(tapGesture);

				return label;
			});
		}

		private DataTemplate CreateLoadingItemTemplate()
		{
			return new DataTemplate(() => new PayrollListItemCellSkeleton());
		}

		private object FindStaticResource(string key)
		{
			object value;
			// Page resources take precedence; application resources are only consulted when the
			// page lacks the key. Returns null if neither has it.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
