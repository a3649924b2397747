/*
 * Builds the task list page's whole view tree in code and wires it to the view model through
 * binding paths. InitializeComponent stacks a navigation bar, a header with the task count and an
 * add-task tap, a shimmer skeleton, the task list bound to ItemList, and an empty-state label. The
 * LoadingState flags decide whether the skeleton, the list or the empty label shows. The header
 * uses the negated skeleton flag, so it appears once loading ends. Colors and fonts come from
 * FindResource, and localized text and automation ids come from SetMarkupValue.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.Shimmer;
using AutoFitMode = Syncfusion.Maui.ListView.AutoFitMode;
using SfListView = Syncfusion.Maui.ListView.SfListView;

namespace IxroTra.Modules.Signatures.Views;
public partial class SignatureTaskListPage : BasePage
{
    /// <summary>
    /// These hold the same elements that are registered by name below; InitializeComponent sets
    /// them so code-behind can reach the elements directly.
    /// </summary>
    private SignatureTaskListPage signatureTaskListPage;
    private IxroTraNavigationBar SignatureTaskListPageNavigationBar;
    private Label NoTaskExistMessage;

    /// <summary>
    /// Reuses any name scope already on the page, so names registered earlier stay alongside the
    /// three added here.
    /// </summary>
    private void InitializeComponent()
    {
        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);

        var rootLayout = new StackLayout();
        var navigationBar = new IxroTraNavigationBar();
        var emptyMessage = new Label();

        nameScope.RegisterName("signatureTaskListPage", this);
        StyleId ??= "signatureTaskListPage";
        nameScope.RegisterName("SignatureTaskListPageNavigationBar", navigationBar);
        navigationBar.StyleId ??= "SignatureTaskListPageNavigationBar";
        nameScope.RegisterName("NoTaskExistMessage", emptyMessage);
        emptyMessage.StyleId ??= "NoTaskExistMessage";

        signatureTaskListPage = this;
        SignatureTaskListPageNavigationBar = navigationBar;
        NoTaskExistMessage = emptyMessage;

        SetMarkupValue(this, AutomationIdProperty, new SignatureAutomationIdExtension { Text = "SignatureTaskListPage" });

        rootLayout.SetValue(BackgroundColorProperty, FindResource("VcsAluminum"));
        rootLayout.Orientation = StackOrientation.Vertical;
        rootLayout.Spacing = 0;

        SetMarkupValue(navigationBar, IxroTraNavigationBar.PageTitleProperty, new IxroTraLocalizationExtension { Text = "Tasks" });
        SetMarkupValue(navigationBar, IxroTraNavigationBar.PageSubTitleProperty, new SignatureLocalizationExtension { Text = "Signature" });
        navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Back);
        SetMarkupValue(navigationBar, AutomationIdProperty, new SignatureAutomationIdExtension { Text = "SignatureTaskListPage_NavigationBar" });
        rootLayout.Children.Add(navigationBar);

        var headerLayout = new StackLayout
        {
            Padding = new Thickness(16, 10, 16, 10),
            Margin = new Thickness(16, 8, 16, 6),
            Orientation = StackOrientation.Horizontal
        };
        headerLayout.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible",
            converter: (IValueConverter)FindResource("BooleanNegatedConverter")));
        headerLayout.SetValue(BackgroundColorProperty, FindResource("VcsWhite"));

        var taskCountLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 16,
            FontAttributes = FontAttributes.Bold
        };
        taskCountLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansSemiBold"));
        taskCountLabel.SetValue(Label.TextColorProperty, FindResource("VcsAsphaltLight"));
        var taskCountFormat = (string)new TaskLocalizationExtension { Text = "TaskCount" }.ProvideValue(null);
        taskCountLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: taskCountFormat));
        headerLayout.Children.Add(taskCountLabel);

        var addTaskButton = new HorizontalStackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Spacing = 3
        };
        SetMarkupValue(addTaskButton, AutomationIdProperty, new MaterialAutomationIdsExtension { Text = "AddTaskButton" });
        addTaskButton.SetValue(BackgroundColorProperty, FindResource("VcsWhite"));
        var addTaskTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        addTaskTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddTaskCommand"));
        addTaskButton.GestureRecognizers.Add(addTaskTap);

        var addLabel = new Label
        {
            FontSize = 16,
            Padding = new Thickness(0, 2, 5, 0),
            HorizontalOptions = LayoutOptions.Start,
            FontAttributes = FontAttributes.Bold,
            VerticalOptions = LayoutOptions.Center
        };
        addLabel.SetValue(Label.FontFamilyProperty, FindResource("OpenSansSemiBold"));
        SetMarkupValue(addLabel, Label.TextProperty, new IxroTraLocalizationExtension { Text = "Add" });
        addLabel.SetValue(Label.TextColorProperty, FindResource("VcsBlue"));
        addTaskButton.Children.Add(addLabel);

        var plusIcon = new TintImage
        {
            HeightRequest = 18,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 18
        };
        plusIcon.SetValue(TintImage.TintColorProperty, FindResource("VcsBlue"));
        plusIcon.SetValue(Image.SourceProperty, (ImageSource)"plus.png");
        SetMarkupValue(plusIcon, AutomationIdProperty, new MaterialAutomationIdsExtension { Text = "PlusIcon" });
        addTaskButton.Children.Add(plusIcon);

        headerLayout.Children.Add(addTaskButton);
        rootLayout.Children.Add(headerLayout);

        var skeletonLayout = new StackLayout();
        skeletonLayout.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

        var headerSkeletonGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(50))),
            Margin = new Thickness(16, 16, 16, 0)
        };
        var headerShimmer = CreateShimmer();
        var headerShimmerContent = CreateShimmerContent();
        var headerTitleShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.Start,
            WidthRequest = 150,
            HeightRequest = 15
        };
        Grid.SetRow(headerTitleShimmer, 0);
        Grid.SetColumn(headerTitleShimmer, 0);
        headerShimmerContent.Children.Add(headerTitleShimmer);
        var headerButtonShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.End,
            WidthRequest = 50,
            HeightRequest = 15
        };
        Grid.SetRow(headerButtonShimmer, 0);
        Grid.SetColumn(headerButtonShimmer, 1);
        headerShimmerContent.Children.Add(headerButtonShimmer);
        headerShimmer.CustomView = headerShimmerContent;
        headerSkeletonGrid.Children.Add(headerShimmer);
        skeletonLayout.Children.Add(headerSkeletonGrid);

        var skeletonList = new SkeletonListView
        {
            Margin = new Thickness(16, 16, 16, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        skeletonList.SetValue(BackgroundColorProperty, FindResource("VcsAluminum"));
        skeletonList.SetValue(SkeletonListView.SkeletonCountProperty, 5);
        skeletonList.ItemTemplate = new DataTemplate(CreateSkeletonItem);
        skeletonLayout.Children.Add(skeletonList);

        var footerSkeletonGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(60))),
            Margin = new Thickness(16, 16, 16, 0)
        };
        var footerShimmer = CreateShimmer();
        var footerShimmerContent = CreateShimmerContent();
        var footerStartShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 60,
            HeightRequest = 15
        };
        Grid.SetRow(footerStartShimmer, 0);
        Grid.SetColumn(footerStartShimmer, 0);
        footerShimmerContent.Children.Add(footerStartShimmer);
        var footerEndShimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.End,
            WidthRequest = 60,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 15
        };
        Grid.SetRow(footerEndShimmer, 0);
        Grid.SetColumn(footerEndShimmer, 2);
        footerShimmerContent.Children.Add(footerEndShimmer);
        footerShimmer.CustomView = footerShimmerContent;
        footerSkeletonGrid.Children.Add(footerShimmer);
        skeletonLayout.Children.Add(footerSkeletonGrid);

        rootLayout.Children.Add(skeletonLayout);

        var taskList = new SfListView();
        SetMarkupValue(taskList, AutomationIdProperty, new SignatureAutomationIdExtension { Text = "SignatureTaskList" });
        taskList.VerticalOptions = LayoutOptions.FillAndExpand;
        taskList.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
        taskList.SetValue(SfListView.OrientationProperty, ItemsLayoutOrientation.Vertical);
        taskList.Padding = new Thickness(0, 5, 0, 0);
        taskList.SetValue(BackgroundColorProperty, FindResource("VcsAluminum"));
        taskList.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
        taskList.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
        taskList.SetValue(SfListView.SelectionBackgroundProperty, Brush.Transparent);
        taskList.SetValue(SfListView.ItemTemplateProperty, new DataTemplate(CreateTaskItem));
        taskList.SetValue(SfListView.FooterTemplateProperty, new DataTemplate(CreateListFooter));
        rootLayout.Children.Add(taskList);

        emptyMessage.SetBinding(IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
        emptyMessage.HeightRequest = 60;
        emptyMessage.FontFamily = "OpenSansSemiBold";
        emptyMessage.FontSize = 14;
        emptyMessage.Margin = new Thickness(0, 5, 0, 0);
        emptyMessage.SetValue(Label.TextColorProperty, FindResource("VcsGrayLight"));
        SetMarkupValue(emptyMessage, AutomationIdProperty, new SignatureAutomationIdExtension { Text = "SignatureTaskList_EmptyList" });
        emptyMessage.BackgroundColor = Colors.Transparent;
        emptyMessage.VerticalTextAlignment = TextAlignment.Center;
        emptyMessage.HorizontalTextAlignment = TextAlignment.Center;
        emptyMessage.HorizontalOptions = LayoutOptions.CenterAndExpand;
        SetMarkupValue(emptyMessage, Label.TextProperty, new TaskLocalizationExtension { Text = "EmptyTaskText" });
        emptyMessage.VerticalOptions = LayoutOptions.StartAndExpand;
        rootLayout.Children.Add(emptyMessage);

        Content = rootLayout;
    }

    /// <summary>
    /// Row 0 places the shimmer in the single-row skeleton grid that hosts it.
    /// </summary>
    private SfShimmer CreateShimmer()
    {
        var shimmer = new SfShimmer
        {
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 4, 0, 10)
        };
        Grid.SetRow(shimmer, 0);
        shimmer.SetValue(SfShimmer.FillProperty, FindResource("SkeletonBackgroundColor"));
        return shimmer;
    }

    /// <summary>
    /// Two star columns share width 0.7 to 0.3; a child set to column 2 falls back into the last
    /// column.
    /// </summary>
    private static Grid CreateShimmerContent()
    {
        return new Grid
        {
            Padding = new Thickness(16, 10, 16, 10),
            ColumnSpacing = 10,
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(20))),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)))
        };
    }

    /// <summary>
    /// Looks in the page's own resources first, then the application's; returns null when the key
    /// is in neither or there is no current Application, so a missing key silently sets null.
    /// </summary>
    private object FindResource(string key)
    {
        // Page keys take precedence, so a page resource hides an application resource with the
        // same key.
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
    }

    /// <summary>
    /// Markup extensions may yield a binding or a plain value; a binding must go through SetBinding
    /// so it stays live instead of being stored as the property value.
    /// </summary>
    private static void SetMarkupValue(BindableObject target, BindableProperty property, IMarkupExtension extension)
    {
        // Called with a null service provider, so extensions that need one cannot resolve their
        // target.
        var value = extension.ProvideValue(null);
        if (value is BindingBase binding)
        {
            target.SetBinding(property, binding);
        }
        else
        {
            target.SetValue(property, value);
        }
    }
}
