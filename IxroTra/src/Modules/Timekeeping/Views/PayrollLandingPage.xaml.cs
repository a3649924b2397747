/*
 * Builds the payroll landing page in code as a five-row grid: navigation bar, a pay period summary
 * with total hours beside a horizontal pay type list, a divider, and a row where a skeleton
 * placeholder and the payroll list share the same space. Bindings to the view model's
 * loading-state flags decide whether the skeleton, the content or the connectivity banner shows. A
 * pay period list spans rows 1 to 4 over the rest of the page. Colors, styles and converters come
 * from FindStaticResource, and automation ids and texts come from ProvideMarkupValue.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Graphics;
using IxroTra.Commons.Enums;
using IxroTra.Converters;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Timekeeping.ViewModels;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.ListView;
using ListViewSelectionMode = Syncfusion.Maui.ListView.SelectionMode;

namespace IxroTra.Modules.Timekeeping.Views;
#nullable                                                       enable
public partial class PayrollLandingPage : BasePage
{
    // Named views this C# body builds (a XAML file would declare them).
    private IxroTraNavigationBar NavigationBar;
    /// <summary>
    /// Holds this page, which is registered in the name scope under "payrollLandingPage" so it can
    /// be found by name.
    /// </summary>
    private PayrollLandingPage payrollLandingPage;

    public PayrollLandingPage()
    {
        // Calls the InitializeComponent defined below, which builds the whole layout and assigns
        // Content.
        InitializeComponent();
    }

    /// <summary>
    /// Builds the page in code; the pay period picker is added last so it draws over rows 1 to 4.
    /// </summary>
    private void InitializeComponent()
    {
        var hoursWorkedConverter = new TimekeepingHoursWorkedConverter();

        payrollLandingPage = this;
        NavigationBar = new IxroTraNavigationBar();

        var nameScope = new NameScope();
        NameScope.SetNameScope(this, nameScope);
        ((INameScope)nameScope).RegisterName("payrollLandingPage", this);
        ((INameScope)nameScope).RegisterName("NavigationBar", NavigationBar);

        Title = "PayrollLandingPage";
        SetValue(AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayrollListPage" }));

        var mainGrid = new Grid
        {
            RowSpacing = 0d,
            ColumnSpacing = 0d,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(1d)),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(1d)),
                new RowDefinition(GridLength.Star)
            }
        };
        mainGrid.Resources = new ResourceDictionary
        {
            { "TimekeepingHoursWorkedConverter", hoursWorkedConverter }
        };
        mainGrid.SetValue(BackgroundColorProperty, FindStaticResource(mainGrid, "VcsAluminum"));

        // Navigation bar
        NavigationBar.SetValue(Grid.RowProperty, 0);
        NavigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Root);
        NavigationBar.SetBinding(IxroTraNavigationBar.IsSyncingProperty, new Binding("IsFetchingData"));
        NavigationBar.SetBinding(IxroTraNavigationBar.PageTitleProperty, new Binding("NavigationBarTitle"));
        NavigationBar.SetBinding(IxroTraNavigationBar.ChangeTitleDropdownCommandProperty, new Binding("ChangeTitleDropdownCommand"));
        NavigationBar.SetBinding(IxroTraNavigationBar.ShowTitleChangeDropdownProperty, new Binding("ShowTitleChangeDropdown"));
        mainGrid.Children.Add(NavigationBar);

        // Pay period summary
        var summaryGrid = new Grid
        {
            Margin = new Thickness(0d),
            HeightRequest = 80d,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.45, GridUnitType.Star)),
                new ColumnDefinition(GridLength.Star)
            }
        };
        summaryGrid.SetValue(Grid.RowProperty, 2);
        summaryGrid.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        summaryGrid.SetValue(BackgroundColorProperty, FindStaticResource(mainGrid, "VcsWhite"));

        var totalHoursStack = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0d,
            Margin = new Thickness(0d),
            HeightRequest = 80d,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        totalHoursStack.SetValue(Grid.ColumnProperty, 0);
        totalHoursStack.SetValue(BackgroundColorProperty, FindStaticResource(mainGrid, "VcsSteel"));

        var totalHoursLabel = new Label
        {
            MaxLines = 1,
            Margin = new Thickness(0d, 10d, 0d, 0d),
            LineBreakMode = LineBreakMode.TailTruncation,
            FontSize = 32d,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.End,
            VerticalTextAlignment = TextAlignment.End
        };
        totalHoursLabel.SetValue(AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayPeriodTotalHours" }));
        totalHoursLabel.SetValue(Label.TextColorProperty, FindStaticResource(mainGrid, "VcsAsphaltLight"));
        totalHoursLabel.SetBinding(Label.TextProperty, new Binding(
            "TotalHrsInSelectedPayPeriod",
            converter: hoursWorkedConverter,
            converterParameter: ProvideMarkupValue(new TimekeepingLocalizationExtension { Text = "TimeFormat_Decimal" })));
        totalHoursLabel.SetValue(Label.FontFamilyProperty, FindStaticResource(mainGrid, "OpenSansRegular"));
        totalHoursStack.Children.Add(totalHoursLabel);

        var hoursUnitLabel = new Label
        {
            Text = "HRS",
            MaxLines = 1,
            Margin = new Thickness(0d, -5d, 0d, 0d),
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Start,
            VerticalTextAlignment = TextAlignment.Start
        };
        hoursUnitLabel.SetValue(AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayPeriodHRSLabel" }));
        hoursUnitLabel.SetValue(Label.TextColorProperty, FindStaticResource(mainGrid, "VcsAsphaltLight"));
        hoursUnitLabel.SetValue(Label.FontFamilyProperty, FindStaticResource(mainGrid, "OpenSansLight"));
        hoursUnitLabel.FontSize = 12d;
        totalHoursStack.Children.Add(hoursUnitLabel);
        summaryGrid.Children.Add(totalHoursStack);

        var payTypeDetailList = new CollectionView
        {
            SelectionMode = Microsoft.Maui.Controls.SelectionMode.None,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Always,
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal),
            Margin = new Thickness(0d),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            ItemTemplate = new DataTemplate(LoadPayTypeDetailTemplate)
        };
        payTypeDetailList.SetValue(Grid.ColumnProperty, 1);
        payTypeDetailList.SetValue(AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayTypeDetailList" }));
        payTypeDetailList.SetBinding(ItemsView.ItemsSourceProperty, new Binding("PayTypesDetailList"));
        payTypeDetailList.SetValue(BackgroundColorProperty, FindStaticResource(mainGrid, "VcsWhite"));
        summaryGrid.Children.Add(payTypeDetailList);
        mainGrid.Children.Add(summaryGrid);

        // Divider
        var divider = new BoxView { HeightRequest = 1d };
        divider.SetValue(Grid.RowProperty, 3);
        divider.SetValue(StyleProperty, FindStaticResource(mainGrid, "HorizontalDividerStyle"));
        mainGrid.Children.Add(divider);

        // Loading placeholder
        var skeletonList = new SkeletonListView
        {
            Margin = new Thickness(16d, 16d, 16d, 16d),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        skeletonList.SetValue(BackgroundColorProperty, FindStaticResource(mainGrid, "VcsAluminum"));
        skeletonList.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));
        skeletonList.SetValue(Grid.RowProperty, 4);
        skeletonList.SetValue(SkeletonListView.SkeletonCountProperty, 6);
        skeletonList.ItemTemplate = new DataTemplate(LoadSkeletonItemTemplate);
        mainGrid.Children.Add(skeletonList);

        // Payroll content
        var contentStack = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0d,
            Padding = new Thickness(0d, 15d, 0d, 0d),
            Margin = new Thickness(0d)
        };
        contentStack.SetValue(Grid.RowProperty, 4);
        contentStack.SetBinding(IsVisibleProperty, new Binding(
            "LoadingState.IsSkeletonVisible",
            converter: (IValueConverter)FindStaticResource(mainGrid, "BooleanNegatedConverter")));
        contentStack.SetValue(BackgroundColorProperty, FindStaticResource(mainGrid, "VcsAluminum"));

        var noContentTrigger = new DataTrigger(typeof(StackLayout))
        {
            Binding = new Binding("LoadingState.IsNoContentVisible"),
            Value = "true"
        };
        noContentTrigger.Setters.Add(new Setter
        {
            Property = Microsoft.Maui.Controls.Layout.PaddingProperty,
            Value = new Thickness(0d, 0d, 0d, 0d)
        });
        contentStack.Triggers.Add(noContentTrigger);

        var connectivityBanner = new InfoBannerView();
        connectivityBanner.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        connectivityBanner.SetValue(InfoBannerView.InfoIconFilePathProperty, "info_warning.png");
        connectivityBanner.SetValue(InfoBannerView.IconWidthProperty, 40d);
        connectivityBanner.SetValue(InfoBannerView.IconHeightProperty, 40d);
        connectivityBanner.SetValue(InfoBannerView.InfoTextProperty, ProvideMarkupValue(new TimekeepingLocalizationExtension { Text = "ConnectivityIssueInfoText" }));
        connectivityBanner.SetValue(InfoBannerView.ActionButtonTextProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Resync" }));
        connectivityBanner.SetBinding(InfoBannerView.ActionButtonCommandProperty, new Binding("ResyncCommand"));
        contentStack.Children.Add(connectivityBanner);

        var payrollList = new SfListView
        {
            BackgroundColor = Color.FromArgb("#F0F4F7"),
            InputTransparent = false,
            VerticalOptions = LayoutOptions.FillAndExpand,
            AutoFitMode = AutoFitMode.DynamicHeight,
            ItemSpacing = new Thickness(2d),
            SelectionBackground = Brush.Transparent,
            ItemTemplate = new DataTemplate(LoadPayrollItemTemplate),
            FooterTemplate = new DataTemplate(LoadPayrollFooterTemplate)
        };
        payrollList.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        payrollList.SetValue(AutomationIdProperty, ProvideMarkupValue(new TimekeepingAutomationIdExtension { Text = "PayrollList" }));
        payrollList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
        contentStack.Children.Add(payrollList);
        mainGrid.Children.Add(contentStack);

        // Pay period selection
        var payPeriodSelectionStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical
        };
        payPeriodSelectionStack.SetBinding(IsVisibleProperty, new Binding("IsPayPeriodSelectionShown"));
        payPeriodSelectionStack.SetValue(Grid.RowProperty, 1);
        payPeriodSelectionStack.SetValue(Grid.RowSpanProperty, 4);

        var closeSelectionTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        closeSelectionTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ChangeTitleDropdownCommand"));
        payPeriodSelectionStack.GestureRecognizers.Add(closeSelectionTap);

        var payPeriodList = new SfListView
        {
            HeightRequest = 100d,
            SelectionMode = ListViewSelectionMode.None,
            SelectionGesture = TouchGesture.Tap,
            SelectionBackground = Brush.Transparent,
            AutoFitMode = AutoFitMode.DynamicHeight,
            Orientation = ItemsLayoutOrientation.Vertical,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand,
            ItemTemplate = new DataTemplate(LoadPayPeriodItemTemplate)
        };
        payPeriodList.SetBinding(SfListView.ItemsSourceProperty, new Binding("PayPeriodCollection"));
        payPeriodSelectionStack.Children.Add(payPeriodList);
        mainGrid.Children.Add(payPeriodSelectionStack);

        Content = mainGrid;
    }

    /// <summary>
    /// Resolves a markup extension in code with an empty XamlServiceProvider.
    /// </summary>
    private static object ProvideMarkupValue(IMarkupExtension extension)
    {
        return extension.ProvideValue(new XamlServiceProvider());
    }

    /// <summary>
    /// Looks up the key in the container's resources first, then the page's, then the
    /// application's, so a closer definition wins; throws KeyNotFoundException when none has it, so
    /// a missing style or color fails at page construction.
    /// </summary>
    private object FindStaticResource(VisualElement container, string key)
    {
        // For example, "VcsWhite" misses mainGrid's only entry, the hours converter, so the lookup
        // goes on to the page and then to the application.
        if (container.Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // With no current application this step is skipped and the lookup throws.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
