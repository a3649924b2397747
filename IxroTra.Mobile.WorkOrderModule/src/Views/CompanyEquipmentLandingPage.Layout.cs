/*
 * Builds the page's view tree in code and registers its named elements in the page's name scope. A
 * skeleton grid is shown while loading, and the content area is shown otherwise. The content area
 * holds a header with total hours and an add button, an empty-list placeholder and an item list.
 */
using Prism.Mvvm;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class CompanyEquipmentLandingPage : ContentPage
    {
        /// <summary>
        /// The skeleton grid and the content area bind to the same IsSkeletonVisible value, with
        /// the content area's binding negated, so exactly one of them shows.
        /// </summary>
        private void InitializeComponent()
        {
            var pageLayout = new StackLayout();
            var navigationBar = new TeamNavigationBar();
            var skeletonGrid = new Grid();
            var contentLayout = new StackLayout();
            var headerLayout = new StackLayout();
            var totalHoursLabel = new Label();
            var addButtonLayout = new StackLayout();
            var addLabel = new Label();
            var plusIcon = new SvgIcon();
            var listGrid = new Grid();
            var emptyListPlaceholder = new EmptyListPlaceholder();
            var listScrollView = new ScrollView();
            var equipmentList = new StackLayout();
            var itemTemplate = new DataTemplate();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterName(nameScope, "companyEquipmentLandingPage", this);
            RegisterName(nameScope, "CompanyEquipmentLandingPageNavigationBar", navigationBar);
            RegisterName(nameScope, "NoCompanyEquipmentExistMessage", emptyListPlaceholder);
            RegisterName(nameScope, "scrollView", listScrollView);
            RegisterName(nameScope, "companyEquipmentList", equipmentList);
            companyEquipmentLandingPage = this;
            CompanyEquipmentLandingPageNavigationBar = navigationBar;
            NoCompanyEquipmentExistMessage = emptyListPlaceholder;
            scrollView = listScrollView;
            companyEquipmentList = equipmentList;

            var billedLabelStyle = new Style(typeof(Label));
            billedLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            billedLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            billedLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("BritetecWhite") });
            billedLabelStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindStaticResource("BritetecGreenDark") });
            billedLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 12d });
            billedLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
            billedLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("FiraSansBold") });
            var resources = new ResourceDictionary();
            resources.Add("BilledLabel", billedLabelStyle);

            SetValue(ViewModelLocator.AutowireViewModelProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            SetValue(NavigationPage.HasNavigationBarProperty, false);
            AutomationId = ProvideText(new CompanyEquipmentAutomationIdsExtension { Text = "CompanyEquipmentLandingPage" });

            pageLayout.Orientation = StackOrientation.Vertical;
            pageLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            pageLayout.Spacing = 0d;
            pageLayout.Resources = resources;

            navigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Close);
            navigationBar.SetBinding(TeamNavigationBar.ModalSubtitleProperty, new Binding("WorkOrderNumber"));
            navigationBar.ModalTitle = ProvideText(new IxroTraLocalizationExtension { Text = "CompanyEquipment" });
            pageLayout.Children.Add(navigationBar);

            skeletonGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
            skeletonGrid.RowSpacing = 0d;
            skeletonGrid.BackgroundColor = (Color)FindStaticResource("BritetecWhite");
            skeletonGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));
            skeletonGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            skeletonGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            skeletonGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            skeletonGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(17) });
            skeletonGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            skeletonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            skeletonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            skeletonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) });

            var leftPlaceholderLabel = new Label();
            Grid.SetRow(leftPlaceholderLabel, 0);
            leftPlaceholderLabel.FontSize = 14d;
            leftPlaceholderLabel.Margin = new Thickness(15, 0, 0, 0);
            leftPlaceholderLabel.VerticalTextAlignment = TextAlignment.Center;
            leftPlaceholderLabel.BackgroundColor = (Color)FindStaticResource("BritetecAluminum");
            leftPlaceholderLabel.Text = " ";
            leftPlaceholderLabel.HeightRequest = 15d;
            leftPlaceholderLabel.VerticalOptions = LayoutOptions.Center;
            leftPlaceholderLabel.HorizontalOptions = LayoutOptions.Fill;
            skeletonGrid.Children.Add(leftPlaceholderLabel);

            var rightPlaceholderLabel = new Label();
            Grid.SetRow(rightPlaceholderLabel, 0);
            Grid.SetColumn(rightPlaceholderLabel, 2);
            rightPlaceholderLabel.FontSize = 14d;
            rightPlaceholderLabel.Margin = new Thickness(0, 0, 15, 0);
            rightPlaceholderLabel.VerticalTextAlignment = TextAlignment.Center;
            rightPlaceholderLabel.BackgroundColor = (Color)FindStaticResource("BritetecAluminum");
            rightPlaceholderLabel.Text = " ";
            rightPlaceholderLabel.HeightRequest = 15d;
            rightPlaceholderLabel.VerticalOptions = LayoutOptions.Center;
            rightPlaceholderLabel.HorizontalOptions = LayoutOptions.Fill;
            skeletonGrid.Children.Add(rightPlaceholderLabel);

            var skeletonDivider = new BoxView();
            Grid.SetRow(skeletonDivider, 1);
            Grid.SetColumnSpan(skeletonDivider, 3);
            skeletonDivider.Style = (Style)FindStaticResource("HorizontalDividerStyle");
            skeletonGrid.Children.Add(skeletonDivider);

            var skeletonBand = new BoxView();
            Grid.SetRow(skeletonBand, 2);
            Grid.SetColumnSpan(skeletonBand, 3);
            skeletonBand.BackgroundColor = (Color)FindStaticResource("BritetecAluminum");
            skeletonGrid.Children.Add(skeletonBand);

            var itemSkeleton = new CompanyEquipmentListItemCellSkeleton();
            Grid.SetRow(itemSkeleton, 3);
            Grid.SetColumnSpan(itemSkeleton, 3);
            itemSkeleton.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible"));
            itemSkeleton.VerticalOptions = LayoutOptions.FillAndExpand;
            skeletonGrid.Children.Add(itemSkeleton);
            pageLayout.Children.Add(skeletonGrid);

            contentLayout.Orientation = StackOrientation.Vertical;
            contentLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            contentLayout.Spacing = 0d;
            contentLayout.BackgroundColor = (Color)FindStaticResource("BritetecAluminum");
            contentLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible", converter: (IValueConverter)FindStaticResource("BooleanNegatedConverter")));

            headerLayout.HeightRequest = 40d;
            headerLayout.Padding = new Thickness(16, 0, 16, 0);
            headerLayout.BackgroundColor = (Color)FindStaticResource("BritetecWhite");
            headerLayout.VerticalOptions = LayoutOptions.Center;
            headerLayout.Orientation = StackOrientation.Horizontal;

            totalHoursLabel.FontFamily = (string)FindStaticResource("FiraSansRegular");
            totalHoursLabel.TextColor = (Color)FindStaticResource("BritetecBlack");
            totalHoursLabel.HorizontalTextAlignment = TextAlignment.Start;
            totalHoursLabel.VerticalTextAlignment = TextAlignment.Center;
            totalHoursLabel.FontSize = 16d;
            totalHoursLabel.AutomationId = ProvideText(new CompanyEquipmentAutomationIdsExtension { Text = "CompanyEquipmentHours" });
            var totalHoursFormat = ProvideText(new CompanyEquipmentLocalizationExtension { Text = "CEs_TotalHours" });
            totalHoursLabel.SetBinding(Label.TextProperty, new Binding("TotalCEHours", stringFormat: totalHoursFormat));
            headerLayout.Children.Add(totalHoursLabel);

            addButtonLayout.HorizontalOptions = LayoutOptions.EndAndExpand;
            addButtonLayout.AutomationId = ProvideText(new CompanyEquipmentAutomationIdsExtension { Text = "AddCompanyEquipmentButton" });
            addButtonLayout.BackgroundColor = (Color)FindStaticResource("BritetecWhite");
            addButtonLayout.Orientation = StackOrientation.Horizontal;
            addButtonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanAddCompanyEquipment"));
            addButtonLayout.Spacing = 3d;
            var addTapGesture = new TapGestureRecognizer();
            addTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddCompanyEquipmentCommand"));
            addButtonLayout.GestureRecognizers.Add(addTapGesture);

            addLabel.FontFamily = (string)FindStaticResource("FiraSansRegular");
            addLabel.FontSize = 16d;
            addLabel.Padding = new Thickness(0, 2, 5, 0);
            addLabel.HorizontalOptions = LayoutOptions.Start;
            addLabel.Text = ProvideText(new IxroTraLocalizationExtension { Text = "Add_AllCaps" });
            addLabel.TextColor = (Color)FindStaticResource("BritetecBlue");
            addLabel.VerticalOptions = LayoutOptions.Center;
            addButtonLayout.Children.Add(addLabel);

            plusIcon.HeightRequest = 18d;
            plusIcon.HorizontalOptions = LayoutOptions.Start;
            plusIcon.IconColor = (Color)FindStaticResource("BritetecBlue");
            plusIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.plus.svg");
            plusIcon.VerticalOptions = LayoutOptions.Center;
            plusIcon.WidthRequest = 18d;
            plusIcon.AutomationId = ProvideText(new CompanyEquipmentAutomationIdsExtension { Text = "PlusIcon" });
            addButtonLayout.Children.Add(plusIcon);
            headerLayout.Children.Add(addButtonLayout);
            contentLayout.Children.Add(headerLayout);

            var headerDivider = new BoxView();
            headerDivider.HeightRequest = 1d;
            headerDivider.Style = (Style)FindStaticResource("HorizontalDividerStyle");
            contentLayout.Children.Add(headerDivider);

            listGrid.Margin = new Thickness(0, 20, 0, 0);
            listGrid.VerticalOptions = LayoutOptions.FillAndExpand;
            listGrid.RowSpacing = 0d;

            Grid.SetRow(emptyListPlaceholder, 0);
            emptyListPlaceholder.AutomationId = ProvideText(new CompanyEquipmentAutomationIdsExtension { Text = "CompanyEquipmentList_EmptyList" });
            emptyListPlaceholder.HorizontalOptions = LayoutOptions.FillAndExpand;
            emptyListPlaceholder.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            emptyListPlaceholder.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            emptyListPlaceholder.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsNoContentVisible"));
            emptyListPlaceholder.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            emptyListPlaceholder.SetBinding(EmptyListPlaceholder.TextProperty, new Binding("EmptyCompanyEquipmentText"));
            emptyListPlaceholder.VerticalOptions = LayoutOptions.FillAndExpand;
            listGrid.Children.Add(emptyListPlaceholder);

            listScrollView.VerticalOptions = LayoutOptions.FillAndExpand;
            listScrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsContentVisible"));

            equipmentList.VerticalOptions = LayoutOptions.FillAndExpand;
            equipmentList.BackgroundColor = (Color)FindStaticResource("BritetecAluminumLight");
            equipmentList.Spacing = 0d;
            equipmentList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ItemList"));
            var itemTemplateLoader = new ItemTemplateLoader();
            itemTemplateLoader.parentValues = new object[]
            {
                itemTemplate,
                equipmentList,
                listScrollView,
                listGrid,
                contentLayout,
                pageLayout,
                this,
            };
            itemTemplateLoader.root = this;
            ((IDataTemplate)itemTemplate).LoadTemplate = itemTemplateLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(equipmentList, itemTemplate);

            listScrollView.Content = equipmentList;
            listGrid.Children.Add(listScrollView);
            contentLayout.Children.Add(listGrid);
            pageLayout.Children.Add(contentLayout);

            Content = pageLayout;
        }

        private static void RegisterName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // An existing StyleId is kept, so only elements without one receive the registered
            // name.
            if (element.StyleId == null)
                element.StyleId = name;
        }

        private static object FindStaticResource(string key)
        {
            // A key missing from the application resources makes the indexer throw.
            return Application.Current.Resources[key];
        }

        private static string ProvideText(IMarkupExtension extension)
        {
            return (string)extension.ProvideValue(new XamlServiceProvider());
        }
    }
}
