namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a view for a button item.
    /// </summary>
    internal class ButtonItemView : FormWidgetView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonItemView"/> class.
        /// </summary>
        /// <param name="fieldItem">The field item.</param>
        public ButtonItemView(Widget fieldItem)
            : base(fieldItem)
        {
            // The binding context must be set before SetBinding so the path resolves against the
            // widget rather than an inherited context.
            this.BindingContext = this.Widget;
            this.SetBinding(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, nameof(this.Widget.BackgroundColor));
            var btnFormField = this.Widget.Field as ButtonFormField;
            // Only button fields get a caption; any other field leaves this view with no children,
            // which OnSizeAllocated tolerates.
            if (btnFormField != null)
            {
                var buttonLabel = new Label
                {
                    Text = btnFormField.Text,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                };
                // Colour is bound but the caption text is copied once, so later changes to the
                // button text are not shown.
                buttonLabel.SetBinding(Microsoft.Maui.Controls.Label.TextColorProperty, nameof(this.Widget.ForegroundColor));
                this.Children.Add(buttonLabel);
            }
        }

        /// <summary>
        /// Called when the view is disposed.
        /// </summary>
        internal new void Dispose()
        {
            // Children are removed before the base dispose, which unhooks the field's
            // PropertyChanged handler.
            this.Children.Clear();
            this.Clear();
            base.Dispose();
        }

        /// <summary>
        /// Called when the view's size is allocated.
        /// </summary>
        /// <param name="width">The allocated width.</param>
        /// <param name="height">The allocated height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (this.Children != null && this.Children.Count > 0)
            {
                // Assumes the caption is the first child, as added in the constructor.
                var label = this.Children[0] as Label;
                if (label != null)
                {
                    // Caption height is half the view height, e.g. a 40-unit-tall button gets a
                    // 20-unit font.
                    label.FontSize = height * 0.50;
                    // The native TextView is resized too, in device-independent pixels, so the
                    // platform size matches FontSize once the handler exists.
#if ANDROID
                    if (label.Handler != null && label.Handler.PlatformView is Android.Widget.TextView textView)
                    {
                        textView.SetTextSize(Android.Util.ComplexUnitType.Dip, (float)label.FontSize);
                    }
#endif
                }
            }
        }
    }
}
