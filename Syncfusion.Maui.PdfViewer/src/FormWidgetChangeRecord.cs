namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a record of a change made to a form widget.
    /// </summary>
    internal class FormWidgetChangeRecord
    {
        /// <summary>
        /// The Form Field widget that has been changed.
        /// </summary>
        internal Widget FieldWidget { get; }

        /// <summary>
        /// The old value of the form field.
        /// </summary>
        internal object? OldValue { get; set; }

        /// <summary>
        /// The new value of the form field.
        /// </summary>
        internal object? NewValue { get; set; }

        /// <summary>
        /// The name of the property that has been changed.
        /// </summary>
        internal string? PropertyName { get; set; }
        /// <summary>
        /// The property name is required here, unlike the form field record, because a widget
        /// change has no default property.
        /// </summary>
        internal FormWidgetChangeRecord(Widget fieldWidget, object? oldValue, object? newValue, string propertyName)
        {
            this.FieldWidget = fieldWidget;
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.PropertyName = propertyName;
        }
    }
}
