using System;

#nullable disable
namespace Syncfusion.Maui.PdfViewer
{    
    /// <summary>
    /// Event arguments for the Password needed event.
    /// </summary>
    public class PasswordRequestedEventArgs : System.EventArgs
    {

        #region public properties

        /// <summary>
        /// Gets or sets value that represent the password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to handle the current password provide request or not.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Get the password requested document name
        /// </summary>
        internal object DocumentSource { get; set; }
        
        /// <summary>
        /// Holds the load failure that caused the password request; cleared by Unload.
        /// </summary>
        internal System.Exception Exception { get; set; }
        #endregion

        #region public methods

        internal void Unload()
        {
            // Dropping both references after the request is answered keeps the document source
            // from being held by these arguments.
            this.DocumentSource = null;
            this.Exception = null;
        }

        #endregion
        
    }
}
