/*
 * Defines the desktop annotation edit toolbars, one subclass per annotation kind. Each one lets
 * the AnnotationsToolbarViewDesktop base constructor build the full toolbar, then toggles
 * IsVisible on the buttons that kind needs. Shape and text-markup kinds hide a generic group
 * button (ShapeButton or TextMarkupButton) and show their own button in its place, but only when
 * both buttons exist. Every kind except stamps reveals the ScrollableToolbar item named
 * "ColorPickerSeparator" along with some property buttons, and every constructor ends by assigning
 * a toolbar Name.
 */
using System.Linq;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core.Internals;
using Color = Microsoft.Maui.Graphics.Color;
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Edit toolbar for rectangles. Its constructor is the pattern that the other shape toolbars
    /// below repeat, each with a different specific button and Name.
    /// </summary>
    internal class RectangleSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        /// <summary>
        /// The base constructor runs before this body, so ScrollableToolbar and the button
        /// properties are already set, or left null, by the time visibility is adjusted here.
        /// </summary>
        public RectangleSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // The swap needs both buttons to be non-null. If either is missing, neither visibility
            // changes, so the toolbar never ends up with ShapeButton hidden and nothing shown in
            // its place.
            if (this.ShapeButton != null && this.RectangleButton != null)
            {
                this.ShapeButton.IsVisible = false;
                this.RectangleButton.IsVisible = true;
            }
            // FirstOrDefault takes the first item whose Name is "ColorPickerSeparator". With no
            // match, or with a null ScrollableToolbar or Items, the ?. chain yields null and the
            // block below is skipped.
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            // Each property button is guarded separately, so a null ColorPickerButton does not
            // stop ThicknessButton from being shown on the next line.
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            // Name is assigned only after all visibility changes are done, and each class in this
            // file uses its own string.
            this.Name = "RectangleAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for circles, with CircleButton shown in place of ShapeButton.
    /// </summary>
    internal class CircleSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public CircleSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Example: if CircleButton is null, ShapeButton keeps the visibility the base gave it,
            // while the separator, colour picker and thickness steps still run.
            if (this.ShapeButton != null && this.CircleButton != null)
            {
                this.ShapeButton.IsVisible = false;
                this.CircleButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "CircleAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for lines, following the same sequence with LineButton as the replacement for
    /// ShapeButton.
    /// </summary>
    internal class LineSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public LineSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.ShapeButton != null && this.LineButton != null)
            {
                this.ShapeButton.IsVisible = false;
                this.LineButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "LineAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for arrows, following the same sequence with ArrowButton as the replacement for
    /// ShapeButton.
    /// </summary>
    internal class ArrowSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public ArrowSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.ShapeButton != null && this.ArrowButton != null)
            {
                this.ShapeButton.IsVisible = false;
                this.ArrowButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "ArrowAnnotationEditToolbar";
        }
    }
    internal class PolygonSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public PolygonSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // The polygon and cloud buttons are both checked, and the polygon button is shown in
            // place of the generic shape button. The generic shape button is hidden only when all three exist.
            if (this.ShapeButton != null && this.PolygonButton != null && this.CloudButton != null)
            {
                // CloudButton's own visibility is never changed here. A null CloudButton leaves
                // PolygonButton as the base set it, even when PolygonButton exists.
                this.ShapeButton.IsVisible = false;
                this.PolygonButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "PolygonAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for polylines. Unlike the polygon toolbar, its swap depends only on ShapeButton
    /// and PolylineButton.
    /// </summary>
    internal class PolylineSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public PolylineSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.ShapeButton != null && this.PolylineButton != null)
            {
                this.ShapeButton.IsVisible = false;
                this.PolylineButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "PolylineAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Ink has no group button to swap, so only the separator, colour picker and thickness button
    /// are revealed.
    /// </summary>
    internal class InkSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public InkSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "InkAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for the eraser, which reveals the separator and thickness button but no colour
    /// control.
    /// </summary>
    internal class EraserSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public EraserSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            // ColorPickerButton is not touched here, unlike on the ink toolbar, so it keeps
            // whatever visibility the base constructor gave it.
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "EraserEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for free text, the only toolbar here that reveals FreeTextFontSizeButton.
    /// </summary>
    internal class FreeTextSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public FreeTextSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            // Free text shows three property buttons, each checked for null on its own: colour,
            // font size and thickness.
            if (this.FreeTextFontSizeButton != null) this.FreeTextFontSizeButton.IsVisible = true;
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = true;
            this.Name = "FreeTextAnnotationEditToolbar";
        }
    }
    internal class StickyNoteSecondaryAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        /// <summary>
        /// Sticky notes reveal the separator and colour picker like the shape toolbars, but they
        /// swap the thickness control for the icons button.
        /// </summary>
        public StickyNoteSecondaryAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            // Thickness is set to hidden explicitly rather than left alone, so this toolbar shows
            // no thickness control whatever the base set.
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = false;
            if (this.StickyNoteIconsButton != null) this.StickyNoteIconsButton.IsVisible = true;
            this.Name = "StickyNoteAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for highlights, the first of four text-markup toolbars that share one pattern.
    /// </summary>
    internal class HighlightAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public HighlightAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Text-markup toolbars hide TextMarkupButton and show the specific markup button,
            // under the same rule as the shape toolbars that both must be non-null.
            if (this.TextMarkupButton != null && this.HighlightButton != null)
            {
                this.TextMarkupButton.IsVisible = false;
                this.HighlightButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            // Text-markup toolbars reveal the colour picker but never touch ThicknessButton, which
            // keeps the base visibility.
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            this.Name = "HighlightAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for strikeout, following the highlight pattern with StrikeoutButton as the
    /// replacement for TextMarkupButton.
    /// </summary>
    internal class StrikeOutAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public StrikeOutAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.TextMarkupButton != null && this.StrikeoutButton != null)
            {
                this.TextMarkupButton.IsVisible = false;
                this.StrikeoutButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            this.Name = "StrikeOutAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for underline, following the highlight pattern with UnderlineButton as the
    /// replacement for TextMarkupButton.
    /// </summary>
    internal class UnderlineAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public UnderlineAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.TextMarkupButton != null && this.UnderlineButton != null)
            {
                this.TextMarkupButton.IsVisible = false;
                this.UnderlineButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            this.Name = " UnderlineAnnotationEditToolbar";
        }
    }
    /// <summary>
    /// Edit toolbar for squiggly underlines, following the highlight pattern with SquigglyButton as
    /// the replacement for TextMarkupButton.
    /// </summary>
    internal class SquigglyAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        public SquigglyAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.TextMarkupButton != null && this.SquigglyButton != null)
            {
                this.TextMarkupButton.IsVisible = false;
                this.SquigglyButton.IsVisible = true;
            }
            View? colorPickerContainer = this.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
            if (colorPickerContainer != null)
            {
                colorPickerContainer.IsVisible = true;
            }
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = true;
            this.Name = "SquigglyAnnotationEditToolbar";
        }
    }
    
}

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Stamps get opacity only: like sticky notes, the thickness button is hidden, and the colour picker stays
    /// hidden as a stamp keeps its own colours.
    /// </summary>
    internal class StampAnnotationToolbarViewDesktop : AnnotationsToolbarViewDesktop
    {
        /// <summary>
        /// Unlike every other toolbar here, this one does not look up the "ColorPickerSeparator"
        /// item, so that item keeps whatever visibility the base gave it.
        /// </summary>
        public StampAnnotationToolbarViewDesktop(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            if (this.ThicknessButton != null) this.ThicknessButton.IsVisible = false;
            if (this.ColorPickerButton != null) this.ColorPickerButton.IsVisible = false;
            // Stamps have no group button to swap, so the only remaining step after the two hides
            // is naming the toolbar.
            this.Name = "StampAnnotationEditToolbar";
        }
    }
}
