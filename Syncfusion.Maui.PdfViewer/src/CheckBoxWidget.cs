using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a CheckBox widget.
    /// </summary>
    internal class CheckBoxWidget : Widget
    {
        /// <summary>
        /// Gets or sets a value indicating whether the check box widget is checked.
        /// </summary>
        internal bool IsChecked { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxWidget"/> class.
        /// </summary>
        /// <param name="field">Form field</param>
        /// <param name="bounds">Bounds of the checkbox widget</param>
        /// <param name="pageIndex">Page index</param>
        internal CheckBoxWidget(FormField field, RectF bounds, int pageIndex) :
            base(field, bounds, pageIndex)
        {
        }
    }
}
