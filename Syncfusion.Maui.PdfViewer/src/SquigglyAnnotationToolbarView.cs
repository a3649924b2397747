/*
 * Sets up the inherited secondary toolbar for squiggly editing: after the base constructor runs,
 * named item views are found, fill color and annotation type are made visible, stroke color and
 * thickness are hidden, and the toolbar name is assigned.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core.Internals;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    internal class SquigglyAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes new instance of the <see cref="SquigglyAnnotationToolbarView"/>.
        /// </summary>
        public SquigglyAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // FirstOrDefault with null-conditional access means a missing toolbar, list or item
            // silently skips the visibility change instead of throwing.
            var fillColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View;
            if (fillColor != null)
                fillColor.IsVisible = true;

            var StokeColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "StokeColor")?.View;
            if (StokeColor != null)
                StokeColor.IsVisible = false;

            var Thickness = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Thickness")?.View;
            if (Thickness != null)
                Thickness.IsVisible = false;

            // The annotation type item lives in LeadingItems, so it is looked up there rather than
            // in TrailingItems.
            var annotationType = ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View;
            if (annotationType != null)
                annotationType.IsVisible = true;

            this.Name = "SquigglyAnnotationEditToolbar";
        }
    }
}
