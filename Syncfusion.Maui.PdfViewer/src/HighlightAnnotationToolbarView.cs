/*
 * Configures the inherited secondary toolbar for highlight editing: once the base constructor has
 * run, item views are looked up by name, fill color and annotation type are shown, stroke color
 * and thickness are hidden, and the toolbar is given its name.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core.Internals;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    internal class HighlightAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes new instance of the <see cref="HighlightAnnotationToolbarView"/>.
        /// </summary>
        public HighlightAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // If the toolbar, its item list or a matching name is absent, the null-conditional
            // chain yields null and the step is skipped; with duplicate names, only the first
            // match changes.
            var fillColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View;
            if (fillColor != null)
                fillColor.IsVisible = true;

            var StokeColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "StokeColor")?.View;
            if (StokeColor != null)
                StokeColor.IsVisible = false;

            var Thickness = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Thickness")?.View;
            if (Thickness != null)
                Thickness.IsVisible = false;

            // Unlike the other three items, this one is searched in LeadingItems.
            var annotationType = ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View;
            if (annotationType != null)
                annotationType.IsVisible = true;

            this.Name = "HighlightAnnotationEditToolbar";
        }
    }
}
