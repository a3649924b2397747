namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Contains the methods to navigate and clear the current search results.
    /// </summary>
    public class TextSearchResult
    {
        private TextSearchManager m_textSearchManager;

        /// <summary>
        /// Gets the total matches count.
        /// </summary>
        /// <value>
        /// The total matches count.
        /// </value>
        public int TotalMatchesCount { get; internal set; }

        /// <summary>
        /// Gets the index of the current match.
        /// </summary>
        /// <value>
        /// The index of the current match.
        /// </value>
        public int CurrentMatchIndex { get; internal set; } = -1;

        /// <summary>
        /// Negative one means no page has been parsed yet; Clear resets it to this value.
        /// </summary>
        internal int CurrentParsedPageIndex = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextSearchResult"/> class.
        /// </summary>
        /// <param name="textSearchManager">The search manager.</param>
        internal TextSearchResult(TextSearchManager textSearchManager)
        {
            m_textSearchManager = textSearchManager;
        }

        /// <summary>
        /// Moves the next match.
        /// </summary>
        public void GoToNextMatch()
        {
            // The manager is stepped first, then the local index. The index wraps from the last
            // match back to 0.
            m_textSearchManager.GoToNextMatch();
            if (CurrentMatchIndex < TotalMatchesCount - 1) 
                CurrentMatchIndex++;
            else
                CurrentMatchIndex = TotalMatchesCount > 0 ? 0 : -1;
        }

        /// <summary>
        /// Move to the previous match.
        /// </summary>
        public void GoToPreviousMatch()
        {
            m_textSearchManager.GoToPreviousMatch();
            // Wraps to TotalMatchesCount - 1. When there are no matches, that gives -1, the same
            // as the cleared state.
            if (CurrentMatchIndex > 0) 
                CurrentMatchIndex--;
            else
                CurrentMatchIndex = TotalMatchesCount - 1;
        }

        /// <summary>
        /// Clears the instance.
        /// </summary>
        public void Clear()
        {
            TotalMatchesCount = 0;
            CurrentMatchIndex = -1;
            CurrentParsedPageIndex = -1;
            m_textSearchManager.Clear();
        }
    }
}
