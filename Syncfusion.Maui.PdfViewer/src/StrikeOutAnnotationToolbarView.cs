/*
 * Adapts the inherited secondary toolbar for strike-out editing: with the base constructor done,
 * views are fetched by item name, fill color and annotation type are shown, stroke color and
 * thickness are hidden, and the toolbar is named.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core.Internals;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StrikeOutAnnotationToolbarView : SecondaryAnnotationToolbarView
    {

        /// <summary>
        /// Initializes new instance of the <see cref="StrikeOutAnnotationToolbarView"/>.
        /// </summary>
        public StrikeOutAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // A null toolbar, a null item list or a missing name leaves the view null, so that
            // visibility change is skipped without error.
            var fillColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View;
            if (fillColor != null)
                fillColor.IsVisible = true;

            var StokeColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "StokeColor")?.View;
            if (StokeColor != null)
                StokeColor.IsVisible = false;

            var Thickness = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Thickness")?.View;
            if (Thickness != null)
                Thickness.IsVisible = false;

            // Searched in LeadingItems, unlike the three preceding trailing items.
            var annotationType = ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View;
            if (annotationType != null)
                annotationType.IsVisible = true;

            this.Name = "StrikeOutAnnotationEditToolbar";
        }
    }
}
