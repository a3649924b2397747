using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a class contains visual representation of annotation for modifying text markups.
    /// </summary>
    internal class TextMarkupView : InteractiveGraphicsView
    {
        #region Methods

        /// <summary>
        /// Draw the selection border after rendering the annotation path.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="dirtyRect">Canvas bounds.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            if (this.IsSelected)
                this.DrawSelectionBorder(canvas);
        }

        /// <summary>
        /// Draws the selection border.
        /// </summary>
        /// <param name="canvas">The graphics.</param>
        protected override void DrawSelectionBorder(ICanvas canvas)
        {
            double scaleX = 1d;
            // Below a zoom of 1 the stroke is not shrunk, so the border stays visible when zoomed
            // out.
            if (AnnotationConstants.ZoomFactor >= 1)
            {
                scaleX = AnnotationConstants.ZoomFactor;
            }

            canvas.Alpha = 1f;
            canvas.StrokeColor = SelectorColor;
            // The stroke grows with zoom, so at zoom 2 with thickness T it is 2T.
            float strokeSize = (float)(AnnotationConstants.SelectionBorderThickness * scaleX);
            canvas.StrokeSize = strokeSize;
            RectF bounds = this.GetSelectionBounds();
            canvas.DrawRectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        #endregion
    }
}
