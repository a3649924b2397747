/*
 * Each test shows a generated PDF in the viewer, adds or changes annotations through the viewer's
 * API or through pointer events sent to the page, then saves and reads the bytes back with a
 * separate PDF library to check kinds, positions and content. Saved and InkStrokes are the shared
 * read-back steps: the first lists page 1's annotations through PdfPig, the second counts the ink
 * paths of the first saved annotation through PdfSharp. Positions given to the viewer are measured
 * from the page top, while saved rectangles use PDF coordinates from the bottom, so a top offset y
 * on a 400-point page becomes PDF y = 400 - y.
 */
using Syncfusion.Maui.PdfViewer;
using PointerActions = Syncfusion.Maui.Core.Internals.PointerActions;
using Syncfusion.Pdf.Parsing;
using UglyToad.PdfPig.Annotations;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.Pdf;

[Collection("PdfViewer")] // the viewer keeps some state in statics (zoom, pending signature, open dialog): its tests run one at a time
public class PdfViewerAnnotationTests
{
    /// <summary>
    /// Checks what a saved file holds, not the viewer's in-memory list: the document is written to
    /// memory and reopened with PdfPig, and only page 1 is read, where every test here puts its
    /// annotations.
    /// </summary>
    private static List<UglyToad.PdfPig.Annotations.Annotation> Saved(SfPdfViewer viewer)
    {
        using var stream = new MemoryStream();
        viewer.SaveDocument(stream);
        // PdfPig numbers pages from 1, so GetPage(1) is the first page.
        using var pdf = UglyToad.PdfPig.PdfDocument.Open(stream.ToArray());
        return pdf.GetPage(1).ExperimentalAccess.GetAnnotations().ToList();
    }

    [Fact]
    public async Task Annotations_of_each_kind_are_saved_where_they_were_put()
    {
        // A 300 x 400 point page in a 300 x 400 view: the expected PDF rectangles below follow
        // from the given ones by flipping y, with no scaling.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);

        // Twelve kinds, all on page 1, added in the order the saved list is expected to keep.
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        viewer.AddAnnotation(new CircleAnnotation(new RectF(100, 30, 50, 50), 1));
        viewer.AddAnnotation(new LineAnnotation(new float[] { 20, 100, 120, 100 }, 1, LineEndingStyle.Open));
        viewer.AddAnnotation(new PolygonAnnotation(new List<PointF> { new(20, 150), new(80, 150), new(50, 200) }, 1));
        viewer.AddAnnotation(new HighlightAnnotation(1, new List<RectF> { new(150, 150, 100, 20) }));
        viewer.AddAnnotation(new FreeTextAnnotation("Check valve", 1, new RectF(20, 250, 120, 30)));
        // A sticky note is saved as a PDF Text annotation, which is why Text stands in its place
        // in the expected list.
        viewer.AddAnnotation(new StickyNoteAnnotation(StickyNoteIcon.Comment, "See here", 1, new PointF(200, 250)));
        viewer.AddAnnotation(new StampAnnotation(StampType.Approved, 1, new PointF(150, 320)));
        viewer.AddAnnotation(new UnderlineAnnotation(1, new List<RectF> { new(150, 180, 100, 20) }));
        viewer.AddAnnotation(new StrikeOutAnnotation(1, new List<RectF> { new(150, 210, 100, 20) }));
        viewer.AddAnnotation(new SquigglyAnnotation(1, new List<RectF> { new(150, 240, 100, 20) }));
        viewer.AddAnnotation(new PolylineAnnotation(new List<PointF> { new(200, 20), new(250, 60), new(280, 20) }, 1));

        var saved = Saved(viewer);

        // Popup entries are dropped before comparing because the expected list names only the
        // added kinds; the rest must match the add order exactly.
        Assert.Equal(
            new[] { AnnotationType.Square, AnnotationType.Circle, AnnotationType.Line, AnnotationType.Polygon, AnnotationType.Highlight, AnnotationType.FreeText, AnnotationType.Text, AnnotationType.Stamp,
                AnnotationType.Underline, AnnotationType.StrikeOut, AnnotationType.Squiggly, AnnotationType.PolyLine },
            saved.Where(a => a.Type != AnnotationType.Popup).Select(a => a.Type));
        // The square at (20, 30) from the top, 60 x 40: PDF y 330..370 on the 400 high page.
        var square = saved[0].Rectangle;
        // Rounding keeps float error from the y flip from failing an exact comparison; saved[0] is
        // the square because it was added first.
        Assert.Equal((20, 80, 330, 370), (Math.Round(square.Left), Math.Round(square.Right), Math.Round(square.Bottom), Math.Round(square.Top)));
        // Single also proves exactly one FreeText annotation was written, and its Content carries
        // the text it was made with.
        Assert.Equal("Check valve", saved.Single(a => a.Type == AnnotationType.FreeText).Content);
    }

