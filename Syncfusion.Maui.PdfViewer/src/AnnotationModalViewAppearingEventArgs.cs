using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Contains information about appearing modal view from annotation.
    /// </summary>
    public class AnnotationModalViewAppearingEventArgs : ModalViewAppearingEventArgs
    {
        /// <summary>
        /// Gets the annotation, which invokes the modal view open action.
        /// </summary>
        /// <value>
        /// An instance of <see cref="PdfViewer.Annotation"/> class.
        /// </value>
        public Annotation Annotation { get; }

        /// <summary>
        /// Only the library creates these arguments, so Annotation is set once here and handlers
        /// can read it but never replace it.
        /// </summary>
        internal AnnotationModalViewAppearingEventArgs(Annotation annotation)
        {
            Annotation = annotation;
        }
    }
}
