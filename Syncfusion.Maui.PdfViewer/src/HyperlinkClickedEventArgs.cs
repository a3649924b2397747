using System;

namespace Syncfusion.Maui.PdfViewer
{    
    /// <summary>
    /// Event which is throw on hyperlink clicked.
    /// </summary>
    public class HyperlinkClickedEventArgs : EventArgs
    {

        #region Properties       
        
        /// <summary>
        /// Gets value to indicate URI.
        /// </summary>
        public string Uri { get; internal set; }

        /// <summary>
        /// Gets or sets value that decides to handle the current hyper lick click scenario.
        /// </summary>
        public bool Handled{ get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initiates the new Instance of <see cref="HyperlinkClickedEventArgs" />
        /// </summary>
        /// <param name="uri">URI string value</param>
        internal HyperlinkClickedEventArgs(string? uri)
        {
            // The URI may be null; receivers should check it before opening it.
            Uri = uri;
        }

        #endregion

    }
}
