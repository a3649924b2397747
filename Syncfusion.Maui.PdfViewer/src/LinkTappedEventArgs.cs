#nullable disable
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Event which is throw on touch down of the hyper link.
    /// </summary>
    internal class LinkTappedEventArgs: System.EventArgs
    {

        #region Properties

        /// <summary>
        /// Gets or sets value that represent the link view.
        /// </summary>
        internal LinkView LinkView { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initiates the new Instance of <see cref="LinkTappedEventArgs" />
        /// </summary>
        /// <param name="linkView">Link view object</param>
        internal LinkTappedEventArgs(LinkView linkView)
        {
            // The link view is settable, so handlers may replace it after construction.
            this.LinkView = linkView;
        }

        #endregion
    }
}
