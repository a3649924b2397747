/*
 * Builds the site-selection page in code: a header with navigation bar and search bar, empty-state
 * labels, a skeleton placeholder and a pull-to-refresh list in a five-row grid, all bound to
 * view-model properties. The list shows ItemList or SearchListInChunks depending on
 * IsSearchTextEmpty.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Prism.Behaviors;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.PullToRefresh;
using Grid = Microsoft.Maui.Controls.Grid;
using DataTemplate = Microsoft.Maui.Controls.DataTemplate;
using SearchBar = Microsoft.Maui.Controls.SearchBar;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using Label = Microsoft.Maui.Controls.Label;
using VisualElement = Microsoft.Maui.Controls.VisualElement;
using Application = Microsoft.Maui.Controls.Application;
using SelectionMode = Syncfusion.Maui.ListView.SelectionMode;
using IxroTra.Commons.Enums;

namespace IxroTra.Modules.Workorder.Views;

public partial class CreateNewWOLandingPage : BasePage
{
	private CreateNewWOLandingPage createNewWOLandingPage;
	private Grid ParentGrid;
	private IxroTraNavigationBar NavigationBar;
	private SearchBar SearchBar;
	private Label NoMatchesFoundLabel;
	private Label NoWorkOrderExistMessage;
	private Label SelectSite;
	private SfPullToRefresh PullToRefresh;
	private SfListView CreateNewWOListView;

	/// <summary>
	/// Rows 2 and 4 each hold two views, and visibility bindings on loading and search state decide
	/// which one shows.
	/// </summary>
	private void InitializeComponent()
	{
		createNewWOLandingPage = this;

		// Header: navigation bar and search input
		NavigationBar = new IxroTraNavigationBar
		{
			PageMode = PageMode.CreateNewWorkOrder
		};
		Grid.SetRow(NavigationBar, 0);
		NavigationBar.SetBinding(IxroTraNavigationBar.PageTitleProperty, "NavigationBarTitle");

		SearchBar = new SearchBar
		{
			AutomationId = ProvideText(new WorkOrderAutomationIdsExtension { Text = "CreateNewWO_SearchBar" }),
			BackgroundColor = FindResource("BritetecAluminum") as Color,
			FontSize = 14,
			HeightRequest = 40,
			IsSpellCheckEnabled = false,
			Placeholder = ProvideText(new WorkOrderLocalizationExtension { Text = "CreateNewWOSearchBarPlaceHolder" }),
			TextColor = FindResource("BritetecBlack") as Color,
			Behaviors = { new SearchBarUnfocusBehavior() },
			Keyboard = Keyboard.Create(KeyboardFlags.None)
		};
		Grid.SetRow(SearchBar, 1);
		SearchBar.On<iOS>().SetSearchBarStyle(UISearchBarStyle.Minimal);
		SearchBar.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
		SearchBar.SetBinding(InputView.TextProperty, "SearchBarText", BindingMode.TwoWay);

		var header = new StackLayout
		{
			BackgroundColor = FindResource("BritetecWhite") as Color,
			Orientation = StackOrientation.Vertical,
			Children = { NavigationBar, SearchBar }
		};
		Grid.SetRow(header, 0);

		// Empty state messages
		NoMatchesFoundLabel = new Label
		{
			Padding = new Thickness(0, 50, 0, 0),
			AutomationId = ProvideText(new IxroTraAutomationIdsExtension { Text = "No_Match_Found" }),
			FontAttributes = FontAttributes.None,
			FontFamily = FindResource("OpenSansRegular") as string,
			FontSize = 14,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			Text = ProvideText(new WorkOrderLocalizationExtension { Text = "No_Matches_Found" }),
			TextColor = FindResource("BritetecBlack") as Color,
			VerticalOptions = LayoutOptions.FillAndExpand,
			VerticalTextAlignment = TextAlignment.Start
		};
		Grid.SetRow(NoMatchesFoundLabel, 2);
		NoMatchesFoundLabel.SetBinding(VisualElement.IsVisibleProperty, "IsEmptySearchResults");

		NoWorkOrderExistMessage = new Label
		{
			Padding = new Thickness(0, 50, 0, 0),
			AutomationId = ProvideText(new WorkOrderAutomationIdsExtension { Text = "CreateNewWO_EmptyList" }),
			FontSize = 15,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			Text = ProvideText(new WorkOrderLocalizationExtension { Text = "EmptySiteText" }),
			TextColor = FindResource("BritetecBlack") as Color,
			VerticalOptions = LayoutOptions.FillAndExpand,
			VerticalTextAlignment = TextAlignment.Start
		};
		Grid.SetRow(NoWorkOrderExistMessage, 2);
		NoWorkOrderExistMessage.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");

		SelectSite = new Label
		{
			Padding = new Thickness(15, 10, 15, 0),
			AutomationId = ProvideText(new WorkOrderAutomationIdsExtension { Text = "SelectSite" }),
			FontAttributes = FontAttributes.Bold,
			FontFamily = FindResource("OpenSansSemiBold") as string,
			FontSize = 14,
			HorizontalOptions = LayoutOptions.Start,
			Text = ProvideText(new WorkOrderLocalizationExtension { Text = "SELECTSITE" }),
			TextColor = FindResource("BritetecGrayLight") as Color
		};
		Grid.SetRow(SelectSite, 3);
		SelectSite.SetBinding(VisualElement.IsVisibleProperty, "HasSites");

		// Placeholder rows while loading
		var skeletonListView = new SkeletonListView
		{
			Margin = new Thickness(16),
			BackgroundColor = FindResource("BritetecAluminum") as Color,
			HorizontalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(skeletonListView, 4);
		skeletonListView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");
		skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 8);
		skeletonListView.ItemTemplate = new DataTemplate(LoadSkeletonItemTemplate);

		// Site list with pull to refresh
		PullToRefresh = new SfPullToRefresh
		{
			Margin = new Thickness(0, 0, 0, 15),
			BackgroundColor = FindResource("BritetecAluminum") as Color,
			ProgressColor = FindResource("BritetecBlue") as Color,
			RefreshViewHeight = 50,
			RefreshViewWidth = 50,
			TransitionMode = PullToRefreshTransitionType.SlideOnTop,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRow(PullToRefresh, 4);
		PullToRefresh.SetBinding(SfPullToRefresh.IsRefreshingProperty, "IsRefreshing");
		PullToRefresh.SetBinding(
			VisualElement.IsVisibleProperty,
			new Binding("LoadingState.IsSkeletonVisible", converter: FindResource("BooleanNegatedConverter") as IValueConverter));

		CreateNewWOListView = new SfListView
		{
			AutoFitMode = AutoFitMode.DynamicHeight,
			LoadMoreOption = LoadMoreOption.AutoOnScroll,
			SelectionBackground = Brush.Transparent,
			SelectionMode = SelectionMode.Multiple
		};
		CreateNewWOListView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
		CreateNewWOListView.SetBinding(SfListView.LoadMoreCommandProperty, "LoadMoreItemsCommand");
		CreateNewWOListView.SetBinding(SfListView.LoadMoreCommandParameterProperty, new Binding(".", source: CreateNewWOListView));
		CreateNewWOListView.Triggers.Add(new DataTrigger(typeof(SfListView))
		{
			Binding = new Binding("IsSearchTextEmpty"),
			Value = "True",
			Setters = { new Setter { Property = SfListView.ItemsSourceProperty, Value = new Binding("ItemList") } }
		});
		CreateNewWOListView.Triggers.Add(new DataTrigger(typeof(SfListView))
		{
			Binding = new Binding("IsSearchTextEmpty"),
			Value = "False",
			Setters = { new Setter { Property = SfListView.ItemsSourceProperty, Value = new Binding("SearchListInChunks") } }
		});
		CreateNewWOListView.ItemTemplate = new DataTemplate(LoadWorkOrderItemTemplate);
		PullToRefresh.PullableContent = CreateNewWOListView;

		var refreshingBehavior = new EventToCommandBehavior { EventName = "Refreshing" };
		refreshingBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "RefreshingCommand");
		PullToRefresh.Behaviors.Add(refreshingBehavior);

		ParentGrid = new Grid
		{
			BackgroundColor = FindResource("BritetecAluminum") as Color,
			RowDefinitions = new RowDefinitionCollection(
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star)),
			Children =
			{
				header,
				NoMatchesFoundLabel,
				NoWorkOrderExistMessage,
				SelectSite,
				skeletonListView,
				PullToRefresh
			}
		};

		Content = ParentGrid;
	}

	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;

		// Falls back to application resources and returns null when neither has the key, so
		// callers' as-casts give null.
		return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
	}

	private static string ProvideText(IMarkupExtension extension) => extension.ProvideValue(null) as string;
}
