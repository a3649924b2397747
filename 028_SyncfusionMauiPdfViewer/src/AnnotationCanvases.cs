using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    internal partial class InkCanvasExt : AnnotationCanvas
    {
    }

    internal partial class ShapeCanvasExt : AnnotationCanvas
    {
    }

    internal partial class StickyNoteAnnotationView : StickyNoteView
    {
    }

    internal partial class CircleAnnotationView : ShapeAnnotationView
    {
    }
}
