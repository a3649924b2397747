using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view for polygon annotation.
    /// It extends the ShapeAnnotationView.
    /// </summary>
    internal class PolygonAnnotationView : ShapeAnnotationView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PolygonAnnotationView"/> class.
        /// </summary>
        /// <param name="polygonAnnotation">Polygon annotation.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal PolygonAnnotationView(PolygonAnnotation polygonAnnotation, AnnotationSettings annotationSettings)
            : base(polygonAnnotation, ShapeType.Polygon, annotationSettings)
        {
        }
    }
}
