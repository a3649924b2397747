using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Utility methods for converting coordinates, rotation angles, and rectangles.
    /// </summary>
    internal class ConversionUtil
    {
        #region Methods 
        /// <summary>
        /// Converts a client point to page point.
        /// </summary>
        /// <param name="clientPoint">The point to be converted.</param>
        /// <param name="pageNumber">The page number where the point is located.</param>
        /// <param name="scrollViewContentSize">The content size of the scroll view.</param>
        /// <param name="documentViewHeight">The height of the document view.</param>
        /// <param name="viewPortManager">The viewport manager containing the viewport information.</param>
        /// <param name="pageSizeFactor">The page size factor used for zooming and scaling.</param>
        /// <param name="pageLayoutMode">The page layout mode of the PDF viewer.</param>
        /// <returns>The converted page point.</returns>
        internal static PointF ConvertClientPointToPagePoint(
            PointF clientPoint,
            int pageNumber,
            Microsoft.Maui.Graphics.Size scrollViewContentSize,
            double documentViewHeight,
            ViewportManager viewPortManager,
            double pageSizeFactor,
            PageLayoutMode pageLayoutMode)
        {
            // A non-positive page number or missing page bounds yields (-1, -1), which callers can
            // treat as "no page point"; page numbers are 1-based while the bounds dictionary keys
            // are 0-based.
            if (pageNumber <= 0 || viewPortManager.PagesBoundsInfo == null)
            {
                return new PointF(-1, -1);
            }

            double hOffset = viewPortManager.HorizontalOffset;
            double vOffset = viewPortManager.VerticalOffset;
            Dictionary<int, Rect> pagesBound = viewPortManager.PagesBoundsInfo;
            // Throws KeyNotFoundException when the page number is beyond the pages held in the
            // bounds dictionary.
            var pageBounds = pagesBound[pageNumber - 1];			
            // In single page layout only one page is shown at a time, so its stored top is ignored
            // and the page is treated as starting at the top of the content.
            if(pageLayoutMode == PageLayoutMode.Single)
              pageBounds.Y = 0;     
            // Page bounds are in scaled units; dividing by the size factor brings the page's top
            // into the same units as the unzoomed page point.
            double pageOffset = pageBounds.Top / pageSizeFactor;
            // When the zoomed page is narrower than the content it is centred, so half the spare
            // width is removed before scaling; the clamp keeps this at zero once the page is wider
            // than the content.
            double xOffset = (scrollViewContentSize.Width - (pageBounds.Width * viewPortManager.ZoomFactor)) / 2;
            xOffset = Math.Max(xOffset, 0);
            // Same centring for height, using the whole document height: content 1000 high,
            // document 400 at zoom 2 gives (1000 - 800) / 2 = 100.
            double yOffset = (scrollViewContentSize.Height - (documentViewHeight * viewPortManager.ZoomFactor)) / 2;
            yOffset = Math.Max(yOffset, 0);
            // Client to page: remove centring, add scroll offset, then undo both size factor and
            // zoom. With offset 0, scroll 50, factor 0.5, zoom 2, client x 100 gives (100 + 50) /
            // 1 = 150.
            double x = ((clientPoint.X - xOffset + hOffset) / (pageSizeFactor * viewPortManager.ZoomFactor));
            double y = ((clientPoint.Y - yOffset + vOffset) / (pageSizeFactor * viewPortManager.ZoomFactor)) - pageOffset;
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Converts a page point to client point.
        /// </summary>
        /// <param name="pagePoint">The page point to convert.</param>
        /// <param name="pageNumber">The page number of the point.</param>
        /// <param name="scrollViewContentSize">The content size of the scroll view.</param>
        /// <param name="documentViewHeight">The height of the document view.</param>
        /// <param name="viewPortManager">The viewport manager object.</param>
        /// <param name="pageSizeFactor">The page size factor.</param>
        /// <returns>The converted client point.</returns>
        internal static PointF ConvertPagePointToClientPoint(
            PointF pagePoint,
            int pageNumber,
            Microsoft.Maui.Graphics.Size scrollViewContentSize,
            double documentViewHeight,
            ViewportManager viewPortManager,
            double pageSizeFactor)
        {
            if (pageNumber <= 0 || viewPortManager.PagesBoundsInfo == null)
            {
                return new PointF(-1, -1);
            }

            double hOffset = viewPortManager.HorizontalOffset;
            double vOffset = viewPortManager.VerticalOffset;
            Dictionary<int, Rect> pagesBound = viewPortManager.PagesBoundsInfo;
            var pageBounds = pagesBound[pageNumber - 1];
            // Unlike the client to page direction, this one reads the single page flag from the
            // viewport manager rather than taking a layout mode argument.
            double pageOffset = viewPortManager.IsSinglePageView ? 0 : pageBounds.Top / pageSizeFactor;
            double xOffset = (scrollViewContentSize.Width - (pageBounds.Width * viewPortManager.ZoomFactor)) / 2;
            xOffset = Math.Max(xOffset, 0);
            double yOffset = (scrollViewContentSize.Height - (documentViewHeight * viewPortManager.ZoomFactor)) / 2;
            yOffset = Math.Max(yOffset, 0);
            // Exact inverse of the client to page mapping: scale up by size factor and zoom, then
            // subtract scroll and add centring.
            double x = ((pagePoint.X * pageSizeFactor) * viewPortManager.ZoomFactor) - hOffset + xOffset;
            double y = (((pagePoint.Y + pageOffset) * pageSizeFactor) * viewPortManager.ZoomFactor) - vOffset + yOffset;
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Retrieves the page number based on a given point.
        /// </summary>
        /// <param name="clientPoint">The point representing a location.</param>
        /// <param name="viewportManager">The viewport manager object.</param>
        /// <returns>The page number corresponding to the given point, or -1 if the point is not found on any page.</returns>
        internal static int GetPageNumberFromClientPoint(PointF clientPoint, ViewportManager viewportManager)
        {
            // Offsets and the touch point are brought to unzoomed units so they can be compared
            // with the stored page bounds.
            double verticalOffset = viewportManager.VerticalOffset / viewportManager.ZoomFactor;
            double y = (double)clientPoint.Y / viewportManager.ZoomFactor + verticalOffset;
            Dictionary<int, Rect> viewPortInfo = viewportManager.GetViewPortInfo();
            Dictionary<int, Rect> pagesBoundsInfo = viewportManager.PagesBoundsInfo;
            if (viewPortInfo != null && pagesBoundsInfo != null)
            {
                // Only pages currently in the viewport are tested; the bounds are strict, so a
                // point exactly on a page edge or in a gap between pages gives -1.
                foreach (var item in viewPortInfo)
                {
                    if (pagesBoundsInfo[item.Key].Top < y && pagesBoundsInfo[item.Key].Bottom > y)
                    {
                        // Keys are 0-based, the returned page number is 1-based.
                        return item.Key + 1;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Adjusts the bounds if the page is rotated.
        /// </summary>
        /// <param name="pageWidth">The width of the page.</param>
        /// <param name="pageHeight">The height of the page.</param>
        /// <param name="pageRotationAngle">The rotation angle of the page.</param>
        /// <param name="bounds">The bounds to be adjusted.</param>
        /// <returns>The adjusted bounds if the page is rotated, otherwise the original bounds.</returns>
        internal static Rect AdjustForRotation(double pageWidth, double pageHeight, PdfPageRotateAngle pageRotationAngle, Rect bounds)
        {
            // For 90 and 270 the width and height swap, so the result rectangle is built with
            // height as its width.
            if (pageRotationAngle == PdfPageRotateAngle.RotateAngle90)
            {
                // 90: x comes from distance to the far edge along the height. Page 600 high,
                // bounds y 100 height 50, gives x = 450.
                double x = pageHeight - bounds.Y - bounds.Height;
                double y = bounds.X;
                double height = bounds.Height;
                double width = bounds.Width;
                return new Rect(x, y, height, width);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle180)
            {
                double x = pageWidth - bounds.X - bounds.Width;
                double y = pageHeight - bounds.Y - bounds.Height;
                double width = bounds.Width;
                double height = bounds.Height;
                return new Rect(x, y, width, height);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle270)
            {
                double x = bounds.Y;
                // 270 uses the page width for the new y, mirroring the 90 case on the other axis.
                double y = pageWidth - bounds.X - bounds.Width;
                double height = bounds.Height;
                double width = bounds.Width;
                return new Rect(x, y, height, width);
            }

            // Zero rotation, or any other value, returns the bounds unchanged.
            return bounds;
        }

        /// <summary>
        /// Adjusts the point coordinates if the page is rotated.
        /// </summary>
        /// <param name="pageWidth"> The width of the page.</param>
        /// <param name="pageHeight"> The height of the page.</param>
        /// <param name="pageRotationAngle"> The rotation angle of the page.</param>
        /// <param name="x"> The x-coordinate of the original uncorrected point.</param>
        /// <param name="y"> The y-coordinate of the original uncorrected point.</param>
        /// <returns> Returns corrected the point coordinates for page rotation angle.</returns>
        internal static Microsoft.Maui.Graphics.Point AdjustForRotation(double pageWidth, double pageHeight, PdfPageRotateAngle pageRotationAngle, double x, double y)
        {
            if (pageRotationAngle == PdfPageRotateAngle.RotateAngle90)
            {
                // Point form of the same mappings as the rectangle overload, without width or
                // height terms.
                double newX = pageHeight - y;
                double newY = x;
                return new Microsoft.Maui.Graphics.Point(newX, newY);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle180)
            {
                double newX = pageWidth - x;
                double newY = pageHeight - y;
                return new Microsoft.Maui.Graphics.Point(newX, newY);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle270)
            {
                double newX = y;
                double newY = pageWidth - x;
                return new Microsoft.Maui.Graphics.Point(newX, newY);
            }

            return new Microsoft.Maui.Graphics.Point(x, y);
        }

        /// <summary>
        /// Reverses the effect of a rotation angle on the given bounds.
        /// </summary>
        /// <param name="pageWidth">The width of the page.</param>
        /// <param name="pageHeight">The height of the page.</param>
        /// <param name="pageRotationAngle">The rotation angle of the page.</param>
        /// <param name="bounds">The rectangle bounds to undo.</param>
        /// <returns>The rectangle with the rotation effect reversed.</returns>
        internal static Rect ReverseRotation(double pageWidth, double pageHeight, PdfPageRotateAngle pageRotationAngle, Rect bounds)
        {
            var angle = pageRotationAngle;

            // Undoing 90 means applying 270 and the reverse; the page width and height are swapped
            // because the input is already in rotated space. 180 is its own inverse.
            if (pageRotationAngle == PdfPageRotateAngle.RotateAngle90)
            {
                angle = PdfPageRotateAngle.RotateAngle270;
                return ConversionUtil.AdjustForRotation(pageHeight, pageWidth, angle, bounds);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle270)
            {
                angle = PdfPageRotateAngle.RotateAngle90;
                return ConversionUtil.AdjustForRotation(pageHeight, pageWidth, angle, bounds);
            }

            return ConversionUtil.AdjustForRotation(pageWidth, pageHeight, angle, bounds);
        }

        /// <summary>
        /// Adjusts the point coordinates if the page is rotated.
        /// </summary>
        /// <param name="pageWidth"> The width of the page.</param>
        /// <param name="pageHeight"> The height of the page.</param>
        /// <param name="pageRotationAngle"> The rotation angle of the page.</param>
        /// <param name="x"> The x-coordinate of the original uncorrected point.</param>
        /// <param name="y"> The y-coordinate of the original uncorrected point.</param>
        /// <returns> Returns the reverse value for page rotation angle.</returns>
        internal static Microsoft.Maui.Graphics.Point ReverseRotation(double pageWidth, double pageHeight, PdfPageRotateAngle pageRotationAngle, double x, double y)
        {
            var angle = pageRotationAngle;

            // Same inversion as the rectangle overload: 90 and 270 trade places with swapped page
            // dimensions.
            if (pageRotationAngle == PdfPageRotateAngle.RotateAngle90)
            {
                angle = PdfPageRotateAngle.RotateAngle270;
                return ConversionUtil.AdjustForRotation(pageHeight, pageWidth, angle, x, y);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle270)
            {
                angle = PdfPageRotateAngle.RotateAngle90;
                return ConversionUtil.AdjustForRotation(pageHeight, pageWidth, angle, x, y);
            }

            return ConversionUtil.AdjustForRotation(pageWidth, pageHeight, angle, x, y);
        }

        /// <summary>
        ///  Converts PdfPageRotateAngle to double.
        /// </summary>
        /// <param name="pageRotateAngle">An enumeration representing page rotate angle.</param>
        /// <returns>Returns double value from page rotate angle.</returns>
        internal static double ConvertPdfRotateAngleToDouble(PdfPageRotateAngle pageRotateAngle)
        {
            // Unrecognised or zero rotation maps to 0 degrees.
            double angle = 0;

            if (pageRotateAngle == PdfPageRotateAngle.RotateAngle90)
                angle = 90;
            else if (pageRotateAngle == PdfPageRotateAngle.RotateAngle180)
                angle = 180;
            else if (pageRotateAngle == PdfPageRotateAngle.RotateAngle270)
                angle = 270;

            return angle;
        }
        /// <summary>
        /// Converts a RectangleF struct to a RectF struct in MAUI framework.
        /// </summary>
        /// <param name="bounds">The <see cref="Syncfusion.Drawing.RectangleF"/> struct to be converted.</param>
        /// <returns>The converted <see cref="RectF"/> struct.</returns>
        internal static RectF ConvertRectangleFToRectF(Syncfusion.Drawing.RectangleF bounds)
        {
            return new RectF(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        /// <summary>
        /// Retrieves the bounding box (containing rectangle) that encompasses multiple rectangles.
        /// </summary>
        /// <param name="boundsCollection">The collection of rectangles to process.</param>
        /// <returns>A rectangle represents the bounding box or minimal repeating unit that contains the input collection of rectangles.</returns>
        internal static RectF GetBoundingBox(List<RectF> boundsCollection)
        {
            // An empty list gives a zero rectangle rather than throwing.
            if (boundsCollection.Count > 0)
            {
                double minX = boundsCollection[0].X;
                double minY = boundsCollection[0].Y;
                double maxX = boundsCollection[0].Right;
                double maxY = boundsCollection[0].Bottom;

                for (int i = 1; i < boundsCollection.Count; i++)
                {
                    minX = Math.Min(boundsCollection[i].X, minX);
                    minY = Math.Min(boundsCollection[i].Y, minY);
                    maxX = Math.Max(boundsCollection[i].Right, maxX);
                    maxY = Math.Max(boundsCollection[i].Bottom, maxY);
                }

                // Widening to double for the min and max search, then back to float for the
                // result.
                return (RectF)new Rect(minX, minY, maxX - minX, maxY - minY);
            }
            else
            {
                return (RectF)Microsoft.Maui.Graphics.Rect.Zero;
            }
        }

        #endregion
    }
}
