using Microsoft.Maui.Graphics;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a view for a checkbox widget.
    /// </summary>
    internal class CheckboxWidgetView : FormWidgetView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckboxWidgetView"/> class.
        /// </summary>
        /// <param name="widget">The widget.</param>
        public CheckboxWidgetView(Widget widget)
            : base(widget)
        {
            // Added on top of the base handler, so a widget change both redraws and reapplies the
            // background here.
            this.Widget.PropertyChanged += this.Widget_PropertyChanged;
        }

        /// <summary>
        /// Called when a property value changes.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event data.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Unlike the base class, this copies the background for any property, read-only or
            // not.
            this.BackgroundColor = this.Widget.BackgroundColor;
        }

        /// <summary>
        /// Draws the checkbox widget.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="dirtyRect">The dirty rectangle.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            var center = new PointF((float)this.Bounds.Width / 2, (float)this.Bounds.Height / 2);
            if (this.Widget is CheckBoxWidget checkBoxWidget && checkBoxWidget.Field is CheckboxFormField checkboxFormField)
            {
                // A zero border still gets a 1-unit stroke so the box outline stays visible;
                // otherwise the width is scaled by the page size multiplier.
                var strokeWidth = (this.Widget.BorderWidth == 0) ? 1 : (float)(this.Widget.BorderWidth * AnnotationConstants.PageSizeMultiplier);
                // With no border width the outline is black even for required fields; red applies
                // only when a width is set.
                canvas.StrokeColor = (this.Widget.BorderWidth == 0) ? Colors.Black : (this.Widget.Field.IsRequired ? Colors.Red : this.Widget.BorderColor);
                canvas.StrokeSize = strokeWidth;
                // Insetting by half a unit and shrinking by one keeps a thin stroke inside the
                // view, e.g. a 20x20 view draws a 19x19 box at (0.5, 0.5).
                float x = 0.5f;
                float y = 0.5f;
                float width = (float)this.Bounds.Width - 1;
                float height = (float)this.Bounds.Height - 1;
                canvas.DrawRectangle(x, y, width, height);
                // Marks use the smaller side so they stay square in a non-square box.
                float size = Math.Min(width, height);
                bool isChecked = checkboxFormField.IsChecked;
                // In a mutually exclusive group, CheckedIndex overrides IsChecked: only the widget
                // at that index is drawn checked; -1 falls back to IsChecked.
                if (checkboxFormField.IsMutuallyExclusive && checkboxFormField.CheckedIndex != -1)
                {
                    isChecked = checkBoxWidget == checkboxFormField.Widgets[checkboxFormField.CheckedIndex];
                }

                if (isChecked)
                {
                    // Mark stroke is 10% of the width, e.g. 2 units for a 20-unit box.
                    canvas.StrokeSize = (float)(this.Bounds.Width * 0.1);
                    if (checkboxFormField.Style == CheckBoxStyle.Check)
                    {
                        // Draw check symbol
                        this.DrawCheck(canvas, x, y, size, this.Widget.ForegroundColor);
                    }
                    else if (checkboxFormField.Style == CheckBoxStyle.Circle)
                    {
                        // Draw circle symbol
                        this.DrawCircle(canvas, center, (float)this.Bounds.Width / 4, this.Widget.ForegroundColor);
                    }
                    else if (checkboxFormField.Style == CheckBoxStyle.Cross)
                    {
                        // Draw cross symbol
                        this.DrawCross(canvas, x, y, size, this.Widget.ForegroundColor);
                    }
                    else if (checkboxFormField.Style == CheckBoxStyle.Star)
                    {
                        // Draw star symbol
                        this.DrawStar(canvas, x, y, size, this.Widget.ForegroundColor);
                    }
                    else if (checkboxFormField.Style == CheckBoxStyle.Diamond)
                    {
                        // Draw diamond symbol
                        this.DrawDiamond(canvas, x, y, size, this.Widget.ForegroundColor);
                    }
                    else if (checkboxFormField.Style == CheckBoxStyle.Square)
                    {
                        // Draw Square symbol
                        this.DrawSquare(canvas, x, y, size, this.Widget.ForegroundColor);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a circle symbol.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="center">The center point.</param>
        /// <param name="radius">The radius of the circle.</param>
        /// <param name="color">The color to fill the circle.</param>
        private void DrawCircle(ICanvas canvas, PointF center, float radius, Color color)
        {
            canvas.FillColor = color;
            canvas.FillCircle(center, radius);
        }

        /// <summary>
        /// Draws a check symbol.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="checkboxX">The X-coordinate of the checkbox.</param>
        /// <param name="checkboxY">The Y-coordinate of the checkbox.</param>
        /// <param name="checkboxSize">The size of the checkbox.</param>
        /// <param name="color">The color of the check symbol.</param>
        private void DrawCheck(ICanvas canvas, float checkboxX, float checkboxY, float checkboxSize, Color color)
        {
            // Check points are fractions of the view bounds, not of size, so the tick stretches
            // with the box; e.g. in a 30x30 view it runs (5,15) to (10,22.5) to (22.5,5).
            float checkPaddingX = (float)(this.Bounds.Width * 0.166);
            float checkPaddingY = (float)(this.Bounds.Height * 0.50);

            float checkMiddleX = (float)(this.Bounds.Width * 0.333);
            float checkMiddleY = (float)(this.Bounds.Height * 0.75);

            float checkEndX = (float)(this.Bounds.Width * 0.75);
            float checkEndY = (float)(this.Bounds.Height * 0.166);

            canvas.StrokeColor = color;

            PathF path = new PathF();
            path.MoveTo(checkPaddingX, checkPaddingY);
            path.LineTo(checkMiddleX, checkMiddleY);
            path.LineTo(checkEndX, checkEndY);

            canvas.DrawPath(path);
        }

        /// <summary>
        /// Draws a cross symbol.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="checkboxX">The X-coordinate of the checkbox.</param>
        /// <param name="checkboxY">The Y-coordinate of the checkbox.</param>
        /// <param name="checkboxSize">The size of the checkbox.</param>
        /// <param name="color">The color of the cross symbol.</param>
        private void DrawCross(ICanvas canvas, float checkboxX, float checkboxY, float checkboxSize, Color color)
        {
            // The cross spans two thirds of size, offset by a quarter of that span, e.g. size 18
            // gives a 12-unit cross starting at 3.5.
            float crossSize = checkboxSize / 1.5f;
            float crossX = checkboxX + (crossSize / 4);
            float crossY = checkboxY + (crossSize / 4);
            canvas.StrokeColor = color;
            canvas.DrawLine(crossX, crossY, crossX + crossSize, crossY + crossSize);
            canvas.DrawLine(crossX, crossY + crossSize, crossX + crossSize, crossY);
        }

        /// <summary>
        /// Draws a square symbol.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="squareX">The X-coordinate of the square.</param>
        /// <param name="squareY">The Y-coordinate of the square.</param>
        /// <param name="squareSize">The size of the square.</param>
        /// <param name="color">The fill color of the square.</param>
        private void DrawSquare(ICanvas canvas, float squareX, float squareY, float squareSize, Color color)
        {
            canvas.FillColor = color;
            // The filled square is half of size, inset by a quarter, e.g. size 20 gives a 10x10
            // square at (5.5, 5.5); the outline uses the current mark stroke.
            float squareFillX = squareX + (squareSize / 4);
            float squareFillY = squareY + (squareSize / 4);
            canvas.FillRectangle(squareFillX, squareFillY, squareSize / 2, squareSize / 2);
            canvas.DrawRectangle(squareFillX, squareFillY, squareSize / 2, squareSize / 2);
        }

        /// <summary>
        /// Draws a star symbol.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="checkboxX">The X-coordinate of the checkbox.</param>
        /// <param name="checkboxY">The Y-coordinate of the checkbox.</param>
        /// <param name="checkboxSize">The size of the checkbox.</param>
        /// <param name="color">The fill color of the star.</param>
        private void DrawStar(ICanvas canvas, float checkboxX, float checkboxY, float checkboxSize, Color color)
        {
            // The star's outer radius is a third of size and the inner radius 40% of that, e.g.
            // size 30 gives radii 10 and 4.
            float starSize = checkboxSize / 1.5f;
            int points = 5;
            float centerX = checkboxX + (checkboxSize / 2);
            float centerY = checkboxY + (checkboxSize / 2);
            float startAngle = 90;
            float radius = starSize / 2;
            float innerRadius = radius * 0.4f;

            PathF path = new PathF();

            // Ten vertices alternate outer and inner points, 36 degrees apart; subtracting 90
            // degrees puts the first outer point straight up.
            for (int i = 0; i < points * 2; i++)
            {
                float pointRadius = (i % 2 == 0) ? radius : innerRadius;
                // The integer division is exact here: 360 / 10 = 36 per step.
                float angle = (float)(((i * 360 / (2 * points)) - startAngle) * (Math.PI / 180.0));
                float x = (float)(centerX + (pointRadius * Math.Cos(angle)));
                float y = (float)(centerY + (pointRadius * Math.Sin(angle)));

                if (i == 0)
                {
                    path.MoveTo(x, y);
                }
                else
                {
                    path.LineTo(x, y);
                }
            }

            path.Close();
            canvas.FillColor = color;
            canvas.FillPath(path);
        }

        /// <summary>
        /// Draws a diamond symbol.
        /// </summary>
        /// <param name="canvas">The canvas to draw on.</param>
        /// <param name="checkboxX">The X-coordinate of the checkbox.</param>
        /// <param name="checkboxY">The Y-coordinate of the checkbox.</param>
        /// <param name="checkboxSize">The size of the checkbox.</param>
        /// <param name="color">The fill color of the diamond.</param>
        private void DrawDiamond(ICanvas canvas, float checkboxX, float checkboxY, float checkboxSize, Color color)
        {
            float centerX = checkboxX + (checkboxSize / 2);
            float centerY = checkboxY + (checkboxSize / 2);
            // The diamond spans two thirds of size in both directions, centred in the box.
            float width = checkboxSize / 1.5f;
            float height = checkboxSize / 1.5f;
            PathF path = new PathF();
            float halfWidth = width / 2;
            float halfHeight = height / 2;
            path.MoveTo(centerX, centerY - halfHeight);
            path.LineTo(centerX + halfWidth, centerY);
            path.LineTo(centerX, centerY + halfHeight);
            path.LineTo(centerX - halfWidth, centerY);
            path.Close();
            canvas.FillColor = color;
            canvas.FillPath(path);
        }

        /// <summary>
        /// Called when a field property changes.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal override void OnFieldPropertyChanged(string propertyName)
        {
            base.OnFieldPropertyChanged(propertyName);
            // Only checked-state changes redraw; the redraw is dispatched because field changes
            // may arrive off the UI thread.
            if (propertyName == "IsChecked" || propertyName == "CheckedIndex")
            {
                this.Dispatch(() =>
                {
                    this.InvalidateDrawable();
                });
            }
        }

        /// <summary>
        /// Called when a tap gesture is recognized.
        /// </summary>
        /// <param name="tapPoint">The tap point.</param>
        internal override void OnTap(Point tapPoint)
        {
            base.OnTap(tapPoint);
            if (this.Widget.Field is CheckboxFormField checkboxFormField)
            {
                // Tapping a grouped checkbox selects this widget's index instead of toggling, so a
                // tap on the checked one keeps it checked.
                if (checkboxFormField.IsMutuallyExclusive)
                {
                    checkboxFormField.CheckedIndex = checkboxFormField.Widgets.IndexOf(this.Widget);
                }
                else
                {
                    // A non-exclusive field toggles its shared state, so every widget of the field
                    // changes together.
                    checkboxFormField.IsChecked = !(checkboxFormField.IsChecked);
                }
            }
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
