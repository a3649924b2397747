using Syncfusion.Maui.PdfViewer;
using Syncfusion.Pdf.Parsing;
using UglyToad.PdfPig.Annotations;

namespace IxroTra.Tests.Pdf;

public class PdfViewerAnnotationTests
{
    private static List<UglyToad.PdfPig.Annotations.Annotation> Saved(CalvaRo viewer)
    {
        using var stream = new MemoryStream();
        viewer.SaveDocument(stream);
        using var pdf = UglyToad.PdfPig.PdfDocument.Open(stream.ToArray());
        return pdf.GetPage(1).ExperimentalAccess.GetAnnotations().ToList();
    }

    [Fact]
    public async Task Annotations_of_each_kind_are_saved_where_they_were_put()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);

        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        viewer.AddAnnotation(new CircleAnnotation(new RectF(100, 30, 50, 50), 1));
        viewer.AddAnnotation(new LineAnnotation(new float[] { 20, 100, 120, 100 }, 1, LineEndingStyle.Open));
        viewer.AddAnnotation(new PolygonAnnotation(new List<PointF> { new(20, 150), new(80, 150), new(50, 200) }, 1));
        viewer.AddAnnotation(new HighlightAnnotation(1, new List<RectF> { new(150, 150, 100, 20) }));
        viewer.AddAnnotation(new FreeTextAnnotation("Check valve", 1, new RectF(20, 250, 120, 30)));
        viewer.AddAnnotation(new StickyNoteAnnotation(StickyNoteIcon.Comment, "See here", 1, new PointF(200, 250)));
        viewer.AddAnnotation(new StampAnnotation(StampType.Approved, 1, new PointF(150, 320)));

        var saved = Saved(viewer);

        Assert.Equal(
            new[] { AnnotationType.Square, AnnotationType.Circle, AnnotationType.Line, AnnotationType.Polygon, AnnotationType.Highlight, AnnotationType.FreeText, AnnotationType.Text, AnnotationType.Stamp },
            saved.Where(a => a.Type != AnnotationType.Popup).Select(a => a.Type));
        // The square at (20, 30) from the top, 60 x 40: PDF y 330..370 on the 400 high page.
        var square = saved[0].Rectangle;
        Assert.Equal((20, 80, 330, 370), (Math.Round(square.Left), Math.Round(square.Right), Math.Round(square.Bottom), Math.Round(square.Top)));
        Assert.Equal("Check valve", saved.Single(a => a.Type == AnnotationType.FreeText).Content);
    }

    [Fact]
    public async Task Undo_takes_an_added_annotation_back_and_redo_restores_it()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        viewer.AddAnnotation(new CircleAnnotation(new RectF(100, 30, 50, 50), 1));

        viewer.Undo();
        Assert.Equal(new[] { AnnotationType.Square }, Saved(viewer).Select(a => a.Type));

        viewer.Redo();
        Assert.Equal(new[] { AnnotationType.Square, AnnotationType.Circle }, Saved(viewer).Select(a => a.Type));
    }

    [Fact]
    public async Task Annotations_exported_as_xfdf_come_back_in_another_document()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        viewer.AddAnnotation(new FreeTextAnnotation("Check valve", 1, new RectF(20, 250, 120, 30)));
        using var exported = new MemoryStream();
        viewer.ExportAnnotations(exported, AnnotationDataFormat.XFdf);

        var other = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        exported.Position = 0;
        other.ImportAnnotations(exported, AnnotationDataFormat.XFdf);
        await PdfViewerHost.WaitUntil(() => other.Annotations.Count == 2);

        var saved = Saved(other);
        Assert.Equal(new[] { AnnotationType.Square, AnnotationType.FreeText }, saved.Select(a => a.Type));
        Assert.Equal(330, Math.Round(saved[0].Rectangle.Bottom));
    }
}
