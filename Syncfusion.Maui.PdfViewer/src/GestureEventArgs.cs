namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents event that triggered when pointers are pressed, released or canceled.
    /// </summary>
    public class GestureEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets the pointer position.
        /// </summary>
        public Microsoft.Maui.Graphics.Point Position
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the page number of the current pointer position.
        /// </summary>
        public int PageNumber
        {
            // Stays -1 unless the viewer sets it, which marks a pointer that is not over any page.
            get;
            internal set;
        } = -1;

        /// <summary>
        /// Gets the position of the pointer on the current page of the PdfViewer.
        /// </summary>
        public Syncfusion.Drawing.PointF PagePosition
        {
            // (-1, -1) is the default position when the pointer does not map onto a page.
            get;
            internal set;
        } = new Syncfusion.Drawing.PointF(-1, -1);

        #endregion
    }
}
