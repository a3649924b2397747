using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using System.Linq;
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the rectangle annotation toolbar.
    /// </summary>
    internal class RectangleSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RectangleSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public RectangleSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Each lookup is null-conditional at every step, so a missing toolbar, item list or
            // named item, or an item whose View is not a MAUI View, leaves visibility untouched
            // instead of throwing.
            if (ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View is Microsoft.Maui.Controls.View fillColorItem)
                fillColorItem.IsVisible = true;
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            // Name is set after the base constructor has built the toolbar items, and each
            // subclass uses a distinct value such as "RectangleAnnotationEditToolbar".
            Name = "RectangleAnnotationEditToolbar";
        }
    }

    /// <summary>
    /// Represents the circle annotation toolbar.
    /// </summary>
    internal class CircleSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CircleSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public CircleSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Circle shows the same fill colour and annotation type items as rectangle, since both
            // are closed shapes with an interior.
            if (ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View is Microsoft.Maui.Controls.View fillColorItem)
                fillColorItem.IsVisible = true;
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            Name = "CircleAnnotationEditToolbar";

        }
    }

    /// <summary>
    /// Represents the line annotation toolbar.
    /// </summary>
    internal class LineSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public LineSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Line only makes the annotation type item visible; fill colour keeps whatever
            // visibility the base constructor gave it.
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            Name = "LineAnnotationEditToolbar";
        }
    }

    /// <summary>
    /// Represents the arrow annotation toolbar.
    /// </summary>
    internal class ArrowSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArrowSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public ArrowSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Arrow, like line, has no interior, so only the annotation type item is made visible.
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            Name = "ArrowAnnotationEditToolbar";
        }
    }

    /// <summary>
    /// Represents the polygon annotation toolbar.
    /// </summary>
    internal class PolygonSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PolygonSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public PolygonSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Polygon is a closed shape, so the fill colour item is shown along with the
            // annotation type item.
            if (ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View is Microsoft.Maui.Controls.View fillColorItem)
                fillColorItem.IsVisible = true;
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            Name = "PolygonAnnotationEditToolbar";
        }
    }

    /// <summary>
    /// Represents the polyline annotation toolbar.
    /// </summary>
    internal class PolylineSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PolylineSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public PolylineSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Polyline is open, so only the annotation type item is made visible.
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            Name = "PolylineAnnotationEditToolbar";
        }
    }

    /// <summary>
    /// Represents the ink annotation toolbar.
    /// </summary>
    internal class InkSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InkSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public InkSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Ink only makes the annotation type item visible; other items keep the state the base
            // constructor set.
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;


            Name = "InkAnnotationEditToolbar";
        }
    }

    /// <summary>
    /// Represents the eraser annotation toolbar.
    /// </summary>
    internal class EraserSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EraserSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public EraserSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // The eraser hides both colour items, so the base toolbar's FillColor and stroke
            // colour controls do not appear while erasing.
            if (ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "FillColor")?.View is Microsoft.Maui.Controls.View fillColorItem)
                fillColorItem.IsVisible = false;
            // The item name looked up here is "StokeColor", spelled exactly so; the lookup matches
            // only an item whose Name equals that string, and does nothing when no such item
            // exists.
            if (ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "StokeColor")?.View is Microsoft.Maui.Controls.View strokeColorItem)
                strokeColorItem.IsVisible = false;
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is Microsoft.Maui.Controls.View annotationTypeitem)
                annotationTypeitem.IsVisible = true;

            // The eraser's name omits "Annotation", unlike the other toolbars, so code that
            // matches these names must use this exact string.
            Name = "EraserEditToolbar";
        }
    }

    /// <summary>
    /// Represents the Free Text toolbar.
    /// </summary>
    internal class FreeTextSecondaryAnnotationToolbarView : SecondaryAnnotationToolbarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FreeTextSecondaryAnnotationToolbarView"/> class.
        /// </summary>
        /// <param name="pdfviewer">The PdfViewer used for initialization.</param>
        public FreeTextSecondaryAnnotationToolbarView(SfPdfViewer pdfviewer) : base(pdfviewer)
        {
            // Free text uses its own text items rather than FillColor: TextFillColor comes from
            // TrailingItems, while TextColor, TextSize and the separator come from LeadingItems.
            if (ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "TextFillColor")?.View is Microsoft.Maui.Controls.View textBackColorItem)
                textBackColorItem.IsVisible = true;
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "TextColor")?.View is Microsoft.Maui.Controls.View textcolorItem)
                textcolorItem.IsVisible = true;
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "TextSize")?.View is Microsoft.Maui.Controls.View textSizeItem)
                textSizeItem.IsVisible = true;
            // The separator is shown together with the text items it sits beside.
            if (ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "TextPropertySeparator")?.View is Microsoft.Maui.Controls.View TextPropertySeparator)
                TextPropertySeparator.IsVisible = true;
          
            Name = "FreeTextAnnotationEditToolbar";
        }
    }
}
