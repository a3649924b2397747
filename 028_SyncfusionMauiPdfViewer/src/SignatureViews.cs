namespace Syncfusion.Maui.PdfViewer
{
    internal partial class SignatureViewOverlay : ContentView
    {
    }

    internal partial class SignaturePadDialog : ContentView
    {
    }
}
