/*
 * Builds the task row in code as a five-row grid with code and description, a done switch or
 * billed badge, quantity and price, notes, an edit link and a divider, each bound to the row's
 * view model or to this cell.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Strings.Controls;
using IxroTra.Strings.XamlMarkupExtensions;

namespace IxroTra.Mobile.TaskModule.Views
{
    public partial class TaskListItemCell : ViewCell, IDisposable
    {
        private static T Resource<T>(string key)
        {
            // Looks only in application resources, so keys defined on a page are not found here.
            var value = Application.Current.Resources[key];
            // OnPlatform<T> resources convert implicitly to the current platform's value; a plain
            // cast would throw.
            if (value is OnPlatform<T> onPlatform)
            {
                return onPlatform;
            }
            // Throws if the resource is missing or is not T.
            return (T)value;
        }

        /// <summary>
        /// Sets TaskCell, DoneSwitchLayout, DoneSwitch and BilledLabel, which the done tap handler
        /// uses, and assigns View last, after the grid is built.
        /// </summary>
        private void InitializeComponent()
        {
            taskLandingItemCell = this;

            TaskCell = new Grid
            {
                RowSpacing = 3,
                ColumnSpacing = 0,
                Padding = new Thickness(15, 5, 15, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            TaskCell.AutomationId = new TaskAutomationIdsExtension { Text = nameof(TaskCell) }.ProvideValue(null).ToString();

            ////Cell Row Definitions
            TaskCell.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });    //0TaskCode, Done? switch
            TaskCell.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });    //1Quantity, Price
            TaskCell.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });    //2Notes
            TaskCell.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });    //3Edit
            TaskCell.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });    //4Separator

            ////Cell Column Definitions
            TaskCell.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(30, GridUnitType.Star) });
            TaskCell.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(55, GridUnitType.Star) });
            TaskCell.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(15, GridUnitType.Star) }); // 2Done? switch

            ////TaskCode - TaskDescription
            var row1Grid = new Grid { ColumnSpacing = 0 };
            row1Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row1Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Grid.SetRow(row1Grid, 0);
            Grid.SetColumn(row1Grid, 0);
            Grid.SetColumnSpan(row1Grid, 2);

            var taskCodeLabel = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Resource<Color>("BritetecGravelDark"),
                FontSize = 14,
                Padding = new Thickness(0, 0, 0, 5),
                Margin = new Thickness(0, 5, 0, 0)
            };
            Grid.SetColumn(taskCodeLabel, 0);
            taskCodeLabel.SetBinding(Label.TextProperty, "TaskItem.TaskCode");
            taskCodeLabel.AutomationId = new TaskAutomationIdsExtension { Text = "TaskNameCode" }.ProvideValue(null).ToString();
            row1Grid.Children.Add(taskCodeLabel);

            var taskDescriptionLabel = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.FromHex("#36393E"),
                FontSize = 14,
                LineBreakMode = LineBreakMode.WordWrap,
                Padding = new Thickness(0, 0, 0, 5),
                Margin = new Thickness(0, 5, 0, 0)
            };
            Grid.SetColumn(taskDescriptionLabel, 1);
            taskDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("TaskItem.TaskDescription", converter: Resource<IValueConverter>("StringNullOrEmptyToBooleanConverter")));
            taskDescriptionLabel.SetBinding(Label.TextProperty, new Binding("TaskItem.TaskDescription", stringFormat: " - {0}"));
            taskDescriptionLabel.AutomationId = new TaskAutomationIdsExtension { Text = "TaskNameDescription" }.ProvideValue(null).ToString();
            row1Grid.Children.Add(taskDescriptionLabel);

            TaskCell.Children.Add(row1Grid);

            ////Done? switch
            DoneSwitchLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 75
            };
            Grid.SetRow(DoneSwitchLayout, 0);
            Grid.SetColumn(DoneSwitchLayout, 2);
            DoneSwitchLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBilled", converter: Resource<IValueConverter>("BooleanNegatedConverter")));
            var doneTapGesture = new TapGestureRecognizer();
            doneTapGesture.Tapped += DoneSwitch_OnTapped;
            DoneSwitchLayout.GestureRecognizers.Add(doneTapGesture);

            DoneSwitch = new Switch
            {
                Margin = new Thickness(0, 5, 0, 0),
                InputTransparent = true,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Scale = .8,
                VerticalOptions = LayoutOptions.End
            };
            DoneSwitch.AutomationId = new TaskAutomationIdsExtension { Text = "DoneSwitch" }.ProvideValue(null).ToString();
            DoneSwitch.SetBinding(Switch.IsToggledProperty, "IsTaskCompleted", BindingMode.TwoWay);
            DoneSwitch.SetBinding(VisualElement.IsEnabledProperty, new Binding("CanMarkTaskDone", source: this));
            DoneSwitchLayout.Children.Add(DoneSwitch);
            TaskCell.Children.Add(DoneSwitchLayout);

            BilledLabel = new Label
            {
                BackgroundColor = Resource<Color>("BritetecGreenDark"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HeightRequest = 20,
                WidthRequest = 72,
                FontSize = 12,
                Margin = new Thickness(0.0, 0.0, -17.0, 0.0),
                FontFamily = Resource<string>("FiraSansBold"),
                Text = new WorkOrderLocalizationExtension { Text = "LabelBilled_AllCaps" }.ProvideValue(null).ToString(),
                TextColor = Resource<Color>("BritetecWhite")
            };
            Grid.SetRow(BilledLabel, 0);
            Grid.SetColumn(BilledLabel, 2);
            BilledLabel.AutomationId = new TaskAutomationIdsExtension { Text = nameof(BilledLabel) }.ProvideValue(null).ToString();
            BilledLabel.SetBinding(VisualElement.IsVisibleProperty, "IsBilled");
            TaskCell.Children.Add(BilledLabel);

            ////Quantity
            var quantityValueSpan = new Span { FontSize = 14 };
            quantityValueSpan.SetBinding(Span.TextProperty, "Quantity");
            var quantityLabel = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                TextColor = Resource<Color>("BritetecGravel"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.End,
                FontSize = 16,
                Padding = new Thickness(0, 0, 0, 5),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { FontSize = 14, Text = new TaskLocalizationExtension { Text = "Quantity" }.ProvideValue(null).ToString() },
                        quantityValueSpan
                    }
                }
            };
            Grid.SetRow(quantityLabel, 1);
            Grid.SetColumn(quantityLabel, 0);
            quantityLabel.AutomationId = new TaskAutomationIdsExtension { Text = "QuantityValue" }.ProvideValue(null).ToString();
            TaskCell.Children.Add(quantityLabel);

            ////Price
            var priceValueSpan = new Span { FontSize = 14 };
            priceValueSpan.SetBinding(Span.TextProperty, new Binding("SellPrice", converter: Resource<IValueConverter>("CurrencyNegativePatternConverter")));
            var priceLabel = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                TextColor = Resource<Color>("BritetecGravel"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.End,
                FontSize = 16,
                Padding = new Thickness(0, 0, 0, 5),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { FontSize = 14, Text = new TaskLocalizationExtension { Text = "Price" }.ProvideValue(null).ToString() },
                        priceValueSpan
                    }
                }
            };
            Grid.SetRow(priceLabel, 1);
            Grid.SetColumn(priceLabel, 1);
            priceLabel.SetBinding(VisualElement.IsVisibleProperty, "CanShowPrice");
            priceLabel.AutomationId = new TaskAutomationIdsExtension { Text = "PriceValue" }.ProvideValue(null).ToString();
            TaskCell.Children.Add(priceLabel);

            ////Notes
            var notesValueSpan = new Span { FontSize = 14 };
            notesValueSpan.SetBinding(Span.TextProperty, "TaskItem.TaskNotes");
            var notesLabel = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                TextColor = Resource<Color>("BritetecGravel"),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.End,
                FontSize = 16,
                Padding = new Thickness(0, 0, 0, 5),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { FontSize = 14, Text = new TaskLocalizationExtension { Text = "Notes" }.ProvideValue(null).ToString() },
                        notesValueSpan
                    }
                }
            };
            Grid.SetRow(notesLabel, 2);
            Grid.SetColumn(notesLabel, 0);
            Grid.SetColumnSpan(notesLabel, 3);
            notesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("TaskItem.TaskNotes", converter: Resource<IValueConverter>("StringNullOrEmptyToBooleanConverter")));
            notesLabel.AutomationId = new TaskAutomationIdsExtension { Text = "NoteValue" }.ProvideValue(null).ToString();
            TaskCell.Children.Add(notesLabel);

            #region Edit
            var optionsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(optionsLayout, 3);
            Grid.SetColumn(optionsLayout, 0);
            Grid.SetColumnSpan(optionsLayout, 3);
            optionsLayout.SetBinding(VisualElement.IsVisibleProperty, "TaskItem.IsFlatRate");

            var editLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };
            editLayout.AutomationId = new WorkOrderAutomationIdsExtension { Text = "EditLaborIconButton" }.ProvideValue(null).ToString();
            editLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HistoryNavigation", converter: Resource<IValueConverter>("BooleanNegatedConverter"), source: this));

            ////The command and its parameter come from this cell rather than from the task item.
            var editTapGesture = new TapGestureRecognizer();
            editTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("EditCommand", BindingMode.TwoWay, source: this));
            editTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("View.BindingContext", source: this));
            editLayout.GestureRecognizers.Add(editTapGesture);

            var editCell = new Label
            {
                FontFamily = Resource<string>("FiraSansRegular"),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Text = new WorkOrderLocalizationExtension { Text = "Edit_AllCaps" }.ProvideValue(null).ToString(),
                TextColor = Resource<Color>("BritetecBlue"),
                VerticalOptions = LayoutOptions.Center
            };
            editCell.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBilled", converter: Resource<IValueConverter>("BooleanNegatedConverter")));

            var editIcon = new SvgIcon
            {
                HeightRequest = 16,
                HorizontalOptions = LayoutOptions.Start,
                IconColor = Resource<Color>("BritetecBlue"),
                IconFilePath = "SvgFiles.edit.svg",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 16
            };
            editIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBilled", converter: Resource<IValueConverter>("BooleanNegatedConverter")));

            editLayout.Children.Add(editCell);
            editLayout.Children.Add(editIcon);
            optionsLayout.Children.Add(editLayout);
            TaskCell.Children.Add(optionsLayout);
            #endregion

            ////Separator
            var divider = new BoxView
            {
                HeightRequest = 1,
                Style = Resource<Style>("HorizontalDividerStyle")
            };
            Grid.SetRow(divider, 4);
            Grid.SetColumn(divider, 0);
            Grid.SetColumnSpan(divider, 3);
            TaskCell.Children.Add(divider);

            View = TaskCell;
        }
    }
}
