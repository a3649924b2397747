using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a shape annotation that consists of connected straight line segments forming a closed path.
    /// </summary>
    public class PolygonAnnotation : ShapeAnnotation
    {
        #region Fields

        /// <summary>
        /// The initial points defining the polygon.
        /// </summary>
        private List<PointF> polygonPoints;

        /// <summary>
        /// The border style of the shape.
        /// </summary>
        private BorderStyle borderStyle;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets the initial bounds.
        /// </summary>
        internal RectF? InitialBounds { get; set; }

        /// <summary>
        /// Gets the initial points of the polygon.
        /// </summary>
        internal List<PointF> InitialPoints { get; set; }

        /// <summary>
        /// Gets the points of the polygon during modifications.
        /// </summary>
        internal List<PointF> ChangingPoints { get; set; }

        /// <summary>
        /// Gets the boundaries of the polygon during modifications.
        /// </summary>
        internal RectF? ChangingBounds { get; set; }

        /// <summary>
        /// Gets the list of points defining the polygon vertices.
        /// </summary>
        public List<PointF> Points
        {
            get
            {
                return polygonPoints;
            }
            set
            {
                // Compares list references, not contents, so mutating the current list in place
                // and assigning it back raises no events.
                if (polygonPoints != value)
                {
                    // Notify the property changing event.
                    bool cancel = OnPropertyChanging(nameof(Points));

                    // If the event is not cancelled
                    if (!cancel)
                    {
                        // Store the old value of Points
                        List<PointF> old = polygonPoints;

                        // Set the value to Points
                        polygonPoints = value;

                        // Refresh the bounds from the new points
                        if (polygonPoints != null && polygonPoints.Count > 0)
                        {
                            UpdateBounds();
                        }

                        // Notify the property changed event
                        OnPropertyChanged(nameof(Points), old, polygonPoints);
                    }
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the border style of the polygon.
        /// </summary>
        public BorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                if (borderStyle != value)
                {
                    // Notify the property changing event.
                    bool cancel = OnPropertyChanging(nameof(BorderStyle));

                    // If the event is not cancelled
                    if (!cancel)
                    {
                        // The new style is stored before UpdateBounds, because the cloudy padding
                        // is read from BorderStyle inside it.
                        BorderStyle old = borderStyle;
                        borderStyle = value;
                        // Switching to or from Cloudy grows or shrinks the bounds by the cloud arc
                        // size on every side.
                        UpdateBounds();

                        // Notify the property changed event
                        OnPropertyChanged(nameof(BorderStyle), old, borderStyle);
                    }
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PolygonAnnotation" /> class for adding a shape annotation in PdfViewer control or imported annotations in PdfViewer.
        /// </summary>
        internal PolygonAnnotation(List<PointF> points, float thickness)
        {
            // The same list instance is shared by the points, initial points and changing points,
            // so an in-place edit through one shows in all three.
            polygonPoints = points;
            InitialPoints = points;
            ChangingPoints = points;
            // SetThickness runs first so UpdateBounds pads the points by the given width rather
            // than by the field default.
            SetThickness(thickness);
            UpdateBounds();
            // The initial and changing bounds are snapshots taken after the padding, so they
            // include the border width.
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolygonAnnotation" /> class with the specified points, page number, and thickness.
        /// </summary>
        internal PolygonAnnotation(List<PointF> points, int pageNumber, float thickness)
        {
            polygonPoints = points;
            InitialPoints = points;
            ChangingPoints = points;
            SetThickness(thickness);
            UpdateBounds();
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
            PageNumber = pageNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolygonAnnotation"/> class.
        /// </summary>
        /// <param name="points">The initial points defining the polygon.</param>
        /// <param name="pageNumber">The number of the page where the annotation will be added.</param>
        public PolygonAnnotation(List<PointF> points, int pageNumber)
        {
            polygonPoints = points;
            InitialPoints = points;
            ChangingPoints = points;
            // No thickness is set here, so BorderWidth keeps the base default of -1 and the
            // padding shrinks the box by one unit on every side.
            UpdateBounds();
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
            PageNumber = pageNumber;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Resets the boundaries based on the line thickness.
        /// </summary>
        /// <param name="thickness">The thickness of the line.</param>
        internal override void SetThickness(float thickness)
        {
            // The width is captured before the base call overwrites it, so the zero check below
            // tests the previous value.
            float oldValue = BorderWidth;
            base.SetThickness(thickness);

            // When border width is from 0 - some value, properties like Bounds and InitialBounds are not updated 
            if (oldValue == 0)
            {
                UpdateBounds();
                // ChangingBounds and InitialBounds are moved along only while no change is in progress,
                // which is when ChangingBounds still equals InitialBounds.
                if (InitialBounds == ChangingBounds)
                {
                    ChangingBounds = BoundingBox;
                    InitialBounds = BoundingBox;
                }
            }
        }

        /// <summary>
        /// Updates the boundaries of the polygon annotation.
        /// </summary>
        internal void UpdateBounds()
        {
            // Min and Max throw on an empty list and fail on null, so at least one point is
            // required.
            float left = polygonPoints.Min(point => point.X);
            float right = polygonPoints.Max(point => point.X);
            float top = polygonPoints.Min(point => point.Y);
            float bottom = polygonPoints.Max(point => point.Y);
            // Example: points spanning x 10..50 with width 2 give left 8, right 52 and width 44.
            left = left - (float)BorderWidth;
            top = top - (float)BorderWidth;
            right = right + (float)BorderWidth;
            bottom = bottom + (float)BorderWidth;
            // A cloudy border adds the arc size on every side on top of the stroke width.
            if (BorderStyle == BorderStyle.Cloudy)
            {
                left = left - AnnotationConstants.ArcSizeOfCloud;
                top = top - AnnotationConstants.ArcSizeOfCloud;
                right = right + AnnotationConstants.ArcSizeOfCloud;
                bottom = bottom + AnnotationConstants.ArcSizeOfCloud;
            }

            SetBounds(new RectF(left, top, right - left, bottom - top));
        }

        /// <summary>
        /// Sets the border style without notification.
        /// </summary>
        /// <param name="borderStyle">The new border style.</param>
        internal void SetBorderStyleWithoutNotification(BorderStyle borderStyle)
        {
            // The field is written directly, so no changing or changed events fire and no listener
            // can cancel, but the bounds still follow the new style.
            this.borderStyle = borderStyle;
            UpdateBounds();
        }

        #endregion
    }
}
