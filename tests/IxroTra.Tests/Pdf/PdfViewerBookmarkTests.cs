using PdfSharp.Pdf;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Tests.Pdf;

[Collection("PdfViewer")] // the viewer keeps some state in statics (zoom, pending signature, open dialog): its tests run one at a time
public class PdfViewerBookmarkTests
{
    [Fact]
    public async Task An_outline_entry_leads_to_its_place_in_the_document()
    {
        // Three 300 x 400 pages; "Part two" points at page 2, 100 points below its top (PDF y 300).
        var document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(PdfViewerHost.MakePdf((300, 400), (300, 400), (300, 400))), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        document.Outlines.Add("Part one", document.Pages[0]);
        var partTwo = document.Outlines.Add("Part two", document.Pages[1]);
        partTwo.PageDestinationType = PdfPageDestinationType.Xyz;
        partTwo.Top = 300;
        partTwo.Left = 0;
        using var stream = new MemoryStream();
        document.Save(stream, false);
        var viewer = await PdfViewerHost.ShowAsync(stream.ToArray(), 300, 300);

        Assert.Equal(new[] { "Part one", "Part two" }, viewer.DocumentOutline.Select(e => e.Title));
        var entry = viewer.DocumentOutline[1];
        viewer.ScrollToLocation(entry.PageIndex, new Point(entry.Destination.X, entry.Destination.Y));

        // Page 2 starts at 404; the place is 100 below its top.
        Assert.Equal(404 + 100, viewer.VerticalOffset.Value, 1);
        Assert.Equal(2, viewer.PageNumber);
    }

    [Fact]
    public async Task Custom_bookmarks_are_kept_in_the_saved_document_and_lead_to_their_pages()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400), (300, 400), (300, 400)), 300, 300);
        viewer.Bookmark(3, "Readings");
        viewer.Bookmark(2, "Sketch");
        viewer.Bookmark(1, "Pump 3/4, valve B");
        viewer.CustomBookmarks.Remove(viewer.CustomBookmarks.Single(b => b.Name == "Sketch"));
        using var saved = new MemoryStream();
        viewer.SaveDocument(saved);

        var reopened = await PdfViewerHost.ShowAsync(saved.ToArray(), 300, 300);
        await PdfViewerHost.WaitUntil(() => reopened.CustomBookmarks.Count > 1);

        // A name may hold the slash and comma that separate the saved entries.
        Assert.Equal(new[] { ("Readings", 3), ("Pump 3/4, valve B", 1) }, reopened.CustomBookmarks.Select(b => (b.Name, b.PageNumber)));
        var bookmark = reopened.CustomBookmarks[0];
        reopened.GoToBookmark(bookmark);
        Assert.Equal(3, reopened.PageNumber);
        Assert.Equal(2 * 404, reopened.VerticalOffset.Value, 1);

        // A bookmark added to a document saved through a flattened copy is kept too.
        reopened.Bookmark(2, "Flow");
        reopened.AddAnnotation(new SquareAnnotation(new RectF(20, 30, 60, 40), 1) { FlattenOnSave = true });
        using var flattened = new MemoryStream();
        reopened.SaveDocument(flattened);
        var third = await PdfViewerHost.ShowAsync(flattened.ToArray(), 300, 300);
        await PdfViewerHost.WaitUntil(() => third.CustomBookmarks.Count > 2);
        Assert.Equal(new[] { "Readings", "Pump 3/4, valve B", "Flow" }, third.CustomBookmarks.Select(b => b.Name));

        // Bookmarks all taken away stay away.
        third.CustomBookmarks.Clear();
        using var cleared = new MemoryStream();
        third.SaveDocument(cleared);
        var fourth = new SfPdfViewer { ShowToolbars = false, ShowScrollHead = false };
        bool loaded = false;
        fourth.DocumentLoaded += (s, e) => loaded = true;
        fourth.DocumentSource = new MemoryStream(cleared.ToArray());
        PdfViewerHost.Arrange(fourth, new Rect(0, 0, 300, 300));
        await PdfViewerHost.WaitUntil(() => loaded);
        Assert.Empty(fourth.CustomBookmarks);
    }
}
