/*
 * Builds a single technician's labor page entirely in code as one vertical stack: navigation bar,
 * loading skeleton, technician row with an add-labor action, empty-list message, a header with
 * date and hour totals plus a calendar picker, the labor list, and a clock-out button. Dynamic
 * values come from bindings to the autowired view model, while static helpers supply application
 * resources, localized text and automation ids.
 */
using Prism.Mvvm;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode;
using EmptyListPlaceholder = IxroTra.Mobile.Common.Views.Controls.EmptyListPlaceholder;
using SfListView = Syncfusion.ListView.XForms.SfListView;
using SvgIcon = IxroTra.Strings.Controls.SvgIcon;
using TeamNavigationBar = IxroTra.Mobile.Common.Views.Controls.TeamNavigationBar;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class SingleTechLaborPage : ContentPage
    {
        /// <summary>
        /// Named elements are registered and assigned to their fields before any properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            var layout = new StackLayout();
            var navigationBar = new TeamNavigationBar();
            var laborSkeletonView = new SingleTechLaborSkeletonView();
            var grid = new Grid();
            var noLaborExistMessage = new EmptyListPlaceholder();
            var headerGrid = new Grid();
            var listView = new SfListView();
            var clockOutButton = new Button();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterXamlName(nameScope, "singleTechLaborPage", this);
            RegisterXamlName(nameScope, "SingleTechLaborPageNavigationBar", navigationBar);
            RegisterXamlName(nameScope, "SingleTechLaborGrid", grid);
            RegisterXamlName(nameScope, "NoLaborExistMessage", noLaborExistMessage);
            RegisterXamlName(nameScope, "SingleTechLaborHeaderGrid", headerGrid);
            RegisterXamlName(nameScope, "SingleTechLaborListView", listView);
            singleTechLaborPage = this;
            SingleTechLaborPageNavigationBar = navigationBar;
            SingleTechLaborGrid = grid;
            NoLaborExistMessage = noLaborExistMessage;
            SingleTechLaborHeaderGrid = headerGrid;
            SingleTechLaborListView = listView;

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            SetValue(ViewModelLocator.AutowireViewModelProperty, (bool?)true);
            AutomationId = AutomationIdFor("SingleTechLaborPage");

            layout.BackgroundColor = (Color)StaticResource("BritetecAluminum");
            layout.Orientation = StackOrientation.Vertical;
            layout.Spacing = 0;

            navigationBar.AutomationId = AutomationIdFor("SingleTechLabor_NavigationBar");
            navigationBar.SetValue(TeamNavigationBar.LeftButtonStyleProperty, TeamNavigationBar.LeftButtonType.Close);
            navigationBar.SetBinding(TeamNavigationBar.ModalSubtitleProperty, "NavigationSubTitle");
            navigationBar.ModalTitle = IxroTraText("Labor");
            layout.Children.Add(navigationBar);

            laborSkeletonView.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsSkeletonVisible");
            laborSkeletonView.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.Children.Add(laborSkeletonView);

            grid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingState.IsSkeletonVisible",
                converter: (IValueConverter)StaticResource("BooleanNegatedConverter")));
            grid.RowSpacing = 0;
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            var technicianContainer = new StackLayout
            {
                Padding = new Thickness(15, 0, 15, 0),
                BackgroundColor = (Color)StaticResource("BritetecWhite"),
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(technicianContainer, 0);

            var technicianNameLabel = new Label
            {
                AutomationId = AutomationIdFor("TechnicianName"),
                FontFamily = (string)StaticResource("FiraSansRegular"),
                FontSize = 16,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = (Color)StaticResource("BritetecAsphaltDark"),
                VerticalTextAlignment = TextAlignment.Center
            };
            technicianNameLabel.SetBinding(Label.TextProperty, "TechnicianName");
            technicianContainer.Children.Add(technicianNameLabel);

            var addLaborButton = new StackLayout
            {
                AutomationId = AutomationIdFor("AddLaborButton"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 3,
                VerticalOptions = LayoutOptions.Center
            };
            addLaborButton.SetBinding(VisualElement.IsVisibleProperty, "CanAddLabor");
            var addLaborTapGesture = new TapGestureRecognizer();
            addLaborTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "AddLaborCommand");
            addLaborButton.GestureRecognizers.Add(addLaborTapGesture);

            var addLaborLabel = new Label
            {
                Margin = new Thickness(0, 0, 5, 0),
                FontFamily = (string)StaticResource("FiraSansRegular"),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Start,
                Text = WorkOrderText("AddLabor_caps"),
                TextColor = (Color)StaticResource("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center
            };
            addLaborButton.Children.Add(addLaborLabel);

            var plusIcon = new SvgIcon
            {
                AutomationId = AutomationIdFor("PlusIcon"),
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Start,
                IconColor = (Color)StaticResource("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18
            };
            plusIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.plus.svg");
            addLaborButton.Children.Add(plusIcon);

            technicianContainer.Children.Add(addLaborButton);
            grid.Children.Add(technicianContainer);

            var technicianDivider = new BoxView { Style = (Style)StaticResource("HorizontalDividerStyle") };
            Grid.SetRow(technicianDivider, 1);
            grid.Children.Add(technicianDivider);
            layout.Children.Add(grid);

            noLaborExistMessage.AutomationId = AutomationIdFor("LaborListPage_EmptyList");
            noLaborExistMessage.BackgroundColor = Color.Transparent;
            noLaborExistMessage.HorizontalOptions = LayoutOptions.FillAndExpand;
            noLaborExistMessage.SetValue(EmptyListPlaceholder.IsImageVisibleProperty, false);
            noLaborExistMessage.SetValue(EmptyListPlaceholder.IsReloadButtonVisibleProperty, false);
            noLaborExistMessage.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsNoContentVisible");
            noLaborExistMessage.SetValue(EmptyListPlaceholder.PlaceholderTextAlignmentProperty, TextAlignment.Start);
            noLaborExistMessage.SetBinding(EmptyListPlaceholder.TextProperty, "EmptyLaborsText");
            noLaborExistMessage.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.Children.Add(noLaborExistMessage);

            headerGrid.RowSpacing = 0;
            headerGrid.SetBinding(VisualElement.IsVisibleProperty, "LoadingState.IsContentVisible");
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            var hoursGrid = new Grid
            {
                Padding = new Thickness(16, 0, 14, 0),
                BackgroundColor = (Color)StaticResource("BritetecWhite"),
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(hoursGrid, 0);
            hoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            hoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var totalLaborHoursLabel = new Label
            {
                AutomationId = AutomationIdFor("TotalLaborHours"),
                FontFamily = (string)StaticResource("FiraSansRegular"),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = (Color)StaticResource("BritetecAsphaltDark"),
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(totalLaborHoursLabel, 0);

            var totalLaborHoursText = new FormattedString();
            var workDateSpan = new Span();
            workDateSpan.SetBinding(Span.TextProperty, new Binding("SelectedWorkDate", BindingMode.TwoWay,
                stringFormat: WorkOrderText("DateFormat")));
            totalLaborHoursText.Spans.Add(workDateSpan);
            totalLaborHoursText.Spans.Add(new Span { Text = "\n" });
            var billedHoursSpan = new Span();
            billedHoursSpan.SetBinding(Span.TextProperty, new Binding("HoursBilled", BindingMode.TwoWay,
                stringFormat: WorkOrderText("SingleTechLabor_BilledHoursFormat")));
            totalLaborHoursText.Spans.Add(billedHoursSpan);
            var workedHoursSpan = new Span();
            workedHoursSpan.SetBinding(Span.TextProperty, new Binding("HoursWorked", BindingMode.TwoWay,
                stringFormat: WorkOrderText("SingleTechLabor_HoursWorkedFormat")));
            totalLaborHoursText.Spans.Add(workedHoursSpan);
            totalLaborHoursLabel.FormattedText = totalLaborHoursText;
            hoursGrid.Children.Add(totalLaborHoursLabel);

            var calendarLayout = new StackLayout
            {
                AutomationId = AutomationIdFor("CalendarLayout"),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                WidthRequest = 30
            };
            Grid.SetColumn(calendarLayout, 1);
            calendarLayout.SetBinding(VisualElement.IsVisibleProperty, "IsLaborWithMultipleDatesExists");
            var calendarTapGesture = new TapGestureRecognizer();
            calendarTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "LaborDateSelectionTappedCommand");
            calendarLayout.GestureRecognizers.Add(calendarTapGesture);

            var calendarIcon = new SvgIcon
            {
                Margin = new Thickness(0, 10, 0, 5),
                AutomationId = AutomationIdFor("CalendarIcon"),
                HeightRequest = 18,
                HorizontalOptions = LayoutOptions.Center,
                IconColor = (Color)StaticResource("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 18
            };
            calendarIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.calendar.svg");
            calendarLayout.Children.Add(calendarIcon);
            hoursGrid.Children.Add(calendarLayout);
            headerGrid.Children.Add(hoursGrid);

            var headerDivider = new BoxView { Style = (Style)StaticResource("HorizontalDividerStyle") };
            Grid.SetRow(headerDivider, 1);
            headerGrid.Children.Add(headerDivider);
            layout.Children.Add(headerGrid);

            listView.VerticalOptions = LayoutOptions.FillAndExpand;
            listView.AutoFitMode = AutoFitMode.DynamicHeight;
            listView.BackgroundColor = (Color)StaticResource("BritetecAluminum");
            listView.SetBinding(VisualElement.IsVisibleProperty, "IsLaborExists");
            listView.SetBinding(SfListView.ItemsSourceProperty, "ItemList");
            listView.SelectionBackgroundColor = Color.Transparent;

            var itemTemplate = new DataTemplate();
            var itemTemplateLoader = new LaborItemTemplateLoader();
            itemTemplateLoader.parentValues = new object[] { itemTemplate, listView, layout, this };
            itemTemplateLoader.root = this;
            ((IDataTemplate)itemTemplate).LoadTemplate = itemTemplateLoader.LoadDataTemplate;
            listView.ItemTemplate = itemTemplate;

            var clockOutHiddenTrigger = new DataTrigger(typeof(SfListView))
            {
                Binding = new Binding("IsClockOutVisible"),
                Value = "false"
            };
            clockOutHiddenTrigger.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 15) });
            listView.Triggers.Add(clockOutHiddenTrigger);
            layout.Children.Add(listView);

            clockOutButton.Margin = new Thickness(10, 10, 10, 10);
            clockOutButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsClockOutRequested",
                converter: (IValueConverter)StaticResource("BooleanNegatedConverter")));
            clockOutButton.AutomationId = AutomationIdFor("ClockOut_Button");
            clockOutButton.BackgroundColor = (Color)StaticResource("BritetecWhite");
            clockOutButton.SetBinding(Button.CommandProperty, "ClockOutCommand");
            clockOutButton.HeightRequest = 48;
            clockOutButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            clockOutButton.SetBinding(VisualElement.IsVisibleProperty, "IsClockOutVisible");
            clockOutButton.Style = (Style)StaticResource("IxroTraButton");
            clockOutButton.Text = WorkOrderText("ClockOut_AllCaps");
            clockOutButton.TextColor = (Color)StaticResource("BritetecBlue");
            clockOutButton.VerticalOptions = LayoutOptions.Center;

            var clockOutDisabledTrigger = new Trigger(typeof(Button))
            {
                Property = VisualElement.IsEnabledProperty,
                Value = "false"
            };
            clockOutDisabledTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = StaticResource("BritetecGravelLight") });
            clockOutDisabledTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("BritetecGray300") });
            clockOutButton.Triggers.Add(clockOutDisabledTrigger);
            layout.Children.Add(clockOutButton);

            Content = layout;
        }

        private static void RegisterXamlName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            // An existing StyleId is kept; only an unset one takes the registered name.
            if (element.StyleId == null)
                element.StyleId = name;
        }

        private static object StaticResource(string key)
        {
            // Only application-level resources are searched, not any on this page.
            return Application.Current.Resources[key];
        }

        private static string AutomationIdFor(string key)
        {
            // The key is set through the shared base class, so the extension resolves it as its
            // Text.
            var extension = new WorkOrderAutomationIdsExtension();
            ((BaseResourceFileExtension<WorkOrderAutomationIdsExtension>)extension).Text = key;
            return ProvideText(extension);
        }

        private static string WorkOrderText(string key)
        {
            var extension = new WorkOrderLocalizationExtension();
            ((BaseResourceFileExtension<WorkOrderLocalizationExtension>)extension).Text = key;
            return ProvideText(extension);
        }

        private static string IxroTraText(string key)
        {
            var extension = new IxroTraLocalizationExtension();
            ((BaseResourceFileExtension<IxroTraLocalizationExtension>)extension).Text = key;
            return ProvideText(extension);
        }

        private static string ProvideText(IMarkupExtension extension)
        {
            // No service provider is passed, so the extension must resolve the text from its Text
            // alone.
            return (string)extension.ProvideValue(null);
        }
    }
}
