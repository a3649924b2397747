/*
 * Builds the purchase order page in code: a navigation bar above a content grid (count header, add
 * button, job banner, empty placeholder, grouped and sorted list) and a skeleton grid, with
 * IsSkeletonVisible showing one grid and hiding the other.
 */
using System.Collections.Generic;
using Prism.Mvvm;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Mobile.PurchaseOrderModule.Helpers;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using IosPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    public partial class PurchaseOrderLandingPage : ContentPage
    {
        private void InitializeComponent()
        {
            var purchaseOrderCodeSortComparer = new PurchaseOrderCodeSortComparer();

            POPageNavigationBar = new TeamNavigationBar();
            NoPOExistMessage = new EmptyListPlaceholder();
            POListView = new SfListView();
            GroupHeaderTemplate = new DataTemplate();
            purchaseOrderLandingPage = this;

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("purchaseOrderLandingPage", this);
            if (StyleId == null) StyleId = "purchaseOrderLandingPage";
            nameScope.RegisterName("POPageNavigationBar", POPageNavigationBar);
            if (POPageNavigationBar.StyleId == null) POPageNavigationBar.StyleId = "POPageNavigationBar";
            nameScope.RegisterName("NoPOExistMessage", NoPOExistMessage);
            if (NoPOExistMessage.StyleId == null) NoPOExistMessage.StyleId = "NoPOExistMessage";
            nameScope.RegisterName("POListView", POListView);
            if (POListView.StyleId == null) POListView.StyleId = "POListView";
            nameScope.RegisterName("GroupHeaderTemplate", GroupHeaderTemplate);

            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(IosPage.UseSafeAreaProperty, true);
            NavigationPage.SetHasNavigationBar(this, false);
            AutomationId = ProvideText(new WorkOrderAutomationIdsExtension { Text = "PurchaseOrderLandingPage" });
            Resources.Add("PurchaseOrderCodeSortComparer", purchaseOrderCodeSortComparer);

            var topBar = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                BackgroundColor = GetResource<Color>("BritetecAluminum")
            };

            POPageNavigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Modal);
            POPageNavigationBar.SetBinding(TeamNavigationBar.ModalSubtitleProperty, new Binding("WorkOrderNumber"));
            POPageNavigationBar.ModalTitle = ProvideText(new IxroTraLocalizationExtension { Text = "PurchaseOrders" });
            POPageNavigationBar.AutomationId = ProvideText(new MaterialAutomationIdsExtension { Text = "MaterialListPage_NavigationBar" });
            topBar.Children.Add(POPageNavigationBar);

            var contentGrid = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40) },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: GetResource<IValueConverter>("BooleanNegatedConverter")));

            var countHeader = new StackLayout
            {
                Padding = new Thickness(16, 0, 16, 0),
                BackgroundColor = GetResource<Color>("BritetecWhite"),
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(countHeader, 0);

            var countLabel = new Label
            {
                FontFamily = GetResource<string>("FiraSansRegular"),
                TextColor = GetResource<Color>("BritetecGravel"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                AutomationId = ProvideText(new PurchaseOrderAutomationIdsExtension { Text = "PurchaseOrdersCount" })
            };
            countLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: ProvideText(new PurchaseOrderLocalizationExtension { Text = "POsCount" })));
            countHeader.Children.Add(countLabel);

            var addButton = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                AutomationId = ProvideText(new PurchaseOrderAutomationIdsExtension { Text = "AddPurchaseOrderButton" }),
                BackgroundColor = GetResource<Color>("BritetecWhite"),
                Orientation = StackOrientation.Horizontal,
                Spacing = 3
            };
            addButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddPO"));

            var addTapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            addTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddPurchaseOrderCommand"));
            addButton.GestureRecognizers.Add(addTapGesture);

            var addLabel = new Label
            {
                FontFamily = GetResource<string>("FiraSansRegular"),
                FontSize = 16,
                Padding = new Thickness(0, 2, 5, 0),
                HorizontalOptions = LayoutOptions.Start,
                Text = ProvideText(new IxroTraLocalizationExtension { Text = "Add_AllCaps" }),
                TextColor = GetResource<Color>("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center
            };
            addButton.Children.Add(addLabel);

            var plusIcon = new SvgIcon
            {
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Start,
                IconColor = GetResource<Color>("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18,
                AutomationId = ProvideText(new PurchaseOrderAutomationIdsExtension { Text = "PlusIcon" })
            };
            plusIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.plus.svg");
            addButton.Children.Add(plusIcon);

            countHeader.Children.Add(addButton);
            contentGrid.Children.Add(countHeader);

            var headerDivider = new BoxView
            {
                HeightRequest = 1,
                Style = GetResource<Style>("HorizontalDividerStyle")
            };
            Grid.SetRow(headerDivider, 1);
            contentGrid.Children.Add(headerDivider);

            var contentSpacer = new BoxView
            {
                HeightRequest = 9,
                BackgroundColor = GetResource<Color>("BritetecAluminum")
            };
            Grid.SetRow(contentSpacer, 2);
            contentSpacer.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
            contentGrid.Children.Add(contentSpacer);

            var bannerSpacer = new BoxView
            {
                HeightRequest = 20,
                BackgroundColor = GetResource<Color>("BritetecAluminum")
            };
            Grid.SetRow(bannerSpacer, 3);
            bannerSpacer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsJobWorkOrderWithNoPO"));
            contentGrid.Children.Add(bannerSpacer);

            var jobWorkOrderBanner = new InfoBannerView();
            Grid.SetRow(jobWorkOrderBanner, 4);
            jobWorkOrderBanner.SetValue(InfoBannerView.InfoIconFilePathProperty, "SvgFiles.info.svg");
            jobWorkOrderBanner.SetValue(InfoBannerView.IconColorProperty, new Color(0.8274509906768799, 0.7176470756530762, 0.06666667014360428, 1));
            jobWorkOrderBanner.SetValue(InfoBannerView.IconHeightProperty, 18.0);
            jobWorkOrderBanner.SetValue(InfoBannerView.IconWidthProperty, 18.0);
            jobWorkOrderBanner.SetValue(InfoBannerView.InfoTextColorProperty, new Color(0.40784314274787903, 0.42352941632270813, 0.43529412150382996, 1));
            jobWorkOrderBanner.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsJobWorkOrderWithNoPO"));
            jobWorkOrderBanner.SetBinding(InfoBannerView.InfoTextProperty, new Binding(".", source: ProvideText(new PurchaseOrderLocalizationExtension { Text = "POForJobBasedWO" })));
            contentGrid.Children.Add(jobWorkOrderBanner);

            NoPOExistMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
            Grid.SetRow(NoPOExistMessage, 5);
            NoPOExistMessage.AutomationId = ProvideText(new PurchaseOrderAutomationIdsExtension { Text = "EmptyPurchaseOrderText" });
            NoPOExistMessage.BackgroundColor = Color.Transparent;
            NoPOExistMessage.HorizontalOptions = LayoutOptions.FillAndExpand;
            NoPOExistMessage.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            NoPOExistMessage.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            NoPOExistMessage.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            NoPOExistMessage.SetBinding(EmptyListPlaceholder.TextProperty, new Binding("EmptyPurchaseOrdersText"));
            NoPOExistMessage.VerticalOptions = LayoutOptions.FillAndExpand;
            contentGrid.Children.Add(NoPOExistMessage);

            POListView.AutoFitMode = AutoFitMode.DynamicHeight;
            POListView.AutomationId = ProvideText(new PurchaseOrderAutomationIdsExtension { Text = "PurchaseOrdersList" });
            POListView.BackgroundColor = GetResource<Color>("BritetecAluminum");
            Grid.SetRow(POListView, 5);
            POListView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));
            POListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("ItemList"));
            POListView.SelectionBackgroundColor = Color.Transparent;

            var poDataSource = new Syncfusion.DataSource.DataSource { LiveDataUpdateMode = LiveDataUpdateMode.AllowDataShaping };
            var orderDateGroupDescriptor = new GroupDescriptor
            {
                PropertyName = "POOrderDateForDisplay",
                Comparer = new SfListViewGroupDateComparer { SortDirection = ListSortDirection.Descending }
            };
            poDataSource.GroupDescriptors.Add(orderDateGroupDescriptor);
            var poCodeSortDescriptor = new SortDescriptor
            {
                PropertyName = "POCode",
                Comparer = (IComparer<object>)purchaseOrderCodeSortComparer
            };
            poDataSource.SortDescriptors.Add(poCodeSortDescriptor);
            POListView.SetValue(SfListView.DataSourceProperty, poDataSource);

            var groupHeaderLoader = new GroupHeaderTemplateLoader
            {
                parentValues = new object[] { GroupHeaderTemplate, POListView, contentGrid, topBar, this },
                root = this
            };
            ((IDataTemplate)GroupHeaderTemplate).LoadTemplate = groupHeaderLoader.LoadDataTemplate;
            POListView.GroupHeaderTemplate = GroupHeaderTemplate;

            var itemTemplate = new DataTemplate();
            var itemLoader = new ItemTemplateLoader
            {
                parentValues = new object[] { itemTemplate, POListView, contentGrid, topBar, this },
                root = this
            };
            ((IDataTemplate)itemTemplate).LoadTemplate = itemLoader.LoadDataTemplate;
            POListView.ItemTemplate = itemTemplate;

            contentGrid.Children.Add(POListView);
            topBar.Children.Add(contentGrid);

            var skeletonGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                BackgroundColor = GetResource<Color>("BritetecWhite"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(40) },
                    new RowDefinition { Height = new GridLength(1) },
                    new RowDefinition { Height = new GridLength(17) },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }
                }
            };
            skeletonGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));

            var skeletonCountLabel = new Label
            {
                FontSize = 14,
                Margin = new Thickness(15, 0, 0, 0),
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(skeletonCountLabel, 0);
            skeletonGrid.Children.Add(skeletonCountLabel);

            var skeletonAddLabel = new Label
            {
                FontSize = 14,
                Margin = new Thickness(0, 0, 15, 0),
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(skeletonAddLabel, 0);
            Grid.SetColumn(skeletonAddLabel, 2);
            skeletonGrid.Children.Add(skeletonAddLabel);

            var skeletonDivider = new BoxView { Style = GetResource<Style>("HorizontalDividerStyle") };
            Grid.SetRow(skeletonDivider, 1);
            Grid.SetColumnSpan(skeletonDivider, 3);
            skeletonGrid.Children.Add(skeletonDivider);

            var skeletonSpacer = new BoxView { BackgroundColor = GetResource<Color>("BritetecAluminum") };
            Grid.SetRow(skeletonSpacer, 2);
            Grid.SetColumnSpan(skeletonSpacer, 3);
            skeletonGrid.Children.Add(skeletonSpacer);

            var skeletonListView = new SkeletonListView
            {
                BackgroundColor = GetResource<Color>("BritetecAluminum"),
                AutomationId = ProvideText(new DocsImagesAutomationIdsExtension { Text = "DocsImagesListSkeleton" })
            };
            Grid.SetRow(skeletonListView, 3);
            Grid.SetColumnSpan(skeletonListView, 3);
            skeletonListView.SetValue(SkeletonListView.SkeletonCountProperty, 5);

            var skeletonTemplate = new DataTemplate();
            var skeletonLoader = new SkeletonTemplateLoader
            {
                parentValues = new object[] { skeletonTemplate, skeletonListView, skeletonGrid, topBar, this },
                root = this
            };
            ((IDataTemplate)skeletonTemplate).LoadTemplate = skeletonLoader.LoadDataTemplate;
            skeletonListView.ItemTemplate = skeletonTemplate;
            skeletonGrid.Children.Add(skeletonListView);

            topBar.Children.Add(skeletonGrid);
            Content = topBar;
        }

        private static T GetResource<T>(string key)
        {
            // Reads application-level resources only; a missing key or a value of the wrong type
            // throws here.
            return (T)Application.Current.Resources[key];
        }

        private static string ProvideText(IMarkupExtension extension)
        {
            return (string)extension.ProvideValue(null);
        }
    }
}
