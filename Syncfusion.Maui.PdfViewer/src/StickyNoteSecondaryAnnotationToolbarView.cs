/*
 * Prepares the inherited secondary toolbar for sticky note editing: after the base constructor
 * runs, item views are located by name, fill color, notes and annotation type are shown, stroke
 * color and thickness are hidden, and the toolbar is named.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core.Internals;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    internal class StickyNoteSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {

        /// <summary>
        /// Initializes new instance of the <see cref="StickyNoteSecondaryAnnotationToolbarView"/>.
        /// </summary>
        public StickyNoteSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Every lookup tolerates a null toolbar, a null list or no match by skipping that
            // step; only the first item with a given name is changed.
            var fillColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View;
            if (fillColor != null)
                fillColor.IsVisible = true;

            // The Notes item is made visible here, unlike in the highlight, squiggly, strike-out
            // and underline toolbars.
            var noteContent = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Notes")?.View;
            if (noteContent != null)
                noteContent.IsVisible = true;

            var StokeColor = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "StokeColor")?.View;
            if (StokeColor != null)
                StokeColor.IsVisible = false;

            var Thickness = ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Thickness")?.View;
            if (Thickness != null)
                Thickness.IsVisible = false;

            // This item is taken from LeadingItems, while the others come from TrailingItems.
            var annotationType = ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View;
            if (annotationType != null)
                annotationType.IsVisible = true;

            this.Name = "StickyNoteAnnotationEditToolbar";
        }
    }
}
