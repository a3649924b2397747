/*
 * Builds the task list page in code: a navigation bar, a shimmer skeleton shown while
 * LoadingState.IsSkeletonVisible is true, and otherwise a content area with the task count and add
 * action, a search bar, an unfinished-only toggle and a grouped, sorted task list. Almost all
 * state comes from bindings to the view model. FindResource and ProvideValue supply resources and
 * localized or automation-id values while the tree is built.
 */
using System.Collections;
using System.Collections.Specialized;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Models;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;
using iOSSearchBar = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.SearchBar;
using SearchBar = Microsoft.Maui.Controls.SearchBar;
using VisualElement = Microsoft.Maui.Controls.VisualElement;

namespace IxroTra.Modules.Tasks.Views;
public partial class TaskListPage : BasePage
{
    #region Named Elements

    private TaskListPage taskListPage;
    private SearchBar SearchBar;
    private SfSwitch UnfinishedToggle;
    private Label NoTaskExistMessage;
    private SfListView TaskEquipmentList;
    private DataSource ListDataSource;
    private DataTemplate GroupHeaderTemplate;

    #endregion

    #region Bindable Properties

    public static readonly BindableProperty AutomationIdsProperty =
        BindableProperty.Create(nameof(AutomationIds), typeof(TaskAutomationIdsExtension), typeof(TaskListPage), propertyChanged: OnAutomationIdsSet);

    #endregion

    #region Constructor
    #endregion

    #region Layout

    /// <summary>
    /// SearchBar and UnfinishedToggle are created before anything else because the group header
    /// converter resource holds references to both. Assigning a new ResourceDictionary replaces any
    /// existing page resources.
    /// </summary>
    private void InitializeComponent()
    {
        taskListPage = this;

        SearchBar = new SearchBar();
        UnfinishedToggle = new SfSwitch();

        var groupHeaderConverter = new TaskListViewGroupHeaderConverter
        {
            SearchBar = SearchBar,
            UnfinishedTaskToggle = UnfinishedToggle
        };
        var resources = new ResourceDictionary();
        resources.Add("TaskListViewGroupHeaderConverter", groupHeaderConverter);
        Resources = resources;

        Title = "TaskListPage";
        SetValue(AutomationIdProperty, ProvideValue(new TaskAutomationIdsExtension { Text = "TaskLandingPage" }));

        var rootLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 0
        };
        rootLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecAluminum"));
        var outsideTap = new TapGestureRecognizer();
        outsideTap.Tapped += Tapped_Outside;
        rootLayout.GestureRecognizers.Add(outsideTap);

