using System.ComponentModel;
using Syncfusion.Maui.Core;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a view for a form widget.
    /// </summary>
    internal class FormWidgetView : SfView
    {
        /// <summary>
        /// Represents the previous zoom factor.
        /// </summary>
        private double previousZoomFactor;

        /// <summary>
        /// Represents the semantics nodes.
        /// </summary>
        private List<SemanticsNode> semanticsNodes;

        /// <summary>
        /// Represents the size of the semantics.
        /// </summary>
        private Size semanticsSize;

        /// <summary>
        /// Gets the widget.
        /// </summary>
        internal Widget Widget { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormWidgetView"/> class.
        /// </summary>
        /// <param name="widget">The widget.</param>
        internal FormWidgetView(Widget widget)
        {
            this.previousZoomFactor = 0;
            this.semanticsNodes = new List<SemanticsNode>();
            this.semanticsSize = Size.Zero;
            this.Widget = widget;
            this.Widget.Field.PropertyChanged += this.Field_PropertyChanged;
            this.Widget.PropertyChanged += this.Widget_PropertyChanged;
            // A transparent background is replaced by the default colour so the field is visible,
            // except for an empty-caption button without a solid brush.
            this.BackgroundColor = this.IsBackColorWhiteOrTransparent() ? FormConstants.DefaultBackgroundColor : this.Widget.BackgroundColor;
            // Read-only non-button fields show their own colour without the default substitution.
            if (!(this.Widget.Field is ButtonFormField) && this.Widget.Field.ReadOnly)
                this.BackgroundColor = widget.BackgroundColor;
            // Drawing below content keeps borders and marks under child labels.
            this.DrawingOrder = DrawingOrder.BelowContent;
            this.IsVisible = !this.Widget.Field.IsHidden;
            this.AutomationId = this.Widget.Field.Name;
        }

        /// <summary>
        /// Gets the semantics nodes.
        /// </summary>
        protected override List<SemanticsNode> GetSemanticsNodesCore(double width, double height)
        {
            var size = new Size(width, height);
            double scale = AnnotationConstants.ZoomFactor;
            // The cached node is reused only while size and zoom are unchanged; otherwise it is
            // rebuilt.
            if (this.semanticsNodes.Count != 0 && this.semanticsSize == size && this.previousZoomFactor == scale)
            {
                return this.semanticsNodes;
            }
            else
            {
                this.semanticsSize = size;
                this.semanticsNodes = new List<SemanticsNode>();
                // Bounds are scaled by zoom so accessibility bounds follow the zoomed page.
                var node = new SemanticsNode()
                {
                    Bounds = new Rect(0, 0, width * scale, height * scale),
                };
                // Radio buttons announce their value, other fields their name, followed by the
                // type name with namespace and "FormField" stripped, e.g. "Checkbox".
                if (this.Widget is RadioButtonWidget)
                    node.Text = ((RadioButtonWidget)(this.Widget)).Value + " " + this.Widget.Field.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", "").Replace("FormField", "");
                else
                    node.Text = this.Widget.Field.Name + " " + this.Widget.Field.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", "").Replace("FormField", "");
                this.semanticsNodes.Add(node);
                return this.semanticsNodes;
            }
        }

        internal bool IsBackColorWhiteOrTransparent()
        {
            // A button with no caption and no solid brush is treated as having a colour, so it
            // keeps the widget background instead of the default.
            if(this.Widget.Field is ButtonFormField button && string.IsNullOrEmpty(button.Text) && button.BackBrush as PdfSolidBrush == null)
            {
                return false;
            }
            return this.Widget.BackgroundColor.Alpha == 0;
        }
        /// <summary>
        /// Called when a property value changes.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event data.</param>
        private void Field_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Subclasses receive every named change before read-only handling here.
            if (!string.IsNullOrEmpty(e.PropertyName))
                this.OnFieldPropertyChanged(e.PropertyName);
            // Radio buttons and buttons keep their background when read-only changes.
            if (e.PropertyName == nameof(this.Widget.Field.ReadOnly) && !(this.Widget.Field is RadioButtonFormField) && !(this.Widget.Field is ButtonFormField))
            {
                if (this.Widget.Field.ReadOnly)
                    this.BackgroundColor = this.Widget.BackgroundColor;
                else
                    this.BackgroundColor = this.IsBackColorWhiteOrTransparent() ? FormConstants.DefaultBackgroundColor : this.Widget.BackgroundColor;

            }
        }

        /// <summary>
        /// Called when a property value changes.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event data.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Any widget property change redraws, since border and colours are read during OnDraw.
            this.InvalidateDrawable();
            if (!(this.Widget.Field is RadioButtonFormField) && !(this.Widget.Field is ButtonFormField))
            {
                this.BackgroundColor = this.Widget.BackgroundColor;
            }
            // The property name is a string, so this matches only if a widget raises "IsHidden".
            if(e.PropertyName == "IsHidden")
            {
                if (this.Widget.Field.IsHidden)
                    this.IsVisible = false;
                else
                    this.IsVisible = true;
            }
        }

        /// <summary>
        /// Draws the form widget.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="dirtyRect">The dirty rectangle.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            if (!(this.Widget is RadioButtonWidget))
            {
                // Border width is scaled by the page size multiplier; a required field with no
                // border still gets a 1-unit red outline.
                float lineWidth = (float)(this.Widget.BorderWidth * AnnotationConstants.PageSizeMultiplier);
                lineWidth = (lineWidth == 0 && this.Widget.Field.IsRequired) ? 1 : lineWidth;
                canvas.StrokeSize = lineWidth;
                canvas.StrokeColor = this.Widget.Field.IsRequired ? Colors.Red : this.Widget.BorderColor;
                // Offsetting by half the stroke keeps the border inside the view, e.g. width 2 in
                // a 100x40 view draws at (1,1) sized 98x38.
                canvas.DrawRectangle(lineWidth / 2, lineWidth / 2, (float)Width - lineWidth, (float)Height - lineWidth);

            }
        }
        /// <summary>
        /// Called when a field property changes.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal virtual void OnFieldPropertyChanged(string propertyName)
        {
            if (propertyName == "IsHidden")
            {
                if (this.Widget.Field.IsHidden)
                    this.IsVisible = false;
                else
                    this.IsVisible = true;
            }
        }

        /// <summary>
        /// Called when a tap gesture is recognized.
        /// </summary>
        /// <param name="tapPoint">The tap point.</param>
        internal virtual void OnTap(Point tapPoint)
        {

        }

        /// <summary>
        /// Called when the widget is disposed.
        /// </summary>
        internal new void Dispose()
        {
            // Both the field and widget PropertyChanged handlers are removed here.
            this.semanticsNodes.Clear();
            this.Widget.Field.PropertyChanged -= this.Field_PropertyChanged;
            this.Widget.PropertyChanged -= this.Widget_PropertyChanged;
        }
    }
}
