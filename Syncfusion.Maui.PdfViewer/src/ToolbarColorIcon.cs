/*
 * Draws one swatch of a color palette as a Border holding two 32-unit ellipses in the same grid
 * cell. The first is a circle filled with the given color; above it sits a hidden 2-unit ring that
 * marks the swatch as selected when it is made visible. Both stroke colors come from bindable
 * properties tied to theme resources, and they are read once while the ellipses are created. With
 * a null color no content is built, and FillEllipse and SelectionStroke stay null.
 */
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    internal class ToolbarColorIcon : Border, IThemeElement
    {
        #region Binding

        private static readonly BindableProperty ToolbarColorIconFillEllipseStrokeColorProperty =
     BindableProperty.Create(nameof(ToolbarColorIconFillEllipseStrokeColor), typeof(Color), typeof(ToolbarColorIcon), Color.FromArgb("#49454F"), BindingMode.OneWayToSource);

        private static readonly BindableProperty ToolbarColorIconSelectionStroketrokeColorProperty =
      BindableProperty.Create(nameof(ToolbarColorIconSelectionStroketrokeColor), typeof(Color), typeof(ToolbarColorIcon), Color.FromArgb("#1C1B1F"), BindingMode.OneWayToSource);

        #endregion

        #region Internal properties
        /// <summary>
        /// Holds the constructor's color, including null.
        /// </summary>
        internal Color Color {  get; set; }

        internal Ellipse FillEllipse { get; set; }

        internal Ellipse SelectionStroke { get; set; }

        internal Color ToolbarColorIconFillEllipseStrokeColor 
        { 
            get => (Color)GetValue(ToolbarColorIconFillEllipseStrokeColorProperty);
            set => SetValue(ToolbarColorIconFillEllipseStrokeColorProperty, value);
        }


        internal Color ToolbarColorIconSelectionStroketrokeColor
        {
            get => (Color)GetValue(ToolbarColorIconSelectionStroketrokeColorProperty);
            set => SetValue(ToolbarColorIconSelectionStroketrokeColorProperty, value);
        }
        #endregion

        #region Constructor.
        public ToolbarColorIcon(Color color = null)
        {
            // Theme resources are initialized before the stroke color properties are read below.
            this.ApplyDynamicStyles();
            this.Color = color;
            if (color != null)
            {
                Grid grid = new Grid();

                this.FillEllipse = new Ellipse();
                this.FillEllipse.Fill = color;
                this.FillEllipse.Stroke = this.ToolbarColorIconFillEllipseStrokeColor;
                // With a thickness of 0, the stroke color assigned above is not drawn.
                this.FillEllipse.StrokeThickness = 0;
                this.FillEllipse.HeightRequest = 32;
                this.FillEllipse.WidthRequest = 32;
                // These margins make each swatch take 42 by 64 units: 32 plus 5 on each side
                // across, and 32 plus 16 above and below in height.
                this.FillEllipse.Margin = new Thickness(5, 16, 5, 16);
                this.FillEllipse.HorizontalOptions = LayoutOptions.Center;
                this.FillEllipse.VerticalOptions = LayoutOptions.Center;

                grid.Children.Add(this.FillEllipse);

                this.SelectionStroke = new Ellipse();
                this.SelectionStroke.Stroke = this.ToolbarColorIconSelectionStroketrokeColor;
                this.SelectionStroke.StrokeThickness = 2;
                this.SelectionStroke.HeightRequest = 32;
                this.SelectionStroke.WidthRequest = 32;
                this.SelectionStroke.Margin = new Thickness(5, 16, 5, 16);
                this.SelectionStroke.HorizontalOptions = LayoutOptions.Center;
                this.SelectionStroke.VerticalOptions = LayoutOptions.Center;
                // Starts hidden; its size and margins match the fill circle, so the ring lies
                // exactly over it when shown.
                this.SelectionStroke.IsVisible = false;

                grid.Children.Add(this.SelectionStroke);

                Stroke = Brush.Transparent;
                Content = grid;
            }
        }

        void ApplyDynamicStyles()
        {
            this.InitializeThemeResources("SfPdfViewerTheme");
        }

        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Both properties use the same resource key, so the ring and the fill outline share
            // one theme color.
            SetDynamicResource(ToolbarColorIconFillEllipseStrokeColorProperty, "SfPdfViewerColorPaletteSelectedButtonStrokeColor");
            SetDynamicResource(ToolbarColorIconSelectionStroketrokeColorProperty, "SfPdfViewerColorPaletteSelectedButtonStrokeColor");
        }

        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion

    }
}
