/*
 * Checks the viewer's core behaviour on generated PDFs: page sizes in the layout, rendered page
 * images, navigation offsets, page turning with search in single layout, zoom, flattening a filled
 * form on save, loading a second document and unloading. Each test shows a document and then reads
 * viewer properties or the rendered page bytes, which are decoded with SkiaSharp.
 */
using SkiaSharp;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Tests.Pdf;

[Collection("PdfViewer")] // the viewer keeps some state in statics (zoom, pending signature, open dialog): its tests run one at a time
public class PdfViewerTests
{
    [Fact]
    public async Task Loading_gives_the_page_count_and_lays_pages_out_in_their_proportions()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400), (500, 300), (300, 400)));

        Assert.Equal(3, viewer.PageCount);
        Assert.Equal(1, viewer.PageNumber);
        var pages = viewer.DocumentView.Pages.Values.OrderBy(p => p.PageNumber).Select(p => p.PageSize).ToList();
        // The widest page (500 pt) fills the 400-wide view; the others keep their shape and size ratio.
        Assert.Equal(400, pages[1].Width, 1);
        // The scale is 400 / 500 = 0.8, so the 500 x 300 page becomes 400 x 240 and each 300 x 400
        // page 240 x 320.
        Assert.Equal(240, pages[1].Height, 1);
        Assert.Equal(240, pages[0].Width, 1);
        Assert.Equal(320, pages[0].Height, 1);
        // The extent width is the widest page's width.
        Assert.Equal(400, viewer.ExtentWidth, 1);
    }

    [Fact]
    public async Task A_rendered_page_shows_the_page_content()
    {
        // A width of 300 for a 300-point page gives one pixel per point, so the rendered image is
        // 300 x 400.
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400)), width: 300);

        var page = viewer.DocumentView.Pages[0];
        using var image = SKBitmap.Decode(page.Content.ContentBytes);
        Assert.Equal(300, image.Width);
        Assert.Equal(400, image.Height);
        // The black square spans 10..110 points; the rest of the page is white.
        Assert.True(image.GetPixel(60, 60).Red < 50);
        Assert.True(image.GetPixel(200, 300).Red > 200);
    }

    [Fact]
    public async Task Going_to_a_page_next_and_previous_lands_on_that_page()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400), (300, 400), (300, 400), (300, 400), (300, 400)), 300, 300);

        // Pages are 400 high at this width and 4 apart, so page N starts at (N - 1) * 404.
        viewer.GoToPage(3);
        Assert.Equal(3, viewer.PageNumber);
        Assert.Equal(2 * 404, viewer.VerticalOffset.Value, 1);

        viewer.GoToNextPage();
        Assert.Equal(4, viewer.PageNumber);
        Assert.Equal(3 * 404, viewer.VerticalOffset.Value, 1);

        viewer.GoToPreviousPage();
        // Two steps back from page 4 reach page 2, which starts at 404.
        viewer.GoToPreviousPage();
        Assert.Equal(2, viewer.PageNumber);
        Assert.Equal(404, viewer.VerticalOffset.Value, 1);
    }

    [Fact]
    public async Task In_single_page_layout_the_page_turned_to_shows_its_search_matches()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeTextPdf("Valve 1", "Valve 2", "Valve 3", "Valve 4", "Valve 5"), 300, 400);
        viewer.PageLayoutMode = PageLayoutMode.Single;
        // The view is arranged again after the layout switch, before the single page container is
        // read.
        PdfViewerHost.Arrange(viewer, new Rect(0, 0, 300, 400));
        var pages = viewer.SinglePageViewContainer;
        // Finds the page view for the current page among the single page containers; Single fails
        // if it is missing or present twice.
        PdfPageView Shown() => pages.Children.OfType<SinglePageScrollView>().Select(s => s.Content).OfType<PdfPageView>().Single(p => p.PageNumber == viewer.PageNumber);
        // With no platform there is no page-turn animation: the pages move at once, as after a scroll-head drag.
        void Turn(Action turn)
        {
            pages.IsMovedByScrollHead = true;
            turn();
        }

        for (int page = 2; page <= 5; page++)
        {
            Turn(viewer.GoToNextPage);
            // Each turn waits for the new page to be current and rendered, so all five pages have
            // been shown before the search.
            await PdfViewerHost.WaitUntil(() => viewer.PageNumber == page && Shown().IsContentRendered);
        }
        // The search runs while page 5 is shown; "valve" appears once on each of the five pages.
        var result = await viewer.SearchTextAsync("valve");
        Assert.Equal(5, result.TotalMatchesCount);

        for (int page = 4; page >= 1; page--)
        {
            Turn(viewer.GoToPreviousPage);
            await PdfViewerHost.WaitUntil(() => viewer.PageNumber == page && Shown().IsContentRendered);
            // Turning back, each earlier page must show its match on arrival, although the search
            // ran while it was not shown.
            Assert.True(Shown().IsSearchInProgress(), $"page {page} shows no search match");
        }
    }

    [Fact]
    public async Task Zooming_scales_the_document_and_renders_the_pages_larger()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400), (300, 400)), 300, 400);
        double height = viewer.ExtentHeight;

        // Zoom 2 doubles the extent: 300 wide becomes 600, and the height doubles too.
        viewer.ZoomFactor = 2;

        Assert.Equal(2, viewer.ZoomFactor);
        Assert.Equal(600, viewer.ExtentWidth, 1);
        Assert.Equal(2 * height, viewer.ExtentHeight, 1);
        // Re-rendering is checked by decoding only the bounds of page 1's new image until its
        // width is 600 pixels.
        await PdfViewerHost.WaitUntil(() => viewer.DocumentView.Pages.TryGetValue(0, out var p)
            && p.Content?.ContentBytes != null && SKBitmap.DecodeBounds(p.Content.ContentBytes).Width == 600);
    }

    [Fact]
    public async Task Saving_writes_the_filled_form_field_into_the_page()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakeFormPdf(), 300, 400);
        await PdfViewerHost.WaitUntil(() => viewer.FormFields.Count == 1);
        var field = Assert.IsType<TextFormField>(viewer.FormFields[0]);
        Assert.Equal("Name", field.Name);

        field.Text = "Jane Doe";
        // FlattenOnSave writes the text into the page content, so the saved file keeps the value
        // as page text with no field left.
        field.FlattenOnSave = true;
        using var saved = new MemoryStream();
        viewer.SaveDocument(saved);

        using var pdf = UglyToad.PdfPig.PdfDocument.Open(saved.ToArray());
        // Passes when there is no form or the form has no fields.
        Assert.False(pdf.TryGetForm(out var form) && form.Fields.Count > 0);
        Assert.Contains("Jane Doe", pdf.GetPage(1).Text);
    }

    [Fact]
    public async Task A_second_document_loaded_into_the_viewer_is_shown_once()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400), (300, 400)), 300, 400);
        int loaded = 0;
        viewer.DocumentLoaded += (s, e) => loaded++;

        // The second document replaces the first; the handler subscribed after the first load
        // counts only this load.
        viewer.LoadDocument(new MemoryStream(PdfViewerHost.MakePdf((300, 400), (500, 300), (300, 400))));

        await PdfViewerHost.WaitUntil(() => viewer.PageCount == 3 && viewer.DocumentView.Pages.Count > 0);
        await PdfViewerHost.WaitForRendering(viewer);
        // The extra half second gives a duplicate load event time to arrive before the count is
        // checked.
        await Task.Delay(500);
        Assert.Equal(1, loaded);
        // The new document's widest page (500 pt) fills the 300-wide view.
        Assert.Equal(300, viewer.ExtentWidth, 1);
    }

    [Fact]
    public async Task Unloading_closes_the_document()
    {
        var viewer = await PdfViewerHost.ShowAsync(PdfViewerHost.MakePdf((300, 400), (300, 400)));

        viewer.UnloadDocument();

        // After unload there are no pages, no source and no page views left.
        Assert.Equal(0, viewer.PageCount);
        Assert.Null(viewer.DocumentSource);
        Assert.Empty(viewer.DocumentView.Pages);
    }
}
