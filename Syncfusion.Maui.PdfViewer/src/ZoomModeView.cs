/*
 * Rounded, shadowed container whose background comes from the theme key
 * "SfPdfViewerPageLayoutViewBackgroundColor", bound to a private bindable property that falls back
 * to a fixed default color. The constructor loads the theme resources before it copies that
 * property into Background once.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    internal class ZoomModeView : Border, IThemeElement
    {
        internal ZoomModeView()
        {
            // Must run before Background is read, or the property would still hold only its
            // default color.
            ApplyDynamicStyles();
            this.Background = ZoomModeViewBackgroundColor;
            RoundRectangle roundRectangle = new RoundRectangle();
            roundRectangle.CornerRadius = 4;
            this.Stroke = Brush.Transparent;
            this.StrokeShape = roundRectangle;
            this.Shadow = new Microsoft.Maui.Controls.Shadow()
            {
                Brush = Colors.Black,
                Offset = new Point(2, 2),
                Radius = 12,
                Opacity = 0.3f,
            };
            this.Padding = new Thickness(0, 8);
        }

        /// <summary>
        /// Backs Background only through the copy made in the constructor.
        /// </summary>
        internal Color ZoomModeViewBackgroundColor
        {
            get => (Color)this.GetValue(ZoomModeViewBackgroundColorProperty);
            set => this.SetValue(ZoomModeViewBackgroundColorProperty, value);
        }

        private void ApplyDynamicStyles()
        {
            this.InitializeThemeResources("SfPdfViewerTheme");
            SetDynamicResource(ZoomModeViewBackgroundColorProperty, "SfPdfViewerPageLayoutViewBackgroundColor");
        }

        /// <summary>
        /// Re-binds the property to the same key after a control theme change.
        /// </summary>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            SetDynamicResource(ZoomModeViewBackgroundColorProperty, "SfPdfViewerPageLayoutViewBackgroundColor");
        }

        /// <summary>
        /// Common theme changes need no handling here.
        /// </summary>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        private static readonly BindableProperty ZoomModeViewBackgroundColorProperty =
         BindableProperty.Create("ZoomModeViewBackgroundColor", typeof(Color), typeof(StampViewDialog), Color.FromArgb("#F7F2FB"));
    }
}
