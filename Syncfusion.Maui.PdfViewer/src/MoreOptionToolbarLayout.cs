using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    internal class MoreOptionToolbarLayout : Border, IThemeElement
    {

        #region BindableProperty

        /// <summary>
        /// Defaults to #F7F2FB until the theme resource is set.
        /// </summary>
        private static readonly BindableProperty MoreOptionToolbarLayoutBackgroundColorProperty =
           BindableProperty.Create(nameof(MoreOptionToolbarLayoutBackgroundColor), typeof(Color), typeof(StampViewDialog), Color.FromArgb("#F7F2FB"), BindingMode.OneWay);

        internal Color MoreOptionToolbarLayoutBackgroundColor
        {
            get => (Color)GetValue(MoreOptionToolbarLayoutBackgroundColorProperty);
            set => SetValue(MoreOptionToolbarLayoutBackgroundColorProperty, value);
        }

        #endregion

        #region Constructor

        public MoreOptionToolbarLayout()
        {
            // Must come before Background is read so the themed color, not the registered default,
            // is copied.
            ApplyDynamicStyles();
            // Copied once; a later theme change updates the property but not this Background.
            Background = MoreOptionToolbarLayoutBackgroundColor;
            StrokeShape = new RoundRectangle { CornerRadius = 4 };
            Stroke = Brush.Transparent;
            // Black shadow at 30% opacity, offset 2,2 with radius 12, lifts the panel over the
            // page beneath.
            Shadow = new Shadow
            {
                Brush = Colors.Black,
                Offset = new Point(2, 2),
                Radius = 12,
                Opacity = 0.3f
            };
            // Vertical padding of 8 spaces the first and last entries from the rounded edges.
            Padding = new Microsoft.Maui.Thickness(0, 8, 0, 8);
        }

        #endregion
        #region Theme Methods

        /// <summary>
        /// Applies the dynamic styles for the MoreOptionToolbarLayout.
        /// </summary>
        private void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Applies theme changes for the MoreOptionToolbarLayout.
        /// </summary>
        /// <param name="oldTheme">The old theme name.</param>
        /// <param name="newTheme">The new theme name.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
            SetDynamicResource(MoreOptionToolbarLayoutBackgroundColorProperty, "SfPdfViewerMoreOptionToolbarLayoutBackgroundColor");
        }

        /// <summary>
        /// Applies common theme changes for the MoreOptionToolbarLayout.
        /// </summary>
        /// <param name="oldTheme">The old theme name.</param>
        /// <param name="newTheme">The new theme name.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
