using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a radio button widget.
    /// </summary>
    internal class RadioButtonWidget : Widget
    {
        /// <summary>
        /// Gets the value of the radio button widget.
        /// </summary>
        internal string Value { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioButtonWidget"/> class.
        /// </summary>
        /// <param name="field">Form field</param>
        /// <param name="value">The value of the radio button widget</param>
        /// <param name="bounds">Bounds of the radio button widget</param>
        /// <param name="pageIndex">Page index</param>
        internal RadioButtonWidget(FormField field, string value, RectF bounds, int pageIndex) : base(field, bounds, pageIndex)
        {
            // Holds the document item value that SelectedItem is compared against.
            Value = value;
        }
    }
}
