using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a form field that can be interacted with in the PDF viewer.
    /// </summary>
    public class Widget : INotifyPropertyChanged
    {
        /// <summary>
        /// Represents the border width of a form field.
        /// </summary>
        private float borderWidth;

        /// <summary>
        /// Occurs when the keyboard appears on Android.
        /// </summary>
        internal event EventHandler<AndroidKeyboardEventArgs>? AndroidKeyboardAppeared;

        /// <summary>
        /// Occurs when the keyboard disappears on Android.
        /// </summary>
        internal event EventHandler<AndroidKeyboardEventArgs>? AndroidKeyboardDisappeared;

        /// <summary>
        /// Represents the border color of a form field.
        /// </summary>
        private Color borderColor = Colors.Transparent;

        /// <summary>
        /// Represents the background color of a form field.
        /// </summary>
        private Color backgroundColor = Colors.Transparent;

        /// <summary>
        /// Represents the foreground color of a form field.
        /// </summary>
        private Color foregroundColor = Colors.Black;

        /// <summary>
        /// Initializes a new instance of the <see cref="Widget"/> class.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bounds">The bounds.</param>
        /// <param name="pageIndex">The page index.</param>
        internal Widget(FormField field, RectF bounds, int pageIndex)
        {
            // The constructor assigns these directly and raises no PropertyChanged, so views built
            // afterwards read the initial values themselves.
            Field = field;
            Bounds = bounds;
            PageIndex = pageIndex;
        }

        /// <summary>
        /// Called when the keyboard appears.
        /// </summary>
        /// <param name="e">The event args.</param>
        internal void OnKeyboardAppeared(AndroidKeyboardEventArgs e)
        {
            // Raised with this widget as sender; nothing happens when no handler is attached.
            this.AndroidKeyboardAppeared?.Invoke(this, e);
        }

        /// <summary>
        /// Called when the keyboard disappears.
        /// </summary>
        /// <param name="e">The event args.</param>
        internal void OnKeyboardDisappeared(AndroidKeyboardEventArgs e)
        {
            this.AndroidKeyboardDisappeared?.Invoke(this, e);
        }

        /// <summary>
        /// Gets the form field.
        /// </summary>
        public FormField Field { get; }

        /// <summary>
        /// Gets or sets the bounds of the form field.
        /// </summary>
        internal RectF Bounds { get; set; }

        /// <summary>
        /// Gets or sets the page index of the form field.
        /// </summary>
        internal int PageIndex { get; set; }

        /// <summary>
        /// Gets or sets the border width of the form field.
        /// </summary>
        public float BorderWidth
        {
            get => this.borderWidth;
            set
            {
                // Equal values are ignored so bound views are not redrawn or rebound for a no-op
                // assignment.
                if (this.borderWidth != value)
                {
                    this.borderWidth = value;
                    // FormWidgetView redraws and resyncs its background on any widget change, so
                    // every setter here triggers a redraw.
                    this.OnPropertyChanged(nameof(this.BorderWidth));
                }
            }
        }

        /// <summary>
        /// Gets or sets the border color of the form field.
        /// </summary>
        public Color BorderColor
        {
            get => this.borderColor;
            set
            {
                if (this.borderColor != value)
                {
                    this.borderColor = value;
                    this.OnPropertyChanged(nameof(this.BorderColor));
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color of the form field.
        /// </summary>
        public Color BackgroundColor
        {
            get => this.backgroundColor;
            set
            {
                if (this.backgroundColor != value)
                {
                    this.backgroundColor = value;
                    this.OnPropertyChanged(nameof(this.BackgroundColor));
                }
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the form field.
        /// </summary>
        public Color ForegroundColor
        {
            get => this.foregroundColor;
            set
            {
                if (this.foregroundColor != value)
                {
                    this.foregroundColor = value;
                    this.OnPropertyChanged(nameof(this.ForegroundColor));
                }
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Sets the background color of the form field.
        /// </summary>
        /// <param name="backgroundColor">The background color to set.</param>
        internal void SetBackgroundColor(Color backgroundColor)
        {
            // Writes the field without notification, so views already showing the old colour keep
            // it until some other property change or redraw; the same holds for the other Set
            // methods below.
            this.backgroundColor = backgroundColor;
        }

        /// <summary>
        /// Sets the border color of the form field.
        /// </summary>
        /// <param name="borderColor">The border color to set.</param>
        internal void SetBorderColor(Color borderColor)
        {
            this.borderColor = borderColor;
        }

        /// <summary>
        /// Sets the border width of the form field.
        /// </summary>
        /// <param name="borderWidth">The border width to set.</param>
        internal void SetBorderWidth(float borderWidth)
        {
            // A width of 0 is meaningful to the views: checkboxes then draw a 1-unit black border,
            // other fields draw no border unless required.
            this.borderWidth = borderWidth;
        }

        /// <summary>
        /// Sets the foreground color of the form field.
        /// </summary>
        /// <param name="foregroundColor">The foreground color to set.</param>
        internal void SetForegroundColor(Color foregroundColor)
        {
            this.foregroundColor = foregroundColor;
        }

        /// <summary>
        /// Called when a property value changes.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal void OnPropertyChanged(string propertyName)
        {
            // Property names come from nameof in the setters, and views compare them against
            // literal strings such as "IsHidden".
            var eventArgs = new PropertyChangedEventArgs(propertyName);
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
