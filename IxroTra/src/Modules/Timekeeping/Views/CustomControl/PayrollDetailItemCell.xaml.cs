/*
 * Builds a list cell entirely in code as a bordered card: a header grid shows time in, time out
 * and an edit tap target, and a seven-row detail grid shows hours, codes, job site and a phase
 * prompt. The card's labels bind to View.BindingContext.TimekeepingCard, while styles, colours and
 * fonts come from application resources and text comes from markup extensions.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using IxroTra.CustomControls;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Timekeeping.Views.CustomControl;

public partial class PayrollDetailItemCell : ViewCell
{
    // Named views this C# body builds (a page's XAML would declare them).
    private PayrollDetailItemCell payrollDetailItemCell;
    private Label TimeInLabel;
    private Label TimeOutLabel;
    private Label HoursWorkedLabel;
    private Label BillingHoursLabel;
    private Label PayTypeLabel;
    private Label BillingCodeLabel;
    private Label DescriptionLabel;
    private Label JobSiteLabel;
    /// <summary>
    /// Shares detail row 3 with BillingCodeLabel; IsJobWorkOrder controls this one and
    /// CanDisplayLaborBillCode the other.
    /// </summary>
    private Label PhaseCostTypeLabel;

	/// <summary>
	/// Builds the cell in code; the card binds to View.BindingContext.TimekeepingCard, while edit
	/// tap passes the whole View.BindingContext.
	/// </summary>
	[MemberNotNull(nameof(payrollDetailItemCell))]
	[MemberNotNull(nameof(TimeInLabel))]
	[MemberNotNull(nameof(TimeOutLabel))]
	[MemberNotNull(nameof(HoursWorkedLabel))]
	[MemberNotNull(nameof(BillingHoursLabel))]
	[MemberNotNull(nameof(PayTypeLabel))]
	[MemberNotNull(nameof(BillingCodeLabel))]
	[MemberNotNull(nameof(DescriptionLabel))]
	[MemberNotNull(nameof(JobSiteLabel))]
	[MemberNotNull(nameof(PhaseCostTypeLabel))]
	private void InitializeComponent()
	{
		payrollDetailItemCell = this;

		var laborCardLabelStyle = new Style(typeof(Label));
		laborCardLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetResource("OpenSansRegular") });
		laborCardLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource("VcsGravelDark") });
		laborCardLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16.0 });
		laborCardLabelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(6.0, 0.0, 0.0, 0.0) });

		var billedLabelStyle = new Style(typeof(Label));
		billedLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.EndAndExpand });
		billedLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
		billedLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
		billedLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
		billedLabelStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 18.0 });
		billedLabelStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 72.0 });
		billedLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 10.0 });
		billedLabelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
		billedLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetResource("OpenSansBold") });

		var borderResources = new ResourceDictionary();
		borderResources.Add("LaborCardLabel", laborCardLabelStyle);
		borderResources.Add("BilledLabel", billedLabelStyle);

		var headerLabelStyle = new Style(typeof(Label)) { BasedOn = laborCardLabelStyle };
		headerLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 13.0 });
		var headerResources = new ResourceDictionary();
		headerResources.Add(headerLabelStyle);

		var detailLabelStyle = new Style(typeof(Label)) { BasedOn = laborCardLabelStyle };
		var detailResources = new ResourceDictionary();
		detailResources.Add(detailLabelStyle);

		var border = new Border
		{
			Margin = new Thickness(15.0, 15.0, 15.0, 0.0),
			Padding = new Thickness(0.0),
			Stroke = Brush.Transparent,
			BackgroundColor = Colors.Transparent,
			Resources = borderResources
		};

		var cardLayout = new StackLayout
		{
			Orientation = StackOrientation.Vertical,
			Spacing = 0.0
		};
		cardLayout.SetBinding(BindableObject.BindingContextProperty, new Binding("View.BindingContext.TimekeepingCard", source: this));

		// Header
		var headerGrid = new Grid
		{
			Padding = new Thickness(10.0, 0.0, 0.0, 0.0),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			ColumnSpacing = 0.0,
			HeightRequest = 40.0,
			Resources = headerResources
		};
		headerGrid.SetValue(VisualElement.BackgroundColorProperty, GetResource("VcsSteel"));
		headerGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.38, GridUnitType.Star)));
		headerGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.62, GridUnitType.Star)));

		TimeInLabel = new Label
		{
			Margin = new Thickness(0.0),
			VerticalOptions = LayoutOptions.Center
		};
		TimeInLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_Header_TimeInLabel" }));
		Grid.SetColumn(TimeInLabel, 0);
		var timeInCaptionSpan = new Span { FontAttributes = FontAttributes.Bold, FontSize = 16.0 };
		timeInCaptionSpan.SetValue(Span.TextProperty, ProvideText(new WorkOrderLocalizationExtension { Text = "TimeIn" }));
		timeInCaptionSpan.SetValue(Span.FontFamilyProperty, GetResource("OpenSansSemiBold"));
		var timeInValueSpan = new Span { FontAttributes = FontAttributes.Bold };
		timeInValueSpan.SetValue(Span.FontFamilyProperty, GetResource("OpenSansSemiBold"));
		timeInValueSpan.SetBinding(Span.TextProperty, new Binding("TimeInValue"));
		timeInValueSpan.FontSize = 16.0;
		var timeInText = new FormattedString();
		timeInText.Spans.Add(timeInCaptionSpan);
		timeInText.Spans.Add(timeInValueSpan);
		TimeInLabel.FormattedText = timeInText;
		headerGrid.Children.Add(TimeInLabel);

		TimeOutLabel = new Label
		{
			Margin = new Thickness(5.0, 0.0, 0.0, 0.0),
			VerticalTextAlignment = TextAlignment.Center,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.Center
		};
		TimeOutLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_Header_TimeOutLabel" }));
		Grid.SetColumn(TimeOutLabel, 1);
		var timeOutCaptionSpan = new Span { FontAttributes = FontAttributes.Bold };
		timeOutCaptionSpan.SetBinding(Span.TextProperty, new Binding("TimeOutText"));
		timeOutCaptionSpan.SetValue(Span.FontFamilyProperty, GetResource("OpenSansSemiBold"));
		timeOutCaptionSpan.SetBinding(Span.FontSizeProperty, new Binding("TimeOutTextSize"));
		var timeOutValueSpan = new Span { FontAttributes = FontAttributes.Bold };
		timeOutValueSpan.SetValue(Span.FontFamilyProperty, GetResource("OpenSansSemiBold"));
		timeOutValueSpan.SetBinding(Span.TextProperty, new Binding("TimeOutValue"));
		timeOutValueSpan.FontSize = 16.0;
		var timeOutText = new FormattedString();
		timeOutText.Spans.Add(timeOutCaptionSpan);
		timeOutText.Spans.Add(timeOutValueSpan);
		TimeOutLabel.FormattedText = timeOutText;
		headerGrid.Children.Add(TimeOutLabel);

		var editLayout = new StackLayout
		{
			Margin = new Thickness(5.0, 0.0, 6.0, 0.0),
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Orientation = StackOrientation.Horizontal,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetColumn(editLayout, 1);
		editLayout.SetValue(Element.AutomationIdProperty, ProvideText(new WorkOrderAutomationIdsExtension { Text = "EditLaborIconButton" }));
		editLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEditable"));

		var editTap = new TapGestureRecognizer();
		editTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OpenDetailsCommand", BindingMode.TwoWay, source: this));
		editTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("View.BindingContext", source: this));
		editLayout.GestureRecognizers.Add(editTap);

		var editLabel = new Label
		{
			FontSize = 16.0,
			HorizontalOptions = LayoutOptions.EndAndExpand,
			FontAttributes = FontAttributes.Bold,
			Padding = new Thickness(0.0, 0.0, 6.0, 0.0),
			VerticalOptions = LayoutOptions.Center
		};
		editLabel.SetValue(Label.FontFamilyProperty, GetResource("OpenSansSemiBold"));
		editLabel.SetValue(Label.TextProperty, ProvideText(new WorkOrderLocalizationExtension { Text = "Edit" }));
		editLabel.SetValue(Label.TextColorProperty, GetResource("VcsBlue"));
		editLayout.Children.Add(editLabel);

		var editIcon = new TintImage
		{
			Margin = new Thickness(-2.0, 0.0, 0.0, 5.0),
			HeightRequest = 18.0,
			HorizontalOptions = LayoutOptions.Start,
			Source = "edit.png",
			VerticalOptions = LayoutOptions.Center,
			WidthRequest = 18.0
		};
		editIcon.SetValue(Element.AutomationIdProperty, ProvideText(new WorkOrderAutomationIdsExtension { Text = "EditIcon" }));
		editIcon.SetValue(TintImage.TintColorProperty, GetResource("VcsBlue"));
		editLayout.Children.Add(editIcon);

		headerGrid.Children.Add(editLayout);
		cardLayout.Children.Add(headerGrid);

		// Details
		var detailGrid = new Grid
		{
			Padding = new Thickness(10.0, 0.0, 0.0, 0.0),
			ColumnSpacing = 0.0,
			VerticalOptions = LayoutOptions.Fill,
			RowSpacing = 0.0,
			Resources = detailResources
		};
		detailGrid.SetValue(VisualElement.BackgroundColorProperty, GetResource("VcsWhite"));
		detailGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.55, GridUnitType.Star)));
		detailGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(0.45, GridUnitType.Star)));
		for (int row = 0; row < 7; row++)
		{
			detailGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
		}

		var billedLabel = new Label();
		Grid.SetRow(billedLabel, 0);
		Grid.SetColumn(billedLabel, 1);
		billedLabel.SetValue(Element.AutomationIdProperty, ProvideText(new WorkOrderAutomationIdsExtension { Text = "LaborLine_BilledLabel" }));
		billedLabel.SetValue(VisualElement.BackgroundColorProperty, GetResource("VcsGreenDark"));
		billedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBilled"));
		billedLabel.Style = billedLabelStyle;
		billedLabel.Margin = new Thickness(0.0);
		billedLabel.SetValue(Label.TextProperty, ProvideText(new WorkOrderLocalizationExtension { Text = "LabelBilled" }));
		billedLabel.SetValue(Label.TextColorProperty, GetResource("VcsWhite"));
		detailGrid.Children.Add(billedLabel);

		HoursWorkedLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 0.0) };
		HoursWorkedLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_HoursWorkedLabel" }));
		Grid.SetRow(HoursWorkedLabel, 1);
		Grid.SetColumn(HoursWorkedLabel, 0);
		HoursWorkedLabel.SetBinding(Label.TextProperty, new Binding("HoursWorked", stringFormat: "WORKED: {0:#0.00} Hrs"));
		detailGrid.Children.Add(HoursWorkedLabel);

		BillingHoursLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 0.0) };
		BillingHoursLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_BillingHoursLabel" }));
		Grid.SetRow(BillingHoursLabel, 1);
		Grid.SetColumn(BillingHoursLabel, 1);
		BillingHoursLabel.SetBinding(Label.TextProperty, new Binding("BillingHours", stringFormat: "BILLING: {0:#0.00} Hrs"));
		detailGrid.Children.Add(BillingHoursLabel);

		var workOrderCodeLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 0.0) };
		Grid.SetRow(workOrderCodeLabel, 2);
		Grid.SetColumn(workOrderCodeLabel, 0);
		workOrderCodeLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_WorkOrdeCodeLabel" }));
		workOrderCodeLabel.SetBinding(Label.TextProperty, new Binding("WorkOrderCode",
			stringFormat: (string)ProvideText(new TimekeepingLocalizationExtension { Text = "WorkOrderCodeFormat" })));
		workOrderCodeLabel.Triggers.Add(CreateNoBillCodeMarginTrigger());
		detailGrid.Children.Add(workOrderCodeLabel);

		PayTypeLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 0.0) };
		PayTypeLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_PayTypeLabel" }));
		Grid.SetRow(PayTypeLabel, 2);
		Grid.SetColumn(PayTypeLabel, 1);
		PayTypeLabel.SetBinding(Label.TextProperty, new Binding("PayTypeDisplay",
			stringFormat: (string)ProvideText(new WorkOrderLocalizationExtension { Text = "PayTypeFormat" })));
		PayTypeLabel.Triggers.Add(CreateNoBillCodeMarginTrigger());
		detailGrid.Children.Add(PayTypeLabel);

		BillingCodeLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 0.0) };
		BillingCodeLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_BillingCodeLabel" }));
		Grid.SetRow(BillingCodeLabel, 3);
		Grid.SetColumn(BillingCodeLabel, 0);
		Grid.SetColumnSpan(BillingCodeLabel, 2);
		BillingCodeLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanDisplayLaborBillCode"));
		BillingCodeLabel.SetBinding(Label.TextProperty, new Binding("BillingCode",
			stringFormat: (string)ProvideText(new WorkOrderLocalizationExtension { Text = "BillingCodeFormat" })));
		detailGrid.Children.Add(BillingCodeLabel);

		DescriptionLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 0.0) };
		DescriptionLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_DescriptionLabel" }));
		Grid.SetRow(DescriptionLabel, 4);
		Grid.SetColumn(DescriptionLabel, 0);
		Grid.SetColumnSpan(DescriptionLabel, 2);
		DescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanDisplayLaborBillCode"));
		DescriptionLabel.SetBinding(Label.TextProperty, new Binding("Description",
			stringFormat: (string)ProvideText(new WorkOrderLocalizationExtension { Text = "BillingCodeDescriptionFormat" })));
		detailGrid.Children.Add(DescriptionLabel);

		JobSiteLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 12.0) };
		JobSiteLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_JobSiteLabel" }));
		Grid.SetRow(JobSiteLabel, 5);
		Grid.SetColumn(JobSiteLabel, 0);
		Grid.SetColumnSpan(JobSiteLabel, 2);
		JobSiteLabel.SetBinding(Label.TextProperty, new Binding("JobSiteName"));
		var jobSiteTrigger = new DataTrigger(typeof(Label))
		{
			Binding = new Binding("CanDisplayLaborBillCode"),
			Value = "false"
		};
		jobSiteTrigger.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0.0, 0.0, 0.0, 12.0) });
		JobSiteLabel.Triggers.Add(jobSiteTrigger);
		detailGrid.Children.Add(JobSiteLabel);

		PhaseCostTypeLabel = new Label { Margin = new Thickness(0.0, 12.0, 0.0, 12.0) };
		PhaseCostTypeLabel.SetValue(Element.AutomationIdProperty, ProvideText(new TimekeepingAutomationIdExtension { Text = "SingleTechLaborCell_PhaseCostTypeLabel" }));
		Grid.SetRow(PhaseCostTypeLabel, 3);
		Grid.SetColumn(PhaseCostTypeLabel, 0);
		Grid.SetColumnSpan(PhaseCostTypeLabel, 2);
		PhaseCostTypeLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsJobWorkOrder"));
		PhaseCostTypeLabel.SetBinding(Label.TextProperty, new Binding("PhaseCostType"));
		detailGrid.Children.Add(PhaseCostTypeLabel);

		var phaseRequiredLabel = new Label
		{
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Margin = new Thickness(0.0, 0.0, 0.0, 10.0),
			FontSize = 12.0
		};
		Grid.SetRow(phaseRequiredLabel, 6);
		Grid.SetColumn(phaseRequiredLabel, 0);
		Grid.SetColumnSpan(phaseRequiredLabel, 2);
		phaseRequiredLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPhaseSelectionRequired"));
		phaseRequiredLabel.SetValue(Label.TextColorProperty, GetResource("VcsRed700"));
		phaseRequiredLabel.SetValue(Label.FontFamilyProperty, GetResource("OpenSansRegular"));
		phaseRequiredLabel.SetValue(Label.TextProperty, ProvideText(new MaterialLocalizationExtension { Text = "SelectPhaseCostTypeMessage" }));
		detailGrid.Children.Add(phaseRequiredLabel);

		cardLayout.Children.Add(detailGrid);
		border.Content = cardLayout;
		View = border;
	}

	private static MultiTrigger CreateNoBillCodeMarginTrigger()
	{
		// Applies only when both CanViewAndEditLaborBillCode and IsJobWorkOrder are false, adding
		// a 12 bottom margin so the last visible row isn't flush with the card edge.
		var trigger = new MultiTrigger(typeof(Label));
		trigger.Conditions.Add(new BindingCondition { Binding = new Binding("CanViewAndEditLaborBillCode"), Value = "false" });
		trigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsJobWorkOrder"), Value = "false" });
		// Overrides the Thickness(0, 12, 0, 0) margin that the work order code and pay type labels
		// get by default.
		trigger.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0.0, 12.0, 0.0, 12.0) });
		return trigger;
	}

	/// <summary>
	/// Throws if the key is missing from the application resources or Application.Current is null,
	/// so this must run after app resources load.
	/// </summary>
	private static object GetResource(string key) => Application.Current!.Resources[key];

	/// <summary>
	/// Each call uses a new, empty service provider; the callers cast the result to string for use
	/// as a binding format string.
	/// </summary>
	private static object ProvideText(IMarkupExtension extension) =>
		extension.ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
}
