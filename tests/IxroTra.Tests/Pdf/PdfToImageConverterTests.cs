using SkiaSharp;
using Syncfusion.Maui.PdfToImageConverter;

namespace IxroTra.Tests.Pdf;

[Collection("PdfViewer")] // the viewer keeps some state in statics (zoom, pending signature, open dialog): its tests run one at a time
public class PdfToImageConverterTests
{
    [Fact]
    public void Converting_a_page_gives_a_png_of_the_page_at_the_scale()
    {
        var pdf = PdfViewerHost.MakePdf((300, 400), (600, 300));
        using var converter = new PdfToImageConverter(new MemoryStream(pdf));

        Assert.Equal(2, converter.PageCount);
        // A crop with no width gives no image, and the page it opened is closed again for the next conversion.
        Assert.Null(converter.Convert(0, new Rect(10, 10, 0, 100)));
        using var stream = converter.Convert(1, 0.5f);
        using var image = SKBitmap.Decode(stream);
        // Pixels are 96/72 of the points, times the scale: 600 pt at 0.5 gives 400 pixels.
        Assert.Equal(400, image.Width);
        Assert.Equal(200, image.Height);
        // The black square at (10, 10, 100, 100) pt is at (6.7 .. 73) pixels; the page around it is white.
        Assert.True(image.GetPixel(40, 40).Red < 50);
        Assert.True(image.GetPixel(300, 150).Red > 200);
    }
}
