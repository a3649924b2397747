/*
 * Builds the other-charges page in code: a navigation bar, a header with the item count and an add
 * action, an empty-list message, a shimmer skeleton and the charge list. LoadingState on the page
 * BindingContext decides which of these parts shows. Template loaders create list items, footer
 * and skeleton cells only when the lists ask for them. Resources and markup values are resolved
 * once, while InitializeComponent runs from the constructor.
 */
#pragma warning disable
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.Signatures.Views;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Modules\\Signatures\\Views\\SignatureOtherChargesListPage.xaml")]
public partial class SignatureOtherChargesListPage : global::IxroTra.MVVM.Views.Base.BasePage
{
	// Item, footer and skeleton templates of the list.
	private sealed class SkeletonItemTemplateLoader : ViewTemplateLoader<IxroTra.CustomControls.SkeletonItemCell> { }
	/// <summary>
	/// Unlike the other two loaders, this one takes its content from the page's own template
	/// factory.
	/// </summary>
	private sealed class OtherChargeItemTemplateLoader : ViewTemplateLoader
	{
		/// <summary>
		/// The root is cast to the page so its private factory can be reached, and each load gives
		/// a new cell with its own bindings.
		/// </summary>
		public override object LoadDataTemplate() => ((SignatureOtherChargesListPage)root).CreateOtherChargeItemTemplate().CreateContent();
	}
	private sealed class FooterTemplateLoader : ViewTemplateLoader<IxroTra.CustomControls.SignatureTotalFooterView> { }


    // Named views this C# body builds (a page's XAML would declare them).
    private SignatureOtherChargesListPage signatureOtherChargesListPage;
    /// <summary>
    /// These fields and the name scope point to the same views, so lookup by name and field access
    /// agree.
    /// </summary>
    private IxroTraNavigationBar SignatureOtherChargesListPage_NavigationBar;
    private Label NoOCExistMessage;

	/// <summary>
	/// The header and list show only when the skeleton is hidden, and the empty-list message has
	/// its own binding.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(signatureOtherChargesListPage))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(SignatureOtherChargesListPage_NavigationBar))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(NoOCExistMessage))]
	private void InitializeComponent()
	{
		var content = new StackLayout();
		var navigationBar = new IxroTraNavigationBar();
		var headerLayout = new StackLayout();
		var countLabel = new Label();
		var addButtonLayout = new HorizontalStackLayout();
		var addTapGesture = new TapGestureRecognizer();
		var addLabel = new Label();
		var plusIcon = new TintImage();
		var emptyMessage = new Label();
		var skeletonLayout = new StackLayout();
		var headerShimmerGrid = new Grid();
		var headerShimmer = new SfShimmer();
		var headerShimmerContent = new Grid();
		var headerTitleShimmer = new ShimmerView();
		var headerValueShimmer = new ShimmerView();
		var skeletonList = new SkeletonListView();
		var skeletonItemTemplate = new DataTemplate();
		var footerShimmerGrid = new Grid();
		var footerShimmer = new SfShimmer();
		var footerShimmerContent = new Grid();
		var footerTitleShimmer = new ShimmerView();
		var footerValueShimmer = new ShimmerView();
		var itemsList = new SfListView();
		var itemTemplate = new DataTemplate();
		var footerTemplate = new DataTemplate();

		var nameScope = global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
		global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("signatureOtherChargesListPage", this);
		if (StyleId == null)
			StyleId = "signatureOtherChargesListPage";
		nameScope.RegisterName("SignatureOtherChargesListPage_NavigationBar", navigationBar);
		if (navigationBar.StyleId == null)
			navigationBar.StyleId = "SignatureOtherChargesListPage_NavigationBar";
		nameScope.RegisterName("NoOCExistMessage", emptyMessage);
		if (emptyMessage.StyleId == null)
			emptyMessage.StyleId = "NoOCExistMessage";
		signatureOtherChargesListPage = this;
		SignatureOtherChargesListPage_NavigationBar = navigationBar;
		NoOCExistMessage = emptyMessage;

		SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesListPage" }));

		content.Orientation = StackOrientation.Vertical;
		content.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("VcsAluminum"));
		content.Spacing = 0;

		navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "OtherCharges" }));
		navigationBar.SetValue(IxroTraNavigationBar.PageSubTitleProperty, ProvideMarkupValue(new SignatureLocalizationExtension { Text = "Signature" }));
		navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Back);
		navigationBar.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesListPage_NavigationBar" }));
		content.Children.Add(navigationBar);

		headerLayout.Orientation = StackOrientation.Horizontal;
		headerLayout.Padding = new Thickness(16, 10, 16, 10);
		headerLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("VcsWhite"));
		headerLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: (IValueConverter)GetStaticResource("BooleanNegatedConverter")));
		headerLayout.Margin = new Thickness(16, 8, 16, 6);

		countLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansSemiBold"));
		countLabel.SetValue(Label.TextColorProperty, GetStaticResource("VcsAsphaltLight"));
		countLabel.HorizontalTextAlignment = TextAlignment.Start;
		countLabel.VerticalTextAlignment = TextAlignment.Center;
		countLabel.FontSize = 16;
		countLabel.FontAttributes = FontAttributes.Bold;
		countLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "OtherChargesCount" }));
		countLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: (string)ProvideMarkupValue(new OtherChargesLocalizationExtension { Text = "OtherChargesCount" })));
		headerLayout.Children.Add(countLabel);

		addButtonLayout.HorizontalOptions = LayoutOptions.EndAndExpand;
		addButtonLayout.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "AddOtherChargesButton" }));
		addButtonLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("VcsWhite"));
		addButtonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddOtherCharge"));
		addButtonLayout.Spacing = 3;
		addTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddOtherChargeCommand"));
		addTapGesture.NumberOfTapsRequired = 1;
		addButtonLayout.GestureRecognizers.Add(addTapGesture);

		addLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansSemiBold"));
		addLabel.FontSize = 16;
		addLabel.Padding = new Thickness(0, 2, 5, 0);
		addLabel.HorizontalOptions = LayoutOptions.Start;
		addLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Add" }));
		addLabel.SetValue(Label.TextColorProperty, GetStaticResource("VcsBlue"));
		addLabel.FontAttributes = FontAttributes.Bold;
		addLabel.VerticalOptions = LayoutOptions.Center;
		addButtonLayout.Children.Add(addLabel);

		plusIcon.HeightRequest = 18;
		plusIcon.HorizontalOptions = LayoutOptions.Start;
		plusIcon.SetValue(TintImage.TintColorProperty, GetStaticResource("VcsBlue"));
		plusIcon.SetValue(Image.SourceProperty, (ImageSource)"plus.png");
		plusIcon.VerticalOptions = LayoutOptions.Center;
		plusIcon.WidthRequest = 18;
		plusIcon.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "PlusIcon" }));
		addButtonLayout.Children.Add(plusIcon);

		headerLayout.Children.Add(addButtonLayout);
		content.Children.Add(headerLayout);

		emptyMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
		emptyMessage.HeightRequest = 60;
		emptyMessage.FontFamily = "OpenSansSemiBold";
		emptyMessage.FontSize = 14;
		emptyMessage.Margin = new Thickness(0, 5, 0, 0);
		emptyMessage.SetValue(Label.TextColorProperty, GetStaticResource("VcsGrayLight"));
		emptyMessage.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesList_EmptyList" }));
		emptyMessage.BackgroundColor = Colors.Transparent;
		emptyMessage.VerticalTextAlignment = TextAlignment.Center;
		emptyMessage.HorizontalTextAlignment = TextAlignment.Center;
		emptyMessage.HorizontalOptions = LayoutOptions.CenterAndExpand;
		emptyMessage.SetValue(Label.TextProperty, ProvideMarkupValue(new OtherChargesLocalizationExtension { Text = "EmptyOtherChargesText" }));
		emptyMessage.VerticalOptions = LayoutOptions.StartAndExpand;
		content.Children.Add(emptyMessage);

		skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

		headerShimmerGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(50)));
		headerShimmerGrid.Margin = new Thickness(16, 16, 16, 0);
		Grid.SetRow(headerShimmer, 0);
		headerShimmer.SetValue(SfShimmer.FillProperty, GetStaticResource("SkeletonBackgroundColor"));
		headerShimmer.SetValue(VisualElement.BackgroundColorProperty, Colors.White);
		headerShimmer.SetValue(View.MarginProperty, new Thickness(0, 4, 0, 10));
		headerShimmerContent.Padding = new Thickness(16, 10, 16, 10);
		headerShimmerContent.ColumnSpacing = 10;
		headerShimmerContent.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20)));
		headerShimmerContent.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));
		Grid.SetRow(headerTitleShimmer, 0);
		Grid.SetColumn(headerTitleShimmer, 0);
		headerTitleShimmer.HorizontalOptions = LayoutOptions.Start;
		headerTitleShimmer.WidthRequest = 150;
		headerTitleShimmer.HeightRequest = 15;
		headerShimmerContent.Children.Add(headerTitleShimmer);
		Grid.SetRow(headerValueShimmer, 0);
		Grid.SetColumn(headerValueShimmer, 1);
		headerValueShimmer.HorizontalOptions = LayoutOptions.End;
		headerValueShimmer.WidthRequest = 50;
		headerValueShimmer.HeightRequest = 15;
		headerShimmerContent.Children.Add(headerValueShimmer);
		headerShimmer.SetValue(SfShimmer.CustomViewProperty, headerShimmerContent);
		headerShimmerGrid.Children.Add(headerShimmer);
		skeletonLayout.Children.Add(headerShimmerGrid);

		skeletonList.Margin = new Thickness(16, 16, 16, 0);
		skeletonList.HorizontalOptions = LayoutOptions.FillAndExpand;
		skeletonList.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("VcsAluminum"));
		skeletonList.SetValue(SkeletonListView.SkeletonCountProperty, 5);
		skeletonItemTemplate.LoadTemplate = new SkeletonItemTemplateLoader
		{
			parentValues = new object[] { skeletonItemTemplate, skeletonList, skeletonLayout, content, this },
			root = this,
		}.LoadDataTemplate;
		skeletonList.SetValue(ItemsView<Cell>.ItemTemplateProperty, skeletonItemTemplate);
		skeletonLayout.Children.Add(skeletonList);

		footerShimmerGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(60)));
		footerShimmerGrid.Margin = new Thickness(16, 16, 16, 0);
		Grid.SetRow(footerShimmer, 0);
		footerShimmer.SetValue(SfShimmer.FillProperty, GetStaticResource("SkeletonBackgroundColor"));
		footerShimmer.SetValue(VisualElement.BackgroundColorProperty, Colors.White);
		footerShimmer.SetValue(View.MarginProperty, new Thickness(0, 4, 0, 10));
		footerShimmerContent.Padding = new Thickness(16, 10, 16, 10);
		footerShimmerContent.ColumnSpacing = 10;
		footerShimmerContent.RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20)));
		footerShimmerContent.ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)), new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));
		Grid.SetRow(footerTitleShimmer, 0);
		Grid.SetColumn(footerTitleShimmer, 0);
		footerTitleShimmer.HorizontalOptions = LayoutOptions.Start;
		footerTitleShimmer.VerticalOptions = LayoutOptions.CenterAndExpand;
		footerTitleShimmer.WidthRequest = 60;
		footerTitleShimmer.HeightRequest = 15;
		footerShimmerContent.Children.Add(footerTitleShimmer);
		Grid.SetRow(footerValueShimmer, 0);
		Grid.SetColumn(footerValueShimmer, 2);
		footerValueShimmer.HorizontalOptions = LayoutOptions.End;
		footerValueShimmer.WidthRequest = 60;
		footerValueShimmer.VerticalOptions = LayoutOptions.CenterAndExpand;
		footerValueShimmer.HeightRequest = 15;
		footerShimmerContent.Children.Add(footerValueShimmer);
		footerShimmer.SetValue(SfShimmer.CustomViewProperty, footerShimmerContent);
		footerShimmerGrid.Children.Add(footerShimmer);
		skeletonLayout.Children.Add(footerShimmerGrid);
		content.Children.Add(skeletonLayout);

		itemsList.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesList" }));
		itemsList.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
		itemsList.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
		itemsList.SetValue(SfListView.OrientationProperty, ItemsLayoutOrientation.Vertical);
		((global::Syncfusion.Maui.Core.SfView)itemsList).Padding = new Thickness(0, 5, 0, 0);
		itemsList.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("VcsAluminum"));
		itemsList.SetValue(SfListView.SelectionBackgroundProperty, Brush.Transparent);
		itemsList.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
		itemsList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
		itemTemplate.LoadTemplate = new OtherChargeItemTemplateLoader
		{
			parentValues = new object[] { itemTemplate, itemsList, content, this },
			root = this,
		}.LoadDataTemplate;
		itemsList.SetValue(SfListView.ItemTemplateProperty, itemTemplate);
		footerTemplate.LoadTemplate = new FooterTemplateLoader
		{
			parentValues = new object[] { footerTemplate, itemsList, content, this },
			root = this,
		}.LoadDataTemplate;
		itemsList.SetValue(SfListView.FooterTemplateProperty, footerTemplate);
		content.Children.Add(itemsList);

		SetValue(ContentPage.ContentProperty, content);
	}

	private static object ProvideMarkupValue(IMarkupExtension extension)
	{
		// Markup extensions here are resolved with no service provider, so each one must produce
		// its value without reading the target object or property.
		return extension.ProvideValue(null);
	}

	/// <summary>
	/// Lookup order is the page's own resources, then the application's; a key missing from both
	/// throws rather than returning null.
	/// </summary>
	private object GetStaticResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		// Lookups run during InitializeComponent, so a missing key stops the page from being
		// built.
		throw new KeyNotFoundException($"StaticResource not found for key {key}");
	}
}
