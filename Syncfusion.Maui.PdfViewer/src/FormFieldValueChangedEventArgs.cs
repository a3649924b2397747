using System;

namespace Syncfusion.Maui.PdfViewer
{    
    /// <summary>
    /// Provides data for the <see cref="SfPdfViewer.FormFieldValueChanged"/> event.
    /// </summary>
    public class FormFieldValueChangedEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets the form field whose value is changed.
        /// </summary>
        public FormField FormField { get; }

        /// <summary>
        /// Gets the old value.
        /// </summary>
        public object? OldValue { get; }

        /// <summary>
        /// Gets the new value.
        /// </summary>
        public object? NewValue { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Either value may be null, for example when a field had no value before the change.
        /// </summary>
        internal FormFieldValueChangedEventArgs(FormField formField, object? oldValue, object? newValue)
        {
            FormField = formField;
            OldValue = oldValue;
            NewValue = newValue;
        }

        #endregion
    }
}
