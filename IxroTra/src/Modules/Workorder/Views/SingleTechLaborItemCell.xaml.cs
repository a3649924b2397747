/*
 * Builds, in code, a bordered card cell for one technician labour entry. A header shows time in,
 * time out and an edit link, and a body grid shows hours, pay type, codes, description and phase.
 * Styles and colours come from application resources, text and automation ids come from markup
 * extensions, and triggers adjust margins and visibility from the entry's flags.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Workorder.Views;

public partial class SingleTechLaborItemCell : ViewCell
{
    // Named views this C# body builds (a XAML file would declare them).
    private Label BillingCodeLabel;
    private Label BillingHoursLabel;
    private Label DescriptionLabel;
    private Label Phase;
    private Label HoursWorkedLabel;
    private Label PayTypeLabel;
    private Label TimeInLabel;
    private Label TimeOutLabel;
    /// <summary>
    /// Set to this at the start of InitializeComponent.
    /// </summary>
    private SingleTechLaborItemCell singleTechLaborItemCell;

    /// <summary>
    /// Builds the cell in code rather than XAML. Bindings without a source resolve against the
    /// labour entry in BindingContext, while the edit tap binds to this cell so it can pass the
    /// whole entry as the command parameter.
    /// </summary>
    private void InitializeComponent()
    {
        singleTechLaborItemCell = this;

        var laborCardLabelStyle = new Style(typeof(Label));
        laborCardLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = Resource("OpenSansRegular") });
        laborCardLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Resource("BritetecGravelDark") });
        laborCardLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
        laborCardLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(6, 0, 0, 0) });

        var billedLabelStyle = new Style(typeof(Label));
        billedLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.EndAndExpand });
        billedLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
        billedLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
        billedLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
        billedLabelStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 18d });
        billedLabelStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 72d });
        billedLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 10d });
        billedLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
        billedLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = Resource("OpenSansBold") });

        var cardResources = new ResourceDictionary();
        cardResources.Add("LaborCardLabel", laborCardLabelStyle);
        cardResources.Add("BilledLabel", billedLabelStyle);

        var border = new Border
        {
            Resources = cardResources,
            Margin = new Thickness(15, 15, 15, 0),
            Padding = new Thickness(0)
        };
        border.SetValue(Border.StrokeProperty, Resource("BritetecAluminum"));

        var content = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 0 };

        // Header: time in, time out and the edit link.
        var headerLabelStyle = new Style(typeof(Label)) { BasedOn = laborCardLabelStyle };
        headerLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 13d });
        var headerResources = new ResourceDictionary();
        headerResources.Add(headerLabelStyle);

        var headerGrid = new Grid
        {
            Padding = new Thickness(10, 0, 0, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            ColumnSpacing = 0,
            HeightRequest = 40
        };
        headerGrid.SetValue(VisualElement.BackgroundColorProperty, Resource("BritetecSteel"));
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.38, GridUnitType.Star)));
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.62, GridUnitType.Star)));
        headerGrid.Resources = headerResources;

        TimeInLabel = new Label { Margin = new Thickness(0), VerticalOptions = LayoutOptions.Center };
        TimeInLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_Header_TimeInLabel"));
        Grid.SetColumn(TimeInLabel, 0);
        var timeInTitleSpan = CreateHeaderSpan();
        timeInTitleSpan.SetValue(Span.TextProperty, WorkOrderText("TimeIn"));
        var timeInValueSpan = CreateHeaderSpan();
        timeInValueSpan.SetBinding(Span.TextProperty, new Binding("TimeInValue"));
        TimeInLabel.FormattedText = new FormattedString { Spans = { timeInTitleSpan, timeInValueSpan } };
        headerGrid.Children.Add(TimeInLabel);

        TimeOutLabel = new Label
        {
            Margin = new Thickness(5, 0, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center
        };
        TimeOutLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_Header_TimeOutLabel"));
        Grid.SetColumn(TimeOutLabel, 1);
        var timeOutTitleSpan = CreateHeaderSpan();
        timeOutTitleSpan.SetBinding(Span.TextProperty, new Binding("TimeOutText"));
        var timeOutValueSpan = CreateHeaderSpan();
        timeOutValueSpan.SetBinding(Span.TextProperty, new Binding("TimeOutValue"));
        TimeOutLabel.FormattedText = new FormattedString { Spans = { timeOutTitleSpan, timeOutValueSpan } };
        headerGrid.Children.Add(TimeOutLabel);

        var editLayout = new StackLayout
        {
            Margin = new Thickness(5, 0, 6, 0),
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(editLayout, 1);
        editLayout.SetValue(Element.AutomationIdProperty, WorkOrderId("EditLaborIconButton"));
        editLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEditable"));

        var editTap = new TapGestureRecognizer();
        editTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenDetailsCommand", BindingMode.TwoWay, source: this));
        editTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("View.BindingContext", source: this));
        editLayout.GestureRecognizers.Add(editTap);

        var editLabel = new Label
        {
            FontSize = 16,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            FontAttributes = FontAttributes.Bold,
            Padding = new Thickness(0, 0, 6, 0),
            VerticalOptions = LayoutOptions.Center
        };
        editLabel.SetValue(Label.FontFamilyProperty, Resource("OpenSansSemiBold"));
        editLabel.SetValue(Label.TextProperty, WorkOrderText("Edit"));
        editLabel.SetValue(Label.TextColorProperty, Resource("BritetecBlue"));
        editLayout.Children.Add(editLabel);

        var editIcon = new TintImage
        {
            Margin = new Thickness(-2, 0, 0, 5),
            HeightRequest = 18,
            HorizontalOptions = LayoutOptions.Start,
            Source = "edit.png",
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 18
        };
        editIcon.SetValue(Element.AutomationIdProperty, WorkOrderId("EditIcon"));
        editIcon.SetValue(TintImage.TintColorProperty, Resource("BritetecBlue"));
        editLayout.Children.Add(editIcon);

        headerGrid.Children.Add(editLayout);
        content.Children.Add(headerGrid);

        // Body: hours, codes, description and phase.
        var bodyLabelStyle = new Style(typeof(Label)) { BasedOn = laborCardLabelStyle };
        var bodyResources = new ResourceDictionary();
        bodyResources.Add(bodyLabelStyle);

        var bodyGrid = new Grid
        {
            Padding = new Thickness(10, 0, 0, 0),
            ColumnSpacing = 0,
            VerticalOptions = LayoutOptions.Fill,
            RowSpacing = 0
        };
        bodyGrid.SetValue(VisualElement.BackgroundColorProperty, Resource("BritetecWhite"));
        for (int row = 0; row < 7; row++)
        {
            bodyGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        }
        bodyGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.55, GridUnitType.Star)));
        bodyGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.45, GridUnitType.Star)));
        bodyGrid.Resources = bodyResources;

        var billedLabel = new Label();
        Grid.SetRow(billedLabel, 0);
        Grid.SetColumn(billedLabel, 1);
        billedLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("LaborLine_BilledLabel"));
        billedLabel.SetValue(VisualElement.BackgroundColorProperty, Resource("BritetecGreenDark"));
        billedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBilled"));
        billedLabel.Style = billedLabelStyle;
        billedLabel.Margin = new Thickness(0);
        billedLabel.SetValue(Label.TextProperty, WorkOrderText("LabelBilled"));
        billedLabel.SetValue(Label.TextColorProperty, Resource("BritetecWhite"));
        bodyGrid.Children.Add(billedLabel);

        HoursWorkedLabel = new Label { Margin = new Thickness(0, 5, 0, 0) };
        HoursWorkedLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_HoursWorkedLabel"));
        Grid.SetRow(HoursWorkedLabel, 1);
        Grid.SetColumn(HoursWorkedLabel, 0);
        HoursWorkedLabel.SetBinding(Label.TextProperty, new Binding("HoursWorked", stringFormat: "WORKED: {0:#0.00} Hrs"));
        bodyGrid.Children.Add(HoursWorkedLabel);

        BillingHoursLabel = new Label { Margin = new Thickness(0, 5, 0, 0) };
        BillingHoursLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_BillingHoursLabel"));
        Grid.SetRow(BillingHoursLabel, 1);
        Grid.SetColumn(BillingHoursLabel, 1);
        BillingHoursLabel.SetBinding(Label.TextProperty, new Binding("BillingHours", stringFormat: "BILLING: {0:#0.00} Hrs"));
        bodyGrid.Children.Add(BillingHoursLabel);

        var technicianCodeLabel = new Label { Margin = new Thickness(0, 12, 0, 0) };
        technicianCodeLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_TechnicianCode"));
        Grid.SetRow(technicianCodeLabel, 2);
        Grid.SetColumn(technicianCodeLabel, 0);
        technicianCodeLabel.SetBinding(Label.TextProperty, new Binding("TechnicianCode", stringFormat: (string)WorkOrderText("TechCodeFormat")));
        technicianCodeLabel.Triggers.Add(CreateBottomMarginTrigger());
        bodyGrid.Children.Add(technicianCodeLabel);

        PayTypeLabel = new Label { Margin = new Thickness(0, 12, 0, 0) };
        PayTypeLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_PayTypeLabel"));
        Grid.SetRow(PayTypeLabel, 2);
        Grid.SetColumn(PayTypeLabel, 1);
        PayTypeLabel.SetBinding(Label.TextProperty, new Binding("PayType", stringFormat: (string)WorkOrderText("PayTypeFormat")));
        PayTypeLabel.Triggers.Add(CreateBottomMarginTrigger());
        bodyGrid.Children.Add(PayTypeLabel);

        BillingCodeLabel = new Label { Margin = new Thickness(0, 12, 0, 0) };
        BillingCodeLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_BillingCodeLabel"));
        Grid.SetRow(BillingCodeLabel, 3);
        Grid.SetColumn(BillingCodeLabel, 0);
        Grid.SetColumnSpan(BillingCodeLabel, 2);
        BillingCodeLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanViewAndEditLaborBillCode"));
        BillingCodeLabel.SetBinding(Label.TextProperty, new Binding("BillingCode", stringFormat: (string)WorkOrderText("BillingCodeFormat")));
        BillingCodeLabel.Triggers.Add(CreateHiddenOnJobTrigger());
        bodyGrid.Children.Add(BillingCodeLabel);

        DescriptionLabel = new Label { Margin = new Thickness(0, 12, 0, 12) };
        DescriptionLabel.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_DescriptionLabel"));
        Grid.SetRow(DescriptionLabel, 4);
        Grid.SetColumn(DescriptionLabel, 0);
        Grid.SetColumnSpan(DescriptionLabel, 2);
        DescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanViewAndEditLaborBillCode"));
        DescriptionLabel.SetBinding(Label.TextProperty, new Binding("Description", stringFormat: (string)WorkOrderText("BillingCodeDescriptionFormat")));
        DescriptionLabel.Triggers.Add(CreateHiddenOnJobTrigger());
        bodyGrid.Children.Add(DescriptionLabel);

        Phase = new Label { Margin = new Thickness(0, 12, 0, 12) };
        Phase.SetValue(Element.AutomationIdProperty, WorkOrderId("SingleTechLaborCell_Phase"));
        Grid.SetRow(Phase, 5);
        Grid.SetColumn(Phase, 0);
        Grid.SetColumnSpan(Phase, 2);
        Phase.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsJobWorkOrder"));
        Phase.SetBinding(Label.TextProperty, new Binding("PhaseCostType", stringFormat: (string)WorkOrderText("PhaseCostType")));
        bodyGrid.Children.Add(Phase);

        var phaseRequiredLabel = new Label
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Margin = new Thickness(0, 0, 0, 10),
            FontSize = 12
        };
        Grid.SetRow(phaseRequiredLabel, 6);
        Grid.SetColumn(phaseRequiredLabel, 0);
        Grid.SetColumnSpan(phaseRequiredLabel, 2);
        phaseRequiredLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPhaseSelectionRequired"));
        phaseRequiredLabel.SetValue(Label.TextColorProperty, Resource("BritetecRed700"));
        phaseRequiredLabel.SetValue(Label.FontFamilyProperty, Resource("OpenSansRegular"));
        phaseRequiredLabel.SetValue(Label.TextProperty, MaterialText("SelectPhaseCostTypeMessage"));
        bodyGrid.Children.Add(phaseRequiredLabel);

        content.Children.Add(bodyGrid);
        border.Content = content;
        View = border;
    }

    /// <summary>
    /// Returns a fresh bold, 16-point semibold span on each call, so every header span is its own
    /// instance.
    /// </summary>
    private static Span CreateHeaderSpan()
    {
        var span = new Span { FontAttributes = FontAttributes.Bold, FontSize = 16 };
        span.SetValue(Span.FontFamilyProperty, Resource("OpenSansSemiBold"));
        return span;
    }

    private static MultiTrigger CreateBottomMarginTrigger()
    {
        // A new trigger is built for each label that uses it.
        var trigger = new MultiTrigger(typeof(Label));
        // Both conditions must hold, so the bottom margin is added only when neither the billing
        // code rows nor the phase row is shown below this label.
        trigger.Conditions.Add(new BindingCondition { Binding = new Binding("CanViewAndEditLaborBillCode"), Value = "false" });
        trigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsJobWorkOrder"), Value = "false" });
        // With both flags false, the label's margin goes from (0,12,0,0) to (0,12,0,12).
        trigger.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 12, 0, 12) });
        return trigger;
    }

    private static DataTrigger CreateHiddenOnJobTrigger()
    {
        // Unlike the multi-trigger, this needs only IsJobWorkOrder to be true.
        var trigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsJobWorkOrder"),
            Value = "true"
        };
        // Placed after the IsVisible binding, this hides billing code and description on job work
        // orders even when bill-code permission is granted.
        trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
        return trigger;
    }

    /// <summary>
    /// Returns null for a missing key instead of throwing, so a missing resource leaves the default
    /// value in place.
    /// </summary>
    private static object Resource(string key) =>
        Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

    /// <summary>
    /// Evaluates the extension directly with no service provider. Callers cast the result to string
    /// where it is used as a binding format.
    /// </summary>
    private static object WorkOrderText(string key) =>
        new WorkOrderLocalizationExtension { Text = key }.ProvideValue(null);

    private static object WorkOrderId(string key) =>
        new WorkOrderAutomationIdsExtension { Text = key }.ProvideValue(null);

    private static object MaterialText(string key) =>
        new MaterialLocalizationExtension { Text = key }.ProvideValue(null);
}
