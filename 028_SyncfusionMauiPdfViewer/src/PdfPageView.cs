namespace Syncfusion.Maui.PdfViewer
{
    internal partial class PdfPageView : AbsoluteLayout
    {
    }
}
