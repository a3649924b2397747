/*
 * Draws an ink annotation by passing its stroke point lists to the base drawable after scaling
 * them from annotation units to view units by the page multiplier. Its selector color, stroke
 * color, opacity, thickness and z-order come from the annotation and the settings. When a dry ink
 * annotation's view is given a positive size, the view bounds are converted back into annotation
 * units, the annotation's points are transformed to fit them, and the scaled points are set again
 * and redrawn. CanTransformPoints gates that step: an allocation that finds it false only sets it
 * to true, so transforming starts from the next allocation.
 */
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view for ink annotation.
    /// </summary>
    internal class InkAnnotationView : InkDrawableView, IAnnotationView
    {
        #region Fields

        /// <summary>
        /// Stores the annotation settings.
        /// </summary>
        private AnnotationSettings? annotationSettings;

        #endregion

        #region Overrides

        /// <inheritdoc/>
        internal override int OriginalZIndex
        {
            get
            {
                return this.Annotation.ZOrder;
            }
        }

        /// <inheritdoc/>
        internal override Color SelectorColor
        {
            get
            {
                if (annotationSettings != null)
                {
                    // CanEdit chooses between the normal and the locked selector color. Without
                    // settings the selector is transparent.
                    if (annotationSettings.CanEdit(this.Annotation))
                    {
                        return annotationSettings.Selector.Color!;
                    }
                    else
                    {
                        return annotationSettings.Selector.LockedColor!;
                    }
                }
                else
                {
                    return Colors.Transparent;
                }
            }
        }

        /// <inheritdoc/>
        internal override Color StrokeColor
        {
            get
            {
                return this.Annotation.Color!;
            }
        }

        /// <inheritdoc/>
        internal override float Opacity
        {
            get
            {
                return this.Annotation.Opacity;
            }
        }

        /// <inheritdoc/>
        internal override float OriginalScale { get => (float)AnnotationConstants.ZoomFactor; }

        /// <inheritdoc/>
        internal override float StrokeThickness 
        {
            get 
            {
                // The border width is scaled into view units. A view whose annotation is not ink
                // gets zero thickness.
                if (Annotation is InkAnnotation inkAnnotation)
                    return (float)(inkAnnotation.BorderWidth * AnnotationConstants.PageSizeMultiplier);
                return 0.0f;            
            }
        }

        #endregion

        #region Public properties
        /// <inheritdoc/>
        public Annotation? Annotation { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InkAnnotationView"/> class.
        /// </summary>
        /// <param name="inkAnnotation">Ink annotation.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal InkAnnotationView(InkAnnotation inkAnnotation, AnnotationSettings annotationSettings)
            :base(inkAnnotation.BorderWidth, inkAnnotation.Opacity,inkAnnotation.Color!)
        {
            IsSignature = inkAnnotation.IsSignature;
            // Annotation is assigned before SetAutomationId, which reads it.
            Annotation = inkAnnotation;
            AnchorX = 0;
            AnchorY = 0;            
            SetAutomationId();
            this.annotationSettings = annotationSettings;

            // Each stroke is a flat list of floats, and every value is multiplied alike. For
            // example, with a multiplier of 2, [10, 20, 30, 40] becomes [20, 40, 60, 80].
            List<List<float>> pointsCollectionOffScreen = new List<List<float>>();
            foreach (List<float> points in inkAnnotation.PointsCollection)
            {
                List<float> pointList = new ();
                for (int i = 0; i < points.Count; i++)
                    pointList.Add((float)(points[i] * AnnotationConstants.PageSizeMultiplier));
                pointsCollectionOffScreen.Add(pointList);
            }

            SetPointsCollection(pointsCollectionOffScreen);
        }
        #endregion

        #region Public methods

        /// <inheritdoc/>
        /// <summary>
        /// Sets automation id to ink annotation element.
        /// </summary>
        public void SetAutomationId()
        {
            if (string.IsNullOrEmpty(AutomationId))
                AutomationId = Annotation!.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", string.Empty);
        }
      
        /// <summary>
        /// on Size allocated method to set the bounds.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Only dry ink with a positive size is transformed; ink in any other state keeps its
            // points.
            if (Width > 0 && Height > 0 && Annotation is InkAnnotation inkAnnotation && inkAnnotation.State == InkState.Dry)
            {
                if (inkAnnotation.CanTransformPoints)
                {
                    var margin = AnnotationConstants.SelectionBorderMargin;
                    var pageMultiplier = AnnotationConstants.PageSizeMultiplier;
                    double annotationBorderWidth = 0;
                    float zoomfactor = (float)AnnotationConstants.ZoomFactor;
                    // A zoom below 1 is clamped to 1, so the padding below is never shrunk.
                    if (zoomfactor < 1)
                    {
                        zoomfactor = 1;
                    }
                    if (Annotation is InkAnnotation inkAnnotationBound)
                    {
                        annotationBorderWidth = inkAnnotationBound.BorderWidth;
                    }
                    // This is the gap between the view's edge and the annotation boundary: half
                    // the border width in view units minus the selection margin. For example, with
                    // border width 4, multiplier 2 and margin 5, the gap is 4/2·2 − 5 = −1.
                    var topRightSpacingToAnnotationBoundary = (annotationBorderWidth / 2) * pageMultiplier - margin;
                    // Removing the gap from the position and adding it twice, scaled by the zoom,
                    // to the size turns the view bounds into annotation bounds once divided by the
                    // multiplier.
                    var x = (float)((Bounds.X - topRightSpacingToAnnotationBoundary) / pageMultiplier);
                    var y = (float)((Bounds.Y - topRightSpacingToAnnotationBoundary) / pageMultiplier);
                    var boundsWidth = (float)((Bounds.Width + (topRightSpacingToAnnotationBoundary * 2 * zoomfactor)) / pageMultiplier);
                    var boundsHeight = (float)((Bounds.Height + (topRightSpacingToAnnotationBoundary * 2 * zoomfactor)) / pageMultiplier);

                    RectF rectF = new RectF(x, y, boundsWidth, boundsHeight);
                    // The annotation's own points are rewritten to fit the new bounds, and then
                    // they are scaled again exactly as in the constructor.
                    inkAnnotation.TransformInkPointsOnBoundsChange(rectF);

                    List<List<float>> pointsCollectionOffScreen = new List<List<float>>();
                    foreach (List<float> points in inkAnnotation.PointsCollection)
                    {
                        List<float> pointList = new ();
                        for (int i = 0; i < points.Count; i++)
                            pointList.Add((float)(points[i] * AnnotationConstants.PageSizeMultiplier));
                        pointsCollectionOffScreen.Add(pointList);
                    }

                    SetPointsCollection(pointsCollectionOffScreen);
                    // The drawable is invalidated so that the new points are drawn.
                    this.InvalidateDrawable();
                }

                // Set after the check, so the first qualifying allocation with the flag false
                // skips the transform and only enables it.
                inkAnnotation.CanTransformPoints = true;
            }
        }

        #endregion
    }
}
