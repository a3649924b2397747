using Syncfusion.Maui.Core.Internals;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;

namespace Syncfusion.Maui.PdfViewer
{
    public partial class CalvaRo
    {
        /// <summary>Adds a text markup annotation over the selected text lines (the mobile part implements it).</summary>
        partial void AddTextMarkupAnnotation(List<Rect> lineBounds, Rect boundingBox, int pageNumber, TextMarkupAnnotationType annotationType, Color color, float opacity);

        /// <summary>A press anywhere on the viewer hides the toolbar tooltip.</summary>
        public void OnTouch(PointerEventArgs e)
        {
            if (e.Action == PointerActions.Pressed)
                tooltipHelper?.Hide();
        }
    }
}
