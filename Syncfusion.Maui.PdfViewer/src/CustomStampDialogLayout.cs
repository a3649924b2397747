using Syncfusion.Maui.Core;
using Microsoft.Maui.Controls.Shapes;
#if ANDROID
using Android.Views.InputMethods;
#endif
namespace Syncfusion.Maui.PdfViewer
{
    internal class CustomStampDialogLayout
    {
        /// <summary>
        /// A grid container that holds a grid of colored ellipses for color selection.
        /// </summary>
		private Grid stampColor;

        /// <summary>
        /// A horizontal or vertical layout container used for arranging UI elements.
        /// </summary>
		private StackLayout layout;

        /// <summary>
        /// A round ellipse button representing the previously selected or default color option.
        /// </summary>
		private Ellipse? PreButton;

        /// <summary>
        /// Gets or sets the ellipse used to highlight the currently selected color button.
        /// </summary>
        internal Ellipse? selectedColorButtonHighlight;

        /// <summary>
        /// Gets or sets the custom stamp dialog Layout for mobile platforms.
        /// </summary>
        internal CustomStampDialogMobile? CustomStampMobile;

        /// <summary>
        /// Gets or sets the label used to display the custom stamp name or preview text.
        /// </summary>
        internal Label? CustomStampLabel { get; set; }

        /// <summary>
        /// Gets or sets the border container for the custom stamp label, with dynamic border, background, and shape visuals.
        /// </summary>
        internal Border? CustomStampBorder { get; set; }

