/*
 * Builds the Other Charges landing page in code, with no XAML. The page holds a navigation bar, a
 * shimmer skeleton and a content grid. The skeleton is shown while LoadingState.IsSkeletonVisible
 * is true. The content grid holds a count and Add row, a no-content label and a list grouped by
 * IsBilled. Resources are looked up on the page first, then on the application.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.Commons.Enums;
using IxroTra.CustomControls;
using IxroTra.Helpers;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;

namespace IxroTra.Modules.OtherCharges.Views
{
    public partial class OtherChargesLandingPage : BasePage
    {
    // Named views this C# body builds (a XAML file would declare them).
    private DataTemplate GroupHeaderTemplate;
    private IxroTraNavigationBar NavigationBar;
    private SfListView OtherChargesListView;
    private OtherChargesLandingPage otherChargesLandingPage;

        public OtherChargesLandingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The skeleton and the content grid bind the same IsSkeletonVisible flag, and the content
        /// grid passes it through BooleanNegatedConverter, so the two switch visibility together.
        /// </summary>
        private void InitializeComponent()
        {
            otherChargesLandingPage = this;

            AutomationId = (string)ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "OtherChargesLandingPage" });
            Title = "OtherChargesLandingPage";

            var rootGrid = new Grid();
            rootGrid.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
            rootGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

            var mainLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0d
            };
            mainLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));

            var navigationBar = new IxroTraNavigationBar();
            NavigationBar = navigationBar;
            navigationBar.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));
            navigationBar.SetValue(IxroTraNavigationBar.ContentDisplayModeProperty, ContentDisplayMode.TitleAndSubTitle);
            navigationBar.SetValue(IxroTraNavigationBar.PageModeProperty, PageMode.Detail);
            navigationBar.SetValue(IxroTraNavigationBar.PageTitleProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "OtherCharges" }));
            navigationBar.SetBinding(IxroTraNavigationBar.PageSubTitleProperty, new Binding("WorkOrderCode", stringFormat: "Work Order: {0}"));
            mainLayout.Children.Add(navigationBar);

            var skeletonLayout = new StackLayout();
            skeletonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

            var skeletonHeaderGrid = new Grid
            {
                Margin = new Thickness(16d, 16d, 16d, 0d)
            };
            skeletonHeaderGrid.RowDefinitions.Add(new RowDefinition(new GridLength(50d)));

            var headerShimmer = new SfShimmer();
            headerShimmer.SetValue(Grid.RowProperty, 0);
            headerShimmer.SetValue(SfShimmer.FillProperty, GetStaticResource("SkeletonBackgroundColor"));
            headerShimmer.BackgroundColor = Colors.White;
            headerShimmer.Margin = new Thickness(0d, 4d, 0d, 10d);

            var shimmerContentGrid = new Grid
            {
                Padding = new Thickness(16d, 10d, 16d, 10d),
                ColumnSpacing = 10d
            };
            shimmerContentGrid.RowDefinitions.Add(new RowDefinition(new GridLength(20d)));
            shimmerContentGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.7, GridUnitType.Star)));
            shimmerContentGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)));

            var titleShimmerView = new ShimmerView
            {
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 150d,
                HeightRequest = 15d
            };
            titleShimmerView.SetValue(Grid.RowProperty, 0);
            titleShimmerView.SetValue(Grid.ColumnProperty, 0);
            shimmerContentGrid.Children.Add(titleShimmerView);

            var valueShimmerView = new ShimmerView
            {
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 50d,
                HeightRequest = 15d
            };
            valueShimmerView.SetValue(Grid.RowProperty, 0);
            valueShimmerView.SetValue(Grid.ColumnProperty, 1);
            shimmerContentGrid.Children.Add(valueShimmerView);

            headerShimmer.SetValue(SfShimmer.CustomViewProperty, shimmerContentGrid);
            skeletonHeaderGrid.Children.Add(headerShimmer);
            skeletonLayout.Children.Add(skeletonHeaderGrid);

            var skeletonListView = new SkeletonListView
            {
                Margin = new Thickness(16d, 16d, 16d, 0d),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            skeletonListView.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
            skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 5);
            skeletonListView.ItemTemplate = new DataTemplate(LoadSkeletonItemTemplate);
            skeletonLayout.Children.Add(skeletonListView);
            mainLayout.Children.Add(skeletonLayout);

            var contentGrid = new Grid
            {
                RowSpacing = 0d,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0d, 10d, 0d, 0d)
            };
            contentGrid.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
            contentGrid.RowDefinitions.Add(new RowDefinition(new GridLength(40d)));
            contentGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));
            contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: (IValueConverter)GetStaticResource("BooleanNegatedConverter")));

            var summaryLayout = new StackLayout
            {
                Padding = new Thickness(16d, 0d, 16d, 0d),
                Margin = new Thickness(16d, 0d, 16d, 0d),
                Orientation = StackOrientation.Horizontal
            };
            summaryLayout.SetValue(Grid.RowProperty, 0);
            summaryLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));

            var countLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16d,
                FontAttributes = FontAttributes.Bold
            };
            countLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansSemiBold"));
            countLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecAsphaltLight"));
            countLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "OtherChargesCount" }));
            var countFormat = (string)ProvideMarkupValue(new OtherChargesLocalizationExtension { Text = "OtherChargesCount" });
            countLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: countFormat));
            summaryLayout.Children.Add(countLabel);

            var addLayout = new HorizontalStackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Spacing = 3d
            };
            addLayout.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "AddOtherChargesButton" }));
            addLayout.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));
            addLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddOtherCharge"));

            var addTapGesture = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            addTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddOtherChargeCommand"));
            addLayout.GestureRecognizers.Add(addTapGesture);

            var addLabel = new Label
            {
                FontSize = 16d,
                Padding = new Thickness(0d, 2d, 5d, 0d),
                HorizontalOptions = LayoutOptions.Start,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center
            };
            addLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansSemiBold"));
            addLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new IxroTraLocalizationExtension { Text = "Add" }));
            addLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecBlue"));
            addLayout.Children.Add(addLabel);

            var plusImage = new TintImage
            {
                HeightRequest = 18d,
                HorizontalOptions = LayoutOptions.Start,
                Source = "plus.png",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18d
            };
            plusImage.SetValue(TintImage.TintColorProperty, GetStaticResource("BritetecBlue"));
            plusImage.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "PlusIcon" }));
            addLayout.Children.Add(plusImage);

            summaryLayout.Children.Add(addLayout);
            contentGrid.Children.Add(summaryLayout);

            var noContentLabel = new Label
            {
                HeightRequest = 60d,
                FontFamily = "OpenSansSemiBold",
                FontSize = 14d,
                Margin = new Thickness(16d, 5d, 16d, 0d),
                BackgroundColor = Colors.Transparent,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            noContentLabel.SetValue(Grid.RowProperty, 1);
            noContentLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
            noContentLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new SignatureAutomationIdExtension { Text = "SignatureOtherChargesList_EmptyList" }));
            noContentLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGrayLight"));
            noContentLabel.SetBinding(Label.TextProperty, new Binding("EmptyOtherChargesText"));
            contentGrid.Children.Add(noContentLabel);

            var otherChargesListView = new SfListView();
            OtherChargesListView = otherChargesListView;
            otherChargesListView.SetValue(SfListView.AutoFitModeProperty, AutoFitMode.DynamicHeight);
            otherChargesListView.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "OtherChargesList" }));
            otherChargesListView.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecAluminum"));
            otherChargesListView.SetValue(Grid.RowProperty, 1);
            otherChargesListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
            otherChargesListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
            otherChargesListView.SetValue(SfListView.SelectionBackgroundProperty, Brush.Transparent);

            var emptyViewLayout = new StackLayout();
            var emptyLabel = new Label
            {
                Margin = new Thickness(10d, 25d, 10d, 10d),
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.EmptyOtherChargesText", source: this));
            emptyLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new OtherChargesAutomationIdsExtension { Text = "EmptyOtherChargeText" }));
            emptyViewLayout.Children.Add(emptyLabel);
            otherChargesListView.SetValue(SfListView.EmptyViewProperty, emptyViewLayout);

            var billedGroupDescriptor = new GroupDescriptor
            {
                PropertyName = "IsBilled",
                Comparer = new SfListViewGroupBooleanComparer()
            };
            var listDataSource = new Syncfusion.Maui.DataSource.DataSource();
            listDataSource.GroupDescriptors.Add(billedGroupDescriptor);
            otherChargesListView.SetValue(SfListView.DataSourceProperty, listDataSource);

            GroupHeaderTemplate = new DataTemplate(LoadGroupHeaderTemplate);
            otherChargesListView.SetValue(SfListView.GroupHeaderTemplateProperty, GroupHeaderTemplate);
            otherChargesListView.SetValue(SfListView.HeaderTemplateProperty, new DataTemplate(LoadHeaderTemplate));
            otherChargesListView.SetValue(SfListView.ItemTemplateProperty, new DataTemplate(LoadItemTemplate));

            contentGrid.Children.Add(otherChargesListView);
            mainLayout.Children.Add(contentGrid);
            rootGrid.Children.Add(mainLayout);
            Content = rootGrid;
        }

        /// <summary>
        /// Looks up the page's own resources before the application's, so a page-level key
        /// overrides an app-wide one with the same name. Returns null when neither holds the key.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // The null-conditional covers both a missing Application.Current and a null
            // application resource dictionary before the lookup.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Passes no service provider, so only extensions that need no services from it can be used
        /// here.
        /// </summary>
        private static object ProvideMarkupValue(IMarkupExtension extension)
        {
            return extension.ProvideValue(null);
        }
    }
}
