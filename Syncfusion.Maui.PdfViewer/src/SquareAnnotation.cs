using Microsoft.Maui.Graphics;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents an annotation that displays a rectangle on the page of a PDF document.
    /// </summary>
    public class SquareAnnotation : ShapeAnnotation
    {
        #region Fields

        /// <summary>
        /// The border style.
        /// </summary>
        private BorderStyle borderStyle;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the type of border style of the shape.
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
                        BorderStyle old = borderStyle;
                        // Unlike the polygon, a rectangle does not pad its bounds for the style,
                        // so the bounds stay unchanged.
                        borderStyle = value;

                        // Notify the property changed event
                        OnPropertyChanged(nameof(BorderStyle), old, borderStyle);
                    }
                }
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SquareAnnotation"/> class for displaying a rectangle on the page of a PDF document in the PdfViewer control.
        /// </summary>
        /// <param name="bounds">The bounds of a rectangle.</param>
        /// <param name="pageNumber">The page number of the page in which the rectangle will be displayed.</param>
        public SquareAnnotation(RectF bounds, int pageNumber)
        {
            // SetBounds raises no property events, so building the annotation notifies nobody.
            SetBounds(bounds);
            PageNumber = pageNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SquareAnnotation"/> class for importing rectangle annotations from the loaded PDF document in the PdfViewer control.
        /// </summary>
        /// <param name="bounds">The bounds of a rectangle.</param>
        internal SquareAnnotation(RectF bounds)
        {
            SetBounds(bounds);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the border style without notification.
        /// </summary>
        /// <param name="borderStyle">The new border style.</param>
        internal void SetBorderStyleWithoutNotification(BorderStyle borderStyle)
        {
            // Writes the field directly, with no changing or changed events and no chance to
            // cancel.
            this.borderStyle = borderStyle;
        }

        #endregion

    }
}
