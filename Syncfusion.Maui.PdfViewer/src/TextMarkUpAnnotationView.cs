/*
 * Turns one text markup annotation into drawn child shapes inside an absolute layout, one shape
 * per line rectangle in the annotation's TextBoundsCollection. The constructor stores the
 * annotation and settings and then calls DrawMarkupAnnotations. That method scales each line
 * rectangle by the page multiplier and the current zoom, and makes it relative to the annotation's
 * padded bounding box. It builds a highlight rectangle, underline, strikeout line or zigzag path
 * for the rectangle, places it with AbsoluteLayout bounds and stores the unzoomed rectangle in
 * ChildPlacedPageBounds. The page rotation decides which axis carries the stroke thickness and how
 * squiggly paths are swapped, offset and rotated. Each draw call appends to Children and
 * ChildPlacedPageBounds rather than replacing them.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Path = Microsoft.Maui.Controls.Shapes.Path;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// View class for text markup annotations.
    /// </summary>
    internal class TextMarkupAnnotationView : TextMarkupView, IAnnotationView
    {
        #region Fields

        /// <summary>
        /// Store the instance of the text markup annotation.
        /// </summary>
        private AnnotationSettings? annotationSettings;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the underlying TextMarkupAnnotation associated with the child view.
        /// </summary>
        public Annotation Annotation { get; set; }

        /// <summary>
        /// Gets the color of the selector border based on the edit permission for the child object.
        /// </summary>
        internal override Color SelectorColor
        {
            get
            {
                // Until settings are assigned, the selector draws transparent; afterwards the
                // annotation's edit permission picks between the normal and locked selector
                // colours.
                if (annotationSettings != null)
                {
                    return annotationSettings.CanEdit(Annotation) ? annotationSettings.Selector.Color : annotationSettings.Selector.LockedColor;
                }
                return Colors.Transparent;
            }
        }
        /// <summary>
        /// Gets the original Z-index of the child view, used to reset its position when no longer selected or added.
        /// </summary>
        internal override int OriginalZIndex
        {
            get
            {
                // The resting Z-index always mirrors the annotation's current ZOrder, so a changed
                // ZOrder is picked up the next time this is read.
                return Annotation.ZOrder;
            }
        }
        /// <summary>
        /// Gets the opacity level of the text markup annotation.
        /// </summary>
        internal override float Opacity
        {
            get
            {
                // Read live from the annotation, not cached, so opacity changes on the model show
                // through this property.
                return Annotation.Opacity;
            }
        }

        /// <summary>
        /// Gets or sets the layout bounds of the annotation per text bounds.
        /// </summary>
        internal List<Rect> ChildPlacedPageBounds { get; set; } = new List<Rect>();
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TextMarkupAnnotationView"/> class.
        /// </summary>
        /// <param name="textMarkupAnnotation"></param>
        /// <param name="annotationSettings"></param>
        internal TextMarkupAnnotationView(Annotation textMarkupAnnotation, AnnotationSettings annotationSettings)
        {
            // Anchoring at the top-left corner makes any rotation or scale of this view pivot on
            // the same origin used for the child layout bounds.
            AnchorX = 0;
            AnchorY = 0;
            Annotation = textMarkupAnnotation;
            // Must run after Annotation is assigned because the ID is derived from the
            // annotation's runtime type.
            SetAutomationId();
            this.annotationSettings = annotationSettings;
            // Drawing comes last so the children are built only after the annotation and settings
            // are both in place.
            DrawMarkupAnnotations(textMarkupAnnotation);
        }

        /// <summary>
        /// Sets an automation ID for the view if not already set.
        /// </summary>
        public void SetAutomationId()
        {
            // Keeps any ID set earlier; otherwise uses the type's full name with the namespace
            // prefix removed, so a HighlightAnnotation instance gets the ID HighlightAnnotation.
            if (string.IsNullOrEmpty(this.AutomationId))
                this.AutomationId = this.Annotation.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", string.Empty);
        }

        /// <summary>
        /// Applies a Gaussian blur to "Squiggly" annotations when zoomed in to preserve their quality.
        /// </summary>
        internal void PreserveSquigglyQualityOnZoom()
        {
            // Below 2x zoom nothing is done; only strongly zoomed views get the extra treatment.
            if (AnnotationConstants.ZoomFactor < 2.0)
                return;
            // Only squiggly annotations are processed, since only their zigzag paths are handled
            // here.
            if (Annotation is SquigglyAnnotation)
            {
                foreach (var child in Children)
                {
                    // Children that are not Path shapes are skipped.
                    if (child is Path squigglyPath)
                    {
                        // The current zoom factor is passed along so the quality adjustment scales
                        // with magnification.
                        ViewUtils.PreserveQualityOnZoom((View)child, AnnotationConstants.ZoomFactor);
                    }
                }
            }
        }
        #endregion

        #region Annotation

        /// <summary>
        /// Draw the markup annotations into the text markup annotation view.
        /// </summary>
        /// <param name="textMarkupAnnotation"></param>
        internal void DrawMarkupAnnotations(Annotation textMarkupAnnotation)
        {
            // Zoom below 1 is treated as 1, so zoomed-out views draw at base scale and every later
            // multiply or divide by zoomFactor uses at least 1.
            double zoomFactor = 1.0;
            if (AnnotationConstants.ZoomFactor > 1.0)
            {
                zoomFactor = AnnotationConstants.ZoomFactor;
            }
            Rect displayAreaSize = (Rect)textMarkupAnnotation.BoundingBox;
            // The bounding box is scaled and padded by the selection margin on each side. With a
            // multiplier of 1, margin 10 and zoom 2, a box at X=100 of width 50 gives
            // X=(100-5)*2=190 and width=(50+20)*2=140.
            Rect annotationBounds = new Rect((displayAreaSize.X * AnnotationConstants.PageSizeMultiplier - AnnotationConstants.SelectionBorderMargin / zoomFactor) * zoomFactor,
                (displayAreaSize.Y * AnnotationConstants.PageSizeMultiplier - AnnotationConstants.SelectionBorderMargin / zoomFactor) * zoomFactor,
                (displayAreaSize.Width * AnnotationConstants.PageSizeMultiplier + 2 * AnnotationConstants.SelectionBorderMargin) * zoomFactor,
                (displayAreaSize.Height * AnnotationConstants.PageSizeMultiplier + 2 * AnnotationConstants.SelectionBorderMargin) * zoomFactor);
            Color color = textMarkupAnnotation.Color;
            double opacity = textMarkupAnnotation.Opacity;
            // These defaults mean an annotation of none of the four markup types draws nothing,
            // because the loop then runs over an empty list.
            var type = TextMarkupAnnotationType.Highlight;
            var textBoundsCollection = new List<RectF>();
            var rotation = PdfPageRotateAngle.RotateAngle0;
            if (textMarkupAnnotation is HighlightAnnotation highlightAnnotation)
            {
                textBoundsCollection = highlightAnnotation.TextBoundsCollection;
                rotation = highlightAnnotation.Rotation;
                type = TextMarkupAnnotationType.Highlight;
            }
            else if (textMarkupAnnotation is UnderlineAnnotation underlineAnnotation)
            {
                textBoundsCollection = underlineAnnotation.TextBoundsCollection;
                rotation = underlineAnnotation.Rotation;
                type = TextMarkupAnnotationType.Underline;
            }
            else if (textMarkupAnnotation is StrikeOutAnnotation strikeoutAnnotation)
            {
                textBoundsCollection = strikeoutAnnotation.TextBoundsCollection;
                rotation = strikeoutAnnotation.Rotation;
                type = TextMarkupAnnotationType.StrikeOut;
            }
            else if (textMarkupAnnotation is SquigglyAnnotation squigglyAnnotation)
            {
                textBoundsCollection = squigglyAnnotation.TextBoundsCollection;
                rotation = squigglyAnnotation.Rotation;
                type = TextMarkupAnnotationType.Squiggly;
            }
            // Each rectangle in the collection is one line of marked text and yields exactly one
            // child shape plus one entry in ChildPlacedPageBounds.
            for (int i = 0; i < textBoundsCollection.Count; i++)
            {
                double annotationStrokeThickness = 0;
                RectF lineBounds = textBoundsCollection[i];
                // Line rectangles are brought into the same zoomed, multiplied coordinate space as
                // annotationBounds before they are compared with it.
                lineBounds = new Rect(
                        lineBounds.X * AnnotationConstants.PageSizeMultiplier * zoomFactor,
                        lineBounds.Y * AnnotationConstants.PageSizeMultiplier * zoomFactor,
                        lineBounds.Width * AnnotationConstants.PageSizeMultiplier * zoomFactor,
                        lineBounds.Height * AnnotationConstants.PageSizeMultiplier * zoomFactor);
                // Stroke thickness is 5% of the scaled line extent across the text, times the
                // multiplier again. Height is used for 0 and 180 degrees, width for 90 and 270
                // where text runs vertically; a scaled height of 20 with multiplier 1 gives 1.0.
                if (rotation == PdfPageRotateAngle.RotateAngle0 || rotation == PdfPageRotateAngle.RotateAngle180)
                    annotationStrokeThickness = lineBounds.Height * AnnotationConstants.PageSizeMultiplier * 0.05;
                else
                    annotationStrokeThickness = lineBounds.Width * AnnotationConstants.PageSizeMultiplier * 0.05;

                // Positions become relative to annotationBounds so children sit inside this layout
                // rather than at page coordinates.
                Rect textMarkupBounds = GetTransformedBounds((Rect)lineBounds, annotationBounds, type, rotation, annotationStrokeThickness);
                if (type == TextMarkupAnnotationType.Highlight)
                {
                    // A highlight fills the whole line rectangle, so no thickness adjustment is
                    // applied.
                    Path highlithPath = CreateHighlightPath(color, opacity);
                    SetLayoutBounds(highlithPath, textMarkupBounds);
                    Children.Add(highlithPath);
                }
                else if (type == TextMarkupAnnotationType.Underline)
                {
                    // The line is stretched along the text direction by half the stroke thickness,
                    // so a thickness of 1 adds 0.5 to the height for vertical text or to the width
                    // otherwise.
                    if (rotation == PdfPageRotateAngle.RotateAngle90 || rotation == PdfPageRotateAngle.RotateAngle270)
                    {
                        textMarkupBounds.Height = textMarkupBounds.Height + annotationStrokeThickness / 2;
                    }
                    else
                    {
                        textMarkupBounds.Width = textMarkupBounds.Width + annotationStrokeThickness / 2;
                    }
                    // The rectangle places the line; CreateUnderline pins it to one edge via
                    // layout options.
                    Line underlinePath = CreateUnderline(color, opacity, annotationStrokeThickness, textMarkupBounds, rotation);
                    SetLayoutBounds(underlinePath, textMarkupBounds);
                    Children.Add(underlinePath);
                }
                else if (type == TextMarkupAnnotationType.StrikeOut)
                {
                    // Same stretch along the text direction as for underline.
                    if (rotation == PdfPageRotateAngle.RotateAngle90 || rotation == PdfPageRotateAngle.RotateAngle270)
                    {
                        textMarkupBounds.Height = textMarkupBounds.Height + annotationStrokeThickness / 2;
                    }
                    else
                    {
                        textMarkupBounds.Width = textMarkupBounds.Width + annotationStrokeThickness / 2;
                    }
                    // CreateStrikeoutLine centres the line across the text inside the rectangle.
                    Line strikeOutPath = CreateStrikeoutLine(color, opacity, annotationStrokeThickness, textMarkupBounds, rotation);
                    SetLayoutBounds(strikeOutPath, textMarkupBounds);
                    Children.Add(strikeOutPath);
                }
                else if (type == TextMarkupAnnotationType.Squiggly)
                {
                    // The bounds here come from GetTransformedBounds, already axis-swapped and
                    // offset for the squiggly shape.
                    var squigglyPath = CreateSquigglyPath(color, opacity, textMarkupBounds, rotation);
                    SetLayoutBounds(squigglyPath, textMarkupBounds);
                    Children.Add(squigglyPath);
                }
                // Dividing out the zoom stores bounds in multiplier-scaled, zoom-independent
                // units, so the stored values do not depend on the zoom at draw time.
                lineBounds = new Rect(
                    lineBounds.X / zoomFactor,
                    lineBounds.Y / zoomFactor,
                    lineBounds.Width / zoomFactor,
                    lineBounds.Height / zoomFactor);
                ChildPlacedPageBounds.Add(lineBounds);
            }
        }

        /// <summary>
        /// Transform the text markup bounds based on rotation angle.
        /// </summary>
        /// <param name="lineBounds"></param>
        /// <param name="annotationBounds"></param>
        /// <param name="annotationType"></param>
        /// <param name="rotation"></param>
        /// <param name="annotationStrokeThickness"></param>
        /// <returns></returns>
        private Rect GetTransformedBounds(Rect lineBounds, Rect annotationBounds, TextMarkupAnnotationType annotationType, PdfPageRotateAngle rotation, double annotationStrokeThickness)
        {
            // Normalize the annotation to (0, 0) coordinate system.
            Rect textMarkupPosition = new Rect(lineBounds.X - annotationBounds.X, lineBounds.Y - annotationBounds.Y, lineBounds.Width, lineBounds.Height);
            // Compute the position of the squiggly path without rotation.
            if (annotationType == TextMarkupAnnotationType.Squiggly)
            {
                // For 90 and 270 degrees the axes are swapped first, so the path can be built
                // horizontally and then rotated by CreateSquigglyPath.
                textMarkupPosition = GetZeroDegreeSquigglyPosition(textMarkupPosition, rotation);
            }
            // Apply rotation based on the pdf page rotation angle.
            return GetRotatedTextMarkUpPosition(textMarkupPosition, annotationType, rotation, annotationStrokeThickness);
        }

        /// <summary>
        /// Create the highlight area as a rectangle.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="opacity"></param>
        /// <returns></returns>
        private Path CreateHighlightPath(Color color, double opacity)
        {
            var highlithPath = new Path();
            // The fill alpha is the colour's alpha times opacity times 0.3, so at opacity 1 the
            // highlight keeps 30% of the colour's alpha and text stays readable beneath it.
            var highlithcolor = color.MultiplyAlpha((float)opacity * 0.3f);
            highlithPath.Fill = highlithcolor;
            //Path background should be added for all platforms for better hit region calculation for better android support
            highlithPath.BackgroundColor = highlithcolor;
            // No size is set on the path; its extent comes entirely from the layout bounds applied
            // by the caller.
            return highlithPath;
        }

        /// <summary>
        /// Create underline for rotated text.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="opacity"></param>
        /// <param name="strokeThickness"></param>
        /// <param name="bounds"></param>
        /// <param name="rotation"></param>
        /// <returns>Returns the line object for underline</returns>
        private Line CreateUnderline(Color color, double opacity, double strokeThickness, Rect bounds, PdfPageRotateAngle rotation)
        {
            var underLine = new Line();
            // The edge the underline sits on follows the rotation: bottom for 0, top for 180, left
            // for 90 and right for 270, with the thickness fixed on the cross axis.
            if (rotation == PdfPageRotateAngle.RotateAngle0)
            {
                underLine.VerticalOptions = LayoutOptions.End;
                underLine.HeightRequest = (strokeThickness);
            }
            else if (rotation == PdfPageRotateAngle.RotateAngle180)
            {
                underLine.VerticalOptions = LayoutOptions.Start;
                underLine.HeightRequest = (strokeThickness);
            }
            else if (rotation == PdfPageRotateAngle.RotateAngle90)
            {
                underLine.HorizontalOptions = LayoutOptions.Start;
                underLine.WidthRequest = (strokeThickness);
            }
            else
            {
                underLine.HorizontalOptions = LayoutOptions.End;
                underLine.WidthRequest = (strokeThickness);
            }
            // Background and fill share the opacity-scaled colour, so the line keeps its colour
            // whether the background or the shape fill is what shows.
            underLine.BackgroundColor = color.MultiplyAlpha((float)opacity);
            underLine.Fill = color.MultiplyAlpha((float)opacity);
            // Thickness is floored at 0.5 so very short lines still draw a visible stroke.
            underLine.StrokeThickness = Math.Max(0.5, strokeThickness);
            return underLine;
        }

        /// <summary>
        /// Create strikeout for rotated text.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="opacity"></param>
        /// <param name="strokeThickness"></param>
        /// <param name="bounds"></param>
        /// <param name="rotation"></param>
        /// <returns>Returns the line object for strikeout</returns>
        private Line CreateStrikeoutLine(Color color, double opacity, double strokeThickness, Rect bounds, PdfPageRotateAngle rotation)
        {
            var strikeoutLine = new Line();
            // Strikeout is centred on the cross axis: vertically for 0 and 180, horizontally for
            // 90 and 270.
            if (rotation == PdfPageRotateAngle.RotateAngle0 || rotation == PdfPageRotateAngle.RotateAngle180)
            {
                strikeoutLine.VerticalOptions = LayoutOptions.Center;
                strikeoutLine.HeightRequest = (strokeThickness);
            }
            else
            {
                strikeoutLine.HorizontalOptions = LayoutOptions.Center;
                strikeoutLine.WidthRequest = (strokeThickness);
            }
            strikeoutLine.BackgroundColor = color.MultiplyAlpha((float)opacity);
            strikeoutLine.Fill = color.MultiplyAlpha((float)opacity);
            // The same 0.5 minimum as the underline keeps thin lines visible.
            strikeoutLine.StrokeThickness = Math.Max(0.5, strokeThickness);
            return strikeoutLine;
        }

        /// <summary>
        /// Create squiggly path for rotated text.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="opacity"></param>
        /// <param name="bounds"></param>
        /// <param name="rotation"></param>
        /// <returns>Returns the path object for squiggly</returns>
        internal Path CreateSquigglyPath(Color color, double opacity, Rect bounds, PdfPageRotateAngle rotation)
        {
            // Zoom below 1 is clamped to 1, matching the clamp in DrawMarkupAnnotations.
            double zoomFactor = 1;
            if (AnnotationConstants.ZoomFactor >= 1)
            {
                zoomFactor = AnnotationConstants.ZoomFactor;
            }
            else
            {
                zoomFactor = 1;
            }
            // The wave starts inset by 13% of the height on both axes and runs the full width.
            // GetRotatedTextMarkUpPosition subtracts this inset again when it positions the path.
            var squigglyPath = GetSquigglyGeometry(new Point(bounds.Height * 0.13, bounds.Height * 0.13), new Point(bounds.Height * 0.13 + bounds.Width, bounds.Height * 0.13), bounds.Height);
            squigglyPath.Stroke = color.MultiplyAlpha((float)opacity); ;
            squigglyPath.StrokeThickness = 0.5;
            // The 0.5 base stroke grows with zoom, so zoom 3 gives 1.5.
            squigglyPath.StrokeThickness = squigglyPath.StrokeThickness * zoomFactor;
            // For vertical text the horizontally built wave is turned about its top-left corner by
            // the page rotation angle, which is why its position was axis-swapped earlier.
            if (rotation == PdfPageRotateAngle.RotateAngle90 || rotation == PdfPageRotateAngle.RotateAngle270)
            {
                squigglyPath.AnchorX = 0;
                squigglyPath.AnchorY = 0;
                squigglyPath.Rotation = ConversionUtil.ConvertPdfRotateAngleToDouble(rotation);
            }
            return squigglyPath;
        }

        /// <summary>
        /// Sets the layout bounds of the provided view.
        /// </summary>
        /// <param name="view">The View to set the layout bounds for.</param>
        /// <param name="bounds">The bounds to set.</param>
        void SetLayoutBounds(View view, Rect bounds)
        {
            AbsoluteLayout.SetLayoutBounds(view, bounds);
        }

        /// <summary>
        /// It returns the squiggly path position of zero degree rotation of page.
        /// </summary>
        /// <param name="squigglyRect"></param>
        /// <param name="rotation"></param>
        private Rect GetZeroDegreeSquigglyPosition(Rect squigglyRect, PdfPageRotateAngle rotation)
        {
            // For 90 and 270 degrees X and Y, and Width and Height, are swapped, so (5, 40, 12,
            // 80) becomes (40, 5, 80, 12); other angles pass through unchanged.
            Rect squigglyPosition = squigglyRect;
            if (rotation == PdfPageRotateAngle.RotateAngle90 || rotation == PdfPageRotateAngle.RotateAngle270)
            {
                squigglyPosition.X = squigglyRect.Y;
                squigglyPosition.Y = squigglyRect.X;
                squigglyPosition.Width = squigglyRect.Height;
                squigglyPosition.Height = squigglyRect.Width;
            }
            return squigglyPosition;
        }

        /// <summary>
        /// It returns the text markup position of respective rotation angle.
        /// </summary>
        /// <param name="annotationPosition"></param>
        /// <param name="annotationType"></param>
        /// <param name="rotation"></param>
        /// <param name="annotationStrokeThickness"></param>
        /// <returns>It returns the position for text markup.</returns>
        private Rect GetRotatedTextMarkUpPosition(Rect annotationPosition, TextMarkupAnnotationType annotationType, PdfPageRotateAngle rotation, double annotationStrokeThickness)
        {
            // Only squiggly positions are corrected here; every other markup type returns its
            // position unchanged.
            if (annotationType == TextMarkupAnnotationType.Squiggly)
            {
                if (rotation == PdfPageRotateAngle.RotateAngle0)
                {
                    // At 0 degrees the inset of 13% of the height is undone on X, and Y moves to
                    // the bottom edge less that inset. With Y=10 and height 20 this gives
                    // Y=30-2.6=27.4.
                    annotationPosition.X = annotationPosition.X - annotationPosition.Height * 0.13;
                    annotationPosition.Y = annotationPosition.Bottom - annotationPosition.Height * 0.13;
                }
                else if (rotation == PdfPageRotateAngle.RotateAngle180)
                {
                    // At 180 degrees only the X inset is removed and the wave stays at the top
                    // edge.
                    annotationPosition.X = annotationPosition.X - annotationPosition.Height * 0.13;
                }
                else if (rotation == PdfPageRotateAngle.RotateAngle90)
                {
                    // At 90 degrees the earlier axis swap is reversed with the inset added on X
                    // and subtracted on Y. The original X is held in temp because X is overwritten
                    // first.
                    double temp = annotationPosition.X;
                    annotationPosition.X = annotationPosition.Y + annotationPosition.Height * 0.13;
                    annotationPosition.Y = temp - annotationPosition.Height * 0.13;
                }
                else if (rotation == PdfPageRotateAngle.RotateAngle270)
                {
                    // At 270 degrees the pivot is moved to the far edge on both axes plus or minus
                    // the inset, since the path turns about its top-left corner.
                    double temp = annotationPosition.X;
                    annotationPosition.X = annotationPosition.Y + annotationPosition.Height - annotationPosition.Height * 0.13;
                    annotationPosition.Y = temp + annotationPosition.Width + annotationPosition.Height * 0.13;
                }
                return annotationPosition;
            }
            else
                return annotationPosition;
        }

        /// <summary>
        /// Get squigly line geometry to draw.
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="height">argument of height wavelength += height * 0.26</param>
        /// <returns>Retrive squigly geometry</returns>
        private Path GetSquigglyGeometry(Point startPoint, Point endPoint, double height)
        {
            // Start and end share the same Y in CreateSquigglyPath, so this distance equals the
            // line width.
            var dx = startPoint.X - endPoint.X;
            var dy = startPoint.Y - endPoint.Y;
            var distance = Math.Sqrt(dx * dx + dy * dy);
            double xTemp, yTemp;
            xTemp = startPoint.X;
            yTemp = startPoint.Y;
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startPoint;
            pathFigure.IsClosed = false;
            PathSegment pathSegment;
            bool isAbove = false;
            // The same value sets both the horizontal step and the vertical amplitude. Height 10
            // gives 1.3, and a distance of 5 then yields three segments ending at start + 3.9,
            // because a fourth would pass the end.
            double wavelength = height * 0.13;
            Path squ = new Path();
            List<Point> squiggly = new List<Point>();
            // The loop stops before any step would reach or pass the end point, so the wave can
            // end short of the full width.
            for (double i = 0; i + wavelength < distance; i += wavelength)
            {
                if (isAbove)
                {
                    // Points alternate between the baseline and one wavelength above it, since
                    // smaller Y is higher on screen; the first point goes up.
                    pathSegment = new LineSegment() { Point = new Point(xTemp + i + wavelength, yTemp) };
                }
                else
                {
                    pathSegment = new LineSegment() { Point = new Point(xTemp + i + wavelength, yTemp - wavelength) };
                }
                squiggly.Add(new Point(((LineSegment)pathSegment).Point.X, ((LineSegment)pathSegment).Point.Y));
                isAbove = !isAbove;
                pathFigure.Segments.Add(pathSegment);
            }
            // The figure is left open so the zigzag is stroked as a line, not filled as a closed
            // shape.
            pathGeometry.Figures.Add(pathFigure);
            squ.Data = pathGeometry;
            return squ;
        }
        #endregion Annotation
    }
}
