/*
 * Empty SfView subclass with a parameterless constructor and no members of its own.
 */
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
namespace Syncfusion.Maui.PdfViewer
{
    internal class ScrollableViewContainer : SfView 
    {
        public ScrollableViewContainer()
        {
        }
    }
}
