using EvveRelDTO;

namespace IxroTra.DemoData;

/// <summary>
/// The files shipped with the demo (an image, a drawing PDF and a form PDF), embedded in this
/// assembly beside DemoModeService's copies; demo documents and form templates are served from them.
/// </summary>
public static class DemoFiles
{
    public const string ImageFileName = "MainSwitchboardMods.jpg";
    public const string PdfFileName = "A-580 - VERTICAL CIRCULATION DETAILS.pdf";
    public const string FormFileName = "Site form.pdf";
    private const string ResourcePrefix = "IxroTra.Mobile.Common.Services.DemoModeFiles.";

    public static Stream OpenImage() => Open(ImageFileName);
    public static Stream OpenPdf() => Open(PdfFileName);
    public static Stream OpenForm() => Open(FormFileName);

    /// <summary>
    /// The file of the document with this id in the list: the PDF for ".pdf" names, the image
    /// otherwise; null when no document has the id.
    /// </summary>
    public static Stream OpenFor(IEnumerable<Document> documents, string documentId)
    {
        var document = documents.FirstOrDefault(d => d.Id.ToString() == documentId);
        if (document == null)
        {
            return null;
        }
        return string.Equals(Path.GetExtension(document.Filename), ".pdf", StringComparison.OrdinalIgnoreCase) ? OpenPdf() : OpenImage();
    }

    private static Stream Open(string fileName)
    {
        var stream = typeof(DemoFiles).Assembly.GetManifestResourceStream(ResourcePrefix + fileName)
                     ?? throw new FileNotFoundException("Demo file is missing from the assembly", fileName);
        // A copy, so callers may keep, seek and dispose it.
        var copy = new MemoryStream();
        using (stream)
        {
            stream.CopyTo(copy);
        }
        copy.Position = 0;
        return copy;
    }
}
