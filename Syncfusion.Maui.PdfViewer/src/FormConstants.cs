/*
 * Holds shared static defaults for form-field rendering: a background color, an item height, a
 * check box check size, and combo box list view height limits.
 */
using Syncfusion.Maui.PdfViewer;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    internal class FormConstants
    {
        internal static Color DefaultBackgroundColor = Color.FromRgba(204, 215, 255, 200);
        internal static double DefaultItemHeight = 14;
        internal static float DefaultCheckBoxCheckSize = 2f;
        internal static int MaxComboBoxListViewHeight = 160;
        internal static int MiniComboBoxListViewHeight = 80;
    }
}
