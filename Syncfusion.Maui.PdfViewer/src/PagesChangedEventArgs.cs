#nullable disable
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Event which is throw on pages change.
    /// </summary>
    internal class PagesChangedEventArgs: System.EventArgs    {

        #region Internal Properties

        /// <summary>
        /// Get the current page numbers.
        /// </summary>
        internal System.Collections.Generic.List<int> CurrentPages { get; private set; }

        /// <summary>
        /// Gets or sets value that decides to handle the current page changed scenario.
        /// </summary>
        internal bool Handled { get;  set; }

        #endregion

        #region public methods
        /// <summary>
        /// Set the current page number in arguments.
        /// </summary>
        internal void SetData(System.Collections.Generic.List<int> currentPages = null)
        {
            CurrentPages = currentPages;
        }

        internal void ClearData()
        {
            // Pages are cleared only after a handler set Handled; otherwise the list and flag stay
            // as they were for the next reader.
            if (this.Handled)
            {
                // CurrentPages may be null when SetData was called without a list, hence the
                // null-conditional clear.
                this.CurrentPages?.Clear();
                this.Handled = false;
            }
        }
        #endregion
    }
}
