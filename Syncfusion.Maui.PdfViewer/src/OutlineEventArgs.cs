namespace Syncfusion.Maui.PdfViewer
{ 
    /// <summary>
    /// Represents event arguments for outline changes, containing information
    /// about the renamed and deleted bookmarks.
    /// </summary>
    internal class OutlineEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// Gets or Sets the bookmark that was renamed.
        /// </summary>
        internal string? RenamedBookmark {get; set;}

        /// <summary>
        /// Gets or Sets the bookmark that was deleted.
        /// </summary>
        internal string? DeletedBookmark { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlineEventArgs"/> class.
        /// </summary>
        /// <param name="renamedBookamrk">The bookmark that was renamed.</param>
        /// <param name="deletedBookmark">The bookmark that was deleted.</param>
        internal OutlineEventArgs(string? renamedBookamrk, string? deletedBookmark)
        {
            // Both values are stored as given and either may be null. Handlers need to check each
            // before use.
            this.RenamedBookmark = renamedBookamrk;
            this.DeletedBookmark = deletedBookmark;
        }

        #endregion
    }
}
