using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the class for circle annotation.  
    /// </summary>
    public class CircleAnnotation : ShapeAnnotation
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CircleAnnotation"/> class.
        /// </summary>
        /// <param name="bounds">THe bounds.</param>
        /// <param name="pageNumber">The page number.</param>
        public CircleAnnotation(RectF bounds, int pageNumber)
        {
            this.SetBounds(bounds);
            this.PageNumber = pageNumber;
        }

        /// <summary>
        /// Leaves PageNumber unset, so internal callers must assign the page themselves.
        /// </summary>
        internal CircleAnnotation(RectF bounds)
        {
            this.SetBounds(bounds);
        }

        #endregion
    }
}
