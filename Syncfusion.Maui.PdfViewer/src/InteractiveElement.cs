namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Interactive Form fields class implementation
    /// </summary>
    internal class InteractiveElement : Syncfusion.Maui.Core.SfView
    {
        /// <summary>
        /// Gets or sets the form field bounds of vertical text box in pdfviewer.
        /// </summary>
        internal Microsoft.Maui.Graphics.Rect UnscaledBounds { get; set; }

        /// <summary>
        /// Gets or sets the page number for the form field.
        /// </summary>
        internal int PageNumber { get; set; }
    }
}
