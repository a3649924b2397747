using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a view for a combo box item.
    /// </summary>
    internal class ComboBoxWidgetView : FormWidgetView
    {
        /// <summary>
        /// Represents the label text of the combobox item.
        /// </summary>
        private Label? label;

        /// <summary>
        /// Represents the cliped path of the combo box.
        /// </summary>
        private PathF? trianglePath;

        /// <summary>
        /// Represents whether the item is in edit mode.
        /// </summary>
        private bool isInEditMode;

        /// <summary>
        /// The label text.
        /// </summary>
        private string labelText = string.Empty;

        /// <summary>
        /// Gets or sets the label text of the item.
        /// </summary>
        internal string LabelText
        {
            get => this.labelText;
            set
            {
                // Changes are ignored until the label exists, so Initialize creates the label
                // before the first assignment.
                if (this.labelText != value && this.label != null)
                {
                    this.labelText = value;
                    this.label.Text = this.labelText;
                    // Raising LabelText lets ComboBoxListView refresh its highlighted row.
                    this.OnPropertyChanged(nameof(this.LabelText));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is in edit mode.
        /// </summary>
        internal bool IsInEditMode
        {
            get => this.isInEditMode;
            set
            {
                if (this.isInEditMode != value)
                {
                    this.isInEditMode = value;
                    this.OnPropertyChanged(nameof(this.IsInEditMode));
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxWidgetView"/> class.
        /// </summary>
        /// <param name="widget">The widget.</param>
        internal ComboBoxWidgetView(Widget widget)
            : base(widget)
        {
            this.Initialize();
            this.Widget.PropertyChanged += this.Widget_PropertyChanged;
        }

        /// <summary>
        /// Called when a property value changes.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event data.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            this.BackgroundColor = this.Widget.BackgroundColor;
        }

        /// <summary>
        /// Intialize the combo box item. 
        /// </summary>
        private void Initialize()
        {
            this.label = new Label
            {
                LineBreakMode = LineBreakMode.NoWrap,
                Margin = new Thickness(2 * AnnotationConstants.PageSizeMultiplier, 0 , 13 * AnnotationConstants.PageSizeMultiplier, 0),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            
            // A field that is not a combo box leaves the label empty.
            if (this.Widget.Field is ComboBoxFormField comboBoxField)
                this.LabelText = comboBoxField.SelectedItem;
            // The label binds to the widget for colour only; its text is set through LabelText.
            this.label.BindingContext = this.Widget;
            this.label.SetBinding(Microsoft.Maui.Controls.Label.TextColorProperty, nameof(this.Widget.ForegroundColor));
            this.Children.Add(this.label);
        }

        /// <summary>
        /// Called when the layout is measured.
        /// </summary>
        /// <param name="width">The available width.</param>
        /// <param name="height">The available height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The arrow is built again at the next draw, from the new size.
            this.trianglePath = null;
            if (this.label != null)
            {
                // Label font is half the view height, matching the button caption sizing.
                this.label.FontSize = height * 0.50;
#if ANDROID
                if (this.label.Handler != null && this.label.Handler.PlatformView is Android.Widget.TextView textView)
                {
                    textView.SetTextSize(Android.Util.ComplexUnitType.Dip, (float)this.label.FontSize);
                }
#endif
            }
        }

        /// <summary>
        /// Handles the property changes of the field.
        /// </summary>
        /// <param name="propertyName">The property that has changed.</param>
        internal override void OnFieldPropertyChanged(string propertyName)
        {
            base.OnFieldPropertyChanged(propertyName);

            if (propertyName == "SelectedItem" && this.Widget.Field is ComboBoxFormField comboBoxField)
            {
                // Dispatched because the label and its PropertyChanged consumers must be updated
                // on the UI thread.
                this.Dispatch(() => this.LabelText = comboBoxField.SelectedItem);
            }
        }

        /// <summary>
        /// Draw the arrow symbol of combobox item.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="dirtyRect">The dirty area.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            // The arrow path is built from the size at the first draw after each resize.
            if (this.trianglePath == null)
            {
                float padding = (float)(4 * AnnotationConstants.PageSizeMultiplier);
                float height = (float)(6 * AnnotationConstants.PageSizeMultiplier);
                float arrowRightMargin = (float)(5 * AnnotationConstants.PageSizeMultiplier);
                // The triangle is 6 scaled units wide, ending 5 units from the right edge,
                // pointing down.
                var startingPointX = (float)this.Width - arrowRightMargin - height;
                var startingPointY = (float)(this.Height - padding) / 2;

                var endPointX = (float)this.Width - arrowRightMargin;
                var endPointY = (float)(this.Height - padding) / 2;

                var middlePointX = (float)(this.Width - arrowRightMargin - (height / 2));
                var middlePointY = (float)(this.Height - ((this.Height - padding) / 2));
                this.trianglePath = new PathF();
                this.trianglePath.MoveTo(startingPointX, startingPointY);
                this.trianglePath.LineTo(endPointX, endPointY);
                this.trianglePath.LineTo(middlePointX, middlePointY);
                this.trianglePath.LineTo(startingPointX, startingPointY);
            }
            this.trianglePath.Close();
            canvas.FillColor = Colors.Black;
            canvas.StrokeLineCap = LineCap.Butt;
            canvas.FillPath(this.trianglePath);
        }

        /// <summary>
        /// Called when a tap gesture is recognized.
        /// </summary>
        /// <param name="tapPoint">The tap point.</param>
        internal override void OnTap(Point tapPoint)
        {

        }

        /// <summary>
        /// Called when the widget is disposed.
        /// </summary>
        internal new void Dispose()
        {
            this.Widget.PropertyChanged -= this.Widget_PropertyChanged;
            this.Children.Clear();
            this.Clear();
            base.Dispose();
        }
    }
}
