using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    internal partial class SfInteractiveScrollViewExt : SfInteractiveScrollView
    {
    }
}
