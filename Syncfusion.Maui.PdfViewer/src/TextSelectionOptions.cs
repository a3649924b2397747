namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The class <see cref="TextSelectionOptions"/> to set the default selection and search.
    /// </summary>
    /// <remarks>Used to set the default search text and search options.</remarks>
    internal class TextSelectionOptions
    {
        /// <summary>
        /// Gets or sets the text for searching.
        /// </summary>
        public string? Text { get; set; }
    }
}
