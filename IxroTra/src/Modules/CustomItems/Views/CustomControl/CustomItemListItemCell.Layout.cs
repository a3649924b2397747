/*
 * Builds in code the row view for one custom item: a prompt in the left column and, in the right
 * column, amount, alpha and date editors, each shown or hidden by bound flags on the binding
 * context. Colours and fonts come from application resources, and taps, focus and text events go
 * to handlers elsewhere in this partial class.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Platform;
using System.Collections.Generic;
using IxroTra.CustomControls;
using IxroTra.Effects;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.CustomItems.Views.CustomControl;

public partial class CustomItemListItemCell : ContentView
{
    // Named views this C# body builds (a XAML file would declare them).
    private Label AlphaDescription;
    private STMEntry AlphaDescriptionText;
    private Label AmountField;
    private STMEntry AmountValueText;
    private Label DisplayMaskLabel;
    private Label Prompt;
    private Label WorkDateMaskLabel;
    private BorderlessDatePicker WorkDatePicker;
    private Label WorkDateValue;
    /// <summary>
    /// Set to this at the start of InitializeComponent.
    /// </summary>
    private CustomItemListItemCell customItemListItemCell;

    private static object GetStaticResource(string key)
    {
        // Yields null when no application is running or the key is absent, so the property is then
        // set to null.
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }

    private static object ProvideMarkupValue(IMarkupExtension extension)
    {
        return extension.ProvideValue(null);
    }

    private void InitializeComponent()
    {
        customItemListItemCell = this;

        var booleanNegatedConverter = (IValueConverter)GetStaticResource("BooleanNegatedConverter");

        var rootGrid = new Grid
        {
            Padding = new Thickness(10, 0, 0, 0),
            BackgroundColor = Colors.White,
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(0.4, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.6, GridUnitType.Star))
            },
            ColumnSpacing = 10,
            RowDefinitions =
            {
                new RowDefinition(new GridLength(52)),
                new RowDefinition(new GridLength(1))
            },
            RowSpacing = 2
        };

        // Prompt
        Prompt = new Label
        {
            FontSize = 16,
            LineBreakMode = LineBreakMode.WordWrap,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(Prompt, 0);
        Grid.SetColumn(Prompt, 0);
        Prompt.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "PromptValue" }));
        Prompt.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        Prompt.SetBinding(Label.TextProperty, "Prompt");
        Prompt.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGravelMedium"));
        rootGrid.Children.Add(Prompt);

        // Amount
        var amountGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(amountGrid, 0);
        Grid.SetColumn(amountGrid, 1);
        amountGrid.SetBinding(VisualElement.IsVisibleProperty, "IsAmount");

        var amountHistoryLabel = new Label
        {
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(amountHistoryLabel, 0);
        amountHistoryLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        amountHistoryLabel.SetBinding(VisualElement.IsVisibleProperty, "HistoryNavigation");
        amountHistoryLabel.SetBinding(Label.TextProperty, "AmountValueForDisplay");
        amountHistoryLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        amountGrid.Children.Add(amountHistoryLabel);

        var amountEditGrid = new Grid();
        amountEditGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HistoryNavigation", converter: booleanNegatedConverter));

        AmountField = new Label
        {
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(AmountField, 0);
        AmountField.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        AmountField.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAmountFieldInEditMode", converter: booleanNegatedConverter));
        AmountField.SetBinding(Label.TextProperty, "AmountValueForDisplayWithNoZeros");
        AmountField.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        var amountFieldTap = new TapGestureRecognizer();
        amountFieldTap.Tapped += AmountField_Tapped;
        AmountField.GestureRecognizers.Add(amountFieldTap);
        amountEditGrid.Children.Add(AmountField);

        AmountValueText = new STMEntry
        {
            Keyboard = Keyboard.Numeric,
            Margin = new Thickness(-4, 5, 5, 0),
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Start
        };
        Grid.SetRow(AmountValueText, 0);
        AmountValueText.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "AmountValue" }));
        AmountValueText.Focused += AmountValueText_Focused;
        AmountValueText.SetValue(Entry.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        AmountValueText.TextChanged += AmountValueText_ValueChanged;
        AmountValueText.SetBinding(VisualElement.IsVisibleProperty, "IsAmountFieldInEditMode");
        AmountValueText.SetValue(Entry.TextColorProperty, GetStaticResource("BritetecGray"));
        AmountValueText.Unfocused += Handle_DisplayMask_Unfocused;
        AmountValueText.SetBinding(Entry.TextProperty, new Binding("AmountValue", BindingMode.TwoWay));
        AmountValueText.Effects.Add(new BorderlessEntryRoutingEffect());
        AmountValueText.Effects.Add(new NumericEntryAccessoryViewRoutingEffect());
        amountEditGrid.Children.Add(AmountValueText);
        amountGrid.Children.Add(amountEditGrid);

        DisplayMaskLabel = new Label
        {
            Margin = new Thickness(0, 0, 10, 0),
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(DisplayMaskLabel, 0);
        DisplayMaskLabel.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "DisplayMaskValueLabel" }));
        DisplayMaskLabel.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("BritetecWhite"));
        DisplayMaskLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        DisplayMaskLabel.SetBinding(VisualElement.IsVisibleProperty, "DisplayMaskPlaceHolder");
        DisplayMaskLabel.SetBinding(Label.TextProperty, "DisplayMaskWithZeros");
        DisplayMaskLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        var displayMaskTap = new TapGestureRecognizer();
        displayMaskTap.Tapped += Handle_DisplayMaskLabel_Tapped;
        DisplayMaskLabel.GestureRecognizers.Add(displayMaskTap);
        amountGrid.Children.Add(DisplayMaskLabel);
        rootGrid.Children.Add(amountGrid);

        // Alpha
        var alphaGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetColumn(alphaGrid, 1);
        alphaGrid.SetBinding(VisualElement.IsVisibleProperty, "IsAlpha");

        var alphaValueLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetColumn(alphaValueLayout, 0);
        alphaValueLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("Validation", converter: booleanNegatedConverter));

        var alphaHistoryLabel = new Label
        {
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        alphaHistoryLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        alphaHistoryLabel.SetBinding(VisualElement.IsVisibleProperty, "HistoryNavigation");
        alphaHistoryLabel.SetBinding(Label.TextProperty, "AlphaValue");
        alphaHistoryLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        alphaValueLayout.Children.Add(alphaHistoryLabel);

        AlphaDescriptionText = new STMEntry
        {
            Margin = new Thickness(-4, 5, 0, 0),
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MaxLength = 20,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        AlphaDescriptionText.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "AlphaDescription" }));
        AlphaDescriptionText.SetValue(Entry.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        AlphaDescriptionText.SetBinding(VisualElement.IsVisibleProperty, new Binding("HistoryNavigation", converter: booleanNegatedConverter));
        AlphaDescriptionText.SetBinding(Entry.TextProperty, "AlphaValue");
        AlphaDescriptionText.SetValue(Entry.TextColorProperty, GetStaticResource("BritetecGray"));
        AlphaDescriptionText.Effects.Add(new BorderlessEntryRoutingEffect());
        alphaValueLayout.Children.Add(AlphaDescriptionText);
        alphaGrid.Children.Add(alphaValueLayout);

        var alphaValidationGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetColumn(alphaValidationGrid, 0);
        alphaValidationGrid.SetBinding(VisualElement.IsVisibleProperty, "Validation");

        AlphaDescription = new Label
        {
            Margin = new Thickness(0, 0, 0, 0),
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(AlphaDescription, 0);
        AlphaDescription.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "AlphaDescription" }));
        AlphaDescription.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        AlphaDescription.SetBinding(Label.TextProperty, "AlphaDescription");
        AlphaDescription.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        alphaValidationGrid.Children.Add(AlphaDescription);

        var chevronLayout = new StackLayout
        {
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 50
        };
        Grid.SetRow(chevronLayout, 0);
        Grid.SetColumn(chevronLayout, 1);
        chevronLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HistoryNavigation", converter: booleanNegatedConverter));
        var editTap = new TapGestureRecognizer();
        editTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("EditCommand", BindingMode.TwoWay, source: this));
        editTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: this));
        chevronLayout.GestureRecognizers.Add(editTap);

        var chevronIcon = new TintImage
        {
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.Center,
            Source = "chevron_right.png",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 25
        };
        chevronIcon.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "ChevronIcon_CustomItemListItem" }));
        chevronIcon.SetValue(TintImage.TintColorProperty, GetStaticResource("BritetecGrayLight"));
        var chevronMargin = new OnPlatform<Thickness>
        {
            Platforms =
            {
                new On { Platform = new List<string> { "Android" }, Value = new Thickness(0, 5, 2, 0) },
                new On { Platform = new List<string> { "iOS", "UWP" }, Value = new Thickness(0, 3, 0, 0) }
            }
        };
        chevronIcon.Margin = chevronMargin;
        chevronLayout.Children.Add(chevronIcon);
        alphaValidationGrid.Children.Add(chevronLayout);
        alphaGrid.Children.Add(alphaValidationGrid);
        rootGrid.Children.Add(alphaGrid);

        // Date
        var dateGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetColumn(dateGrid, 1);
        dateGrid.SetBinding(VisualElement.IsVisibleProperty, "IsDate");

        WorkDatePicker = new BorderlessDatePicker
        {
            Margin = new Thickness(0, 0, 0, 0),
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(WorkDatePicker, 0);
        WorkDatePicker.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new WorkOrderAutomationIdsExtension { Text = "WorkDatePicker" }));
        WorkDatePicker.SetBinding(DatePicker.DateProperty, new Binding("DateValue", BindingMode.TwoWay));
        WorkDatePicker.SetValue(DatePicker.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        WorkDatePicker.SetValue(DatePicker.FormatProperty, ProvideMarkupValue(new CustomItemAutomationIdsExtension { Text = "DateTimeFormat" }));
        WorkDatePicker.SetBinding(VisualElement.IsVisibleProperty, new Binding("DateValueMaskPlaceHolder", converter: booleanNegatedConverter));
        WorkDatePicker.SetValue(DatePicker.TextColorProperty, GetStaticResource("BritetecGray"));
        dateGrid.Children.Add(WorkDatePicker);

        WorkDateValue = new Label
        {
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(WorkDateValue, 0);
        WorkDateValue.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        WorkDateValue.SetBinding(Label.TextProperty, "DateValueForDisplay");
        WorkDateValue.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        var dateValueTap = new TapGestureRecognizer();
        dateValueTap.Tapped += Handle_DateValue_Tapped;
        WorkDateValue.GestureRecognizers.Add(dateValueTap);
        var datePickerFocusedTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsFocused", source: WorkDatePicker),
            Value = true,
            Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
        };
        WorkDateValue.Triggers.Add(datePickerFocusedTrigger);
        dateGrid.Children.Add(WorkDateValue);

        WorkDateMaskLabel = new Label
        {
            FontSize = 16,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(WorkDateMaskLabel, 0);
        WorkDateMaskLabel.SetValue(Label.FontFamilyProperty, GetStaticResource("OpenSansRegular"));
        WorkDateMaskLabel.SetBinding(VisualElement.IsVisibleProperty, "DateValueMaskPlaceHolder");
        WorkDateMaskLabel.SetValue(Label.TextProperty, ProvideMarkupValue(new CustomItemLocalizationExtension { Text = "Work_date_Mask" }));
        WorkDateMaskLabel.SetValue(Label.TextColorProperty, GetStaticResource("BritetecGray"));
        var dateMaskTap = new TapGestureRecognizer();
        dateMaskTap.Tapped += Handle_DateValue_Tapped;
        WorkDateMaskLabel.GestureRecognizers.Add(dateMaskTap);
        dateGrid.Children.Add(WorkDateMaskLabel);

        var calendarLayout = new StackLayout
        {
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 50
        };
        Grid.SetRow(calendarLayout, 0);
        Grid.SetColumn(calendarLayout, 1);
        calendarLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HistoryNavigation", converter: booleanNegatedConverter));
        var calendarTap = new TapGestureRecognizer();
        calendarTap.Tapped += CalendarIcon_Tapped;
        calendarLayout.GestureRecognizers.Add(calendarTap);

        var calendarIcon = new TintImage
        {
            HeightRequest = 18,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Source = "calendar.png",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 18
        };
        Grid.SetColumn(calendarIcon, 1);
        calendarIcon.SetValue(Element.AutomationIdProperty, ProvideMarkupValue(new WorkOrderAutomationIdsExtension { Text = "CalendarIcon" }));
        calendarIcon.SetValue(TintImage.TintColorProperty, GetStaticResource("BritetecGrayLight"));
        calendarLayout.Children.Add(calendarIcon);
        dateGrid.Children.Add(calendarLayout);
        rootGrid.Children.Add(dateGrid);

        Content = rootGrid;
    }
}
