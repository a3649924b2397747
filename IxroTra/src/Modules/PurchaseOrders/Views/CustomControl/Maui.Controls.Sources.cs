/*
 * Builds the purchase order cell entirely in code. A shared status label style sits in the root
 * grid's resources. The root grid stacks dividers, a tappable details grid, the item list and a
 * spacer. The details grid binds the order code, vendor name, status and the note and chevron
 * visibility flags. Items come from the context's Items through a template loader rooted at this
 * cell.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Graphics;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.PurchaseOrders.Views.CustomControl
{
	public partial class PurchaseOrderLandingItemCell : ContentView
	{
		// Template of one line of the purchase order.
		private sealed class POItemTemplateLoader : ViewTemplateLoader<IxroTra.CustomControls.PurchaseOrderItemView> { }


    // Named views this C# body builds (a page's XAML would declare them).
    private PurchaseOrderLandingItemCell purchaseOrderLandingItemCell;
    /// <summary>
    /// Holds the localized vendor-name caption label, not the label bound to VendorName.
    /// </summary>
    private Label vendorNameLabel;
    /// <summary>
    /// Holds the item StackLayout, whose BindableLayout source is the context's Items.
    /// </summary>
    private StackLayout POItemView;

		/// <summary>
		/// Builds the cell in code: a white grid of divider, tappable order details, items divider,
		/// item list, bottom divider and a 9-unit spacer. Tapping the details sends this cell's
		/// BindingContext to OpenDetailsCommand.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[MemberNotNull(nameof(purchaseOrderLandingItemCell))]
		[MemberNotNull(nameof(vendorNameLabel))]
		[MemberNotNull(nameof(POItemView))]
		private void InitializeComponent()
		{
			var statusLabelStyle = new Style(typeof(Label));
			statusLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
			statusLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
			statusLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#363545") });
			statusLabelStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromArgb("#AEAEB6") });
			statusLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
			statusLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
			statusLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("OpenSansBold") });

			var gridResources = new ResourceDictionary();
			gridResources.Add("StatusLabel", statusLabelStyle);

			var captionColor = Color.FromArgb("#A3A6B1");

			SetValue(Element.AutomationIdProperty, GetAutomationId("PurchaseOrderLandingItemCell"));

			var rootGrid = new Grid
			{
				BackgroundColor = Colors.White,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0,
				RowDefinitions =
				{
					new RowDefinition(new GridLength(1)),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(new GridLength(1)),
					new RowDefinition(GridLength.Star),
					new RowDefinition(new GridLength(1)),
					new RowDefinition(new GridLength(9)),
				},
			};
			rootGrid.Resources = gridResources;

			var topDivider = new BoxView { HeightRequest = 1 };
			Grid.SetRow(topDivider, 0);
			topDivider.SetValue(VisualElement.StyleProperty, FindStaticResource("HorizontalDividerStyle"));
			topDivider.SetValue(BoxView.ColorProperty, FindStaticResource("VcsAluminumDark"));
			rootGrid.Children.Add(topDivider);

			var detailsGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(new GridLength(10)),
					new RowDefinition(new GridLength(14)),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
				},
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto),
					new ColumnDefinition(GridLength.Auto),
				},
				BackgroundColor = Colors.White,
				RowSpacing = 0,
				Margin = new Thickness(0),
			};
			detailsGrid.SetValue(Element.AutomationIdProperty, GetAutomationId("POView"));
			Grid.SetRow(detailsGrid, 1);

			var openDetailsTap = new TapGestureRecognizer();
			openDetailsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenDetailsCommand", BindingMode.TwoWay, source: this));
			openDetailsTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: this));
			detailsGrid.GestureRecognizers.Add(openDetailsTap);

			var poCodeCaption = new Label
			{
				FontSize = 12,
				Padding = new Thickness(15, 0, 0, 0),
				VerticalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.FillAndExpand,
				TextColor = captionColor,
			};
			poCodeCaption.SetValue(Element.AutomationIdProperty, GetAutomationId("POCodeLabel"));
			Grid.SetRow(poCodeCaption, 1);
			Grid.SetRowSpan(poCodeCaption, 2);
			Grid.SetColumn(poCodeCaption, 0);
			poCodeCaption.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
			poCodeCaption.SetValue(Label.TextProperty, GetLocalizedText("POCode"));
			detailsGrid.Children.Add(poCodeCaption);

			var poCodeValue = new Label
			{
				FontSize = 16,
				Padding = new Thickness(15, 0, 0, 5),
				VerticalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			poCodeValue.SetValue(Element.AutomationIdProperty, GetAutomationId("POCodeValue"));
			Grid.SetRow(poCodeValue, 3);
			Grid.SetColumn(poCodeValue, 0);
			poCodeValue.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
			poCodeValue.SetValue(Label.TextColorProperty, FindStaticResource("VcsAsphaltLight"));
			poCodeValue.SetBinding(Label.TextProperty, new Binding("PurchaseOrderCode"));
			detailsGrid.Children.Add(poCodeValue);

			var vendorNameCaption = new Label
			{
				FontSize = 12,
				Padding = new Thickness(15, 5, 0, 0),
				VerticalOptions = LayoutOptions.FillAndExpand,
				TextColor = captionColor,
			};
			vendorNameCaption.SetValue(Element.AutomationIdProperty, GetAutomationId("VendorNameLabel"));
			Grid.SetRow(vendorNameCaption, 4);
			Grid.SetColumn(vendorNameCaption, 0);
			vendorNameCaption.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
			vendorNameCaption.SetValue(Label.TextProperty, GetLocalizedText("VendorName"));
			detailsGrid.Children.Add(vendorNameCaption);

			var vendorNameValue = new Label
			{
				FontSize = 16,
				Padding = new Thickness(15, 0, 0, 10),
				VerticalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			vendorNameValue.SetValue(Element.AutomationIdProperty, GetAutomationId("VendorNameValue"));
			Grid.SetRow(vendorNameValue, 5);
			Grid.SetColumn(vendorNameValue, 0);
			vendorNameValue.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
			vendorNameValue.SetValue(Label.TextColorProperty, FindStaticResource("VcsAsphaltLight"));
			vendorNameValue.SetBinding(Label.TextProperty, new Binding("VendorName"));
			detailsGrid.Children.Add(vendorNameValue);

			var statusTag = new Label
			{
				WidthRequest = 72,
				HeightRequest = 25,
				Padding = new Thickness(0, 7, 0, 0),
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Style = statusLabelStyle,
			};
			statusTag.SetValue(Element.AutomationIdProperty, GetAutomationId("StatusTag_POList"));
			Grid.SetRow(statusTag, 0);
			Grid.SetColumn(statusTag, 0);
			Grid.SetColumnSpan(statusTag, 3);
			statusTag.SetBinding(Label.TextProperty, new Binding("POStatus"));
			detailsGrid.Children.Add(statusTag);

			var noteIcon = new TintImage
			{
				HeightRequest = 26,
				WidthRequest = 26,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Margin = new Thickness(0, 0, 5, 0),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Source = "category_note.png",
			};
			Grid.SetRow(noteIcon, 3);
			Grid.SetColumn(noteIcon, 1);
			Grid.SetRowSpan(noteIcon, 4);
			noteIcon.SetValue(TintImage.TintColorProperty, FindStaticResource("VcsBlue"));
			noteIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPurchaseOrerHasNotes"));
			noteIcon.SetValue(Element.AutomationIdProperty, GetAutomationId("PurchaseOrderNoteIcon"));
			detailsGrid.Children.Add(noteIcon);

			var chevronIcon = new TintImage
			{
				HeightRequest = 25,
				WidthRequest = 25,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Margin = new Thickness(5, 0, 5, 5),
				Source = "chevron_right.png",
			};
			Grid.SetRow(chevronIcon, 3);
			Grid.SetColumn(chevronIcon, 2);
			Grid.SetRowSpan(chevronIcon, 4);
			chevronIcon.SetValue(TintImage.TintColorProperty, FindStaticResource("VcsGrayLight"));
			chevronIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanNavigate"));
			chevronIcon.SetValue(Element.AutomationIdProperty, GetAutomationId("ChevronRightIcon"));
			detailsGrid.Children.Add(chevronIcon);

			rootGrid.Children.Add(detailsGrid);

			var itemsDivider = new BoxView
			{
				Margin = new Thickness(15, 0, 0, 0),
				HeightRequest = 1,
			};
			Grid.SetRow(itemsDivider, 2);
			itemsDivider.SetValue(VisualElement.StyleProperty, FindStaticResource("HorizontalDividerStyle"));
			itemsDivider.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPurchaseOrerHasItems"));
			itemsDivider.SetValue(BoxView.ColorProperty, FindStaticResource("VcsAluminumDark"));
			rootGrid.Children.Add(itemsDivider);

			var itemsView = new StackLayout { Spacing = 0 };
			Grid.SetRow(itemsView, 3);
			itemsView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("VcsAluminum"));
			itemsView.SetValue(Element.AutomationIdProperty, GetAutomationId("POItemView"));
			itemsView.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Items"));

			var itemTemplate = new DataTemplate();
			var itemTemplateLoader = new POItemTemplateLoader();
			itemTemplateLoader.parentValues = new object[] { itemTemplate, itemsView, rootGrid, this };
			itemTemplateLoader.root = this;
			itemTemplate.LoadTemplate = itemTemplateLoader.LoadDataTemplate;
			BindableLayout.SetItemTemplate(itemsView, itemTemplate);
			rootGrid.Children.Add(itemsView);

			var bottomDivider = new BoxView { Margin = new Thickness(0, 10, 0, 0) };
			Grid.SetRow(bottomDivider, 4);
			bottomDivider.SetValue(VisualElement.StyleProperty, FindStaticResource("HorizontalDividerStyle"));
			bottomDivider.SetValue(BoxView.ColorProperty, FindStaticResource("VcsAluminumDark"));
			rootGrid.Children.Add(bottomDivider);

			var bottomSpacer = new BoxView();
			Grid.SetRow(bottomSpacer, 5);
			bottomSpacer.SetValue(BoxView.ColorProperty, FindStaticResource("VcsAluminum"));
			rootGrid.Children.Add(bottomSpacer);

			purchaseOrderLandingItemCell = this;
			vendorNameLabel = vendorNameCaption;
			POItemView = itemsView;

			Content = rootGrid;
		}

		/// <summary>
		/// Throws if the key is absent from application resources.
		/// </summary>
		private static object FindStaticResource(string key) => Application.Current.Resources[key];

		/// <summary>
		/// Runs the extension with a new XamlServiceProvider, so each id is resolved once when the
		/// cell is built.
		/// </summary>
		private static object GetAutomationId(string key) =>
			new PurchaseOrderAutomationIdsExtension { Text = key }.ProvideValue(new XamlServiceProvider());

		/// <summary>
		/// Works like GetAutomationId; callers store the result as Label Text.
		/// </summary>
		private static object GetLocalizedText(string key) =>
			new PurchaseOrderLocalizationExtension { Text = key }.ProvideValue(new XamlServiceProvider());
	}
}
