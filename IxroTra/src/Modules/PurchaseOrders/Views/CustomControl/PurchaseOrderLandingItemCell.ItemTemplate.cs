/*
 * Builds in code the visual tree for one purchase order item row. It is a grid with the item code
 * above the description on the left, a bold quantity and unit of measure in the middle, and a
 * chevron on the right. Text comes from bindings on the cell's inherited binding context. The tap
 * command and the chevron's visibility bind to this control and its parent instead. Fonts and
 * colors are looked up first in the control's own resources, then in the application's.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.PurchaseOrders.Views.CustomControl;

/// <summary>
/// Custom control for visual presentation of an item cell of the 'Purchase Order Response Landing Page - Item Tab'
/// </summary>
public partial class PurchaseOrderLandingItemCell : ContentView
{

	/// <summary>
	/// Builds the view of a single purchase order item
	/// </summary>
	private Grid LoadItemTemplate()
	{
		// Column 0 is Star, so the code and description take whatever width remains after the
		// Auto-sized quantity and chevron columns. Row 0 is fixed at 18 units.
		var itemGrid = new Grid
		{
			StyleId = "POItemGrid",
			RowDefinitions = new RowDefinitionCollection(
				new RowDefinition(new GridLength(18)),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)),
			ColumnDefinitions = new ColumnDefinitionCollection(
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Auto)),
			RowSpacing = 0,
			ColumnSpacing = 10,
			BackgroundColor = Colors.White,
			Margin = new Thickness(0),
			Padding = new Thickness(15, 5, 0, 0)
		};

		// The gesture sits on the grid itself, so a tap anywhere on the row triggers it.
		var tapGesture = new TapGestureRecognizer();
		// The command is taken from this control, while the parameter binds to "." on the
		// inherited context, so the tapped item itself is passed to OpenItemDetailsCommand.
		tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenItemDetailsCommand", BindingMode.OneWay, source: this));
		tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		itemGrid.GestureRecognizers.Add(tapGesture);

		var itemCodeLabel = new Label
		{
			AutomationId = (string)GetAutomationId("ItemText"),
			FontSize = 12,
			FontFamily = (string)FindResource("OpenSansRegular"),
			Padding = new Thickness(15, 0, 0, 0),
			VerticalTextAlignment = TextAlignment.Center,
			VerticalOptions = LayoutOptions.FillAndExpand,
			TextColor = Color.FromRgb(163, 166, 177)
		};
		// The code spans rows 0 and 1, leaving row 2 for the description beneath it.
		Grid.SetRow(itemCodeLabel, 0);
		Grid.SetRowSpan(itemCodeLabel, 2);
		Grid.SetColumn(itemCodeLabel, 0);
		itemCodeLabel.SetBinding(Label.TextProperty, new Binding("ItemCode"));
		itemGrid.Children.Add(itemCodeLabel);

		var itemDescription = new Label
		{
			StyleId = "itemDescription",
			AutomationId = (string)GetAutomationId("POItem_Item_Description"),
			FontSize = 16,
			FontFamily = (string)FindResource("OpenSansRegular"),
			Margin = new Thickness(0, 0, 0, 0),
			Padding = new Thickness(15, 0, 0, 10),
			VerticalOptions = LayoutOptions.FillAndExpand,
			TextColor = (Color)FindResource("BritetecAsphaltLight")
		};
		Grid.SetRow(itemDescription, 2);
		Grid.SetColumn(itemDescription, 0);
		itemDescription.SetBinding(Label.TextProperty, new Binding("ItemDescription"));
		itemGrid.Children.Add(itemDescription);

		var quantitySpan = new Span
		{
			FontFamily = (string)FindResource("OpenSansSemiBold"),
			FontAttributes = FontAttributes.Bold
		};
		// The custom format keeps at least two integer digits and up to two decimals, with a
		// trailing space before the unit: 12.5 shows as "12.5 " and 3.456 as "03.46 ".
		quantitySpan.SetBinding(Span.TextProperty, new Binding("QuantityOrdered", stringFormat: "{0:0#.## }"));

		var unitOfMeasureSpan = new Span
		{
			FontFamily = (string)FindResource("OpenSansSemiBold"),
			FontAttributes = FontAttributes.Bold
		};
		unitOfMeasureSpan.SetBinding(Span.TextProperty, new Binding("UnitOfMeasure"));

		var formattedQuantity = new FormattedString();
		formattedQuantity.Spans.Add(quantitySpan);
		formattedQuantity.Spans.Add(unitOfMeasureSpan);

		var quantityLabel = new Label
		{
			AutomationId = (string)GetAutomationId("POItem_UMandQuantity"),
			Margin = new Thickness(0, 2, 0, 0),
			VerticalTextAlignment = TextAlignment.Center,
			FontSize = 16,
			VerticalOptions = LayoutOptions.FillAndExpand,
			TextColor = (Color)FindResource("BritetecAsphaltLight"),
			HorizontalTextAlignment = TextAlignment.End,
			FormattedText = formattedQuantity
		};
		// Spanning all three rows lets the right-aligned quantity centre against the whole row
		// height.
		Grid.SetRow(quantityLabel, 0);
		Grid.SetRowSpan(quantityLabel, 3);
		Grid.SetColumn(quantityLabel, 1);
		itemGrid.Children.Add(quantityLabel);

		var chevronImage = new TintImage
		{
			AutomationId = (string)GetAutomationId("ChevronRightIcon"),
			HeightRequest = 25,
			WidthRequest = 25,
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Source = "chevron_right.png"
		};
		Grid.SetRow(chevronImage, 0);
		Grid.SetColumn(chevronImage, 2);
		Grid.SetRowSpan(chevronImage, 3);
		// Visibility reads CanNavigate from the parent's binding context, not from the item, so
		// every row follows the same parent setting.
		chevronImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("Parent.BindingContext.CanNavigate", source: this));
		chevronImage.SetValue(TintImage.TintColorProperty, FindResource("BritetecGrayLight"));
		// Only the top margin differs between platforms; any other platform keeps the default
		// margin.
		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			chevronImage.Margin = new Thickness(0, 5, 10, 0);
		}
		else if (DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.WinUI)
		{
			chevronImage.Margin = new Thickness(0, 3, 10, 0);
		}
		itemGrid.Children.Add(chevronImage);

		return itemGrid;
	}

	/// <summary>
	/// Local resources win over application ones. If Application.Current is null the result is
	/// null; a key missing from the application dictionary makes its indexer throw.
	/// </summary>
	private object FindResource(string key)
	{
		return Resources.TryGetValue(key, out var value) ? value : Application.Current?.Resources[key];
	}
}
