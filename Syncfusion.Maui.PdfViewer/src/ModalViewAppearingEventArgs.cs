namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Contains information about appearing modal view of annotation and form field.
    /// </summary>
    public class ModalViewAppearingEventArgs
    {
        #region  Properties

        /// <summary>
        /// Gets or sets a value that decides whether to allow the modal view opening or not.
        /// </summary>
        public bool Cancel { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal so that only the library raises modal view events; Cancel defaults to false,
        /// which lets the view open.
        /// </summary>
        internal ModalViewAppearingEventArgs()
        {
        }

        #endregion
    }
}
