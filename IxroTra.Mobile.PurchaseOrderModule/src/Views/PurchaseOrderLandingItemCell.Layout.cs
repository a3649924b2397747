/*
 * Builds the visual tree of a purchase order list cell in code. It holds a header grid with the
 * order code, vendor name, status tag, note icon and chevron, plus dividers and a stack that
 * repeats LoadItemTemplate for each entry of the bound Items. InitializeComponent sets the
 * self-reference field first, because the tap command and its parameter bind to the cell through
 * that field. It ends by assigning the root grid to View.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Viewpoint.Mobile.Common.Util.Telemetry;
using IxroTra.Strings.XamlMarkupExtensions;
using IxroTra.Strings.Controls;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    public partial class PurchaseOrderLandingItemCell : ViewCell
    {
        private static readonly Color CaptionColor = Color.FromHex("#9B9B9B");
        private static readonly Color ValueColor = Color.FromHex("#36393E");

        /// <summary>
        /// Holds this cell so bindings can use it as their source.
        /// </summary>
        private PurchaseOrderLandingItemCell purchaseOrderLandingItemCell;
        private Label vendorNameLabel;
        private StackLayout POItemView;

        private void InitializeComponent()
        {
            purchaseOrderLandingItemCell = this;
            if (StyleId == null)
            {
                StyleId = "purchaseOrderLandingItemCell";
            }

            var statusLabelStyle = new Style(typeof(Label));
            statusLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            statusLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            statusLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("BritetecWhite") });
            statusLabelStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#66D2E6") });
            statusLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            statusLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
            statusLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetResource("FiraSansBold") });

            var resources = new ResourceDictionary();
            resources.Add("StatusLabel", statusLabelStyle);

            AutomationId = GetAutomationId("PurchaseOrderLandingItemCell");

            var rootGrid = new Grid
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                Resources = resources
            };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(9) });

            var topDivider = new BoxView
            {
                Style = (Style)GetResource("HorizontalDividerStyle"),
                BackgroundColor = (Color)GetResource("BritetecAluminumDark"),
                HeightRequest = 1
            };
            Grid.SetRow(topDivider, 0);
            rootGrid.Children.Add(topDivider);

            var poView = new Grid
            {
                AutomationId = GetAutomationId("POView"),
                BackgroundColor = Color.White,
                RowSpacing = 0,
                Margin = new Thickness(0)
            };
            Grid.SetRow(poView, 1);
            poView.RowDefinitions.Add(new RowDefinition { Height = new GridLength(14) });
            poView.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4) });
            poView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            poView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            poView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
            poView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) });
            poView.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            poView.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var openDetailsTap = new TapGestureRecognizer();
            openDetailsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenDetailsCommand", BindingMode.OneWay, source: purchaseOrderLandingItemCell));
            openDetailsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("View.BindingContext", source: purchaseOrderLandingItemCell));
            poView.GestureRecognizers.Add(openDetailsTap);

            var poCodeLabel = new Label
            {
                AutomationId = GetAutomationId("POCodeLabel"),
                FontFamily = (string)GetResource("FiraSansRegular"),
                FontSize = 12,
                Padding = new Thickness(15, -3, 0, 0),
                VerticalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = CaptionColor,
                Text = GetLocalizedText("POCode")
            };
            Grid.SetRow(poCodeLabel, 1);
            Grid.SetRowSpan(poCodeLabel, 2);
            Grid.SetColumn(poCodeLabel, 0);
            poView.Children.Add(poCodeLabel);

            var poCodeValue = new Label
            {
                AutomationId = GetAutomationId("POCodeValue"),
                FontSize = 16,
                Padding = new Thickness(15, 0, 0, 5),
                FontFamily = (string)GetResource("FiraSansRegular"),
                VerticalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = ValueColor
            };
            Grid.SetRow(poCodeValue, 3);
            Grid.SetColumn(poCodeValue, 0);
            poCodeValue.SetBinding(Label.TextProperty, "PurchaseOrderCode");
            poView.Children.Add(poCodeValue);

            vendorNameLabel = new Label
            {
                StyleId = "vendorNameLabel",
                AutomationId = GetAutomationId("VendorNameLabel"),
                FontSize = 12,
                FontFamily = (string)GetResource("FiraSansRegular"),
                Padding = new Thickness(0, -3, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = CaptionColor,
                Text = GetLocalizedText("VendorName")
            };
            Grid.SetRow(vendorNameLabel, 1);
            Grid.SetRowSpan(vendorNameLabel, 2);
            Grid.SetColumn(vendorNameLabel, 1);
            poView.Children.Add(vendorNameLabel);

            var vendorNameValue = new Label
            {
                AutomationId = GetAutomationId("VendorNameValue"),
                FontSize = 16,
                FontFamily = (string)GetResource("FiraSansRegular"),
                Padding = new Thickness(0, 0, 0, 5),
                VerticalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = ValueColor
            };
            Grid.SetRow(vendorNameValue, 3);
            Grid.SetColumn(vendorNameValue, 1);
            vendorNameValue.SetBinding(Label.TextProperty, "VendorName");
            poView.Children.Add(vendorNameValue);

            var statusTag = new Label
            {
                AutomationId = GetAutomationId("StatusTag_POList"),
                WidthRequest = 72,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Style = statusLabelStyle
            };
            Grid.SetRow(statusTag, 0);
            Grid.SetRowSpan(statusTag, 2);
            Grid.SetColumn(statusTag, 0);
            Grid.SetColumnSpan(statusTag, 4);
            statusTag.SetBinding(Label.TextProperty, "POStatus");
            poView.Children.Add(statusTag);

            var noteIcon = new SvgIcon
            {
                HeightRequest = 26,
                WidthRequest = 26,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 0, 0, 5),
                VerticalOptions = LayoutOptions.StartAndExpand,
                IconColor = (Color)GetResource("BritetecBlue")
            };
            Grid.SetRow(noteIcon, 3);
            Grid.SetColumn(noteIcon, 2);
            noteIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.CategoryNote.svg");
            noteIcon.SetBinding(VisualElement.IsVisibleProperty, "IsPurchaseOrerHasNotes");
            noteIcon.AutomationId = GetAutomationId("PurchaseOrderNoteIcon");
            poView.Children.Add(noteIcon);

            var chevronIcon = new SvgIcon
            {
                HeightRequest = 18,
                WidthRequest = 18,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0, 0, 10, 5),
                IconColor = (Color)GetResource("BritetecGravelLight")
            };
            Grid.SetRow(chevronIcon, 3);
            Grid.SetColumn(chevronIcon, 3);
            chevronIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.ChevronRight.svg");
            chevronIcon.SetBinding(VisualElement.IsVisibleProperty, "CanNavigate");
            chevronIcon.AutomationId = GetAutomationId("ChevronRightIcon");
            poView.Children.Add(chevronIcon);

            rootGrid.Children.Add(poView);

            var itemsDivider = new BoxView
            {
                Style = (Style)GetResource("HorizontalDividerStyle"),
                Margin = new Thickness(15, 0, 0, 0),
                HeightRequest = 1,
                BackgroundColor = (Color)GetResource("BritetecAluminumDark")
            };
            Grid.SetRow(itemsDivider, 2);
            itemsDivider.SetBinding(VisualElement.IsVisibleProperty, "IsPurchaseOrerHasItems");
            rootGrid.Children.Add(itemsDivider);

            POItemView = new StackLayout
            {
                StyleId = "POItemView",
                Spacing = 0,
                BackgroundColor = (Color)GetResource("BritetecAluminum"),
                AutomationId = GetAutomationId("POItemView")
            };
            Grid.SetRow(POItemView, 3);
            POItemView.SetBinding(BindableLayout.ItemsSourceProperty, "Items");
            BindableLayout.SetItemTemplate(POItemView, new DataTemplate(LoadItemTemplate));
            rootGrid.Children.Add(POItemView);

            var bottomDivider = new BoxView
            {
                Style = (Style)GetResource("HorizontalDividerStyle"),
                BackgroundColor = (Color)GetResource("BritetecAluminumDark"),
                Margin = new Thickness(0, 10, 0, 0)
            };
            Grid.SetRow(bottomDivider, 4);
            rootGrid.Children.Add(bottomDivider);

            var bottomSpacer = new BoxView
            {
                BackgroundColor = (Color)GetResource("BritetecAluminum")
            };
            Grid.SetRow(bottomSpacer, 5);
            rootGrid.Children.Add(bottomSpacer);

            View = rootGrid;
        }

        private static object GetResource(string key)
        {
            // Throws KeyNotFoundException when the key is missing from the application resources,
            // so every key used here must be defined before the cell is built.
            return Application.Current.Resources[key];
        }

        private static string GetAutomationId(string key)
        {
            var extension = new PurchaseOrderAutomationIdsExtension { Text = key };
            // ProvideValue is called with a null service provider, which works only while the
            // extension never reads from the provider.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        /// <summary>
        /// Resolves localized captions the same way GetAutomationId resolves IDs, with a null
        /// service provider.
        /// </summary>
        private static string GetLocalizedText(string key)
        {
            var extension = new PurchaseOrderLocalizationExtension { Text = key };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
