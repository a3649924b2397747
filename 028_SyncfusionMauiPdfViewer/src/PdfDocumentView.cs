namespace Syncfusion.Maui.PdfViewer
{
    internal partial class PdfDocumentView : AbsoluteLayout
    {
    }
}
