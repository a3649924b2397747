using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents an annotation that shows a sequence of connected line segments.
    /// </summary>
    public class PolylineAnnotation : ShapeAnnotation
    {
        #region Fields
        /// <summary>
        /// The initial points of the polyline
        /// </summary>
        private List<PointF> polylinePoints;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets the initial bounds.
        /// </summary>
        internal RectF? InitialBounds { get; set; }

        /// <summary>
        /// Gets the initial points of the polyline.
        /// </summary>
        internal List<PointF> InitialPoints { get; set; }

        /// <summary>
        /// Gets the points of the polyline during modifications.
        /// </summary>
        internal List<PointF> ChangingPoints { get; set; }

        /// <summary>
        /// Gets the boundaries of the polyline during modifications.
        /// </summary>
        internal RectF? ChangingBounds { get; set; }

        /// <summary>
        /// Gets or sets the collection of points that defines the polyline.
        /// </summary>
        public List<PointF> Points
        {
            get
            {
                return polylinePoints;
            }
            set
            {
                // Compares references only.
                if (polylinePoints != value)
                {
                    // Notify the property changing event.
                    bool cancel = OnPropertyChanging(nameof(Points));

                    // If the event is not cancelled
                    if (!cancel)
                    {
                        // Store the old value of Points
                        List<PointF> old = polylinePoints;

                        // Set the value to Points
                        polylinePoints = value;

                        // Refresh the bounds from the new points
                        if (polylinePoints != null && polylinePoints.Count > 0)
                        {
                            UpdateBounds();
                        }

                        // Notify the property changed event
                        OnPropertyChanged(nameof(Points), old, polylinePoints);
                    }
                }
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PolylineAnnotation" /> class for adding a shape annotation in PdfViewer control or imported annotations in PdfViewer.
        /// </summary>
        internal PolylineAnnotation(List<PointF> points, float thickness)
        {
            // All three point properties start out as the same list instance.
            polylinePoints = points;
            InitialPoints = points;
            ChangingPoints = points;
            // Sets the thickness before computing bounds so the padding uses the given width.
            SetThickness(thickness);
            UpdateBounds();
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolylineAnnotation" /> class with the specified points, page number, and thickness.
        /// </summary>
        internal PolylineAnnotation(List<PointF> points, int pageNumber, float thickness)
        {
            polylinePoints = points;
            InitialPoints = points;
            ChangingPoints = points;
            SetThickness(thickness);
            UpdateBounds();
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
            PageNumber = pageNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolylineAnnotation"/> class.
        /// </summary>
        /// <param name="points">The collection of points that defines the polyline.</param>
        /// <param name="pageNumber">The page number of the PDF document.</param>
        public PolylineAnnotation(List<PointF> points, int pageNumber)
        {
            polylinePoints = points;
            InitialPoints = points;
            ChangingPoints = points;
            // No thickness is applied here, so the padding uses the default width of -1.
            UpdateBounds();
            InitialBounds = BoundingBox;
            ChangingBounds = BoundingBox;
            PageNumber = pageNumber;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Resets the boundaries based on the line thickness.
        /// </summary>
        /// <param name="thickness">The thickness of the line.</param>
        internal override void SetThickness(float thickness)
        {
            // Captured before the base call replaces it, for the zero test below.
            float oldValue = BorderWidth;
            base.SetThickness(thickness);

            // When border width is from 0 - some value, properties like Bounds and InitialBounds are not updated 
            if (oldValue == 0)
            {
                UpdateBounds();
                // ChangingBounds and InitialBounds follow only while they still match, which marks no
                // change in progress.
                if (InitialBounds == ChangingBounds)
                {
                    ChangingBounds = BoundingBox;
                    InitialBounds = BoundingBox;
                }
            }
        }

        /// <summary>
        /// Updates the boundaries of the polyline annotation.
        /// </summary>
        internal void UpdateBounds()
        {
            // This needs a non-empty, non-null point list.
            float left = polylinePoints.Min(point => point.X);
            float right = polylinePoints.Max(point => point.X);
            float top = polylinePoints.Min(point => point.Y);
            float bottom = polylinePoints.Max(point => point.Y);
            // A polyline has no border style, so the padding is the width alone. Example: y 0..30
            // with width 3 gives top -3 and height 36.
            left = left - BorderWidth;
            top = top - BorderWidth;
            right = right + BorderWidth;
            bottom = bottom + BorderWidth;
            SetBounds(new RectF(left, top, right - left, bottom - top));
        }

        #endregion
    }
}
