using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides data for the signature created event.
    /// </summary>
    public class SignatureCreatedEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets the signature stream created in the signature pad.
        /// </summary>
        public object Signature { get; private set; }

        #endregion
        
        #region Constructor

        internal SignatureCreatedEventArgs(object signature)
        {
            // Signature is typed as object, so receivers must cast it to the concrete stream type.
            Signature = signature;
        }

        #endregion
    }
}
