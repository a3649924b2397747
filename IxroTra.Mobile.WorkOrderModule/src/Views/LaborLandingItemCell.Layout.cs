/*
 * Builds the labor cell's view tree in code: hours with clock-in/out buttons, technician name,
 * days worked, date range and chevron, with a grid tap sending the bound item to
 * OpenDetailsCommand.
 */
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class LaborLandingItemCell : ContentView
    {
        private void InitializeComponent()
        {
            laborLandingItemCell = this;

            var resources = new ResourceDictionary();
            Resources = resources;
            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("BritetecBlack") });
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("FiraSansRegular") });
            resources.Add("LabelStyle", labelStyle);
            Resources = resources;

            var rootLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var topDivider = new BoxView
            {
                Style = (Style)FindStaticResource("HorizontalDividerStyle")
            };
            rootLayout.Children.Add(topDivider);

            var frame = new Frame
            {
                Padding = new Thickness(10, 0, 16, 0),
                BackgroundColor = Color.White,
                CornerRadius = 0,
                HasShadow = false
            };
            var frameLabelStyle = new Style(typeof(Label));
            frameLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindStaticResource("FiraSansRegular") });
            frame.Resources.Add(frameLabelStyle);

            var grid = new Grid
            {
                HeightRequest = 85,
                InputTransparent = false,
                RowSpacing = 0,
                ColumnSpacing = 10
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.42, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.29, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.29, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.45, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(18) });

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenDetailsCommand", source: this));
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: this));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            var hoursLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            Grid.SetRow(hoursLayout, 0);
            Grid.SetColumn(hoursLayout, 0);
            Grid.SetRowSpan(hoursLayout, 3);

            var totalHoursLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)FindStaticResource("FiraSansRegular"),
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                FontSize = 26,
                TextColor = (Color)FindStaticResource("BritetecRed500")
            };
            totalHoursLabel.SetBinding(Label.TextProperty, new Binding("TotalHoursWorked", stringFormat: "{0:#0.00}"));
            hoursLayout.Children.Add(totalHoursLabel);

            var buttonLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            buttonLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanEditLabor"));

            ClockInButton = new Button
            {
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                AutomationId = ProvideAutomationId("ClockInButton"),
                BackgroundColor = (Color)FindStaticResource("BritetecBlue"),
                Style = (Style)FindStaticResource("IxroTraButton"),
                Text = ProvideLocalizedText("ClockIn_AllCaps"),
                TextColor = (Color)FindStaticResource("BritetecWhite")
            };
            ClockInButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsClockedIn", converter: (IValueConverter)FindStaticResource("BooleanNegatedConverter")));
            ClockInButton.SetBinding(Button.CommandProperty, new Binding("ClockInCommand", source: this));
            ClockInButton.SetBinding(Button.CommandParameterProperty, new Binding("BindingContext", source: this));
            var clockInRequestedTrigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsClockInRequested"),
                Value = "true"
            };
            clockInRequestedTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = FindStaticResource("BritetecGravelLight") });
            clockInRequestedTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindStaticResource("BritetecGray300") });
            ClockInButton.Triggers.Add(clockInRequestedTrigger);
            buttonLayout.Children.Add(ClockInButton);

            ClockOutButton = new Button
            {
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                AutomationId = ProvideAutomationId("ClockOut_Button"),
                BackgroundColor = (Color)FindStaticResource("BritetecWhite"),
                Style = (Style)FindStaticResource("IxroTraButton"),
                Text = ProvideLocalizedText("ClockOut_AllCaps"),
                TextColor = (Color)FindStaticResource("BritetecBlue")
            };
            ClockOutButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsClockedIn"));
            ClockOutButton.SetBinding(Button.CommandProperty, new Binding("ClockOutCommand", source: this));
            ClockOutButton.SetBinding(Button.CommandParameterProperty, new Binding("BindingContext", source: this));
            var clockOutRequestedTrigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsClockOutRequested"),
                Value = "true"
            };
            clockOutRequestedTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = FindStaticResource("BritetecGravelLight") });
            clockOutRequestedTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindStaticResource("BritetecGray300") });
            ClockOutButton.Triggers.Add(clockOutRequestedTrigger);
            buttonLayout.Children.Add(ClockOutButton);

            hoursLayout.Children.Add(buttonLayout);
            grid.Children.Add(hoursLayout);

            var verticalDivider = new BoxView
            {
                WidthRequest = 1,
                BackgroundColor = (Color)FindStaticResource("BritetecSteelDark"),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(verticalDivider, 0);
            Grid.SetColumn(verticalDivider, 1);
            Grid.SetRowSpan(verticalDivider, 3);
            grid.Children.Add(verticalDivider);

            var technicianNameLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 18,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(12, 0, 0, 0),
                Style = (Style)FindStaticResource("LabelStyle")
            };
            technicianNameLabel.SetBinding(Label.TextProperty, new Binding("TechnicianName"));
            Grid.SetRow(technicianNameLabel, 0);
            Grid.SetColumnSpan(technicianNameLabel, 2);
            Grid.SetColumn(technicianNameLabel, 2);
            grid.Children.Add(technicianNameLabel);

            var daysWorkedLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(12, 0, 0, 0),
                FontSize = 14,
                Style = (Style)FindStaticResource("LabelStyle")
            };
            daysWorkedLabel.SetBinding(Label.TextProperty, new Binding("DaysWorked", stringFormat: "DAYS WORKED: {0}"));
            Grid.SetRow(daysWorkedLabel, 1);
            Grid.SetColumn(daysWorkedLabel, 2);
            grid.Children.Add(daysWorkedLabel);

            var dateRangeLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Start,
                Margin = new Thickness(12, 0, 0, 0),
                FontSize = 14,
                Style = (Style)FindStaticResource("LabelStyle")
            };
            dateRangeLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLaborExists"));
            Grid.SetRow(dateRangeLabel, 2);
            Grid.SetColumn(dateRangeLabel, 2);
            var dateRangeText = new FormattedString();
            var startDateSpan = new Span();
            startDateSpan.SetBinding(Span.TextProperty, new Binding("StartDate", stringFormat: "{0:MMM dd, yyyy} -"));
            dateRangeText.Spans.Add(startDateSpan);
            var endDateSpan = new Span();
            endDateSpan.SetBinding(Span.TextProperty, new Binding("EndDate", stringFormat: " {0:MMM dd, yyyy}"));
            dateRangeText.Spans.Add(endDateSpan);
            dateRangeLabel.FormattedText = dateRangeText;
            grid.Children.Add(dateRangeLabel);

            var chevronIcon = new SvgIcon
            {
                HeightRequest = 18,
                WidthRequest = 18,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetRow(chevronIcon, 1);
            Grid.SetColumn(chevronIcon, 3);
            Grid.SetRowSpan(chevronIcon, 2);
            chevronIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanNavigate"));
            chevronIcon.IconColor = (Color)FindStaticResource("BritetecGrayLight");
            chevronIcon.SetValue(SvgIcon.IconFilePathProperty, "SvgFiles.ChevronRight.svg");
            chevronIcon.AutomationId = ProvideAutomationId("ChevronRightIcon");
            grid.Children.Add(chevronIcon);

            frame.Content = grid;
            rootLayout.Children.Add(frame);

            var bottomDivider = new BoxView
            {
                Style = (Style)FindStaticResource("HorizontalDividerStyle")
            };
            bottomDivider.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoggedInTechnician"));
            rootLayout.Children.Add(bottomDivider);

            var spacer = new BoxView
            {
                HeightRequest = 15,
                BackgroundColor = (Color)FindStaticResource("BritetecAluminum")
            };
            spacer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoggedInTechnician"));
            rootLayout.Children.Add(spacer);

            Content = rootLayout;
        }

        private object FindStaticResource(string key)
        {
            // The local dictionary holds only LabelStyle, so other keys fall through to
            // application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private static string ProvideAutomationId(string key)
        {
            var extension = new WorkOrderAutomationIdsExtension { Text = key };
            // Invoked outside XAML parsing, with a null service provider.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static string ProvideLocalizedText(string key)
        {
            var extension = new WorkOrderLocalizationExtension { Text = key };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