        /// <summary>
        /// Gets or sets the input field where the user can enter custom stamp text or labels.
        /// </summary>
        internal CustomizedEntry? CustomEntry { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomStampDialogLayout"/> class with the specified dialog.
        /// </summary>
        /// <param name="customStampDialogMobile">The custom stamp dialog associated with this layout.</param>
        public CustomStampDialogLayout(CustomStampDialogMobile customStampDialogMobile)
        {
            this.CustomStampMobile = customStampDialogMobile;
        }

        /// <summary>
        /// Initializes or resets the dialog's UI elements to their default state.
        /// </summary>
        internal void InitializeDialog()
        {
            this.stampColor?.Children.Remove(selectedColorButtonHighlight);

            if (this.CustomStampBorder != null && this.CustomStampLabel != null && this.CustomEntry != null)
            {
                this.CustomStampLabel.Text = "Error";
                this.CustomStampBorder.Stroke = Color.FromArgb("#A007A3");
                this.CustomStampBorder.BackgroundColor = Color.FromArgb("#FADFFB");
                this.CustomStampLabel.TextColor = Color.FromArgb("#A007A3");
                this.CustomStampBorder.WidthRequest = 80;
                this.CustomEntry.Text = "";
            }

            if (this.PreButton != null)
            {
                this.PreButton.HeightRequest = 40;
                this.PreButton.WidthRequest = 40;
            }
        }

        /// <summary>
        /// Builds and returns the main layout container.
        /// </summary>
        /// <returns>The constructed Grid layout.</returns>
        internal Grid BuildStampLayout()
        {
            Grid grid = new Grid()
            {
                RowDefinitions = new RowDefinitionCollection()
                {
                  new RowDefinition { Height = GridLength.Auto },
                  new RowDefinition { Height = GridLength.Auto },
                  new RowDefinition { Height = GridLength.Auto }
                },
                Padding = new Thickness(0, 16, 0, 0),
                BackgroundColor = Color.FromArgb("#FFFFFF"),
            };

            layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            var roundRectangle = new RoundRectangle { CornerRadius = 4 };

            CustomStampBorder = new Border()
            {
                Stroke = Color.FromArgb("#A007A3"),
                BackgroundColor = Color.FromArgb("#FADFFB"),
                HeightRequest = 50,
                WidthRequest = 80,
                Margin = new Thickness(0, 40, 0, 40),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                StrokeThickness = 1,
                StrokeShape = roundRectangle
            };

            CustomStampLabel = new Label()
            {
                Text = "Error",
                CharacterSpacing = 0.1,
                FontSize = 28,
                FontAutoScalingEnabled = false,
                FontFamily = "Roboto",
                TextColor = Color.FromArgb("#A007A3"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Italic
            };

            CustomStampBorder.Content = CustomStampLabel;
            this.layout.Children.Add(CustomStampBorder);

            if (DeviceInfo.Current.Idiom == DeviceIdiom.Tablet || DeviceInfo.Current.Idiom == DeviceIdiom.Desktop)
            {
                Border border = new Border()
                {
                    Stroke = Color.FromArgb("#CAC4D0"),
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                    StrokeThickness = 1,
                    StrokeShape = roundRectangle
                };
                border.Content = this.layout;
                Grid.SetRow(border, 0);
                grid.Children.Add(border);
            }
            else
            {
                Grid.SetRow(this.layout, 0);
                grid.Children.Add(this.layout);
            }

            var textInputLayout = this.BuildTextInputLayout();
            Grid.SetRow(textInputLayout, 1);
            grid.Children.Add(textInputLayout);

            var colorGrid = this.BuildColorGrid();
            Grid.SetRow(colorGrid, 2);
            grid.Children.Add(colorGrid);

            return grid;
        }

        /// <summary>
        /// Handles the click event of a color highlight button.
        /// </summary>
        /// <param name="sender">The button clicked.</param>
        /// <param name="e">Event arguments.</param>
        private void ColorHighlightButton_Clicked(object sender, EventArgs e)
        {
            if (this.PreButton != null)
            {
                this.PreButton.HeightRequest = 40;
                this.PreButton.WidthRequest = 40;
            }

            this.PreButton = sender as Ellipse;

            if (selectedColorButtonHighlight == null)
            {
                selectedColorButtonHighlight = new Microsoft.Maui.Controls.Shapes.Ellipse
                {
                    WidthRequest = 40,
                    HeightRequest = 40,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Stroke = this.CustomStampMobile?.CustomStampDialogLayoutSelectedColorButtonHighlightColor,
                    StrokeThickness = 2
                };
            }

            if (sender is Ellipse ellipse)
            {
                ellipse.HeightRequest = 32;
                ellipse.WidthRequest = 32;
                this.CustomEntry?.Unfocus();
                ellipse.HorizontalOptions = LayoutOptions.Center;
                ellipse.VerticalOptions = LayoutOptions.Center;
                var column = Grid.GetColumn(ellipse);
                var row = Grid.GetRow(ellipse);
                Grid.SetColumn(selectedColorButtonHighlight, column);
                Grid.SetRow(selectedColorButtonHighlight, row);
                if (this.CustomStampBorder != null && this.CustomStampLabel != null)
                {
                    this.CustomStampBorder.Stroke = ellipse.Fill;
                    var fillColor = (ellipse?.Fill as SolidColorBrush)?.Color;
                    if (fillColor != null)
                    {
                        this.CustomStampBorder.BackgroundColor = this.GetLightenColor(fillColor, 0.85f);
                        this.CustomStampLabel.TextColor = fillColor;
                    }
                }
            }

            if (this.stampColor != null && selectedColorButtonHighlight.Parent == null)
            {
                this.stampColor?.Children.Add(selectedColorButtonHighlight);
            }
        }

        /// <summary>
        /// Gets a lightened version of the given color.
        /// </summary>
        /// <param name="color">The original color.</param>
        /// <param name="lighteningFactor">The factor by which to lighten the color.</param>
        /// <returns>A lightened <see cref="Color"/>.</returns>
        internal Color GetLightenColor(Color color, float lighteningFactor)
        {
            float red = color.Red;
            float green = color.Green;
            float blue = color.Blue;

            if (lighteningFactor < -1)
                lighteningFactor = -1.0f;
            else if (lighteningFactor > 1)
                lighteningFactor = 1.0f;

            if (lighteningFactor < 0)
            {
                lighteningFactor = 1 + lighteningFactor;
                red = red * lighteningFactor;
                green = green * lighteningFactor;
                blue = blue * lighteningFactor;
            }
            else
            {
                red = ((1 - red) * lighteningFactor) + red;
                green = ((1 - green) * lighteningFactor) + green;
                blue = ((1 - blue) * lighteningFactor) + blue;
            }

            return Color.FromRgba(red, green, blue, color.Alpha);
        }

        /// <summary>
        /// Builds the text input layout.
        /// </summary>
        /// <returns>A <see cref="SfTextInputLayout"/> for entering stamp text.</returns>
        private SfTextInputLayout BuildTextInputLayout()
        {
            SfTextInputLayout sfTextInputLayout = new SfTextInputLayout()
            {
                Margin = DeviceInfo.Current.Idiom == DeviceIdiom.Tablet ? new Thickness(0, 16, 0, 0) : new Thickness(0),
                ContainerBackground = Colors.Transparent,
                HeightRequest = 38,
                WidthRequest = 328,
                ShowHint = false,
                InputViewPadding = 0,
                ReserveSpaceForAssistiveLabels = false
            };

            var visualStateGroup = new VisualStateGroup
            {
                Name = "CommonStates",
                States =
                     {
                         new VisualState
                         {
                             Name = "Normal",
                             Setters =
                             {
                                 new Setter { Property = Border.StrokeProperty, Value = Color.FromArgb("#79747E") },
                             }
                         },
                         new VisualState
                         {
                             Name = "Focused",
                             Setters =
                             {
                                 new Setter { Property = Border.StrokeProperty, Value = Color.FromArgb("#6750A4") },
                             }
                         }

                     }
            };

            VisualStateManager.SetVisualStateGroups(sfTextInputLayout, new VisualStateGroupList { visualStateGroup });

            this.CustomEntry = new CustomizedEntry()
            {
                BackgroundColor = Colors.Transparent,
                Placeholder = SfPdfViewerResources.GetLocalizedString("Enter"),
                VerticalTextAlignment = TextAlignment.Center,
                ClearButtonVisibility = ClearButtonVisibility.Never,
                MaxLength = 24,
                FontSize = 16,
                TextColor = this.CustomStampMobile!.CustomStampDialogLayoutCustomEntryTextColor
            };

            this.CustomEntry.TextChanged += CustomEntry_TextChanged;
            this.CustomEntry.Focused += this.CustomEntry_Focused;
            sfTextInputLayout.Content = this.CustomEntry;

            return sfTextInputLayout;
        }

        /// <summary>
        /// Handles the focus event of the custom text entry.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Focus event arguments.</param>
        private void CustomEntry_Focused(object? sender, FocusEventArgs e)
        {
            if (e.IsFocused)
                ShowKeyboard();
            else HideKeyboard();
        }

        /// <summary>
        /// Shows the virtual keyboard for text input.
        /// </summary>
        public void ShowKeyboard()
        {
#if ANDROID
            if (this.CustomEntry?.Handler is { } handler &&
                handler.PlatformView is Android.Widget.TextView inputView)
            {
                this.ShowKeyboard(inputView);
            }
#else
            this.CustomEntry?.Focus();
#endif
        }

        /// <summary>
        /// Hides the virtual keyboard.
        /// </summary>
        public void HideKeyboard()
        {
#if ANDROID
            if (this.CustomEntry?.Handler is { } handler &&
                handler.PlatformView is Android.Widget.TextView inputView)
            {
                this.HideKeyboard(inputView);
            }
#else
            this.CustomEntry?.Unfocus();
#endif
        }

#if ANDROID
        private void ShowKeyboard(Android.Views.View inputView)
        {
            if (inputView.Context == null)
            {
                return;
            }

            using var inputMethodManager = (InputMethodManager?)inputView.Context.GetSystemService("input_method");
            inputMethodManager?.ShowSoftInput(inputView, ShowFlags.Implicit);
        }
#endif

#if ANDROID
        private void HideKeyboard(Android.Views.View inputView)
        {
            using var inputMethodManager = (InputMethodManager?)inputView.Context?.GetSystemService("input_method");
            if (inputMethodManager != null)
            {
                var windowToken = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
                Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.DecorView.ClearFocus();
            }
        }
#endif

        /// <summary>
        /// Handles text changed events in the custom entry.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Text changed event arguments.</param>
        private void CustomEntry_TextChanged(object? sender, TextChangedEventArgs e)
        {
            if (this.CustomStampLabel != null && this.layout != null && this.CustomStampBorder != null)
            {
                if (string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    this.CustomStampLabel.Text = "Error";
                }
                else
                {
                    this.CustomStampLabel.Text = e.NewTextValue;
                }

                double textWidth = MeasureTextWidth(this.CustomStampLabel.Text, this.CustomStampLabel.FontSize);

                double labelWidth = textWidth + 30;

                this.CustomStampBorder.WidthRequest = labelWidth;
                this.layout.WidthRequest = labelWidth;
            }
        }

        /// <summary>
        /// Measures the width of the specified text using the given font size.
        /// </summary>
        /// <param name="text">The text to measure.</param>
        /// <param name="fontSize">The font size used for measurement.</param>
        /// <returns>The measured text width.</returns>
        private double MeasureTextWidth(string text, double fontSize)
        {
            Size textSize = new();

            if (this.CustomStampLabel != null)
            {
                // Set the label text to measure its width
                this.CustomStampLabel.Text = text;
                // Measure the text size with infinite width and height constraints
                textSize = this.CustomStampLabel.Measure(double.PositiveInfinity, double.PositiveInfinity);
            }

            // Return only the width of the measured text
            return textSize.Width;
        }

        /// <summary>
        /// Builds the grid containing color selection buttons.
        /// </summary>
        /// <returns>A <see cref="Grid"/> containing color options.</returns>
        private Grid BuildColorGrid()
        {
            this.stampColor = new Grid
            {
                Margin = new Thickness(29, 20, 29, 0),
                HorizontalOptions = LayoutOptions.Center,
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto } },
                ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition() }
            };

