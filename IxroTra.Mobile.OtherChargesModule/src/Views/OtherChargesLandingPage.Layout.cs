/*
 * Builds the other-charges landing page in code: a navigation bar above a content grid and a
 * loading skeleton, all bound to the auto-wired view model. Colors, fonts, styles and converters
 * are looked up by key in the application resources. Text and automation ids come from calling
 * markup extensions directly. List rows are grouped by IsBilled, and the list templates are built
 * on demand by loader objects.
 */
using Prism.Mvvm;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace IxroTra.Mobile.OtherChargesModule.Views
{
    public partial class OtherChargesLandingPage : ContentPage
    {
        /// <summary>
        /// Builds the page in code: the content grid and the skeleton grid bind IsVisible to
        /// LoadingState.IsSkeletonVisible with opposite sense, so exactly one of them is shown. The
        /// list and the empty message share row 2 and switch on separate LoadingState flags.
        /// </summary>
        private void InitializeComponent()
        {
            otherChargesLandingPage = this;
            ViewModelLocator.SetAutowireViewModel(this, true);
            On<iOS>().SetUseSafeArea(true);
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            AutomationId = OtherChargesAutomationId("OtherChargesLandingPage");

            var rootLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                BackgroundColor = Resource<Color>("VcsAluminum")
            };

            OtherChargesLandingPageNavigationBar = new TeamNavigationBar
            {
                ModalTitle = IxroTraText("OtherCharges"),
                AutomationId = OtherChargesAutomationId("OtherChargesLandingPage_NavigationBar")
            };
            OtherChargesLandingPageNavigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Close);
            OtherChargesLandingPageNavigationBar.SetBinding(TeamNavigationBar.ModalSubtitleProperty, "WorkOrderNumber");
            rootLayout.Children.Add(OtherChargesLandingPageNavigationBar);

            var contentGrid = new Grid
            {
                RowSpacing = 0,
                BackgroundColor = Resource<Color>("VcsAluminum"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            contentGrid.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty,
                new Binding("LoadingState.IsSkeletonVisible", converter: Resource<IValueConverter>("BooleanNegatedConverter")));

            var headerLayout = new StackLayout
            {
                Padding = new Thickness(16, 0, 16, 0),
                BackgroundColor = Resource<Color>("VcsWhite"),
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(headerLayout, 0);

            var countLabel = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                TextColor = Resource<Color>("VcsGravel"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                AutomationId = OtherChargesAutomationId("OtherChargesCount")
            };
            countLabel.SetBinding(Label.TextProperty, new Binding("ItemsCount", stringFormat: OtherChargesText("OtherChargesCount")));
            headerLayout.Children.Add(countLabel);

            var addButton = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                AutomationId = OtherChargesAutomationId("AddOtherChargesButton"),
                BackgroundColor = Resource<Color>("VcsWhite"),
                Orientation = StackOrientation.Horizontal,
                Spacing = 3
            };
            addButton.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "CanAddOtherCharge");
            var addTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            addTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddOtherChargeCommand");
            addButton.GestureRecognizers.Add(addTap);

            addButton.Children.Add(new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                FontSize = 16,
                Padding = new Thickness(0, 2, 5, 0),
                HorizontalOptions = LayoutOptions.Start,
                Text = IxroTraText("Add_AllCaps"),
                TextColor = Resource<Color>("VcsBlue"),
                VerticalOptions = LayoutOptions.Center
            });

            var plusIcon = new SvgIcon
            {
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Start,
                IconColor = Resource<Color>("VcsBlue"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18,
                AutomationId = OtherChargesAutomationId("PlusIcon")
            };
            plusIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.plus.svg");
            addButton.Children.Add(plusIcon);

            headerLayout.Children.Add(addButton);
            contentGrid.Children.Add(headerLayout);

            var headerDivider = new BoxView
            {
                HeightRequest = 1,
                Style = Resource<Style>("HorizontalDividerStyle")
            };
            Grid.SetRow(headerDivider, 1);
            contentGrid.Children.Add(headerDivider);

            NoOtherChargesExistMessage = new EmptyListPlaceholder
            {
                AutomationId = OtherChargesAutomationId("EmptyOtherChargeText"),
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            NoOtherChargesExistMessage.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");
            Grid.SetRow(NoOtherChargesExistMessage, 2);
            NoOtherChargesExistMessage.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            NoOtherChargesExistMessage.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            NoOtherChargesExistMessage.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            NoOtherChargesExistMessage.SetBinding(EmptyListPlaceholder.TextProperty, "EmptyOtherChargesText");
            contentGrid.Children.Add(NoOtherChargesExistMessage);

            OtherChargesListView = new SfListView
            {
                AutoFitMode = AutoFitMode.DynamicHeight,
                AutomationId = OtherChargesAutomationId("OtherChargesList"),
                BackgroundColor = Resource<Color>("VcsAluminum"),
                SelectionBackgroundColor = Color.Transparent
            };
            Grid.SetRow(OtherChargesListView, 2);
            OtherChargesListView.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
            OtherChargesListView.SetBinding(SfListView.ItemsSourceProperty, "ItemList");

            var dataSource = new DataSource();
            dataSource.GroupDescriptors.Add(new GroupDescriptor
            {
                PropertyName = "IsBilled",
                Comparer = new SfListViewGroupBooleanComparer()
            });
            OtherChargesListView.SetValue(SfListView.DataSourceProperty, dataSource);

            GroupHeaderTemplate = new DataTemplate();
            var groupHeaderLoader = new GroupHeaderTemplateLoader
            {
                parentValues = new object[] { GroupHeaderTemplate, OtherChargesListView, contentGrid, rootLayout, this },
                root = this
            };
            ((IDataTemplate)GroupHeaderTemplate).LoadTemplate = groupHeaderLoader.LoadDataTemplate;
            OtherChargesListView.GroupHeaderTemplate = GroupHeaderTemplate;

            var headerTemplate = new DataTemplate();
            var headerLoader = new HeaderTemplateLoader
            {
                parentValues = new object[] { headerTemplate, OtherChargesListView, contentGrid, rootLayout, this },
                root = this
            };
            ((IDataTemplate)headerTemplate).LoadTemplate = headerLoader.LoadDataTemplate;
            OtherChargesListView.HeaderTemplate = headerTemplate;

            var itemTemplate = new DataTemplate();
            var itemLoader = new ItemTemplateLoader
            {
                parentValues = new object[] { itemTemplate, OtherChargesListView, contentGrid, rootLayout, this },
                root = this
            };
            ((IDataTemplate)itemTemplate).LoadTemplate = itemLoader.LoadDataTemplate;
            OtherChargesListView.ItemTemplate = itemTemplate;

            contentGrid.Children.Add(OtherChargesListView);
            rootLayout.Children.Add(contentGrid);

            var skeletonGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                BackgroundColor = Resource<Color>("VcsWhite"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = 17 },
                    new RowDefinition { Height = GridLength.Star }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }
                }
            };
            skeletonGrid.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");

            var skeletonTitle = new Label
            {
                FontSize = 14,
                Margin = new Thickness(15, 0, 0, 0),
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Resource<Color>("VcsAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(skeletonTitle, 0);
            skeletonGrid.Children.Add(skeletonTitle);

            var skeletonAction = new Label
            {
                FontSize = 14,
                Margin = new Thickness(0, 0, 15, 0),
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Resource<Color>("VcsAluminum"),
                Text = " ",
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(skeletonAction, 0);
            Grid.SetColumn(skeletonAction, 2);
            skeletonGrid.Children.Add(skeletonAction);

            var skeletonDivider = new BoxView { Style = Resource<Style>("HorizontalDividerStyle") };
            Grid.SetRow(skeletonDivider, 1);
            Grid.SetColumnSpan(skeletonDivider, 3);
            skeletonGrid.Children.Add(skeletonDivider);

            var skeletonSpacer = new BoxView { BackgroundColor = Resource<Color>("VcsAluminum") };
            Grid.SetRow(skeletonSpacer, 2);
            Grid.SetColumnSpan(skeletonSpacer, 3);
            skeletonGrid.Children.Add(skeletonSpacer);

            var skeletonList = new SkeletonListView
            {
                BackgroundColor = Resource<Color>("VcsAluminum"),
                AutomationId = DocsImagesAutomationId("DocsImagesListSkeleton")
            };
            Grid.SetRow(skeletonList, 3);
            Grid.SetColumnSpan(skeletonList, 3);
            skeletonList.SetValue(SkeletonListView.SkeletonCountProperty, 5);

            var skeletonTemplate = new DataTemplate();
            var skeletonLoader = new SkeletonItemTemplateLoader
            {
                parentValues = new object[] { skeletonTemplate, skeletonList, skeletonGrid, rootLayout, this },
                root = this
            };
            ((IDataTemplate)skeletonTemplate).LoadTemplate = skeletonLoader.LoadDataTemplate;
            skeletonList.ItemTemplate = skeletonTemplate;
            skeletonGrid.Children.Add(skeletonList);

            rootLayout.Children.Add(skeletonGrid);

            Content = rootLayout;
        }

        /// <summary>
        /// Runs during construction, so Application.Current must already exist with its resources
        /// loaded.
        /// </summary>
        private static T Resource<T>(string key)
        {
            // Throws if the key is missing from the application resources, or if the stored value
            // is not a T.
            return (T)Xamarin.Forms.Application.Current.Resources[key];
        }

        private static string OtherChargesAutomationId(string key)
        {
            // ProvideValue gets null because no XAML service provider exists when building in
            // code.
            return (string)((IMarkupExtension)new OtherChargesAutomationIdsExtension { Text = key }).ProvideValue(null);
        }

        private static string DocsImagesAutomationId(string key)
        {
            // Uses the same null-provider call as OtherChargesAutomationId; only the skeleton list
            // takes its id from here.
            return (string)((IMarkupExtension)new DocsImagesAutomationIdsExtension { Text = key }).ProvideValue(null);
        }

        private static string IxroTraText(string key)
        {
            // Supplies the navigation bar title and the Add label text.
            return (string)((IMarkupExtension)new IxroTraLocalizationExtension { Text = key }).ProvideValue(null);
        }

        private static string OtherChargesText(string key)
        {
            // The result is the format string for ItemsCount, so the count appears only if the
            // text holds a {0} placeholder.
            return (string)((IMarkupExtension)new OtherChargesLocalizationExtension { Text = key }).ProvideValue(null);
        }
    }
}
