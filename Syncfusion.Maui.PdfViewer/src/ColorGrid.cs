/*
 * Builds a 5 by 8 palette of tappable rounded color tiles and turns a tap into a color choice for
 * the PDF viewer. The constructor applies theme resources, fills the color array, and then lays
 * out one tile per color in row-major order. A tap shrinks the chosen tile, restores the one
 * chosen before it, and moves a single shared ellipse highlight onto the tapped cell. It then
 * passes the tile's background color to the `ColorCommand` of whichever palette type is the
 * binding context, and hides any palette on the viewer that is still visible.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Themes;
using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
	/// Represents a grid for displaying a palette of colors.
	/// </summary>
    internal class ColorGrid : Grid, IThemeElement
    {
        #region Fields

        /// <summary>
        /// Filled by InitializeComponent with 40 colors, so the 8 per row layout fills the 5 rows
        /// exactly.
        /// </summary>
        private Color[] colors;

        /// <summary>
        /// Reassigned on every loop pass, so after construction it refers to the last tile created.
        /// </summary>
        internal Border CircleFrame;
        /// <summary>
        /// One ellipse shared by all tiles, created on the first tap and then moved from cell to
        /// cell.
        /// </summary>
        internal Ellipse SelectedColorButtonHighlight;

        /// <summary>
        /// The tile picked last, kept so the next tap can return it to the full 32 size.
        /// </summary>
        internal Border PreButton;

        /// <summary>
        /// Used only to hide palettes after a pick; every access goes through the null-conditional
        /// operator.
        /// </summary>
        internal SfPdfViewer pdfViewer;

        #endregion

        #region Bindable properties

        /// <summary>
        /// Identifies the ColorPaletteSelectedButtonStrokeColor bindable property.
        /// </summary>
        private static readonly BindableProperty ColorPaletteSelectedButtonStrokeColorProperty =
            BindableProperty.Create(nameof(ColorPaletteSelectedButtonStrokeColor), typeof(Color), typeof(ColorGrid), Colors.Black, BindingMode.TwoWay);

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the stroke color of the selected button in the color palette grid.
        /// </summary>
        internal Color ColorPaletteSelectedButtonStrokeColor
        {
            get
            {
                return (Color)GetValue(ColorPaletteSelectedButtonStrokeColorProperty);
            }
            set
            {
                SetValue(ColorPaletteSelectedButtonStrokeColorProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorGrid"/> class.
        /// </summary>
        internal ColorGrid(SfPdfViewer pdfviewer)
        {
            pdfViewer = pdfviewer;
            ApplyDynamicStyles();
            // Must run before the layout loop, because it is what assigns colors; without it the
            // null check skips the loop and the grid stays empty.
            InitializeComponent();
            this.HeightRequest = 180;
            this.WidthRequest = 280;
            this.HorizontalOptions = LayoutOptions.Center;
            this.VerticalOptions = LayoutOptions.Start;
            this.ColumnSpacing = 3;

            for (int i = 0; i < 5; i++)
            {
                this.RowDefinitions.Add(new RowDefinition());
            }
            for (int i = 0; i < 8; i++)
            {
                this.ColumnDefinitions.Add(new ColumnDefinition());
            }

            int row = 0, column = 0;

            if (colors != null)
            {
                foreach (var color in colors)
                {
                    this.CircleFrame = new Border
                    {
                        StrokeShape = new RoundRectangle
                        {
                            CornerRadius = new CornerRadius(20),
                        },
                        HeightRequest = 32,
                        WidthRequest = 32,
                        Stroke = Colors.Transparent,
                        BackgroundColor = color,
                        Padding = 2,
                    };

                    // Row-major placement: after the eighth tile the column reaches 8 and wraps,
                    // so the ninth color lands at column 0, row 1.
                    this.Add(this.CircleFrame, column, row);
                    column++;
                    if (column == 8)
                    {
                        column = 0;
                        row++;
                    }

                    // Each tile gets its own recognizer that shares one handler, so the handler
                    // uses the sender to tell which tile was tapped.
                    var tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.Tapped += OnCircleButtonTapped;
                    this.CircleFrame.GestureRecognizers.Add(tapGestureRecognizer);
                }
            }
        }

        private void OnCircleButtonTapped(object sender, EventArgs e)
        {
            // Runs before PreButton is replaced; if the same tile is tapped twice, it is restored
            // here and then shrunk again below.
            if (PreButton != null)
            {
                PreButton.HeightRequest = 32;
                PreButton.WidthRequest = 32;

                PreButton.StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(20)
                };
            }
            PreButton = sender as Border;

            // Initialize the selected color highlight
            if (SelectedColorButtonHighlight == null)
            {
                // Stroke is copied from ColorPaletteSelectedButtonStrokeColor when the ellipse is
                // created, not bound to it.
                SelectedColorButtonHighlight = new Ellipse();
                SelectedColorButtonHighlight.WidthRequest = 32;
                SelectedColorButtonHighlight.HeightRequest = 32;
                SelectedColorButtonHighlight.VerticalOptions = LayoutOptions.Center;
                SelectedColorButtonHighlight.HorizontalOptions = LayoutOptions.Center;
                SelectedColorButtonHighlight.Stroke = ColorPaletteSelectedButtonStrokeColor;
                SelectedColorButtonHighlight.StrokeThickness = 2;
            }

            var button = sender as Border;
            if (button != null)
            {
                // Shrinking from 32 to 24 and centering leaves a 4-unit gap on each side, so the
                // 32-unit ellipse in the same cell reads as a ring around the tile.
                button.HeightRequest = 24;
                button.WidthRequest = 24;

                button.StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(20)
                };

                button.HorizontalOptions = LayoutOptions.Center;
                button.VerticalOptions = LayoutOptions.Center;
                // These are the attached values set when the tile was added with Add(view, column,
                // row); copying them moves the highlight onto the same cell.
                int column = (int)button.GetValue(Grid.ColumnProperty);
                int row = (int)button.GetValue(Grid.RowProperty);
                SelectedColorButtonHighlight.SetValue(Grid.ColumnProperty, column);
                SelectedColorButtonHighlight.SetValue(Grid.RowProperty, row);

                // The checks are independent, and the color goes to whichever palette type is the
                // binding context. If none match, no command runs, but the highlight still moves.
                if (this.BindingContext is ColorPalette colorPalette)
                {
                    colorPalette.ColorCommand.Execute(button.BackgroundColor);
                }

                if (this.BindingContext is StrokeAndFillColorPalette strokeAndFillColorPalette)
                {
                    strokeAndFillColorPalette.ColorCommand.Execute(button.BackgroundColor);
                }

                if (this.BindingContext is FreeTextColorPalette freeTextColorPalette)
                {
                    freeTextColorPalette.ColorCommand.Execute(button.BackgroundColor);
                }
            }

            // Add SelectedColorButtonHighlight to the container
            if (SelectedColorButtonHighlight.Parent == null)
            {
                // Added once; on later taps only its attached row and column change.
                this.Add(SelectedColorButtonHighlight);
            }

            // Hiding every visible palette after a pick closes the picker, whichever palette hosts
            // this grid.
            if (pdfViewer?.ColorPalette != null && pdfViewer.ColorPalette.IsVisible)
            {
                pdfViewer.ColorPalette.IsVisible = false;
            }

            if (pdfViewer?.StrokeAndFillColorPalette != null && pdfViewer.StrokeAndFillColorPalette.IsVisible)
            {
                pdfViewer.StrokeAndFillColorPalette.IsVisible = false;
            }

            if (pdfViewer?.FreeTextColorPalette != null && pdfViewer.FreeTextColorPalette.IsVisible)
            {
                pdfViewer.FreeTextColorPalette.IsVisible = false;
            }
        }

        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Re-links the property to the theme resource key; an ellipse that already exists
            // keeps the stroke it copied when it was created.
            this.SetDynamicResource(ColorPaletteSelectedButtonStrokeColorProperty, "SfPdfViewerColorPaletteSelectedButtonStrokeColor");
        }

        /// <summary>
        /// Applies theme changes dynamically.
        /// </summary>
        /// <param name="oldTheme">theme value to be replaced.</param>
        /// <param name="newTheme">new theme value</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Initializes the theme resources.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            // Registers this grid with the theme system under the viewer's theme key.
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Only fills the color array. It creates no views, and the constructor loop depends on it
        /// having run first.
        /// </summary>
        private void InitializeComponent()
        {
            colors = new Color[]
            {
                Color.FromArgb("#FFFFFF"),
                Color.FromArgb("#DADADA"),
                Color.FromArgb("#B2B2B2"),
                Color.FromArgb("#909090"),
                Color.FromArgb("#707070"),
                Color.FromArgb("#525151"),
                Color.FromArgb("#383737"),
                Color.FromArgb("#060606"),
                Color.FromArgb("#FFA6A6"),
                Color.FromArgb("#FFDEA6"),
                Color.FromArgb("#FBFBA6"),
                Color.FromArgb("#A7FFAB"),
                Color.FromArgb("#A6FFF9"),
                Color.FromArgb("#ACA9FF"),
                Color.FromArgb("#E7A6FF"),
                Color.FromArgb("#FBA6FB"),
                Color.FromArgb("#FF0000"),
                Color.FromArgb("#FFA200"),
                Color.FromArgb("#F3F500"),
                Color.FromArgb("#03FF0F"),
                Color.FromArgb("#00FFEF"),
                Color.FromArgb("#1108FF"),
                Color.FromArgb("#B900FF"),
                Color.FromArgb("#F500F3"),
                Color.FromArgb("#D60000"),
                Color.FromArgb("#D68800"),
                Color.FromArgb("#CACC00"),
                Color.FromArgb("#00D60A"),
                Color.FromArgb("#00D6C9"),
                Color.FromArgb("#0800E0"),
                Color.FromArgb("#9B00D6"),
                Color.FromArgb("#CC00CA"),
                Color.FromArgb("#990000"),
                Color.FromArgb("#996100"),
                Color.FromArgb("#989900"),
                Color.FromArgb("#009907"),
                Color.FromArgb("#00998F"),
                Color.FromArgb("#060099"),
                Color.FromArgb("#6F0099"),
                Color.FromArgb("#990098"),
            };
        }
    }
}
