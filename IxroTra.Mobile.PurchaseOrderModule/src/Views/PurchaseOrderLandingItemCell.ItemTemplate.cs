/*
 * Builds in code the layout for one purchase order line: a white grid that shows the item code,
 * the description, the ordered quantity with its unit, and a chevron icon. The labels bind to the
 * cell's binding context, which is the line item. The tap gesture takes its command from this cell
 * and passes the item as the parameter. The chevron's visibility comes from the binding context of
 * the cell's parent. Fonts and colours are read from application resources through GetResource, so
 * those keys must be registered before the template is loaded.
 */
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    public partial class PurchaseOrderLandingItemCell : ViewCell
    {
        private object LoadItemTemplate()
        {
            var grid = new Grid
            {
                StyleId = "POItemGrid",
                RowSpacing = 0,
                ColumnSpacing = 10,
                BackgroundColor = Color.White,
                Margin = new Thickness(0),
                Padding = new Thickness(15, 5, 0, 0),
            };

            // Row 0 has a fixed height of 18 units, row 1 sizes to its content, and row 2 takes
            // the remaining height. Column 0 stretches, while columns 1 and 2 shrink to fit the
            // quantity label and the icon.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(18) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var tapGesture = new TapGestureRecognizer();
            // The source is the cell itself, so the command is looked up on this cell and not on
            // the bound item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenItemDetailsCommand", BindingMode.TwoWay, source: this));
            // The "." path passes the whole binding context, which is the tapped item, to the
            // command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            var itemCode = new Label
            {
                AutomationId = GetAutomationId("ItemText"),
                FontSize = 12,
                FontFamily = GetResource<string>("FiraSansRegular"),
                Padding = new Thickness(15, 0, 0, 0),
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("BritetecGravelLight"),
            };
            // The code spans rows 0 and 1 of the first column, and the description sits below it
            // in row 2.
            Grid.SetRow(itemCode, 0);
            Grid.SetRowSpan(itemCode, 2);
            Grid.SetColumn(itemCode, 0);
            itemCode.SetBinding(Label.TextProperty, new Binding("ItemCode"));
            grid.Children.Add(itemCode);

            var itemDescription = new Label
            {
                StyleId = "itemDescription",
                AutomationId = GetAutomationId("POItem_Item_Description"),
                FontSize = 16,
                FontFamily = GetResource<string>("FiraSansRegular"),
                Margin = new Thickness(0, 0, 10, 0),
                Padding = new Thickness(15, 0, 0, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("BritetecGrayDark"),
            };
            Grid.SetRow(itemDescription, 2);
            Grid.SetColumn(itemDescription, 0);
            itemDescription.SetBinding(Label.TextProperty, new Binding("ItemDescription"));
            grid.Children.Add(itemDescription);

            var quantitySpan = new Span();
            // The format keeps at least two integer digits and up to two decimals, then adds a
            // space before the unit. For example, 5 gives "05 ", 3.456 gives "03.46 " and 12.5
            // gives "12.5 ".
            quantitySpan.SetBinding(Span.TextProperty, new Binding("QuantityOrdered", stringFormat: "{0:0#.## }"));
            var unitOfMeasureSpan = new Span();
            unitOfMeasureSpan.SetBinding(Span.TextProperty, new Binding("UnitOfMeasure"));
            var formattedString = new FormattedString();
            formattedString.Spans.Add(quantitySpan);
            formattedString.Spans.Add(unitOfMeasureSpan);

            var labelQuantity = new Label
            {
                AutomationId = GetAutomationId("POItem_UMandQuantity"),
                Margin = new Thickness(0, 2, 0, 0),
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                FontFamily = GetResource<string>("FiraSansRegular"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("BritetecGrayDark"),
                HorizontalTextAlignment = TextAlignment.End,
                FormattedText = formattedString,
            };
            // The label spans all three rows in column 1 and aligns its text to the end, so the
            // quantity lines up at the right edge beside the chevron.
            Grid.SetRow(labelQuantity, 0);
            Grid.SetRowSpan(labelQuantity, 3);
            Grid.SetColumn(labelQuantity, 1);
            grid.Children.Add(labelQuantity);

            var chevronIcon = new SvgIcon
            {
                AutomationId = GetAutomationId("ChevronRightIcon"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetRow(chevronIcon, 0);
            Grid.SetColumn(chevronIcon, 2);
            Grid.SetRowSpan(chevronIcon, 3);
            chevronIcon.SetValue(VisualElement.HeightRequestProperty, 18d);
            chevronIcon.SetValue(VisualElement.WidthRequestProperty, 18d);
            // The path goes through the cell's Parent, so CanNavigate is read from the parent's
            // binding context rather than from the item.
            chevronIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("Parent.BindingContext.CanNavigate", source: this));
            chevronIcon.IconColor = GetResource<Color>("BritetecGravelLight");
            chevronIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.ChevronRight.svg");

            // Only the top margin differs by platform: 5 on Android and 3 on iOS and UWP. Both
            // keep a right margin of 10, and any other platform gets no margin.
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    chevronIcon.Margin = new Thickness(0, 5, 10, 0);
                    break;
                case Device.iOS:
                case Device.UWP:
                    chevronIcon.Margin = new Thickness(0, 3, 10, 0);
                    break;
                default:
                    chevronIcon.Margin = default(Thickness);
                    break;
            }

            grid.Children.Add(chevronIcon);

            // The grid is returned as object, so the caller decides how to attach it to the cell.
            return grid;
        }

        /// <summary>
        /// Only the application-level dictionary is searched, so resources defined on a page are
        /// not found. The cast fails if the stored value is not of type T.
        /// </summary>
        private static T GetResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }
    }
}
