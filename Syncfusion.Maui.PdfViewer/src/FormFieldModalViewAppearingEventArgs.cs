using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Contains information about appearing modal view from form field.
    /// </summary>
    public class FormFieldModalViewAppearingEventArgs : ModalViewAppearingEventArgs
    {
        /// <summary>
        /// Gets the form field, which invokes the modal view open action.
        /// </summary>
        /// <value>
        /// An instance of <see cref="PdfViewer.FormField"/> class.
        /// </value>
        public FormField FormField { get; }

        /// <summary>
        /// Handlers read FormField and may set Cancel on the base class to stop the modal view from
        /// opening.
        /// </summary>
        internal FormFieldModalViewAppearingEventArgs(FormField formField)
        {
            FormField = formField;
        }
    }
}
