using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Themes;

#if ANDROID
using Android.Views.InputMethods;
#elif IOS
using CoreGraphics;
#elif MACCATALYST
using UIKit;
#endif

#if ANDROID

using TextView = Android.Widget.TextView;

#endif
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a custom stamp dialog for PDF viewer that allows users to input a custom stamp.
    /// </summary>
    internal class CustomStampDialog : SemiTransparentBackgroundView, IThemeElement
    {


        #region Fields

        /// <summary>
        /// Represents the PDF viewer.
        /// </summary>
        private SfPdfViewer? pdfViewer;

        /// <summary>
        /// Represents an highlight to indentify the color selection.
        /// </summary>
        private Ellipse? selectedColorButtonHighlight;

        /// <summary>
        /// Represents low light the color button which was selected before.
        /// </summary>
        private Ellipse? preButton;

        /// <summary>
        /// Represents the style for the buttons of the custom stamp dialog.
        /// </summary>
        private Style? buttonIconStyle;

        /// <summary>
        /// Represents border view.
        /// </summary>
        Border border;

        /// <summary>
        /// Represents grid view.
        /// </summary>
        Grid grid;

        /// <summary>
        /// Represents create stamp grid view.
        /// </summary>
        Grid createStampGrid;

        /// <summary>
        /// Represents create stamp label.
        /// </summary>
        Label createStampLabel;

        /// <summary>
        /// Represents close button.
        /// </summary>
        MaterialIconButton closeButton;

        /// <summary>
        /// Represents the layout border.
        /// </summary>
        Border stackLayoutBorder;

        /// <summary>
        /// Represents the stack layout.
        /// </summary>
        StackLayout stackLayout;

        /// <summary>
        /// Represents the label border.
        /// </summary>
        Border labelBorder;

        /// <summary>
        /// Represents the label.
        /// </summary>
        Label label;

        /// <summary>
        /// Represents the input layout.
        /// </summary>
        SfTextInputLayout inputLayout;

        /// <summary>
        /// represents the custom entry.
        /// </summary>
        CustomizedEntry? customEntry;

        /// <summary>
        /// Represents the stamp color grid.
        /// </summary>
        Grid stampColorGrid;


        /// <summary>
        /// Represents the add button grid.
        /// </summary>
        Grid createButtonGrid;

        /// <summary>
        /// Represents the create button.
        /// </summary>
        Button createButton;
        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets a value indicating whether the stamp dialog is added to the content of the viewer.
        /// </summary>
        internal bool IsAddedInView { get; set; }
        #endregion

        #region Internal Events

        /// <summary>
        /// Event triggered when a custom stamp dialog is created.
        /// </summary>
        internal event EventHandler<CustomStampEventArgs>? CustomStampCreated;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomStampDialog"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PDF viewer to be associated with the custom stamp dialog.</param>
        internal CustomStampDialog(SfPdfViewer pdfviewer)
        {
            this.ApplyDynamicStyles();
            this.pdfViewer = pdfviewer;

            this.InitializeComponent();
            this.Content = border;
            this.PropertyChanged += StampDialogPropertyChanged ;
        }

        #endregion

        #region Private Event Handlers

        private async void StampDialogPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName == "IsVisible"||e.PropertyName == "Parent") && this.IsVisible)
            {
                await Task.Delay(250);
                this.customEntry?.Focus();
            }
            else if (e.PropertyName == "IsVisible" && !this.IsVisible)
            {
                InitializeDialog();
            }
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// Creates the views of the custom stamp dialog.
        /// </summary>
        internal void InitializeComponent()
        {
            buttonIconStyle = new Microsoft.Maui.Controls.Style(typeof(Microsoft.Maui.Controls.Button))
            {
                Setters = {
                        new Microsoft.Maui.Controls.Setter { Property = Microsoft.Maui.Controls.Button.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent },
                        new Microsoft.Maui.Controls.Setter { Property = Microsoft.Maui.Controls.Button.OpacityProperty, Value = 0.6 },
                        new Microsoft.Maui.Controls.Setter { Property = Microsoft.Maui.Controls.Button.PaddingProperty, Value = new Microsoft.Maui.Thickness(4) },
                        new Microsoft.Maui.Controls.Setter { Property = Microsoft.Maui.Controls.Button.BorderWidthProperty, Value = 0 },
                },
                Triggers = {
                        new Microsoft.Maui.Controls.Trigger(typeof(Microsoft.Maui.Controls.Button))
                        {
                            Property = Microsoft.Maui.Controls.Button.IsPressedProperty,
                            Value = true,
                            Setters =
                            {
                                new Microsoft.Maui.Controls.Setter{
                                        Property = Microsoft.Maui.Controls.Button.BackgroundColorProperty,
                                        Value = Color.FromArgb("#14000000"),
                                },
                            }
                        }
                    }
            };


            border = new Microsoft.Maui.Controls.Border
            {
                BackgroundColor = CustomStampDialogBackgroundColor,
                Stroke = Color.FromArgb("#33000000"),
                StrokeThickness = 1,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                {
                    CornerRadius = 20
                },
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
                HeightRequest = 462,
                WidthRequest = 376
            };

            grid = new Microsoft.Maui.Controls.Grid
            {
                BackgroundColor = CustomStampDialogBackgroundColor
            };
            grid.RowDefinitions.Add(new Microsoft.Maui.Controls.RowDefinition { Height = Microsoft.Maui.GridLength.Auto });
            grid.RowDefinitions.Add(new Microsoft.Maui.Controls.RowDefinition { Height = Microsoft.Maui.GridLength.Auto });
            grid.RowDefinitions.Add(new Microsoft.Maui.Controls.RowDefinition { Height = Microsoft.Maui.GridLength.Auto });
            grid.RowDefinitions.Add(new Microsoft.Maui.Controls.RowDefinition { Height = Microsoft.Maui.GridLength.Auto });
            grid.RowDefinitions.Add(new Microsoft.Maui.Controls.RowDefinition { Height = Microsoft.Maui.GridLength.Auto });

            createStampGrid = new Microsoft.Maui.Controls.Grid
            {
                BackgroundColor = CustomStampDialogCreateStampGridBackgroundColor,
                Margin = new Microsoft.Maui.Thickness(20, 20, 20, 15)
            };
            createStampGrid.ColumnDefinitions.Add(new Microsoft.Maui.Controls.ColumnDefinition { Width = Microsoft.Maui.GridLength.Auto }); // Label column
            createStampGrid.ColumnDefinitions.Add(new Microsoft.Maui.Controls.ColumnDefinition { Width = Microsoft.Maui.GridLength.Star }); // Close button column
            createStampLabel = new Microsoft.Maui.Controls.Label
            {
                Text = SfPdfViewerResources.GetLocalizedString("CreateStamps"),
                HeightRequest = 32,
                FontAutoScalingEnabled = false,
                TextColor = CustomStampDialogCreateStampLabelTextColor,
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Start,
                FontSize = 24,
                WidthRequest = 294,
                LineBreakMode = Microsoft.Maui.LineBreakMode.TailTruncation

            };

            closeButton = new Syncfusion.Maui.PdfViewer.MaterialIconButton
            {
                Text = "\uE70B",
                NormalTextColor = CustomStampDialogCloseButtonTextColor,
                FontSize = 24,
                Style = buttonIconStyle,
                FontAutoScalingEnabled = false,
                FontFamily = "MauiMaterialAssets",
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.End,
                Padding = new Microsoft.Maui.Thickness(4)
            };
            closeButton.Clicked += OnCloseClicked;
            Microsoft.Maui.Controls.Grid.SetColumn(createStampLabel, 0);
            Microsoft.Maui.Controls.Grid.SetColumn(closeButton, 1); // Close button in the second column
            createStampGrid.Children.Add(createStampLabel);
            createStampGrid.Children.Add(closeButton);
            stackLayoutBorder = new Microsoft.Maui.Controls.Border
            {
                WidthRequest = 328,
                HeightRequest = 134,
                Stroke = CustomStampStackLayoutBorderColor,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                {
                    CornerRadius = 8
                },
                StrokeThickness = 1,
            };

            stackLayout = new Microsoft.Maui.Controls.StackLayout
            {
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
            };
            labelBorder = new Microsoft.Maui.Controls.Border
            {
                Stroke = Color.FromArgb("#A007A3"),
                BackgroundColor = Color.FromArgb("#FADFFB"),
                HeightRequest = 50,
                WidthRequest = 80,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                {
                    CornerRadius = 4
                },
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Fill,
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Fill,
                StrokeThickness = 1,
            };

            label = new Microsoft.Maui.Controls.Label
            {
                Text = "Error",
                CharacterSpacing = 0.7 / 7,
                FontSize = 28,
                FontAutoScalingEnabled = false,
                TextColor = Color.FromArgb("#A007A3"),
                HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center,
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Fill,
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Fill,
                VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center,
                FontAttributes = Microsoft.Maui.Controls.FontAttributes.Bold
            };
            this.labelBorder.Content = this.label;
            this.stackLayout.Children.Add(labelBorder);
            this.stackLayoutBorder.Content = this.stackLayout;
            inputLayout = new Syncfusion.Maui.Core.SfTextInputLayout
            {
                ContainerBackground = Microsoft.Maui.Controls.Brush.Transparent,
                HeightRequest = 40,
                WidthRequest = 328,
                Margin = new Thickness(0, 16, 0, 0),
                ShowHint = false,
                InputViewPadding = new Microsoft.Maui.Thickness(0, 0, 0, 0),
                ReserveSpaceForAssistiveLabels = false,
            };

            Microsoft.Maui.Controls.VisualStateGroup commonStates = new Microsoft.Maui.Controls.VisualStateGroup
            {
                Name = "CommonStates"
            };

            Microsoft.Maui.Controls.VisualState normalState = new Microsoft.Maui.Controls.VisualState
            {
                Name = "Normal"
            };
            normalState.Setters.Add(new Microsoft.Maui.Controls.Setter { Property = Microsoft.Maui.Controls.Border.StrokeProperty, Value = CustomStampInputLayoutBorderNormalStateColor });

            Microsoft.Maui.Controls.VisualState focusedState = new Microsoft.Maui.Controls.VisualState
            {
                Name = "Focused"
            };
            focusedState.Setters.Add(new Microsoft.Maui.Controls.Setter { Property = Microsoft.Maui.Controls.Border.StrokeProperty, Value = CustomStampInputLayoutBorderFocusedStateColor });

            commonStates.States.Add(normalState);
            commonStates.States.Add(focusedState);

            Microsoft.Maui.Controls.VisualStateManager.SetVisualStateGroups(this.inputLayout, new Microsoft.Maui.Controls.VisualStateGroupList { commonStates });

            customEntry = new CustomizedEntry
            {
                Background = Microsoft.Maui.Controls.Brush.Transparent,
                TextColor = CustomStampDialogTextColor,
                Placeholder = SfPdfViewerResources.GetLocalizedString("Enter"),
                FontAutoScalingEnabled = false,
                PlaceholderColor = CustomStampDialogPlaceholderColor,
                VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center,
                ClearButtonVisibility = Microsoft.Maui.ClearButtonVisibility.Never,
                MaxLength = 24
            };

            customEntry.TextChanged += OnEntryTextChanged;
            customEntry.Focused += this.CustomEntry_Focused;

            this.inputLayout.Content = this.customEntry;

            stampColorGrid = new Microsoft.Maui.Controls.Grid
            {
                Margin = new Microsoft.Maui.Thickness(16, 12, 15, 0),
            };
            for (int count = 0; count < 2; count++)
            {
                stampColorGrid.RowDefinitions.Add(new Microsoft.Maui.Controls.RowDefinition { Height = Microsoft.Maui.GridLength.Auto });
            }
            for (int count = 0; count < 7; count++)
            {
                stampColorGrid.ColumnDefinitions.Add(new Microsoft.Maui.Controls.ColumnDefinition { Width = Microsoft.Maui.GridLength.Star });
            }
            int row = 0, column = 0;
            string[] stampColorStr = { "#C10000", "#089405", "#A29C06", "#A007A3", "#07549A", "#2E01B0", "#986504",
                                "#15686A", "#3D3D3D", "#6C0B6E", "#800404", "#546B08", "#613E09", "#33076C"};
            foreach (var colorString in stampColorStr)
            {
                Microsoft.Maui.Controls.Shapes.Ellipse ellipse = new Microsoft.Maui.Controls.Shapes.Ellipse
                {
                    Fill = new Microsoft.Maui.Controls.SolidColorBrush(Color.FromArgb(colorString)),
                    Margin = new Microsoft.Maui.Thickness(4),
                    HeightRequest = 40,
                    WidthRequest = 40
                };
                var tabGesture = new Microsoft.Maui.Controls.TapGestureRecognizer();
                ellipse.GestureRecognizers.Add(tabGesture);

                tabGesture.Tapped += ColorHighlightButton_Clicked;
                Microsoft.Maui.Controls.Grid.SetRow(ellipse, row);
                Microsoft.Maui.Controls.Grid.SetColumn(ellipse, column);
                this.stampColorGrid.Children.Add(ellipse);
                column++;
                if (column == 7)
                {
                    column = 0;
                    row++;
                }
            }

            createButtonGrid = new Microsoft.Maui.Controls.Grid
            {
                Margin = new Microsoft.Maui.Thickness(0, 20, 24, 0)
            };

            createButton = new Microsoft.Maui.Controls.Button
            {
                Text = SfPdfViewerResources.GetLocalizedString("Apply"),
                TextColor = CustomStampApplyButtonTextColor,
                FontSize = 14,
                Opacity = 4,
                Style = buttonIconStyle,
                FontAutoScalingEnabled = false,
                FontFamily = "Roboto",
                HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.End,
                VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.End,
                CornerRadius = 20,
                WidthRequest = 84,
                HeightRequest = 40,
                IsEnabled = true,
                LineBreakMode = Microsoft.Maui.LineBreakMode.TailTruncation
            };
            createButton.Clicked += OnApplyClicked;

            createButtonGrid.Children.Add(createButton);

            grid.Add(createStampGrid, 0, 0);
            grid.Add(stackLayoutBorder, 0, 1);
            grid.Add(inputLayout, 0, 2);
            grid.Add(stampColorGrid, 0, 3);
            grid.Add(createButtonGrid, 0, 4);

            this.border.Content = this.grid;
        }

        /// <summary>
        /// Initializes the custom stamp dialog.
        /// </summary>
        internal void InitializeDialog()
        {
            this.stampColorGrid?.Children.Remove(this.selectedColorButtonHighlight);
            if (this.labelBorder != null && this.label != null && this.customEntry != null)
            {
                if (!this.label.Text.Contains("Error"))
                {
                    this.label.Text = "Error";
                    this.label.FontSize = 28;
                    this.label.FontAutoScalingEnabled = false;
                    this.label.HorizontalTextAlignment = TextAlignment.Center;
                    this.label.HorizontalOptions = LayoutOptions.Fill;
                    this.label.VerticalOptions = LayoutOptions.Fill;
                    this.label.VerticalTextAlignment = TextAlignment.Center;
                    this.label.FontAttributes = FontAttributes.Bold;
                    this.label.TextColor = Color.FromArgb("#A007A3");
                    this.label.CharacterSpacing = 0.7 / 7;
                    this.labelBorder.Stroke = Color.FromArgb("#A007A3");
                    this.labelBorder.BackgroundColor = Color.FromArgb("#FADFFB");
                    this.labelBorder.WidthRequest = 80;
                    this.labelBorder.HeightRequest = 50;
                    this.labelBorder.StrokeShape = new RoundRectangle { CornerRadius = 4 };
                    this.labelBorder.HorizontalOptions = LayoutOptions.Fill;
                    this.labelBorder.VerticalOptions = LayoutOptions.Fill;
                    this.labelBorder.StrokeThickness = 1;
                    this.customEntry.Text = "";
                }
            }
            if (this.preButton != null)
            {
                this.preButton.HeightRequest = 40;
                this.preButton.WidthRequest = 40;
            }

        }

        #endregion
        #region Private Event Handlers


        /// <summary>
        /// Handles the focus and unfocus events of the custom input entry.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments containing information about the focus event.</param>
        private void CustomEntry_Focused(object? sender, FocusEventArgs e)
        {
            if (e.IsFocused)
                this.ShowKeyboard();
            else
                this.HideKeyboard();
        }

        /// <summary>
        /// Displays the keyboard by showing it in the input view associated with the custom input entry.
        /// </summary>
        public void ShowKeyboard()
        {
#if ANDROID
            if (this.customEntry?.Handler != null && (this.customEntry.Handler as IElementHandler)?.PlatformView is TextView platformView)
            {
                ShowKeyboard(platformView);
            }
#endif
        }

        /// <summary>
        /// Hides the keyboard.
        /// </summary>
        public void HideKeyboard()
        {
#if ANDROID
            if (this.customEntry?.Handler != null && (this.customEntry.Handler as IElementHandler)?.PlatformView is TextView platformView)
            {
                HideKeyboard(platformView);
            }
#endif
        }

