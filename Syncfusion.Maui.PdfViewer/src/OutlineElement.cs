using Syncfusion.Pdf.Parsing;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents an element within the outline view of a PDF viewer.
    /// </summary>
    public class OutlineElement
    {
        #region Fields

        /// <summary>
        /// Represents the bookmark associated with the <see cref="OutlineElement"/>.
        /// </summary>
        PdfBookmark? bookmark;

        /// <summary>
        /// Represents a read-only list of child elements within the <see cref="OutlineElement"/>.
        /// </summary>
        IReadOnlyList<OutlineElement>? children;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the title of the outline element.
        /// </summary>
        public string? Title { get; set; }

        /// <summary>
        /// Gets the collection of child outline elements.
        /// </summary>
        public IReadOnlyList<OutlineElement>? Children
        {
            // Children are built on first read and cached. Later changes to the bookmark's
            // children are not reflected.
            get
            {
                // With no bookmark, nothing is built and null is returned.
                if (children == null && bookmark != null)
                {
                    children = new List<OutlineElement>();

                    // The field needs this. because the loop variable shadows it. Each child wraps
                    // its own bookmark and builds its own children only when read.
                    foreach (PdfBookmark bookmark in this.bookmark)
                    {
                        ((List<OutlineElement>)children).Add(new OutlineElement(bookmark));
                    }

                    return children;
                }

                return children;
            }
        }

        /// <summary>
        /// Gets the index of the page associated with the element.
        /// </summary>
        internal int PageIndex { get; set; }

        /// <summary>
        /// Gets the destination within the document associated with the element.
        /// </summary>
        internal PointF Destination { get; set; }

        /// <summary>
        /// Gets or sets the PDF bookmark associated with the element.
        /// </summary>
        internal PdfBookmark? Bookmark { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlineElement"/> class.
        /// </summary>
        /// <param name="bookmark">The bookmark associated with this element.</param>
        internal OutlineElement(PdfBookmark bookmark)
        {
            this.bookmark = bookmark;
            Title = bookmark.Title;

            PdfLoadedPage? destinationPage;

            // A named destination takes precedence over the bookmark's direct destination. If
            // neither exists, PageIndex stays 0 and Destination stays (0, 0).
            if (bookmark.NamedDestination != null && bookmark.NamedDestination.Destination != null)
            {
                destinationPage = bookmark.NamedDestination.Destination.Page as PdfLoadedPage;
                this.PageIndex = bookmark.NamedDestination.Destination.PageIndex;
                // The destination location is copied as X and Y into a MAUI PointF, so the element
                // does not hold the PDF location object.
                this.Destination = new PointF(bookmark.NamedDestination.Destination.Location.X,
                    bookmark.NamedDestination.Destination.Location.Y);
            }
            else if (bookmark.Destination != null && bookmark.Destination != null)
            {
                destinationPage = bookmark.Destination.Page as PdfLoadedPage;
                this.PageIndex = bookmark.Destination.PageIndex;
                this.Destination = new PointF(bookmark.Destination.Location.X,
                    bookmark.Destination.Location.Y);
            }
        }

        #endregion
    }
}
