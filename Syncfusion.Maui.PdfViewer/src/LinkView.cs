using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Link area on a page: either an external Uri or an in-document target described by a page
    /// number and an optional point.
    /// </summary>
    internal class LinkView : InteractiveElement
    {
        /// <summary>
        /// Gets or sets the Uri associated with the element.
        /// </summary>
        internal string? Uri
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the destination associated with the element.
        /// </summary>
        internal Point? Destination
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the destination page associated with the element.
        /// </summary>
        internal int DestinationPageNumber
        {
            get;
            set;
        }
    }
}
