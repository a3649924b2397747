/*
 * Builds the equipment list page in code: a navigation bar, then a skeleton layout and a content
 * grid that bind IsVisible to the same LoadingState.IsSkeletonVisible flag, one through a negating
 * converter, so only one of them shows. Colours, fonts and that converter come from application
 * resources, and labels, commands and items bind by name to the binding context.
 */
using IxroTra.Modules.SiteEquipments.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.MVVM.Views.Base;
using IxroTra.CustomControls;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Services;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.SiteEquipments.Views;

public partial class SiteEquipmentListPage : BasePage
{
    private SiteEquipmentListPage siteEquipmentListPage;
    private IxroTraNavigationBar SiteEquipmentPageNavigationBar;
    private SfListView SiteEquipmentListView;

    public SiteEquipmentListPage()
    {
        // The named fields are assigned inside this call, so SiteEquipmentListView and the
        // navigation bar stay null until it returns.
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        siteEquipmentListPage = this;
        Title = "SiteEquipmentListPage";

        var rootGrid = new Grid();
        rootGrid.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecAluminum"));
        rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        var contentLayout = new StackLayout { Spacing = 0d };
        contentLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecAluminum"));

        SiteEquipmentPageNavigationBar = new IxroTraNavigationBar();
        SiteEquipmentPageNavigationBar.SetValue(IxroTraNavigationBar.ContentDisplayModeProperty, ContentDisplayMode.TitleWithSubTitle);
        SiteEquipmentPageNavigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Detail);
        SiteEquipmentPageNavigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideValue(new IxroTraLocalizationExtension { Text = "SiteEquipment" }));
        SiteEquipmentPageNavigationBar.SetBinding(IxroTraNavigationBar.PageSubTitleProperty, new Binding("WorkOrderNumber"));
        SiteEquipmentPageNavigationBar.SetValue(Element.AutomationIdProperty, ProvideValue(new NotesAutomationIdsExtension { Text = "SiteEquipmentsPage_NavigationBar" }));
        contentLayout.Children.Add(SiteEquipmentPageNavigationBar);

        var skeletonLayout = new StackLayout();
        skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

        var skeletonHeaderGrid = new Grid { Margin = new Thickness(16d, 16d, 16d, 0d) };
        skeletonHeaderGrid.RowDefinitions.Add(new RowDefinition(new GridLength(50d)));

        var headerShimmer = new SfShimmer();
        Grid.SetRow(headerShimmer, 0);
        headerShimmer.SetValue(SfShimmer.FillProperty, GetResource("SkeletonBackgroundColor"));
        headerShimmer.BackgroundColor = Colors.White;
        headerShimmer.Margin = new Thickness(0d, 4d, 0d, 10d);

        var shimmerContent = new Grid
        {
            Padding = new Thickness(16d, 10d, 16d, 10d),
            ColumnSpacing = 10d,
        };
        shimmerContent.RowDefinitions.Add(new RowDefinition(new GridLength(20d)));
        shimmerContent.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)));
        shimmerContent.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));

        var titleShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.Start,
            WidthRequest = 150d,
            HeightRequest = 15d,
        };
        Grid.SetRow(titleShimmer, 0);
        Grid.SetColumn(titleShimmer, 0);
        shimmerContent.Children.Add(titleShimmer);

        var countShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.End,
            WidthRequest = 50d,
            HeightRequest = 15d,
        };
        Grid.SetRow(countShimmer, 0);
        Grid.SetColumn(countShimmer, 1);
        shimmerContent.Children.Add(countShimmer);

        headerShimmer.SetValue(SfShimmer.CustomViewProperty, shimmerContent);
        skeletonHeaderGrid.Children.Add(headerShimmer);
        skeletonLayout.Children.Add(skeletonHeaderGrid);

        var skeletonListView = new SkeletonListView
        {
            Margin = new Thickness(16d, 16d, 16d, 0d),
            HorizontalOptions = LayoutOptions.FillAndExpand,
        };
        skeletonListView.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecAluminum"));
        skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 5);
        skeletonListView.ItemTemplate = new DataTemplate(LoadSkeletonItemTemplate);
        skeletonLayout.Children.Add(skeletonListView);
        contentLayout.Children.Add(skeletonLayout);

        var contentGrid = new Grid();
        contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: (IValueConverter)GetResource("BooleanNegatedConverter")));
        contentGrid.RowSpacing = 0d;
        contentGrid.RowDefinitions.Add(new RowDefinition(new GridLength(50d)));
        contentGrid.RowDefinitions.Add(new RowDefinition(new GridLength(15d)));
        contentGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
        contentGrid.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecAluminum"));
        contentGrid.VerticalOptions = LayoutOptions.FillAndExpand;

        var headerLayout = new StackLayout { Padding = new Thickness(16d, 0d, 16d, 0d) };
        Grid.SetRow(headerLayout, 0);
        headerLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecWhite"));
        headerLayout.Margin = new Thickness(16d, 10d, 16d, 0d);
        headerLayout.Orientation = StackOrientation.Horizontal;

        var countLabel = new Label();
        countLabel.SetValue(Label.FontFamilyProperty, GetResource("OpenSansSemiBold"));
        countLabel.SetValue(Label.TextColorProperty, GetResource("BritetecAsphaltLight"));
        countLabel.HorizontalTextAlignment = TextAlignment.Start;
        countLabel.VerticalTextAlignment = TextAlignment.Center;
        countLabel.FontSize = 16d;
        countLabel.FontAttributes = FontAttributes.Bold;
        countLabel.SetValue(Element.AutomationIdProperty, ProvideValue(new SiteEquipmentAutomationIdsExtension { Text = "SiteEquipmentsCount" }));
        var countFormat = (string)ProvideValue(new SiteEquipmentLocalizationExtension { Text = "SiteEquipmentsCount" });
        countLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: countFormat));
        headerLayout.Children.Add(countLabel);

        var addLayout = new HorizontalStackLayout { HorizontalOptions = LayoutOptions.EndAndExpand };
        addLayout.SetValue(Element.AutomationIdProperty, ProvideValue(new SiteEquipmentAutomationIdsExtension { Text = "AddSiteEquipmentButton" }));
        addLayout.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecWhite"));
        addLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddSiteEquipment"));
        addLayout.Spacing = 3d;

        var addTapGesture = new TapGestureRecognizer();
        addTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddSiteEquipmentCommand"));
        addTapGesture.NumberOfTapsRequired = 1;
        addLayout.GestureRecognizers.Add(addTapGesture);

        var addLabel = new Label();
        addLabel.SetValue(Label.FontFamilyProperty, GetResource("OpenSansSemiBold"));
        addLabel.FontSize = 16d;
        addLabel.FontAttributes = FontAttributes.Bold;
        addLabel.Padding = new Thickness(0d, 2d, 5d, 0d);
        addLabel.HorizontalOptions = LayoutOptions.Start;
        addLabel.SetValue(Label.TextProperty, ProvideValue(new IxroTraLocalizationExtension { Text = "Add" }));
        addLabel.SetValue(Label.TextColorProperty, GetResource("BritetecBlue"));
        addLabel.VerticalOptions = LayoutOptions.Center;
        addLayout.Children.Add(addLabel);

        var plusIcon = new TintImage
        {
            HeightRequest = 18d,
            HorizontalOptions = LayoutOptions.Start,
        };
        plusIcon.SetValue(TintImage.TintColorProperty, GetResource("BritetecBlue"));
        plusIcon.SetValue(Image.SourceProperty, (ImageSource)"plus.png");
        plusIcon.VerticalOptions = LayoutOptions.Center;
        plusIcon.WidthRequest = 18d;
        plusIcon.SetValue(Element.AutomationIdProperty, ProvideValue(new MaterialAutomationIdsExtension { Text = "PlusIcon" }));
        addLayout.Children.Add(plusIcon);

        headerLayout.Children.Add(addLayout);
        contentGrid.Children.Add(headerLayout);

        SiteEquipmentListView = new SfListView();
        SiteEquipmentListView.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
        SiteEquipmentListView.SetValue(Element.AutomationIdProperty, ProvideValue(new SiteEquipmentAutomationIdsExtension { Text = "SiteEquipmentList" }));
        SiteEquipmentListView.SetValue(VisualElement.BackgroundColorProperty, GetResource("BritetecAluminum"));
        Grid.SetRow(SiteEquipmentListView, 2);
        SiteEquipmentListView.Margin = new Thickness(0d, 0d, 0d, 5d);
        SiteEquipmentListView.SetValue(SfListView.SelectionBackgroundProperty, Brush.Transparent);
        SiteEquipmentListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        SiteEquipmentListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
        SiteEquipmentListView.SetValue(SfListView.HeaderTemplateProperty, new DataTemplate(LoadListHeaderTemplate));
        SiteEquipmentListView.SetValue(SfListView.ItemTemplateProperty, new DataTemplate(LoadListItemTemplate));
        contentGrid.Children.Add(SiteEquipmentListView);

        var emptyLabel = new Label();
        Grid.SetRow(emptyLabel, 2);
        emptyLabel.Margin = new Thickness(0d, 20d, 0d, 0d);
        emptyLabel.SetValue(Element.AutomationIdProperty, ProvideValue(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesList_EmptyList" }));
        emptyLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
        emptyLabel.HorizontalTextAlignment = TextAlignment.Center;
        emptyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        emptyLabel.SetBinding(Label.TextProperty, new Binding("EmptySiteEquipmentText"));
        emptyLabel.VerticalOptions = LayoutOptions.FillAndExpand;
        emptyLabel.VerticalTextAlignment = TextAlignment.Start;
        emptyLabel.SetValue(Label.TextColorProperty, GetResource("Black"));
        emptyLabel.FontSize = 14d;
        contentGrid.Children.Add(emptyLabel);

        contentLayout.Children.Add(contentGrid);
        rootGrid.Children.Add(contentLayout);
        Content = rootGrid;
    }

    /// <summary>
    /// The ResourceDictionary indexer throws when the key is absent, so every key used must be
    /// defined in application resources.
    /// </summary>
    private static object GetResource(string key) => Application.Current.Resources[key];

    /// <summary>
    /// Passes a null service provider, so only extensions that never read it can be used here.
    /// </summary>
    private static object ProvideValue(IMarkupExtension extension) => extension.ProvideValue(null);
}
