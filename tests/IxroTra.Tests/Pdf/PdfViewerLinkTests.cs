/*
 * A generated three-page PDF gets a web link and a link to page 3 on its first page, and taps at
 * view points check that the web link raises HyperlinkClicked, that its dialog's Open button
 * closes the dialog and writes the address out, that an error dialog left open does not block taps
 * in the next viewer, and that the page link scrolls to page 3. Taps go through Tap, which targets
 * page 1.
 */
using PdfSharp.Pdf;
using Syncfusion.Maui.PdfViewer;
using IxroTra.Tests.App.JobHelpers;

namespace IxroTra.Tests.Pdf;

[Collection("PdfViewer")] // the viewer keeps some state in statics (zoom, pending signature, open dialog): its tests run one at a time
public class PdfViewerLinkTests
{
    /// <summary>Three 300 x 400 pages; page 1 has a web link at (50, 80, 100, 20) and a link to page 3 at (50, 180, 100, 20), from the top.</summary>
    private static byte[] MakeLinkedPdf()
    {
        var document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(PdfViewerHost.MakePdf((300, 400), (300, 400), (300, 400))), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        var page = document.Pages[0];
        // PdfSharp rectangles use PDF y from the bottom: 300..320 on the 400-high page is 80..100
        // from the top, and 200..220 below is 180..200.
        page.AddWebLink(new PdfRectangle(new PdfSharp.Drawing.XPoint(50, 300), new PdfSharp.Drawing.XPoint(150, 320)), "https://example.com/manual");
        page.AddDocumentLink(new PdfRectangle(new PdfSharp.Drawing.XPoint(50, 200), new PdfSharp.Drawing.XPoint(150, 220)), 3);
        using var stream = new MemoryStream();
        document.Save(stream, false);
        return stream.ToArray();
    }

    private static void Tap(SfPdfViewer viewer, double x, double y) => PdfViewerHost.TapPage(viewer, 1, x, y);

    [Fact]
    public async Task Tapping_a_web_link_reports_its_address()
    {
        var viewer = await PdfViewerHost.ShowAsync(MakeLinkedPdf(), 300, 300);
        string clicked = null;
        // Handled marks the link as dealt with by this handler; the test only records the address.
        viewer.HyperlinkClicked += (s, e) => { clicked = e.Uri; e.Handled = true; };

        // (60, 150) is outside both links, so nothing is reported; (100, 90) is inside the web
        // link at x 50..150, y 80..100.
        Tap(viewer, 60, 150);
        Assert.Null(clicked);
        Tap(viewer, 100, 90);
        Assert.Equal("https://example.com/manual", clicked);
    }

    [Fact]
    public async Task A_web_links_Open_closes_its_dialog_and_the_host_writes_the_address_out()
    {
        IxroTra.Host.HeadlessEssentials.Install(Path.Combine(Path.GetTempPath(), "ixrotra-pdf-links")); // the host's stand-ins, as the program starts with them
        var viewer = await PdfViewerHost.ShowAsync(MakeLinkedPdf(), 300, 300);
        Tap(viewer, 100, 90);
        var dialog = PdfViewerHost.Descendants(viewer).OfType<HyperlinkDialog>().Single(d => d.IsOpen);
        var output = new StringWriter();
        // Console output is swapped for a writer to catch what Open writes; the finally puts the
        // old writer back even if the tap throws, so later tests do not write into this one.
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            PdfViewerHost.Descendants(dialog).OfType<Button>().Single(b => b.Text == "Open").Tap();
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.False(dialog.IsOpen);
        Assert.Contains("Open: https://example.com/manual", output.ToString());
    }

    [Fact]
    public async Task A_viewer_unloaded_with_its_error_dialog_open_leaves_taps_working_in_the_next()
    {
        var broken = new SfPdfViewer { ShowToolbars = false };
        // Bytes that are not a PDF make the viewer open its message dialog; the test waits for it
        // and unloads with the dialog still open.
        broken.DocumentSource = new MemoryStream(System.Text.Encoding.ASCII.GetBytes("not a PDF"));
        PdfViewerHost.Arrange(broken, new Rect(0, 0, 300, 400));
        await PdfViewerHost.WaitUntil(() => PdfViewerHost.Descendants(broken).OfType<MessageDialog>().Any(d => d.IsOpen));
        broken.UnloadDocument();

        var viewer = await PdfViewerHost.ShowAsync(MakeLinkedPdf(), 300, 300);
        string clicked = null;
        viewer.HyperlinkClicked += (s, e) => { clicked = e.Uri; e.Handled = true; };

        // Taps repeat until the event fires, so the check is that taps work again at all, not on
        // which attempt.
        await PdfViewerHost.RepeatUntil(() => Tap(viewer, 100, 90), () => clicked != null);
        Assert.Equal("https://example.com/manual", clicked);
    }

    [Fact]
    public async Task Tapping_a_link_to_a_page_goes_there()
    {
        var viewer = await PdfViewerHost.ShowAsync(MakeLinkedPdf(), 300, 300);

        // Tapped again while the first page is shown (a tap before the viewer has read the link does nothing).
        await PdfViewerHost.RepeatUntil(() => { if (viewer.DocumentView.Pages.ContainsKey(0)) Tap(viewer, 100, 190); }, () => viewer.PageNumber == 3);

        // Page 3 begins two pages down: 2 * (400 + 4) = 808.
        Assert.Equal(2 * 404, viewer.VerticalOffset.Value, 1);
    }
}
