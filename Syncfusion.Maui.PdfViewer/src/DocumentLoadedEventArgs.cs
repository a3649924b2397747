#nullable disable
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Event which is throw on document loaded..
    /// </summary>
    internal class DocumentLoadedEventArgs : System.EventArgs
    {

        #region Internal Properties

        /// <summary>
        /// Gets document height object.
        /// </summary>
        internal double DocumentHeight { get; private set; }

        /// <summary>
        /// Gets document width object.
        /// </summary>
        internal double DocumentWidth { get; private set; }
        
        /// <summary>
        /// Gets total Pages object.
        /// </summary>
        internal int TotalPagesParsed { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentLoadedEventArgs"/> class.
        /// </summary>
        /// <param name="documentWidth">The document width.</param>
        /// <param name="documentHeight">The document height.</param>
        /// <param name="totalPagesParsed">The total number of parsed pages.</param>
        internal DocumentLoadedEventArgs(double documentWidth, double documentHeight, int totalPagesParsed)
        {
            // The constructor routes through SetData so that an existing instance can be refilled
            // with the same three values later.
            SetData(documentWidth, documentHeight, totalPagesParsed);
        }

        #endregion

        #region public methods
        /// <summary>
        /// Set the values to the event object.
        /// </summary>
        /// <param name="documentWidth">The document width</param>
        /// <param name="documentHeight">The document height</param>
        /// <param name="totalPagesParsed">The total pages parsed</param>
        internal void SetData(double documentWidth, double documentHeight, int totalPagesParsed)
        {
            // Width and height are stored exactly as passed, with no validation, so zero or
            // negative sizes pass through unchanged.
            DocumentWidth = documentWidth;
            DocumentHeight = documentHeight;
            TotalPagesParsed = totalPagesParsed;
        }
        #endregion
    }
}
