using Syncfusion.Maui.Core.Internals;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;

namespace Syncfusion.Maui.PdfViewer
{
    public partial class CalvaRo
    {
        /// <summary>A press anywhere on the viewer hides the toolbar tooltip.</summary>
        public void OnTouch(PointerEventArgs e)
        {
            if (e.Action == PointerActions.Pressed)
                tooltipHelper?.Hide();
        }
    }
}
