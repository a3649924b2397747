using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The TextSearchProgressEventArgs is used to provide information about the search progress.
    /// </summary>
    public class TextSearchProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextSearchProgressEventArgs"/> class.
        /// </summary>
        /// <param name="searchResults">The search result.</param>
        internal TextSearchProgressEventArgs(TextSearchResult searchResults)
        {
            this.SearchResult = searchResults;
        }

        /// <summary>
        /// Gets the search results.
        /// </summary>
        public TextSearchResult SearchResult { get; internal set; }

        /// <summary>
        /// Gets the total pages searched.
        /// </summary>
        /// <value>
        /// The total pages searched.
        /// </value>
        public int TotalPagesSearched { get; internal set; }
    }
}
