namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Holds an icon value and its name for an annotation toolbar button; both may be null until
    /// set.
    /// </summary>
    internal class AnnotationButtonItem
    {
        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets the icon name.
        /// </summary>
        public string IconName { get; set; }
    }
}