            for (var row = 0; row < 2; row++)
            {
                for (int column = 0; column < 7; column++)
                {
                    var ellipse = new Microsoft.Maui.Controls.Shapes.Ellipse
                    {
                        Margin = new Thickness(2),
                        StrokeThickness = 0,
                        Stroke = Colors.Transparent,
                        HeightRequest = 40,
                        WidthRequest = 40,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                    };

                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.Tapped += ColorHighlightButton_Clicked;
                    ellipse.GestureRecognizers.Add(tapGestureRecognizer);
                    Grid.SetRow(ellipse, row);
                    Grid.SetColumn(ellipse, column);
                    int colorIndex = row * 7 + column;

                    switch (colorIndex)
                    {
                        case 0: ellipse.Fill = Color.FromArgb("#C10000"); break;
                        case 1: ellipse.Fill = Color.FromArgb("#089405"); break;
                        case 2: ellipse.Fill = Color.FromArgb("#A29C06"); break;
                        case 3: ellipse.Fill = Color.FromArgb("#A007A3"); break;
                        case 4: ellipse.Fill = Color.FromArgb("#07549A"); break;
                        case 5: ellipse.Fill = Color.FromArgb("#2E01B0"); break;
                        case 6: ellipse.Fill = Color.FromArgb("#986504"); break;
                        case 7: ellipse.Fill = Color.FromArgb("#15686A"); break;
                        case 8: ellipse.Fill = Color.FromArgb("#3D3D3D"); break;
                        case 9: ellipse.Fill = Color.FromArgb("#6C0B6E"); break;
                        case 10: ellipse.Fill = Color.FromArgb("#800404"); break;
                        case 11: ellipse.Fill = Color.FromArgb("#546B08"); break;
                        case 12: ellipse.Fill = Color.FromArgb("#613E09"); break;
                        case 13: ellipse.Fill = Color.FromArgb("#33076C"); break;
                        default: ellipse.Fill = Colors.Gray; break;
                    }

                    this.stampColor.Children.Add(ellipse);
                }
            }

            return this.stampColor;
        }
    }
}
