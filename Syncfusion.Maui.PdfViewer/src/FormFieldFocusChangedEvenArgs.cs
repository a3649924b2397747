using System;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Event arguments for the form field focus change.
    /// </summary>
    public class FormFieldFocusChangedEvenArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets the form field which is focused or unfocused.
        /// </summary>
        public FormField FormField { get; }

        /// <summary>
        /// Gets a value indicating whether the form field is focused.
        /// </summary>
        public bool HasFocus { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Library-only constructor; the field and focus flag are fixed for the life of the
        /// arguments.
        /// </summary>
        internal FormFieldFocusChangedEvenArgs(FormField formField, bool hasFocus)
        {
            FormField = formField;
            HasFocus = hasFocus;
        }

        #endregion       
    }
}
