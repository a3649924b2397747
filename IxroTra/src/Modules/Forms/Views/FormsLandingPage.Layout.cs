/*
 * Builds the forms landing page's view tree in code. A navigation bar sits above a content column
 * holding a search bar and a pull-to-refresh scroll, which wraps a two-row grid of site-form and
 * company-form lists; a skeleton list follows. Bindings to the binding context drive visibility,
 * and the negated converter shows the content column only while LoadingState.IsSkeletonVisible is
 * false, the reverse of the skeleton. Resources resolve from the page first, then the application.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Graphics;
using Prism.Behaviors;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.PullToRefresh;
using iOSSpecific = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace IxroTra.Modules.Forms.Views;

public partial class FormsLandingPage : BasePage
{
    // Item templates of the two form lists and of the skeleton list.
    private sealed class SiteFormsTemplateLoader : ViewTemplateLoader<Modules.Forms.Views.CustomControl.FormsLandingItemCell> { }
    private sealed class CompanyFormsTemplateLoader : ViewTemplateLoader<Modules.Forms.Views.CustomControl.FormsLandingItemCell> { }
    private sealed class SkeletonTemplateLoader : ViewTemplateLoader<SkeletonItemCell> { }


    // Named views this C# body builds (a page's XAML would declare them).
    private FormsLandingPage formsLandingPage;
    private SearchBar SearchBar;
    private SfPullToRefresh FormsPullToRefresh;
    private ScrollView ParentScroll;
    private Grid parentGrid;
    private Label NoFormsExistMessage;
    private SfListView SiteFormsListView;
    private SfListView CompanyFormsListView;

    /// <summary>
    /// These attributes tell nullable analysis that every listed field is assigned once this method
    /// returns.
    /// </summary>
    [MemberNotNull(nameof(formsLandingPage))]
    [MemberNotNull(nameof(SearchBar))]
    [MemberNotNull(nameof(FormsPullToRefresh))]
    [MemberNotNull(nameof(ParentScroll))]
    [MemberNotNull(nameof(parentGrid))]
    [MemberNotNull(nameof(NoFormsExistMessage))]
    [MemberNotNull(nameof(SiteFormsListView))]
    [MemberNotNull(nameof(CompanyFormsListView))]
    private void InitializeComponent()
    {
        formsLandingPage = this;
        SearchBar = new SearchBar();
        FormsPullToRefresh = new SfPullToRefresh();
        ParentScroll = new ScrollView();
        parentGrid = new Grid();
        NoFormsExistMessage = new Label();
        SiteFormsListView = new SfListView();
        CompanyFormsListView = new SfListView();

        var negatedConverter = (IValueConverter)FindStaticResource("BooleanNegatedConverter");

        Title = "FormsLandingPage";

        var rootLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0d
        };
        rootLayout.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));

        var navigationBar = new IxroTraNavigationBar();
        navigationBar.SetBinding(IxroTraNavigationBar.PageSubTitleProperty, new Binding("WorkOrderNumber"));
        navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Forms" }));
        navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Forms);
        rootLayout.Children.Add(navigationBar);

        var contentLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0d
        };
        contentLayout.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: negatedConverter));

        SearchBar.Margin = new Thickness(8d, 3d, 8d, 5d);
        SearchBar.VerticalTextAlignment = TextAlignment.Center;
        SearchBar.FontSize = 14d;
        SearchBar.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        SearchBar.SetValue(SearchBar.PlaceholderProperty, ProvideMarkupValue(new FormsLocalizationExtension { Text = "FormsSearchPlaceHolder" }));
        SearchBar.HeightRequest = 50d;
        SearchBar.TextChanged += SearchTextChanged;
        SearchBar.Focused += SearchBarFocused;
        SearchBar.SetValue(SearchBar.TextColorProperty, FindStaticResource("BritetecBlack"));
        SearchBar.SetValue(iOSSpecific.SearchBar.SearchBarStyleProperty, iOSSpecific.UISearchBarStyle.Minimal);
        SearchBar.HorizontalOptions = LayoutOptions.FillAndExpand;
        SearchBar.Behaviors.Add(new SearchBarUnfocusBehavior());
        SearchBar.Keyboard = Keyboard.Create(KeyboardFlags.None);
        contentLayout.Children.Add(SearchBar);

        FormsPullToRefresh.SetBinding(SfPullToRefresh.IsRefreshingProperty, new Binding("IsRefreshing"));
        FormsPullToRefresh.SetValue(SfPullToRefresh.ProgressColorProperty, FindStaticResource("BritetecBlue"));
        FormsPullToRefresh.RefreshViewHeight = 50d;
        FormsPullToRefresh.RefreshViewWidth = 50d;
        FormsPullToRefresh.TransitionMode = PullToRefreshTransitionType.SlideOnTop;
        FormsPullToRefresh.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        FormsPullToRefresh.VerticalOptions = LayoutOptions.FillAndExpand;

        ParentScroll.Orientation = ScrollOrientation.Vertical;
        ParentScroll.VerticalOptions = LayoutOptions.FillAndExpand;

        parentGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto));
        parentGrid.Margin = new Thickness(16d, 0d, 16d, 0d);
        parentGrid.RowSpacing = 0d;
        parentGrid.HorizontalOptions = LayoutOptions.FillAndExpand;

        NoFormsExistMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        Grid.SetRow(NoFormsExistMessage, 0);
        NoFormsExistMessage.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansSemiBold"));
        NoFormsExistMessage.FontSize = 14d;
        NoFormsExistMessage.Margin = new Thickness(0d, 60d, 0d, 0d);
        NoFormsExistMessage.SetValue(Label.TextColorProperty, FindStaticResource("BritetecGrayLight"));
        NoFormsExistMessage.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "EmptyFormsText" }));
        NoFormsExistMessage.BackgroundColor = Colors.Transparent;
        NoFormsExistMessage.VerticalTextAlignment = TextAlignment.Center;
        NoFormsExistMessage.HorizontalTextAlignment = TextAlignment.Center;
        NoFormsExistMessage.HorizontalOptions = LayoutOptions.CenterAndExpand;
        NoFormsExistMessage.SetBinding(Label.TextProperty, new Binding("EmptyFormsText"));
        NoFormsExistMessage.VerticalOptions = LayoutOptions.StartAndExpand;
        parentGrid.Children.Add(NoFormsExistMessage);

        var noMatchesLabel = new Label();
        noMatchesLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "No_Match_Found" }));
        noMatchesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptySearchResults"));
        noMatchesLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new FormsLocalizationExtension { Text = "No_Matches_Found" }));
        noMatchesLabel.Padding = new Thickness(0d, 20d, 0d, 0d);
        Grid.SetRow(noMatchesLabel, 1);
        noMatchesLabel.FontSize = 14d;
        noMatchesLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
        noMatchesLabel.HorizontalTextAlignment = TextAlignment.Center;
        noMatchesLabel.VerticalOptions = LayoutOptions.FillAndExpand;
        noMatchesLabel.VerticalTextAlignment = TextAlignment.Start;
        parentGrid.Children.Add(noMatchesLabel);

        var siteFormsSection = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        siteFormsSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsJobWorkOrder", converter: negatedConverter));
        siteFormsSection.Margin = new Thickness(0d, 5d, 0d, 0d);
        Grid.SetRow(siteFormsSection, 0);

        var siteFormsContent = new StackLayout
        {
            Orientation = StackOrientation.Vertical
        };
        siteFormsContent.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        siteFormsContent.VerticalOptions = LayoutOptions.FillAndExpand;

        var siteFormsHeader = new Label();
        siteFormsHeader.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "SiteForms" }));
        siteFormsHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptySiteSearchResults", converter: negatedConverter));
        siteFormsHeader.SetValue(Label.TextProperty, ProvideMarkupValue(new FormsLocalizationExtension { Text = "SiteForms" }));
        siteFormsHeader.SetValue(Label.TextColorProperty, FindStaticResource("BritetecGrayLight"));
        siteFormsHeader.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansSemiBold"));
        siteFormsHeader.Margin = new Thickness(0d, 0d, 0d, 5d);
        siteFormsHeader.FontAttributes = FontAttributes.Bold;
        siteFormsHeader.Padding = new Thickness(0d, 0d, 0d, 0d);
        siteFormsHeader.FontSize = 14d;
        siteFormsHeader.HorizontalOptions = LayoutOptions.FillAndExpand;
        siteFormsHeader.HorizontalTextAlignment = TextAlignment.Start;
        siteFormsHeader.VerticalOptions = LayoutOptions.FillAndExpand;
        siteFormsHeader.VerticalTextAlignment = TextAlignment.Start;
        siteFormsContent.Children.Add(siteFormsHeader);

        var emptySiteFormsLabel = new Label();
        emptySiteFormsLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "EmptySiteFormsText" }));
        emptySiteFormsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptySiteFormsList"));
        emptySiteFormsLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new FormsLocalizationExtension { Text = "EmptySiteFormsText" }));
        emptySiteFormsLabel.Padding = new Thickness(0d, 10d, 0d, 0d);
        Grid.SetRow(emptySiteFormsLabel, 1);
        emptySiteFormsLabel.FontSize = 14d;
        emptySiteFormsLabel.Margin = new Thickness(0d, 0d, 0d, 8d);
        emptySiteFormsLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
        emptySiteFormsLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
        emptySiteFormsLabel.HorizontalTextAlignment = TextAlignment.Center;
        emptySiteFormsLabel.VerticalOptions = LayoutOptions.FillAndExpand;
        emptySiteFormsLabel.VerticalTextAlignment = TextAlignment.Start;
        siteFormsContent.Children.Add(emptySiteFormsLabel);

        SiteFormsListView.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "SiteFormsList" }));
        SiteFormsListView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        SiteFormsListView.AutoFitMode = AutoFitMode.DynamicHeight;
        SiteFormsListView.HorizontalOptions = LayoutOptions.FillAndExpand;
        SiteFormsListView.IsScrollingEnabled = false;
        SiteFormsListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        SiteFormsListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("SiteFormsList"));
        var siteFormsTemplate = new DataTemplate();
        var siteFormsTemplateLoader = new SiteFormsTemplateLoader
        {
            root = this,
            parentValues = new object[] { siteFormsTemplate, SiteFormsListView, siteFormsContent, siteFormsSection, parentGrid, ParentScroll, FormsPullToRefresh, contentLayout, rootLayout, this }
        };
        siteFormsTemplate.LoadTemplate = siteFormsTemplateLoader.LoadDataTemplate;
        SiteFormsListView.ItemTemplate = siteFormsTemplate;
        siteFormsContent.Children.Add(SiteFormsListView);
        siteFormsSection.Children.Add(siteFormsContent);
        parentGrid.Children.Add(siteFormsSection);

        var companyFormsSection = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        companyFormsSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        Grid.SetRow(companyFormsSection, 1);
        companyFormsSection.Triggers.Add(new DataTrigger(typeof(StackLayout))
        {
            Binding = new Binding("IsEmptySiteSearchResults"),
            Value = "false",
            Setters = { new Setter { Property = View.MarginProperty, Value = new Thickness(0d, 10d, 0d, 0d) } }
        });
        companyFormsSection.Triggers.Add(new DataTrigger(typeof(StackLayout))
        {
            Binding = new Binding("IsEmptySiteSearchResults"),
            Value = "true",
            Setters = { new Setter { Property = View.MarginProperty, Value = new Thickness(0d, 0d, 0d, 0d) } }
        });

        var companyFormsHeader = new Label();
        companyFormsHeader.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "CompanyForms" }));
        companyFormsHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptyCompanySearchResults", converter: negatedConverter));
        companyFormsHeader.SetValue(Label.TextProperty, ProvideMarkupValue(new FormsLocalizationExtension { Text = "CompanyForms" }));
        companyFormsHeader.SetValue(Label.TextColorProperty, FindStaticResource("BritetecGrayLight"));
        companyFormsHeader.FontAttributes = FontAttributes.Bold;
        companyFormsHeader.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansSemiBold"));
        companyFormsHeader.FontSize = 14d;
        companyFormsHeader.Padding = new Thickness(0d, 0d, 0d, 0d);
        companyFormsHeader.Margin = new Thickness(0d, 0d, 0d, 5d);
        companyFormsHeader.HorizontalOptions = LayoutOptions.FillAndExpand;
        companyFormsHeader.HorizontalTextAlignment = TextAlignment.Start;
        companyFormsHeader.VerticalOptions = LayoutOptions.FillAndExpand;
        companyFormsHeader.VerticalTextAlignment = TextAlignment.Start;
        companyFormsSection.Children.Add(companyFormsHeader);

        var emptyCompanyFormsLabel = new Label();
        emptyCompanyFormsLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "EmptyCompanyFormsText" }));
        emptyCompanyFormsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptyCompanyFormsList"));
        emptyCompanyFormsLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new FormsLocalizationExtension { Text = "EmptyCompanyFormsText" }));
        emptyCompanyFormsLabel.Padding = new Thickness(0d, 10d, 0d, 10d);
        emptyCompanyFormsLabel.FontSize = 14d;
        Grid.SetRow(emptyCompanyFormsLabel, 1);
        emptyCompanyFormsLabel.SetValue(Label.FontFamilyProperty, FindStaticResource("OpenSansRegular"));
        emptyCompanyFormsLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
        emptyCompanyFormsLabel.HorizontalTextAlignment = TextAlignment.Center;
        emptyCompanyFormsLabel.VerticalOptions = LayoutOptions.FillAndExpand;
        emptyCompanyFormsLabel.VerticalTextAlignment = TextAlignment.Start;
        companyFormsSection.Children.Add(emptyCompanyFormsLabel);

        CompanyFormsListView.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new FormsAutomationIdsExtension { Text = "CompanyFormsList" }));
        CompanyFormsListView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        CompanyFormsListView.AutoFitMode = AutoFitMode.DynamicHeight;
        CompanyFormsListView.IsScrollingEnabled = false;
        CompanyFormsListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        CompanyFormsListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("CompanyFormsList"));
        var companyFormsTemplate = new DataTemplate();
        var companyFormsTemplateLoader = new CompanyFormsTemplateLoader
        {
            root = this,
            parentValues = new object[] { companyFormsTemplate, CompanyFormsListView, companyFormsSection, parentGrid, ParentScroll, FormsPullToRefresh, contentLayout, rootLayout, this }
        };
        companyFormsTemplate.LoadTemplate = companyFormsTemplateLoader.LoadDataTemplate;
        CompanyFormsListView.ItemTemplate = companyFormsTemplate;
        companyFormsSection.Children.Add(CompanyFormsListView);
        parentGrid.Children.Add(companyFormsSection);

        ParentScroll.Content = parentGrid;
        FormsPullToRefresh.PullableContent = ParentScroll;

        var refreshBehavior = new EventToCommandBehavior();
        refreshBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("DoRefreshListCommand"));
        refreshBehavior.EventName = "Refreshing";
        FormsPullToRefresh.Behaviors.Add(refreshBehavior);
        contentLayout.Children.Add(FormsPullToRefresh);
        rootLayout.Children.Add(contentLayout);

        var skeletonListView = new SkeletonListView
        {
            Margin = new Thickness(16d, 16d, 16d, 16d),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        skeletonListView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("BritetecAluminum"));
        skeletonListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));
        skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 6);
        var skeletonTemplate = new DataTemplate();
        var skeletonTemplateLoader = new SkeletonTemplateLoader
        {
            root = this,
            parentValues = new object[] { skeletonTemplate, skeletonListView, rootLayout, this }
        };
        skeletonTemplate.LoadTemplate = skeletonTemplateLoader.LoadDataTemplate;
        skeletonListView.ItemTemplate = skeletonTemplate;
        rootLayout.Children.Add(skeletonListView);

        Content = rootLayout;
    }

    private object FindStaticResource(string key)
    {
        // A page-level key shadows an application-level key of the same name.
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        // A missing key aborts page construction instead of returning null.
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }

    private static object ProvideMarkupValue(IMarkupExtension extension)
    {
        // Each call builds a new, empty XamlServiceProvider.
        return extension.ProvideValue(new XamlServiceProvider());
    }
}
