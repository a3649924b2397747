using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Draws a radio button widget as a circle and fills a dot in the centre when this widget's
    /// value is the field's selected item.
    /// </summary>
    internal class RadioButtonWidgetView : FormWidgetView
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioButtonWidgetView"/> class.
        /// </summary>
        /// <param name="widget">The widget item.</param>
        internal RadioButtonWidgetView(RadioButtonWidget widget) : base(widget)
        {
            BackgroundColor = Colors.Transparent;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The method is called when the radio button field widget dispose.
        /// </summary>
        internal void Dispose()
        {
            Children.Clear();
            this.Clear();
            base.Dispose();
        }

        /// <summary>
        /// On draw the radio button field widget.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="dirtyRect">The rectangle view.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);
            // Required fields get a red border no matter what the widget's border color is.
            canvas.StrokeColor = Widget.Field.IsRequired ? Colors.Red : Widget.BorderColor;
            if (Widget.Field.ReadOnly)
                canvas.FillColor = Widget.BackgroundColor;
            else
                canvas.FillColor = IsBackColorWhiteOrTransparent() ? FormConstants.DefaultBackgroundColor : Widget.BackgroundColor;
            float thickness = (float)(Widget.BorderWidth * AnnotationConstants.PageSizeMultiplier);
            canvas.StrokeSize = thickness;
            PointF center = new PointF((float)(Bounds.Width / 2f), (float)(Bounds.Height / 2f));
            // The smaller side sets the diameter so the circle fits a non-square widget, and the
            // border thickness is taken off so the stroke stays inside.
            double radius = Math.Min(Bounds.Width, Bounds.Height);
            canvas.FillCircle(center, (float)(radius - thickness) / 2);
            canvas.DrawCircle(center, (float)(radius - thickness) / 2);
            if (Widget is RadioButtonWidget radioButtonItem && radioButtonItem.Field is RadioButtonFormField radioButtonField)
            {
                bool isSelected = (radioButtonItem.Value) == (radioButtonField.SelectedItem);
                if (isSelected)
                {
                    canvas.FillColor = Widget.ForegroundColor;
                    // The dot radius is a fifth of the smaller side, for example 4 for a 20 by 20
                    // widget.
                    canvas.FillCircle(center, (float)(radius / 5f));
                }
            }
        }

        /// <summary>
        /// The method is called when form field properties changes.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        internal override void OnFieldPropertyChanged(string propertyName)
        {
            base.OnFieldPropertyChanged(propertyName);
            // Any field property change can alter the selection or colors, so the whole drawing is
            // redrawn on the UI thread.
            DispatcherUtils.Dispatch(this, () =>
            {
                InvalidateDrawable();
            });
        }

        /// <summary>
        /// The method to handle click life cycle for radio button field widget.
        /// </summary>
        /// <param name="tapPoint">The tap point.</param>
        internal override void OnTap(Point tapPoint)
        {
            base.OnTap(tapPoint);
            if (Widget is RadioButtonWidget radioButtonItem && radioButtonItem.Field is RadioButtonFormField radioButtonField)
                radioButtonField.SelectedItem = radioButtonItem.Value;
        }
        #endregion
    }
}
