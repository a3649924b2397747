using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a class contains visual representation of annotation for sticky notes.
    /// </summary>
    internal class StickyNoteView : InteractiveGraphicsView
    {
        #region Properties

        /// <summary>
        /// Indicates whether the annotation is focused or not.
        /// </summary>
        internal bool IsFocused { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the C# instance of the <see cref="StickyNoteView" /> class.
        /// </summary>
        internal StickyNoteView()
        {
            // The view scales with zoom, so the border below is drawn in unscaled units.
            this.CanScaleViewWithZoom = true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Draw the selection border after rendering the annotation path.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="dirtyRect">Canvas bounds.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            if (this.IsSelected || this.IsFocused)
                this.DrawSelectionBorder(canvas);
            // The resolution is raised for the current zoom so the icon stays sharp when scaled.
            // This runs after each draw.
            ViewUtils.PreserveQualityOnZoom(this, (2 * AnnotationConstants.ZoomFactor));
        }

        /// <summary>
        /// Draws the selection border.
        /// </summary>
        /// <param name="canvas">The graphics.</param>
        protected override void DrawSelectionBorder(ICanvas canvas)
        {
            float scaleX = 1f;
            canvas.Alpha = 1f;
            canvas.StrokeColor = SelectorColor;
            // scaleX is fixed at 1, so the stroke is always the plain border thickness.
            float strokeSize = AnnotationConstants.SelectionBorderThickness / scaleX;
            canvas.StrokeSize = strokeSize;
            // The rectangle is inset by one border thickness on each side so the stroke stays
            // inside the view.
            float d = AnnotationConstants.SelectionBorderThickness;
            float width = (float)((this.Width) - (2 * d));
            float height = (float)((this.Height) - (2 * d));
            canvas.DrawRoundedRectangle(d, d, width, height, 4f);
        }

        #endregion
    }
}
