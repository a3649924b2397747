using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view for polyline annotation.
    /// It extends the ShapeAnnotationView.
    /// </summary>
    internal class PolylineAnnotationView : ShapeAnnotationView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PolylineAnnotationView"/> class.
        /// </summary>
        /// <param name="polyLineAnnotation">Polyline annotation.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal PolylineAnnotationView(PolylineAnnotation polyLineAnnotation, AnnotationSettings annotationSettings)
            : base(polyLineAnnotation, ShapeType.Polyline, annotationSettings)
        {
        }
    }
}
