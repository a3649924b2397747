using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents an event raised when document loading fails.
    /// </summary>
    public class DocumentLoadFailedEventArgs : EventArgs
    {

        #region Properties
    
        /// <summary>
        /// Gets value to indicate that an error occurred while loading a document.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Gets value to indicate the error message.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets or sets value that decides whether to handle the current document loading failed error.
        /// </summary>
        public bool Handled { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The stream and byte parameters are accepted but not stored; only the exception and
        /// message reach handlers.
        /// </summary>
        internal void SetData(Exception exception, string errorMessage, System.IO.Stream? documentStream = null, byte[]? documentBytes = null)
        {
            Exception = exception;
            Message = errorMessage;
        }

        #endregion
    }
}
