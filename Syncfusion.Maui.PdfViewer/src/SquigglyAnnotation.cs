using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a squiggly text markup annotation that supersedes the squiggly annotation of PdfViewer library. 
    /// Using this annotation type, you can add squiggly text markup annotation at run-time to the PdfViewer control and can process it in events. 
    /// </summary>
    public class SquigglyAnnotation : Annotation
    {
        #region Internal Properties

        /// <summary>
        /// Gets the rectangles of the "squiggly" text markup annotation.
        /// </summary>
        internal List<RectF> TextBoundsCollection { get; set; }

        /// <summary>
        /// Gets the rotation angle to be applied before rendering the squiggly text markup annotation.
        /// </summary>
        internal PdfPageRotateAngle Rotation { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SquigglyAnnotation"/> class.
        /// </summary>
        /// <param name="pageNumber">The page number of the PDF page.</param>
        /// <param name="textBoundsCollection">The bounds of the squiggly text markup annotation.</param>
        public SquigglyAnnotation(int pageNumber, List<RectF> textBoundsCollection)
        {
            // The overall bounds are the box enclosing every text rectangle.
            PageNumber = pageNumber;
            // The enclosing box is computed before the list is stored, and the list is kept by
            // reference, not copied.
            SetBounds(ConversionUtil.GetBoundingBox(textBoundsCollection));
            TextBoundsCollection = textBoundsCollection;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SquigglyAnnotation"/> class.
        /// </summary>
        /// <param name="pageNumber">The page number of the PDF page.</param>
        /// <param name="textBoundsCollection">The bounds of the squiggly text markup annotation.</param>
        /// <param name="bounds">The bounds of the squiggly text markup annotation.</param>
        internal SquigglyAnnotation(int pageNumber, List<RectF> textBoundsCollection, RectF bounds)
        {
            PageNumber = pageNumber;
            TextBoundsCollection = textBoundsCollection;
            // The bounds are given explicitly and are not checked against the text rectangles.
            SetBounds(bounds);
        }

        #endregion
    }
}
