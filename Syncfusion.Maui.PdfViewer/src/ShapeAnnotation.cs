using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the base class for all shape annotation types.
    /// </summary>
    public abstract class ShapeAnnotation : Annotation
    {
        #region Fields

        /// <summary>
        /// The border width of the shape.
        /// </summary>
        private float borderWidth = -1f;

        #endregion

        #region Internal Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeAnnotation"/> class.
        /// </summary>
        internal ShapeAnnotation()
        {

        }

        /// <summary>
        /// Resets the boundaries based on the line thickness.
        /// </summary>
        /// <param name="thickness">The thickness of the line.</param>
        internal virtual void SetThickness(float thickness)
        {
            // Derived overrides call this first, then recompute their bounds from the new value.
            borderWidth = thickness;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the boundaries of annotation.
        /// </summary>
        public RectF Bounds
        {
            get
            {
                return BoundingBox;
            }

            set
            {
                // Only an actual change raises events, and a listener can veto it through
                // OnPropertyChanging.
                if (BoundingBox != value)
                {
                    // Notify the property changing event.
                    bool cancel = OnPropertyChanging(nameof(Bounds));

                    // If the event is not cancelled
                    if (!cancel)
                    {
                        RectF oldValue = BoundingBox;
                        // This setter raises events, unlike SetBounds used in the constructors.
                        BoundingBox = value;
                        OnPropertyChanged(nameof(Bounds), oldValue, BoundingBox);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the border width of the shape.
        /// </summary>
        public float BorderWidth
        {
            get
            {
                return borderWidth;
            }

            set
            {
                if (borderWidth != value)
                {
                    // Notify the property changing event.
                    bool cancel = OnPropertyChanging(nameof(BorderWidth));

                    // If the event is not cancelled
                    if (!cancel)
                    {
                        float old = borderWidth;
                        // Routed through the virtual SetThickness so that subclasses can update
                        // their bounds as well.
                        SetThickness(value);

                        // Notify the property changed event
                        OnPropertyChanged(nameof(BorderWidth), old, borderWidth);
                    }
                }
            }
        }

        #endregion
    }
}