#if ANDROID
        /// <summary>
        /// Displays the keyboard by showing it in the input view associated with the custom input entry.
        /// </summary>
        /// <param name="inputView">The input view to show the keyboard in.</param>
        private void ShowKeyboard(Android.Views.View? inputView)
        {
            if (inputView?.Context == null)
            {
                return;
            }
            using (Android.Views.InputMethods.InputMethodManager? imm = (Android.Views.InputMethods.InputMethodManager?)inputView?.Context?.GetSystemService(Android.Content.Context.InputMethodService))
            {
                imm?.ShowSoftInput(inputView, Android.Views.InputMethods.ShowFlags.Forced);
            }
        }
        private void HideKeyboard(Android.Views.View inputView)
        {
            using (Android.Views.InputMethods.InputMethodManager? inputMethod = (Android.Views.InputMethods.InputMethodManager?)inputView?.Context?.GetSystemService(Android.Content.Context.InputMethodService))
            {
                if (inputMethod != null)
                {
                    var token = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.CurrentFocus?.WindowToken;
                    inputMethod.HideSoftInputFromWindow(token, HideSoftInputFlags.None);
                    Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView.ClearFocus();

                }
            }
        }
#endif

        private void OnEntryTextChanged(object? sender, Microsoft.Maui.Controls.TextChangedEventArgs e)
        {
            if (this.label != null && this.labelBorder != null && this.stackLayout != null)
            {
                if (string.IsNullOrWhiteSpace(e?.NewTextValue))
                {
                    this.label.Text = "Error";
                }
                else
                {
                    this.label.Text = e!.NewTextValue;
                }

                double width = MeasureTextWidth(this.label.Text, this.label.FontSize);

                double finalWidth = width + 30;
                this.labelBorder.WidthRequest = finalWidth;
                this.stackLayout.WidthRequest = finalWidth;
            }
        }

        /// <summary>
        /// Measures the width of the given text string.
        /// </summary>
        /// <param name="text">The text to measure.</param>
        /// <param name="fontSize">The font size of the text.</param>
        /// <returns>The width of the text in device-independent units.</returns>
        private double MeasureTextWidth(string text, double fontSize)
        {
            if (this.label != null)
            {
                this.label.Text = text;
                this.label.FontSize = fontSize;
                return this.label.Measure(double.PositiveInfinity, double.PositiveInfinity).Width;
            }
            else
                return 0;
        }

        /// <summary>
        /// Handles the click event of the close button.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnCloseClicked(object? sender, EventArgs e)
        {
            this.pdfViewer!.AnnotationMode = AnnotationMode.None;
            this.HideKeyboard();
            this.customEntry?.Unfocus();
            this.pdfViewer?.OnCustomStampModalViewDisappearing(EventArgs.Empty);
            this.IsVisible = false;
        }

        /// <summary>
        /// Handles the click event of the apply button.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private void OnApplyClicked(object? sender, EventArgs e)
        {
            this.HideKeyboard();
            this.customEntry?.Unfocus();
            CustomStampEventArgs customStampEventArgs = new CustomStampEventArgs(this.labelBorder, this.label);
            this.CustomStampCreated?.Invoke(this, customStampEventArgs);
        }

        /// <summary>
        /// Invoked when highlight the selected color in custom stamp dialog.
        /// </summary>
        private void ColorHighlightButton_Clicked(object? sender, EventArgs e)
        {
            if (this.preButton != null)
            {
                this.preButton.HeightRequest = 40;
                this.preButton.WidthRequest = 40;
            }

            this.preButton = sender as Ellipse;

            if (this.selectedColorButtonHighlight == null)
            {
                this.selectedColorButtonHighlight = new Ellipse();
                this.selectedColorButtonHighlight.WidthRequest = 40;
                this.selectedColorButtonHighlight.HeightRequest = 40;
                this.selectedColorButtonHighlight.VerticalOptions = LayoutOptions.Center;
                this.selectedColorButtonHighlight.HorizontalOptions = LayoutOptions.Center;
                this.selectedColorButtonHighlight.Stroke = CustomStampSelectedColorButtonHighlightColor;
                this.selectedColorButtonHighlight.StrokeThickness = 2;
            }

            if (sender is Ellipse ellipse && this.labelBorder != null && this.label != null)
            {
                ellipse.HeightRequest = 32;
                ellipse.WidthRequest = 32;
                ellipse.HorizontalOptions = LayoutOptions.Center;
                ellipse.VerticalOptions = LayoutOptions.Center;
                int column = Grid.GetColumn(ellipse);
                int row = Grid.GetRow(ellipse);
                Grid.SetColumn(this.selectedColorButtonHighlight, column);
                Grid.SetRow(this.selectedColorButtonHighlight, row);

                this.labelBorder.Stroke = ellipse.Fill;

                Color? selectedColor = (ellipse?.Fill as SolidColorBrush)?.Color;
                if (selectedColor != null)
                {
                    this.labelBorder.BackgroundColor = GetLightenColor(selectedColor, 0.85f);
                    label.TextColor = selectedColor;
                }
            }
            if (this.selectedColorButtonHighlight!.Parent == null)
            {
                this.stampColorGrid?.Children.Add(this.selectedColorButtonHighlight);
            }
        }

        /// <summary>
        /// Returns the given color lightened, or darkened for a negative factor.
        /// </summary>
        /// <param name="color">The color to be lightened. It should be of type Microsoft.Maui.Graphics.Color.</param>
        /// <param name="lighteningFactor">The factor by which the color should be lightened.</param>
        internal Color GetLightenColor(Color color,float lighteningFactor)
        {
            var red = color.Red;
            var green = color.Green;
            var blue = color.Blue;

            if (lighteningFactor < -1)
                lighteningFactor = -1;
            else if (lighteningFactor > 1)
                lighteningFactor = 1;

            if (lighteningFactor < 0)
            {
                lighteningFactor = 1 + lighteningFactor;
                red = red * lighteningFactor;
                green = green * lighteningFactor;
                blue = blue * lighteningFactor;
            }
            else
            {
                red = (1f - red) * lighteningFactor + red;
                green = (1f - green) * lighteningFactor + green;
                blue = (1f - blue) * lighteningFactor + blue;
            }

            return Color.FromRgba(red, green, blue, color.Alpha);
        }
        #endregion
        #region Internal Properties

        /// <summary>
        /// Gets or sets the background color for custom stamp dialog.
        /// </summary>
        internal Color CustomStampDialogBackgroundColor
        {
            get { return (Color)GetValue(CustomStampDialogBackgroundColorProperty); }
            set { SetValue(CustomStampDialogBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background color for create stamp grid in custom stamp dialog.
        /// </summary>
        internal Color CustomStampDialogCreateStampGridBackgroundColor
        {
            get { return (Color)GetValue(CustomStampDialogCreateStampGridBackgroundColorProperty); }
            set { SetValue(CustomStampDialogCreateStampGridBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text color for custom stamp dialog.
        /// </summary>
        internal Color CustomStampDialogTextColor
        {
            get { return (Color)GetValue(CustomStampDialogTextColorProperty); }
            set { SetValue(CustomStampDialogTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the placeholder color for custom stamp dialog.
        /// </summary>
        internal Color CustomStampDialogPlaceholderColor
        {
            get { return (Color)GetValue(CustomStampDialogPlaceholderColorProperty); }
            set { SetValue(CustomStampDialogPlaceholderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the custom stamp stack layout border.
        /// </summary>
        internal Color CustomStampStackLayoutBorderColor
        {
            get { return (Color)GetValue(CustomStampStackLayoutBorderColorProperty); }
            set { SetValue(CustomStampStackLayoutBorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the custom stamp dialog create stamp label text.
        /// </summary>
        internal Color CustomStampDialogCreateStampLabelTextColor
        {
            get { return (Color)GetValue(CustomStampDialogCreateStampLabelTextColorProperty); }
            set { SetValue(CustomStampDialogCreateStampLabelTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the custom stamp dialog close button text.
        /// </summary>
        internal Color CustomStampDialogCloseButtonTextColor
        {
            get { return (Color)GetValue(CustomStampDialogCloseButtonTextColorProperty); }
            set { SetValue(CustomStampDialogCloseButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the custom stamp apply button text.
        /// </summary>
        internal Color CustomStampApplyButtonTextColor
        {
            get { return (Color)GetValue(CustomStampApplyButtonTextColorProperty); }
            set { SetValue(CustomStampApplyButtonTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the selected color button highlight color in custom stamp dialog.
        /// </summary>
        internal Color CustomStampSelectedColorButtonHighlightColor
        {
            get { return (Color)GetValue(CustomStampSelectedColorButtonHighlightColorProperty); }
            set { SetValue(CustomStampSelectedColorButtonHighlightColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the border when the input layout is in the normal state.
        /// </summary>
        internal Color CustomStampInputLayoutBorderNormalStateColor
        {
            get { return (Color)GetValue(CustomStampInputLayoutBorderNormalStateColorProperty); }
            set { SetValue(CustomStampInputLayoutBorderNormalStateColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the border when the input layout is in the focused state.
        /// </summary>
        internal Color CustomStampInputLayoutBorderFocusedStateColor
        {
            get { return (Color)GetValue(CustomStampInputLayoutBorderFocusedStateColorProperty); }
            set { SetValue(CustomStampInputLayoutBorderFocusedStateColorProperty, value); }
        }

        #endregion

        #region Theme

        /// <summary>
        /// Loads the theme resources of the PDF viewer for this dialog.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Binds the dialog colors to the theme resources when the control theme changes.
        /// </summary>
        /// <param name="oldTheme">The previous theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            SetDynamicResource(CustomStampDialogBackgroundColorProperty, "SfPdfViewerCustomStampDialogBackgroundColor");
            SetDynamicResource(CustomStampDialogCreateStampGridBackgroundColorProperty, "SfPdfViewerCustomStampDialogBackgroundColor");
            SetDynamicResource(CustomStampDialogTextColorProperty, "SfPdfViewerCustomStampDialogTextColor");
            SetDynamicResource(CustomStampApplyButtonTextColorProperty, "SfPdfViewerCustomStampApplyButtonTextColor");
            SetDynamicResource(CustomStampDialogCreateStampLabelTextColorProperty, "SfPdfViewerCustomStampDialogCreateStampLabelTextColor");
            SetDynamicResource(CustomStampDialogCloseButtonTextColorProperty, "SfPdfViewerCustomStampDialogCloseButtonTextColor");
            SetDynamicResource(CustomStampStackLayoutBorderColorProperty, "SfPdfViewerCustomStampStackLayoutBorderColor");
            SetDynamicResource(CustomStampSelectedColorButtonHighlightColorProperty, "SfPdfViewerCustomStampSelectedColorButtonHighlightColor");
            SetDynamicResource(CustomStampInputLayoutBorderNormalStateColorProperty, "SfPdfViewerCustomStampInputLayoutBorderNormalStateColor");
            SetDynamicResource(CustomStampInputLayoutBorderFocusedStateColorProperty, "SfPdfViewerCustomStampInputLayoutBorderFocusedStateColor");
            SetDynamicResource(CustomStampDialogPlaceholderColorProperty, "SfPdfViewerCustomStampDialogPlaceholderColor");
        }

        /// <summary>
        /// Invoked when the common theme changes.
        /// </summary>
        /// <param name="oldTheme">The previous theme.</param>
        /// <param name="newTheme">The new theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Defines the bindable property for the background color Of the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampDialogBackgroundColorProperty =
            BindableProperty.Create(nameof(CustomStampDialogBackgroundColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the background color for create stamp grid in the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampDialogCreateStampGridBackgroundColorProperty =
            BindableProperty.Create(nameof(CustomStampDialogCreateStampGridBackgroundColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#EEE8F4"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the text color Of the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampDialogTextColorProperty =
            BindableProperty.Create(nameof(CustomStampDialogTextColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the Create Stamp label text color in the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampDialogCreateStampLabelTextColorProperty =
            BindableProperty.Create(nameof(CustomStampDialogCreateStampLabelTextColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#1C1B1F"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the close button text color Of the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampDialogCloseButtonTextColorProperty =
            BindableProperty.Create(nameof(CustomStampDialogCloseButtonTextColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the apply button text color Of the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampApplyButtonTextColorProperty =
            BindableProperty.Create(nameof(CustomStampApplyButtonTextColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#6750A4"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the stroke color of the Stack layout in the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampStackLayoutBorderColorProperty =
            BindableProperty.Create(nameof(CustomStampStackLayoutBorderColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#CAC4D0"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the placeholder color of the Custom input entry in the custom stamp dialog..
        /// </summary>
        private static readonly BindableProperty CustomStampDialogPlaceholderColorProperty =
            BindableProperty.Create(nameof(CustomStampDialogPlaceholderColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#49454F"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the selected button highlight color in the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampSelectedColorButtonHighlightColorProperty =
            BindableProperty.Create(nameof(CustomStampSelectedColorButtonHighlightColor), typeof(Color), typeof(CustomStampDialog), Colors.Black, BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the normal state border color of the input layout in the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampInputLayoutBorderNormalStateColorProperty =
            BindableProperty.Create(nameof(CustomStampInputLayoutBorderNormalStateColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#79747E"), BindingMode.TwoWay);

        /// <summary>
        /// Defines the bindable property for the focused state border color of the input layout in the custom stamp dialog.
        /// </summary>
        private static readonly BindableProperty CustomStampInputLayoutBorderFocusedStateColorProperty =
            BindableProperty.Create(nameof(CustomStampInputLayoutBorderFocusedStateColor), typeof(Color), typeof(CustomStampDialog), Color.FromArgb("#6750A4"), BindingMode.TwoWay);
        #endregion
    }
}
