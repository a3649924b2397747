using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Custom Button
    /// </summary>
    internal class MaterialIconButton : MaterialButton
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialIconButton"/> class.
        /// </summary>
        internal MaterialIconButton()
        {
            // A fixed 40 by 40 size with zero padding leaves the whole area to the glyph. The font
            // family must be registered under this alias for the icons to render.
            this.NormalTextColor = Color.FromRgb(73, 69, 79);
            this.Padding = 0;
            this.HeightRequest = 40;
            this.WidthRequest = 40;
            this.FontFamily = "MauiMaterialAssets";
        }

        #endregion
    }

    /// <summary>
    /// Custom button with text
    /// </summary>
    internal class MaterialTextButton : MaterialButton
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialTextButton"/> class.
        /// </summary>
        internal MaterialTextButton()
        {
            this.NormalTextColor = Color.FromRgb(103, 80, 164);
            // The bottom padding of 10 is larger than the top padding of 7, and there are 20 on
            // each side.
            this.Padding = new Thickness(20, 7, 20, 10);

        }

        #endregion
    }
}
