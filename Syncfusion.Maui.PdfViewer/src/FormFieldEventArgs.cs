#nullable disable

namespace Syncfusion.Maui.PdfViewer
{

    /// <summary>
    /// Event which is throw on form field.
    /// </summary>
    internal class FormFieldEventArgs
    {
        #region public properties

        /// <summary>
        /// Gets form field object.
        /// </summary>
        internal FormField FormField { get => FieldWidget.Field; }

        /// <summary>
        /// Gets or Sets instance of the touched field.
        /// </summary>
        internal Widget FieldWidget { get; }


        #endregion

        #region constructor

        /// <summary>
        /// Initiates the new Instance of <see cref="FormFieldEventArgs" />
        /// </summary>
        /// <param name="fieldItem">Element instance of the touched field</param>
        internal FormFieldEventArgs(Widget fieldItem)
        {
            // FormField is derived from this widget on every read, so a null widget makes
            // FormField throw rather than return null.
            FieldWidget = fieldItem;
        }

        #endregion
    }
}