        // Navigation bar
        var navigationBar = new IxroTraNavigationBar();
        navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Detail);
        navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideValue(new IxroTraLocalizationExtension { Text = "Tasks" }));
        navigationBar.SetBinding(IxroTraNavigationBar.PageSubTitleProperty, new Binding("WorkOrderNumber"));
        rootLayout.Children.Add(navigationBar);

        // Loading skeleton
        var skeletonLayout = new StackLayout();
        skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

        var shimmerGrid = new Grid
        {
            Margin = new Thickness(16, 16, 16, 0)
        };
        shimmerGrid.RowDefinitions.Add(new RowDefinition(new GridLength(50)));

        var shimmer = new SfShimmer
        {
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 4, 0, 10)
        };
        Grid.SetRow(shimmer, 0);
        shimmer.SetValue(SfShimmer.FillProperty, FindResource("SkeletonBackgroundColor"));

        var shimmerContent = new Grid
        {
            Padding = new Thickness(16, 10, 16, 10),
            ColumnSpacing = 10
        };
        shimmerContent.RowDefinitions.Add(new RowDefinition(new GridLength(20)));
        shimmerContent.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)));
        shimmerContent.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));

        var titleShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.Start,
            WidthRequest = 150,
            HeightRequest = 15
        };
        Grid.SetRow(titleShimmer, 0);
        Grid.SetColumn(titleShimmer, 0);
        shimmerContent.Children.Add(titleShimmer);

        var countShimmer = new ShimmerView
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.End,
            WidthRequest = 70,
            HeightRequest = 15
        };
        Grid.SetRow(countShimmer, 0);
        Grid.SetColumn(countShimmer, 1);
        shimmerContent.Children.Add(countShimmer);

        shimmer.SetValue(SfShimmer.CustomViewProperty, shimmerContent);
        shimmerGrid.Children.Add(shimmer);
        skeletonLayout.Children.Add(shimmerGrid);

        var skeletonList = new SkeletonListView
        {
            Margin = new Thickness(16),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        skeletonList.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecAluminum"));
        skeletonList.SetValue(SkeletonListView.SkeletonCountProperty, 4);
        skeletonList.ItemTemplate = new DataTemplate(LoadSkeletonItemTemplate);
        skeletonLayout.Children.Add(skeletonList);
        rootLayout.Children.Add(skeletonLayout);

        // Content
        var contentLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            Margin = new Thickness(0, 10, 0, 0)
        };
        contentLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecAluminum"));
        contentLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("LoadingState.IsSkeletonVisible", converter: FindResource("BooleanNegatedConverter") as IValueConverter));

        // Header with task count and add action
        var headerGrid = new Grid
        {
            Margin = new Thickness(16, 0, 16, 0),
            Padding = new Thickness(16, 0, 16, 0),
            HeightRequest = 40,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        headerGrid.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecWhite"));
        headerGrid.RowDefinitions.Add(new RowDefinition(new GridLength(40)));
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));

        var tasksCountLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            FontSize = 16,
            FontAttributes = FontAttributes.Bold
        };
        Grid.SetColumn(tasksCountLabel, 0);
        tasksCountLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansSemiBold"));
        tasksCountLabel.SetValue(Label.TextColorProperty, FindResource("BritetecAsphaltLight"));
        tasksCountLabel.SetValue(AutomationIdProperty, ProvideValue(new TaskAutomationIdsExtension { Text = "TasksCount" }));
        tasksCountLabel.SetBinding(Label.TextProperty,
            new Binding("TasksCountInfo", converter: FindResource("TextToTitleCaseConverter") as IValueConverter));
        headerGrid.Children.Add(tasksCountLabel);

        var addTaskLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Orientation = StackOrientation.Horizontal,
            Spacing = 3
        };
        Grid.SetColumn(addTaskLayout, 1);
        addTaskLayout.SetValue(AutomationIdProperty, ProvideValue(new TaskAutomationIdsExtension { Text = "AddTaskButton" }));
        addTaskLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecWhite"));
        addTaskLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddTask"));
        var addTaskTap = new TapGestureRecognizer();
        addTaskTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddTaskCommand"));
        addTaskLayout.GestureRecognizers.Add(addTaskTap);

        var addLabel = new Label
        {
            FontSize = 16,
            Padding = new Thickness(0, 2, 5, 0),
            HorizontalOptions = LayoutOptions.Start,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center
        };
        addLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansSemiBold"));
        addLabel.SetValue(Label.TextProperty, ProvideValue(new IxroTraLocalizationExtension { Text = "Add" }));
        addLabel.SetValue(Label.TextColorProperty, FindResource("BritetecBlue"));
        addTaskLayout.Children.Add(addLabel);

        var plusIcon = new TintImage
        {
            HeightRequest = 18,
            HorizontalOptions = LayoutOptions.Start,
            Source = "plus.png",
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 18
        };
        plusIcon.SetValue(TintImage.TintColorProperty, FindResource("BritetecBlue"));
        plusIcon.SetValue(AutomationIdProperty, ProvideValue(new TaskAutomationIdsExtension { Text = "PlusIcon" }));
        addTaskLayout.Children.Add(plusIcon);

        headerGrid.Children.Add(addTaskLayout);
        contentLayout.Children.Add(headerGrid);

        // Search
        SearchBar.SetValue(iOSSearchBar.SearchBarStyleProperty, UISearchBarStyle.Minimal);
        SearchBar.Margin = new Thickness(10, 7, 10, 7);
        SearchBar.VerticalTextAlignment = TextAlignment.Center;
        SearchBar.FontSize = 14;
        SearchBar.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSearchAndFilterVisible"));
        SearchBar.SetValue(Microsoft.Maui.Controls.SearchBar.PlaceholderProperty, ProvideValue(new TaskLocalizationExtension { Text = "LandingPageSearchPlaceHolder" }));
        SearchBar.HeightRequest = 40;
        SearchBar.SetValue(Microsoft.Maui.Controls.SearchBar.TextColorProperty, FindResource("BritetecBlack"));
        SearchBar.TextChanged += SearchTextChanged;
        SearchBar.HorizontalOptions = LayoutOptions.FillAndExpand;
        SearchBar.Behaviors.Add(new SearchBarUnfocusBehavior());
        SearchBar.Keyboard = Keyboard.Create(KeyboardFlags.None);
        contentLayout.Children.Add(SearchBar);

        // Unfinished filter
        var filterLayout = new StackLayout
        {
            Padding = new Thickness(16, 0, 5, 0),
            Margin = new Thickness(16, 0, 16, 0),
            HeightRequest = 45,
            Orientation = StackOrientation.Horizontal
        };
        filterLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSearchAndFilterVisible"));
        filterLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecWhite"));

        var unfinishedLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 16,
            FontAttributes = FontAttributes.Bold
        };
        unfinishedLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansSemiBold"));
        unfinishedLabel.SetValue(Label.TextColorProperty, FindResource("BritetecAsphaltLight"));
        unfinishedLabel.SetValue(Label.TextProperty, ProvideValue(new TaskLocalizationExtension { Text = "ShowUnfinishedOnly" }));
        filterLayout.Children.Add(unfinishedLabel);

        var toggleLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(0, 5, 0, 0),
            Margin = new Thickness(0, 0, 10, 0),
            WidthRequest = 75
        };
        var toggleTap = new TapGestureRecognizer();
        toggleTap.Tapped += ShowUnfinishedTask_Tapped;
        toggleLayout.GestureRecognizers.Add(toggleTap);

        UnfinishedToggle.SetValue(AutomationIdProperty, ProvideValue(new TaskAutomationIdsExtension { Text = "UnfinishedToggle" }));
        UnfinishedToggle.HorizontalOptions = LayoutOptions.EndAndExpand;
        UnfinishedToggle.InputTransparent = true;
        UnfinishedToggle.SetValue(SfSwitch.AllowIndeterminateStateProperty, false);
        UnfinishedToggle.VerticalOptions = LayoutOptions.CenterAndExpand;
        UnfinishedToggle.SetBinding(SfSwitch.IsOnProperty, new Binding("ShowUnfinishedTasks", BindingMode.TwoWay));
        UnfinishedToggle.SetValue(VisualElement.StyleProperty, FindResource("sfSwitchStyle"));
        toggleLayout.Children.Add(UnfinishedToggle);

        filterLayout.Children.Add(toggleLayout);
        contentLayout.Children.Add(filterLayout);

        // Task list
        var listGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 0,
            Margin = new Thickness(0, 15, 0, 0),
            IsVisible = true
        };

        NoTaskExistMessage = new Label
        {
            BackgroundColor = Colors.Transparent,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(0, 40, 0, 0)
        };
        NoTaskExistMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        NoTaskExistMessage.SetValue(AutomationIdProperty, ProvideValue(new TaskAutomationIdsExtension { Text = "EmptyTaskText" }));
        NoTaskExistMessage.SetBinding(Label.TextProperty, new Binding("EmptyTaskText"));
        listGrid.Children.Add(NoTaskExistMessage);

        var listLayout = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        listLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));

        var emptySearchLabel = new Label
        {
            HeightRequest = 60,
            FontFamily = "OpenSansSemiBold",
            FontSize = 14,
            Margin = new Thickness(0),
            BackgroundColor = Colors.Transparent,
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        emptySearchLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptySearchResults"));
        emptySearchLabel.SetValue(Label.TextColorProperty, FindResource("BritetecGrayLight"));
        emptySearchLabel.SetBinding(Label.TextProperty, new Binding("EmptySearchResult"));
        listLayout.Children.Add(emptySearchLabel);

        TaskEquipmentList = new SfListView
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        TaskEquipmentList.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
        TaskEquipmentList.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("IsEmptySearchResults", converter: FindResource("BooleanNegatedConverter") as IValueConverter));
        TaskEquipmentList.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecAluminum"));
        TaskEquipmentList.SetValue(SfListView.AllowGroupExpandCollapseProperty, true);
        TaskEquipmentList.SetValue(SfListView.SelectionBackgroundProperty, Brush.Transparent);
        TaskEquipmentList.SetValue(SfListView.IsStickyGroupHeaderProperty, true);
        TaskEquipmentList.Loaded += TaskEquipmentList_Loaded;
        TaskEquipmentList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));

        ListDataSource = new DataSource
        {
            LiveDataUpdateMode = LiveDataUpdateMode.AllowDataShaping
        };
        ListDataSource.FilterChanged += DataSource_FilterChanged;
        ListDataSource.SourceCollectionChanged += ListDataSource_SourceCollectionChanged;
        ListDataSource.SourcePropertyChanged += ListDataSource_SourcePropertyChanged;
        ListDataSource.GroupDescriptors.Add(new GroupDescriptor
        {
            PropertyName = "EquipmentGroupDescription",
            Comparer = new TaskListViewGroupComparer()
        });
        ListDataSource.SortDescriptors.Add(new SortDescriptor
        {
            PropertyName = "TaskDetail",
            Comparer = new TaskListSortComparer()
        });
        TaskEquipmentList.SetValue(SfListView.DataSourceProperty, ListDataSource);

        GroupHeaderTemplate = new DataTemplate(LoadGroupHeaderTemplate);
        TaskEquipmentList.SetValue(SfListView.GroupHeaderTemplateProperty, GroupHeaderTemplate);
        TaskEquipmentList.SetValue(SfListView.ItemTemplateProperty, new DataTemplate(LoadTaskItemTemplate));

        listLayout.Children.Add(TaskEquipmentList);
        listGrid.Children.Add(listLayout);
        contentLayout.Children.Add(listGrid);
        rootLayout.Children.Add(contentLayout);

        Content = rootLayout;
    }

    /// <summary>
    /// Page resources hold only the group header converter, so every other key falls through to
    /// application resources; a missing key yields null instead of throwing.
    /// </summary>
    private object? FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Microsoft.Maui.Controls.Application.Current?.Resources.TryGetValue(key, out value) == true)
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// Passes a fresh service provider with no target object or property, so extensions resolve
    /// their value without any element context.
    /// </summary>
    private static object ProvideValue(IMarkupExtension extension)
    {
        return extension.ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
    }

    #endregion

    #region Event Handlers

    private void TaskEquipmentList_TouchUp(object? sender, EventArgs e)
    {
        // Any touch on the list closes the search keyboard.
        SearchBar.Unfocus();
    }

    #endregion
}
