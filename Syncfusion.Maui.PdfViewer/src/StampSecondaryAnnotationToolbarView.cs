/*
 * Reshapes the secondary annotation toolbar for stamp editing once the base constructor has built
 * it. It finds toolbar items by name, hides the thickness item, and shows the opacity and
 * annotation type items. Items or views that are absent are skipped.
 */
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StampSecondaryAnnotationToolbarView: SecondaryAnnotationToolbarView
    {
        public StampSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // The null-conditional chain leaves a missing toolbar, item list or named item as
            // null, so that step is skipped rather than throwing.
            var thicknessItem = this.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Thickness");
            if (thicknessItem?.View != null)
                thicknessItem.View.IsVisible = false;

            // Show the opacity slider with its margin.
            var opacityItem = this.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Opacity");
            if (opacityItem?.View != null)
            {
                opacityItem.View.IsVisible = true;
                // The values are left, top, right and bottom, so the slider gets no left margin
                // and 16 on the other sides.
                opacityItem.View.Margin = new Thickness(0, 16, 16, 16);
            }
            var annottionTypeItem = this.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType");
            if (annottionTypeItem?.View != null)
            {
                annottionTypeItem.View.IsVisible = true;
            }

            // The toolbar is named so that other code can find it by this name.
            this.Name = "StampAnnotationEditToolbar";
        }
    }
}
