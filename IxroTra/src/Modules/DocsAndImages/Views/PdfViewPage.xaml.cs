/*
 * Shows a PDF in a viewer control and unloads the document whenever the page disappears.
 */
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.PdfViewer;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class PdfViewPage
{
    public PdfViewPage()
    {
        InitializeComponent();
    }

    protected override void OnDisappearing()
    {
        // The null-conditional call does nothing when the control field is null.
        pdfViewerControl?.UnloadDocument();
    }
}
