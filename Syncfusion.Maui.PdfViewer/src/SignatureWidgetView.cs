using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    internal class SignatureWidgetView : FormWidgetView
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SignatureWidgetView"/> class.
        /// </summary>
        /// <param name="widget">The widget item.</param>
        internal SignatureWidgetView(Widget widget) : base(widget)
        {
            widget.PropertyChanged += Widget_PropertyChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Callback method that is called when a PropertyChanged event occurs.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A PropertyChangedEventArgs containing the event data.</param>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only the foreground color matters here; an ink signature is recolored to follow it.
            if (e.PropertyName == "ForegroundColor")
            {
                if (Widget.Field is SignatureFormField field)
                {
                    if (field.Signature != null)
                    {
                        if(field.Signature is InkAnnotation inkAnnotation)
                            inkAnnotation.Color = Widget.ForegroundColor;
                    }
                }
            }
        }
        #endregion
    }
}
