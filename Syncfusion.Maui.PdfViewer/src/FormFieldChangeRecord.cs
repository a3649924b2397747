namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The class represents a record of a change made to a form field.
    /// </summary>
    internal class FormFieldChangeRecord
    {
        /// <summary>
        /// The form field that has been changed.
        /// </summary>
        internal FormField FormField { get; }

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
        /// PropertyName stays null, so a bool value is applied as the checkbox state and never as
        /// IsHidden.
        /// </summary>
        internal FormFieldChangeRecord(FormField formField, object? oldValue, object? newValue)
        {
            this.FormField = formField;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
        internal FormFieldChangeRecord(FormField formField, object? oldValue, object? newValue, string propertyName)
        {
            this.FormField = formField;
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Both values stay null and can be set afterwards through the setters.
        /// </summary>
        internal FormFieldChangeRecord(FormField formField)
        {
            this.FormField = formField;
        }
    }
}