    [Fact]
    public async Task Undo_takes_an_added_annotation_back_and_redo_restores_it()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        viewer.AddAnnotation(new CircleAnnotation(new RectF(100, 30, 50, 50), 1));

        // Undo takes back only the latest addition, the circle, so the save after it lists the
        // square alone.
        viewer.Undo();
        Assert.Equal(new[] { AnnotationType.Square }, Saved(viewer).Select(a => a.Type));

        // Redo puts the circle back after the square, in its original order.
        viewer.Redo();
        Assert.Equal(new[] { AnnotationType.Square, AnnotationType.Circle }, Saved(viewer).Select(a => a.Type));
    }

    /// <summary>
    /// Runs once per exchange format, so export and import must round-trip in each.
    /// </summary>
    [Theory]
    [InlineData(AnnotationDataFormat.XFdf)]
    [InlineData(AnnotationDataFormat.Fdf)]
    [InlineData(AnnotationDataFormat.Json)]
    public async Task Exported_annotations_come_back_in_another_document(AnnotationDataFormat format)
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        viewer.AddAnnotation(new FreeTextAnnotation("Check valve", 1, new RectF(20, 250, 120, 30)));
        using var exported = new MemoryStream();
        viewer.ExportAnnotations(exported, format);

        // A second viewer with a fresh copy of the page receives the import, so nothing in it
        // comes from the first viewer.
        var other = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        // The export left the stream at its end; without the rewind the import would start reading
        // at the end.
        exported.Position = 0;
        other.ImportAnnotations(exported, format);
        // The test waits until both annotations are on the viewer before saving, so the save is
        // not taken before the import has landed.
        await PdfViewerHost.WaitUntil(() => other.Annotations.Count == 2);

        var saved = Saved(other);
        Assert.Equal(new[] { AnnotationType.Square, AnnotationType.FreeText }, saved.Select(a => a.Type));
        // The square's bottom, 400 - (30 + 40) = 330, shows its position survived the round trip
        // as well as its kind.
        Assert.Equal(330, Math.Round(saved[0].Rectangle.Bottom));
    }

    [Fact]
    public async Task A_drawn_signature_is_placed_where_the_page_is_tapped()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.ToggleSignatureViewVisibility();
        // The overlay and pad are found by walking the viewer's visual tree; Single asserts there
        // is exactly one of each.
        var overlay = PdfViewerHost.Descendants(viewer).OfType<SignatureViewOverlay>().Single();
        var pad = PdfViewerHost.Descendants(overlay).OfType<SignaturePadView>().Single();
        // One stroke as flat x, y pairs: (10, 10), (50, 30), (90, 10), which spans 80 wide and 20
        // high, the sizes checked after saving.
        pad.Strokes.Add(new List<float> { 10, 10, 50, 30, 90, 10 });
        overlay.CreateSignature();

        // The created signature is placed by this tap on page 1 at (150, 200).
        PdfViewerHost.TapPage(viewer, 1, 150, 200);

        // A signature drawn on the page is flattened into it when saved: the page shows the ink, 80 x 20, at the tap.
        using var stream = new MemoryStream();
        viewer.SaveDocument(stream);
        // Renders page 1 at 300 x 400 pixels, one pixel per point, so pixel positions compare
        // directly with the tap point.
        using var page1 = PDFtoImage.Conversion.ToImage(stream.ToArray(), 0, null, new PDFtoImage.RenderOptions(Width: 300, Height: 400));
        // Every dark pixel counts as ink except those with both x and y at or below 115, which
        // covers the generated page's black square (10..110 points), so only the signature is
        // measured.
        var inked = Enumerable.Range(0, 300).SelectMany(x => Enumerable.Range(0, 400).Select(y => (x, y)))
            .Where(p => (p.x > 115 || p.y > 115) && page1.GetPixel(p.x, p.y).Red < 128).ToList();
        Assert.NotEmpty(inked);
        var (left, right, top, bottom) = (inked.Min(p => p.x), inked.Max(p => p.x), inked.Min(p => p.y), inked.Max(p => p.y));
        // The ink box must be about 80 x 20: 78..86 wide and 18..26 high leave room for stroke
        // width and smoothing.
        Assert.InRange(right - left, 78, 86);
        Assert.InRange(bottom - top, 18, 26);
        // InRange(value, low, high): the tap point must lie inside the ink box, which does not fix
        // which corner or centre of the signature is anchored to the tap.
        Assert.InRange(150, left, right);
        Assert.InRange(200, top, bottom);
    }

    [Fact]
    public async Task A_typed_signature_is_placed_where_the_page_is_tapped()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.ToggleSignatureViewVisibility();
        var overlay = PdfViewerHost.Descendants(viewer).OfType<SignatureViewOverlay>().Single();
        // A typed name instead of strokes makes the signature here.
        overlay.TypedName.Text = "J. Doe";
        overlay.CreateSignature();

        PdfViewerHost.TapPage(viewer, 1, 150, 200);

        // Unlike the drawn case, this reads the viewer's annotation list before any save: one
        // stamp marked as a signature, on page 1 at the tapped point.
        var stamp = Assert.Single(viewer.Annotations.OfType<StampAnnotation>());
        Assert.True(stamp.IsSignature);
        Assert.Equal((1, new Point(150, 200)), (stamp.PageNumber, stamp.Position));
    }

    [Fact]
    public async Task The_eraser_cuts_ink_in_two_and_undo_mends_it()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        // 21 points 5 apart along y = 200, from x 100 to 200: one horizontal ink stroke as flat x,
        // y pairs.
        var line = Enumerable.Range(0, 21).SelectMany(i => new[] { 100f + 5 * i, 200f }).ToList();
        viewer.AddAnnotation(new InkAnnotation(new List<List<float>> { line }, 1));
        viewer.AnnotationMode = AnnotationMode.InkEraser;
        var page = PdfViewerHost.Descendants(viewer.DocumentView).OfType<AnnotationContainerExt>().Single();
        // A vertical eraser drag at x = 150 from y 185 to 215 crosses the stroke at its middle;
        // the events go straight to the page's annotation container.
        foreach (var (action, y) in new[] { (PointerActions.Pressed, 185), (PointerActions.Moved, 200), (PointerActions.Moved, 215), (PointerActions.Released, 215) })
            page.OnTouch(new Syncfusion.Maui.Core.Internals.PointerEventArgs(1, action, new Point(150, y)));
        viewer.AnnotationMode = AnnotationMode.None;

        // The cut leaves two paths in the first saved annotation's InkList; one Undo brings back
        // the single path.
        Assert.Equal(2, InkStrokes(viewer));
        viewer.Undo();
        Assert.Equal(1, InkStrokes(viewer));
    }

    [Fact]
    public async Task A_selected_annotation_dragged_elsewhere_is_saved_there()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        viewer.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1));
        var page = PdfViewerHost.Descendants(viewer.DocumentView).OfType<AnnotationContainerExt>().Single();

        // A tap inside the square (x 20..80, y 30..70) selects it, so the drag that follows starts
        // on a selected annotation.
        PdfViewerHost.TapPage(viewer, 1, 50, 50);
        foreach (var (action, x, y) in new[] { (PointerActions.Pressed, 50, 50), (PointerActions.Moved, 100, 100), (PointerActions.Moved, 150, 150), (PointerActions.Released, 150, 150) })
            page.OnTouch(new Syncfusion.Maui.Core.Internals.PointerEventArgs(1, action, new Point(x, y)));

        // Moved 100 right and 100 down: (120, 130) from the top, 60 x 40, so PDF x 120..180, y 230..270.
        var square = Assert.Single(Saved(viewer)).Rectangle;
        Assert.Equal((120, 180, 230, 270), (Math.Round(square.Left), Math.Round(square.Right), Math.Round(square.Bottom), Math.Round(square.Top)));
    }

    [Fact]
    public async Task A_tapped_annotation_is_selected_and_its_toolbars_Delete_removes_it()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        // Toolbars are shown because the Delete item tapped below belongs to the rectangle edit
        // toolbar.
        viewer.ShowToolbars = true;
        var square = new SquareAnnotation(new RectF(20, 30, 60, 40), 1);
        viewer.AddAnnotation(square);
        // Once saved, the square is in the document; a circle flattened on save goes into the page when saved again.
        Saved(viewer);
        // The circle lies at 100..150, 200..250, away from the tap at (50, 50), so only the square
        // can be selected.
        viewer.AddAnnotation(new CircleAnnotation(new RectF(100, 200, 50, 50), 1) { FlattenOnSave = true });
        Syncfusion.Maui.PdfViewer.Annotation selected = null;
        // The handler records what the viewer reports, so selection is checked through the event
        // as well as through SelectedAnnotation.
        viewer.AnnotationSelected += (s, e) => selected = e.Annotation;

        PdfViewerHost.TapPage(viewer, 1, 50, 50);

        // Same, not Equal: the viewer must hand back the very object that was added.
        Assert.Same(square, selected);
        Assert.Same(square, viewer.SelectedAnnotation);
        viewer.RectangleEditToolbarViewMobile.ScrollableToolbar.TrailingItems.Single(i => i.Name == "Delete").View.Tap();
        // Empty needs both: the deleted square is gone, and the flattened circle is page content,
        // not an annotation.
        Assert.Empty(Saved(viewer));
    }

    [Fact]
    public async Task Changing_an_annotation_raises_AnnotationEdited()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), 300, 400);
        var square = new SquareAnnotation(new RectF(20, 30, 60, 40), 1);
        viewer.AddAnnotation(square);
        Syncfusion.Maui.PdfViewer.Annotation edited = null;
        viewer.AnnotationEdited += (s, e) => edited = e.Annotation;

        // Setting Color on the added object, with no viewer call at all, must raise
        // AnnotationEdited with that same object.
        square.Color = Colors.Red;

        Assert.Same(square, edited);
    }

    [Fact]
    public async Task Selecting_a_word_in_highlight_mode_highlights_it()
    {
        // "Valve one" in 24 pt Helvetica from (50, 100) from the top: "one" spans about x 117..157.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeTextPdf("Valve one"), 300, 400);
        // In highlight mode the test expects a long press on a word to highlight that word.
        viewer.AnnotationMode = AnnotationMode.Highlight;

        // The press at (140, 92) lands inside "one"; RepeatUntil sends it again until the viewer
        // holds an annotation, so the test does not rest on when the page's text is ready.
        await PdfViewerHost.RepeatUntil(
            () => viewer.ScrollView.OnLongPress(new Syncfusion.Maui.Core.Internals.LongPressEventArgs(new Point(140, 92))),
            () => viewer.Annotations.Count > 0);

        var highlight = Assert.Single(Saved(viewer));
        Assert.Equal(AnnotationType.Highlight, highlight.Type);
        // A few points of slack on each side allow for glyph metrics around the expected 117..157.
        Assert.InRange(highlight.Rectangle.Left, 114, 119);
        Assert.InRange(highlight.Rectangle.Right, 155, 160);
    }

    /// <summary>
    /// Reads the saved bytes with PdfSharp and follows page 1's first /Annots reference to its
    /// dictionary; the number of entries in /InkList is the number of separate ink paths, so the
    /// ink annotation must be the first one on the page.
    /// </summary>
    private static int InkStrokes(SfPdfViewer viewer)
    {
        using var stream = new MemoryStream();
        viewer.SaveDocument(stream);
        // Import mode opens the document for reading, over a new stream on a copy of the saved
        // bytes, positioned at its start.
        var document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(stream.ToArray()), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        var ink = (PdfSharp.Pdf.PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)document.Pages[0].Elements.GetArray("/Annots").Elements[0]).Value;
        return ink.Elements.GetArray("/InkList").Elements.Count;
    }
}

