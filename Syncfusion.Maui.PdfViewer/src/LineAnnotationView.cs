using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view for line annotation.
    /// It extends the ShapeAnnotationView.
    /// </summary>
    internal class LineAnnotationView : ShapeAnnotationView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineAnnotationView"/> class.
        /// </summary>
        /// <param name="lineAnnotation">Line annotation.</param>
        /// <param name="shapeType">Shape type.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal LineAnnotationView(LineAnnotation lineAnnotation, ShapeType shapeType, AnnotationSettings annotationSettings)
            : base(lineAnnotation, shapeType, annotationSettings)
        {
        }
    }
}
