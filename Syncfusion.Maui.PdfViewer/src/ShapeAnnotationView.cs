/*
 * Maps a shape annotation onto the base shape drawable. The constructor passes the shape type,
 * border width, opacity, and stroke and fill colors to the base, then converts the shape's
 * geometry from annotation units to view units by multiplying by the page multiplier. Lines supply
 * four coordinates, while polylines and polygons supply point lists through PolylinePoints.
 * Polygons and squares also get a border style mapped from the viewer's enum to the drawing
 * library's. The overrides read the colors, opacity, thickness and z-order from the annotation on
 * each access, and the selector color from the settings' editability check. SquareAnnotationView
 * only fixes the shape type to Square.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Maui.Core.Annotations;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view for shape annotations.
    /// </summary>
    internal class ShapeAnnotationView : ShapeDrawableView, IAnnotationView
    {
        #region Fields

        /// <summary>
        /// Stores the annotation settings.
        /// </summary>
        private AnnotationSettings? annotationSettings;

        #endregion

        #region Overrides

        /// <inheritdoc/>
        internal override float PageMultiplier { get => (float)AnnotationConstants.PageSizeMultiplier; }

        /// <inheritdoc/>
        internal override Color SelectorColor
        {
            get
            {
                if (annotationSettings != null)
                {
                    // CanEdit chooses between the normal and the locked selector color. Without
                    // settings the selector is transparent.
                    if (annotationSettings.CanEdit(Annotation))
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
        internal override int OriginalZIndex
        {
            get
            {
                // These getters dereference Annotation with no null check, relying on the
                // constructor having assigned it.
                return this.Annotation.ZOrder;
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
        internal override Color FillColor
        {
            get
            {
                return this.Annotation.FillColor!;
            }
        }

        /// <inheritdoc/>
        internal override float StrokeThickness 
        { 
            get 
            {
                // The border width is scaled into view units. An annotation that is not a shape
                // gives zero thickness.
                if (Annotation is ShapeAnnotation shapeAnnotation)
                    return (float)(shapeAnnotation.BorderWidth * AnnotationConstants.PageSizeMultiplier);
                return 0.0f;
            } 
        }

        /// <inheritdoc/>
        internal override float OriginalScale { get => (float)AnnotationConstants.ZoomFactor; }

        #endregion

        #region Public properties

        /// <inheritdoc/>
        public Annotation? Annotation { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeAnnotationView"/> class.
        /// </summary>
        /// <param name="shapeAnnotation">Shape annotation.</param>
        /// <param name="shapeType">Shape type.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal ShapeAnnotationView(ShapeAnnotation shapeAnnotation, ShapeType shapeType, AnnotationSettings annotationSettings)
            : base(shapeType, shapeAnnotation.BorderWidth, shapeAnnotation.Opacity, shapeAnnotation.Color!, shapeAnnotation.FillColor!)
        {
            // Annotation is assigned before SetAutomationId, which reads it.
            Annotation = shapeAnnotation;
            AnchorX = 0;
            AnchorY = 0;
            SetAutomationId();
            this.annotationSettings = annotationSettings;

            double pageMultiplier = AnnotationConstants.PageSizeMultiplier;
            if (shapeAnnotation is LineAnnotation lineAnnotaion)
            {
                // The first four values of Points are each scaled by the multiplier; a line with
                // fewer than four values would throw here.
                LinePoints = new float[]
                {
                (float)(lineAnnotaion.Points[0] * pageMultiplier),
                (float)(lineAnnotaion.Points[1] * pageMultiplier),
                (float)(lineAnnotaion.Points[2] * pageMultiplier),
                (float)(lineAnnotaion.Points[3] * pageMultiplier)
                };
            }
            else if (shapeAnnotation is PolylineAnnotation polylineAnnotation)
            {
                List<Microsoft.Maui.Graphics.PointF> pointList = new List<Microsoft.Maui.Graphics.PointF>();
                // Each point's X and Y are scaled. For example, with a multiplier of 2, (10, 5)
                // becomes (20, 10).
                for (int index = 0; index < polylineAnnotation?.Points.Count; index++)
                {
                    pointList.Add(new Microsoft.Maui.Graphics.PointF((float)(polylineAnnotation.Points[index].X * pageMultiplier), (float)(polylineAnnotation.Points[index].Y * pageMultiplier)));
                };

                PolylinePoints = pointList;
            }
            else if (shapeAnnotation is PolygonAnnotation polygonAnnotation)
            {
                // A polygon gets both a border style and a point list. Polygons are drawn from
                // PolylinePoints, the same property used for polylines.
                BorderStyle = ConvertBorderStyle(polygonAnnotation.BorderStyle);
                if (polygonAnnotation != null)
                {
                    List<Microsoft.Maui.Graphics.PointF> pointList = new List<Microsoft.Maui.Graphics.PointF>();
                    for (int index = 0; index < polygonAnnotation?.Points.Count; index++)
                    {
                        pointList.Add(new Microsoft.Maui.Graphics.PointF((float)(polygonAnnotation.Points[index].X * pageMultiplier), (float)(polygonAnnotation.Points[index].Y * pageMultiplier)));
                    };

                    PolylinePoints = pointList;
                }
            }
            else if (shapeAnnotation is SquareAnnotation squareAnnotation)
            {
                // A square gets only its border style here; no points are set for it.
                BorderStyle = ConvertBorderStyle(squareAnnotation.BorderStyle);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts BorderStyle enum to its corresponding value in ShapeDrawableView.
        /// </summary>
        /// <param name="borderStyle">Border style.</param>
        internal Syncfusion.Maui.Core.Annotations.BorderStyle ConvertBorderStyle(Syncfusion.Maui.PdfViewer.BorderStyle borderStyle)
        {
            // Solid is the default, so any value other than Solid or Cloudy maps to Solid.
            Core.Annotations.BorderStyle strokeStyle = Core.Annotations.BorderStyle.Solid;
            switch (borderStyle)
            {
                case Syncfusion.Maui.PdfViewer.BorderStyle.Solid:
                    strokeStyle = Core.Annotations.BorderStyle.Solid;
                    break;
                case Syncfusion.Maui.PdfViewer.BorderStyle.Cloudy:
                    strokeStyle = Core.Annotations.BorderStyle.Cloudy;
                    break;
            }

            return strokeStyle;
        }

        #endregion

        #region Public methods

        /// <inheritdoc/>
        /// <summary>
        /// Sets automation id to shape annotation element.
        /// </summary>
        public void SetAutomationId()
        {
            // Set only when no id exists yet. The id is the annotation's type name with the
            // namespace prefix removed, for example SquareAnnotation.
            if (string.IsNullOrEmpty(AutomationId))
                AutomationId = Annotation!.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", string.Empty);
        }

        #endregion
    }

    /// <summary>
    /// Represents a view for square annotation.
    /// </summary>
    internal class SquareAnnotationView : ShapeAnnotationView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SquareAnnotationView"/> class.
        /// </summary>
        /// <param name="squareAnnotation">Square annotation.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal SquareAnnotationView(SquareAnnotation squareAnnotation, AnnotationSettings annotationSettings)
            : base(squareAnnotation, ShapeType.Square, annotationSettings)
        {
        }
    }
}
