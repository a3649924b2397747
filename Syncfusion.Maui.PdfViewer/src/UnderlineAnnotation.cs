using System.Collections.Generic;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;
using Syncfusion.Pdf;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents annotation for modifying with Underline.
    /// </summary>
    public class UnderlineAnnotation : Annotation
    {
        #region Properties
        /// <summary>
        /// Get or set the text bounds of the markup annotation.
        /// </summary>
        internal List<RectF> TextBoundsCollection { get; set; }

        /// <summary>
        /// Indicates the rotation angle of the MarkUp annotation text.
        /// </summary>
        internal PdfPageRotateAngle Rotation { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UnderlineAnnotation"/> class.
        /// </summary>
        /// <param name="pageNumber">Indicates the page number of annotation.</param>
        /// <param name="textBoundsCollection">A collection of text bounds in the selection.</param>
        public UnderlineAnnotation(int pageNumber, List<RectF> textBoundsCollection)
        {
            this.PageNumber = pageNumber;
            // The annotation bounds are the union of the text rectangles, worked out before the
            // list is stored.
            this.SetBounds(ConversionUtil.GetBoundingBox(textBoundsCollection));
            // The list is kept as passed in, not copied, so later changes to it by the caller show
            // here.
            this.TextBoundsCollection = textBoundsCollection;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnderlineAnnotation"/> class.
        /// </summary>
        /// <param name="pageNumber">Indicates the page number of annotation.</param>
        /// <param name="textBoundsCollection">A collection of text bounds in the selection.</param>
        /// <param name="bounds">The Bounding rectangle of the annotation.</param>
        internal UnderlineAnnotation(int pageNumber, List<RectF> textBoundsCollection, RectF bounds)
        {
            this.PageNumber = pageNumber;
            this.TextBoundsCollection = textBoundsCollection;
            // Bounds are taken as given here and are not worked out from textBoundsCollection, so
            // the two can disagree.
            this.SetBounds(bounds);
        }

        #endregion
    }
}
