/*
 * Turns one viewer-side Annotation into a Syncfusion PDF annotation on a loaded page. When no PDF
 * object is passed, it builds a new one; when one is passed, it updates that object in place.
 * Every branch works from the annotation's bounds or points after ConversionUtil.ReverseRotation
 * with the page's width, height and rotation. The point-based shapes also flip y against the page
 * height. A type-specific branch sets geometry, border and flattening, and a shared tail then
 * copies name, author, subject, custom data, colors, opacity and flags. The shared tail also adds
 * new objects to the page and regenerates the appearance for most types.
 */
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using System.Globalization;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Written as an extension on Annotation, so a caller writes annotation.SaveToPage(page,
    /// existing) and gets back the PDF object to keep for later calls.
    /// </summary>
    internal static class AnnotationExtension
    {
        /// <summary>
        /// With pdfAnnotation null, a branch creates a new object and the shared tail adds it to
        /// loadedPage. With a non-null pdfAnnotation, that object is changed in place. isPrinting
        /// flattens visible annotations much as FlattenOnSave does.
        /// </summary>
        internal static PdfAnnotation? SaveToPage(this Annotation annotation, PdfLoadedPage loadedPage, PdfAnnotation? pdfAnnotation, bool isPrinting = false)
        {
            // boundingBox is the rectangle after ReverseRotation with the page size and rotation;
            // the casts narrow the Maui double coordinates to the float rectangle the PDF API
            // takes.
            Rect boundingRect = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, annotation.BoundingBox);
            Syncfusion.Drawing.RectangleF boundingBox = new Syncfusion.Drawing.RectangleF((float)boundingRect.X, (float)boundingRect.Y, (float)boundingRect.Width, (float)boundingRect.Height);
            // An existing square may arrive as PdfLoadedSquareAnnotation or
            // PdfLoadedRectangleAnnotation. An existing object of any other type gets nothing here
            // and only receives the shared updates at the end.
            if (annotation is SquareAnnotation square)
            {
                if (pdfAnnotation == null)
                {
                    PdfSquareAnnotation pdfSquareAnnotation = new PdfSquareAnnotation(boundingBox);
                    // The width is truncated to int, so 2.7 is saved as 2 and any width below 1 as
                    // 0.
                    pdfSquareAnnotation.Border.BorderWidth = (int)square.BorderWidth;
                    // This flatten rule repeats in most branches. FlattenOnSave flattens even
                    // hidden annotations, while printing flattens only annotations that are not
                    // hidden.
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden))
                        pdfSquareAnnotation.Flatten = true;
                    var borderEffect = pdfSquareAnnotation.BorderEffect;
                    // BorderStyle is cast straight to PdfBorderEffectStyle, so both enums must
                    // keep the same numeric values; the intensity is fixed at 2 for every style.
                    borderEffect.Style = (PdfBorderEffectStyle)square.BorderStyle;
                    borderEffect.Intensity = 2;
                    pdfSquareAnnotation.BorderEffect = borderEffect;
                    pdfAnnotation = pdfSquareAnnotation;
                }
                else
                {
                    if (pdfAnnotation is PdfLoadedSquareAnnotation loadedSquareAnnotation)
                    {
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedSquareAnnotation.Flatten = true;
                        loadedSquareAnnotation.Border.BorderLineWidth = (int)square.BorderWidth;
                        var borderEffect = loadedSquareAnnotation.BorderEffect;
                        borderEffect.Style = (PdfBorderEffectStyle)square.BorderStyle;
                        borderEffect.Intensity = 2;
                        loadedSquareAnnotation.BorderEffect = borderEffect;
                    }
                    else if (pdfAnnotation is PdfLoadedRectangleAnnotation loadedRectangleAnnotation)
                    {
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedRectangleAnnotation.Flatten = true;
                        loadedRectangleAnnotation.LineBorder.BorderWidth = (int)square.BorderWidth;
                        loadedRectangleAnnotation.Border.Width = (int)square.BorderWidth;
                        loadedRectangleAnnotation.LineBorder.BorderLineWidth = (int)square.BorderWidth;
                        var borderEffect = loadedRectangleAnnotation.BorderEffect;
                        borderEffect.Style = (PdfBorderEffectStyle)square.BorderStyle;
                        borderEffect.Intensity = 2;
                        loadedRectangleAnnotation.BorderEffect = borderEffect;
                    }
                }
            }
            else if (annotation is CircleAnnotation circle)
            {
                // Circles follow the square pattern: a new PdfCircleAnnotation, or an existing
                // PdfLoadedCircleAnnotation or PdfLoadedEllipseAnnotation. No border effect is
                // applied in this branch.
                if (pdfAnnotation == null)
                {
                    PdfCircleAnnotation pdfCircleAnnotation = new PdfCircleAnnotation(boundingBox);
                    pdfCircleAnnotation.Border.BorderWidth = (int)circle.BorderWidth;
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden))
                        pdfCircleAnnotation.Flatten = true;
                    pdfAnnotation = pdfCircleAnnotation;
                }
                else
                {
                    if (pdfAnnotation is PdfLoadedCircleAnnotation loadedCircleAnnotation)
                    {
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedCircleAnnotation.Flatten = true;
                        loadedCircleAnnotation.Border.BorderWidth = (int)circle.BorderWidth;
                    }
                    else if (pdfAnnotation is PdfLoadedEllipseAnnotation loadedEllipseAnnotation)
                    {
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedEllipseAnnotation.Flatten = true;
                        loadedEllipseAnnotation.Border.BorderLineWidth = (int)circle.BorderWidth;
                        loadedEllipseAnnotation.Border.BorderWidth = (int)circle.BorderWidth;
                        // The as-cast yields null when the ellipse is not a
                        // PdfLoadedStyledAnnotation, and Border.Width is then skipped.
                        var circleAnnotation = loadedEllipseAnnotation as PdfLoadedStyledAnnotation;
                        if (circleAnnotation != null)
                            circleAnnotation.Border.Width = (int)circle.BorderWidth;
                    }
                }
            }
            else if (annotation is LineAnnotation line)
            {
                // Points is read as start x, start y, end x, end y. Fewer than four entries throws
                // on indexing, and any extra entries are ignored.
                int[] linePoints = new int[4];
                float[] pointsValue = new float[] { line.Points[0], line.Points[1], line.Points[2], line.Points[3] };

                Point startPoint = new Point(pointsValue[0], pointsValue[1]);
                Point endPoint = new Point(pointsValue[2], pointsValue[3]);

                // Each endpoint is converted on its own. boundingBox is used only as the starting
                // bounds of a new line and in the shared tail.
                startPoint = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, startPoint.X, startPoint.Y);
                endPoint = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, endPoint.X, endPoint.Y);

                // Coordinates are truncated to whole numbers before the flip, so 120.8 becomes
                // 120.
                pointsValue[0] = (int)startPoint.X;
                pointsValue[1] = (int)startPoint.Y;
                pointsValue[2] = (int)endPoint.X;
                pointsValue[3] = (int)endPoint.Y;

                linePoints[0] = (int)pointsValue[0];
                // PDF user space has its origin at the bottom-left with y growing upward, so y is
                // mirrored against the page height: on a 792-high page, y 100 becomes 692.
                linePoints[1] = (int)(loadedPage.Size.Height - pointsValue[1]);
                linePoints[2] = (int)pointsValue[2];
                linePoints[3] = (int)(loadedPage.Size.Height - pointsValue[3]);

                // An existing loaded line gets only its points, width and flatten updated; the
                // ending style is set only on a new or unloaded PdfLineAnnotation below.
                if (pdfAnnotation is PdfLoadedLineAnnotation loadedLineAnnotation)
                {
                    loadedLineAnnotation.LinePoints = linePoints;
                    loadedLineAnnotation.LineBorder.BorderLineWidth = (int)line.BorderWidth;
                    loadedLineAnnotation.Border.Width = (int)line.BorderWidth;
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedLineAnnotation.Flatten = true;
                }
                else if (pdfAnnotation == null || pdfAnnotation is PdfLineAnnotation)
                {
                    // This path serves both a freshly created line and a passed-in
                    // PdfLineAnnotation that is not a loaded one; both then get the same settings.
                    PdfLineAnnotation? lineAnnotation = null;
                    if (pdfAnnotation == null)
                    {
                        lineAnnotation = new PdfLineAnnotation(boundingBox);
                        pdfAnnotation = lineAnnotation;
                    }
                    else
                    {
                        lineAnnotation = pdfAnnotation as PdfLineAnnotation;
                    }

                    if (lineAnnotation != null)
                    {
                        lineAnnotation.LineBorder.BorderWidth = (int)line.BorderWidth;
                        lineAnnotation.LinePoints = linePoints;
                        // Only LineEndingStyle.Open becomes an open arrow; every other value is
                        // saved as no line ending.
                        lineAnnotation.EndLineStyle = line.LineEndingStyle == LineEndingStyle.Open ? PdfLineEndingStyle.OpenArrow : PdfLineEndingStyle.None;
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) lineAnnotation.Flatten = true;
                    }
                }
            }
            else if (annotation is PolylineAnnotation polyline)
            {
                // The points become a flat int array x0, y0, x1, y1 and so on, so n points give 2n
                // entries; an empty list gives an empty array.
                List<PointF> points = polyline.Points;
                int[] polylinePoint = new int[points.Count * 2];
                List<PointF> rotatedPoints = new List<PointF>();
                for (int i = 0; i < points.Count; i++)
                {
                    PointF point = points[i];
                    point = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, point.X, point.Y);
                    rotatedPoints.Add(new PointF(point.X, (loadedPage.Size.Height - point.Y)));
                    var index = i * 2;
                    polylinePoint[index] = (int)point.X;
                    // y is truncated before the flip and the result truncated again: on a 792-high
                    // page, y 100.6 becomes 100 and then 692. x is only truncated.
                    polylinePoint[index + 1] = (int)(loadedPage.Size.Height - (int)point.Y);
                }
                if (pdfAnnotation is PdfLoadedPolyLineAnnotation loadedPolyLineAnnotation)
                {
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedPolyLineAnnotation.Flatten = true;
                    loadedPolyLineAnnotation.PolylinePoints = polylinePoint;
                    loadedPolyLineAnnotation.Border.Width = polyline.BorderWidth;
                    loadedPolyLineAnnotation.LineBorder.BorderLineWidth = polyline.BorderWidth;
                }
                else if (pdfAnnotation == null || pdfAnnotation is PdfPolyLineAnnotation)
                {
                    PdfPolyLineAnnotation? loadedPolylineAnnotation = null;
                    if (pdfAnnotation == null)
                    {
                        loadedPolylineAnnotation = new PdfPolyLineAnnotation(polylinePoint, string.Empty);
                        pdfAnnotation = loadedPolylineAnnotation;
                    }
                    else
                    {
                        loadedPolylineAnnotation = pdfAnnotation as PdfPolyLineAnnotation;
                    }

                    if (loadedPolylineAnnotation != null)
                    {
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedPolylineAnnotation.Flatten = true;
                        loadedPolylineAnnotation.Border.BorderLineWidth = polyline.BorderWidth;
                        loadedPolylineAnnotation.Border.BorderWidth = (int)polyline.BorderWidth;
                        loadedPolylineAnnotation.PolylinePoints = polylinePoint;
                    }
                }
            }
            else if (annotation is PolygonAnnotation polygon)
            {
                // Polygon points are flattened into a flat int array exactly as the polyline
                // points above.
                List<PointF> points = polygon.Points;
                int[] polygonPoint = new int[points.Count * 2];
                List<PointF> rotatedPoints = new List<PointF>();
                for (int i = 0; i < points.Count; i++)
                {
                    PointF point = points[i];
                    point = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, point.X, point.Y);
                    rotatedPoints.Add(new PointF(point.X, (loadedPage.Size.Height - point.Y)));
                    var index = i * 2;
                    polygonPoint[index] = (int)point.X;
                    polygonPoint[index + 1] = (int)(loadedPage.Size.Height - (int)point.Y);
                }
                if (pdfAnnotation is PdfLoadedPolygonAnnotation loadedPolygonAnnotation)
                {
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedPolygonAnnotation.Flatten = true;
                    loadedPolygonAnnotation.PolygonPoints = polygonPoint;
                    var lineBorder = loadedPolygonAnnotation.Border;
                    lineBorder.BorderWidth = (int)polygon.BorderWidth;
                    lineBorder.BorderLineWidth = (int)polygon.BorderWidth;
                    loadedPolygonAnnotation.Border = lineBorder;
                }
                else if (pdfAnnotation == null || pdfAnnotation is PdfPolygonAnnotation)
                {
                    PdfPolygonAnnotation? loadedPolylineAnnotation = null;
                    if (pdfAnnotation == null)
                    {
                        loadedPolylineAnnotation = new PdfPolygonAnnotation(polygonPoint, string.Empty);
                        // A new polygon gets its flatten decision here at creation; a passed-in
                        // PdfPolygonAnnotation that is reused keeps its current Flatten value.
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) loadedPolylineAnnotation.Flatten = true;
                        pdfAnnotation = loadedPolylineAnnotation;
                    }
                    else
                    {
                        loadedPolylineAnnotation = pdfAnnotation as PdfPolygonAnnotation;
                    }

                    if (loadedPolylineAnnotation != null)
                    {
                        loadedPolylineAnnotation.Border.BorderLineWidth = polygon.BorderWidth;
                        loadedPolylineAnnotation.Border.BorderWidth = (int)polygon.BorderWidth;
                        loadedPolylineAnnotation.PolygonPoints = polygonPoint;
                        // Unlike polylines, polygons also take the border effect style, again with
                        // intensity fixed at 2.
                        var link = loadedPolylineAnnotation.BorderEffect;
                        link.Style = (PdfBorderEffectStyle)polygon.BorderStyle;
                        link.Intensity = 2;
                        loadedPolylineAnnotation.BorderEffect = link;
                    }
                }
            }
            else if (annotation is InkAnnotation ink)
            {
                // Ink works in two passes: the first converts each stroke's x,y pairs, and the
                // second mirrors y against the page height. Strokes stay separate, one inner list
                // per stroke, in their original order.
                List<List<float>> pointsCollection = new List<List<float>>();
                List<List<float>> rotatedPointsCollection = new List<List<float>>();
                foreach (var points in ink.PointsCollection)
                {
                    List<float> rotatedPoints = new List<float>();
                    // Each stroke is read in x,y pairs; a stroke with an odd count throws
                    // ArgumentOutOfRangeException at points[i + 1].
                    for (int i = 0; i < points.Count; i += 2)
                    {
                        Point point = new Point(points[i], points[i + 1]);
                        point = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, point.X, point.Y);
                        rotatedPoints.Add((float)point.X);
                        rotatedPoints.Add((float)point.Y);
                    }
                    rotatedPointsCollection.Add(rotatedPoints);
                }
                foreach (var pointsCollect in rotatedPointsCollection)
                {
                    List<float> points = new List<float>();
                    for (int index = 0; index < pointsCollect.Count; index += 2)
                    {
                        points.Add(pointsCollect[index]);
                        // Unlike lines and polylines, ink keeps float precision: x 50.5, y 100.25
                        // on a 792-high page become 50.5 and 691.75.
                        points.Add(loadedPage.Size.Height - pointsCollect[index + 1]);
                    }
                    pointsCollection.Add(points);
                }
                // An existing loaded ink annotation gets points, widths and flattening only; the
                // signature marking below applies only to PdfInkAnnotation objects.
                if (pdfAnnotation is PdfLoadedInkAnnotation loadedInkAnnotation)
                {
                    loadedInkAnnotation.InkPointsCollection = pointsCollection;
                    loadedInkAnnotation.Border.Width = (int)ink.BorderWidth;
                    loadedInkAnnotation.BorderLineWidth = (int)ink.BorderWidth;
                    loadedInkAnnotation.BorderWidth = (int)ink.BorderWidth;
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden))
                        if (loadedInkAnnotation != null) loadedInkAnnotation.Flatten = true;
                }
                else if (pdfAnnotation == null || pdfAnnotation is PdfInkAnnotation)
                {
                    PdfInkAnnotation? pdfInkAnnotation = null;
                    if (pdfAnnotation == null)
                    {
                        pdfInkAnnotation = new PdfInkAnnotation();
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) pdfInkAnnotation.Flatten = true;
                        // The parameterless constructor takes no rectangle, so the bounds are
                        // assigned explicitly.
                        pdfInkAnnotation.Bounds = boundingBox;
                        pdfAnnotation = pdfInkAnnotation;
                    }
                    else
                    {
                        pdfInkAnnotation = pdfAnnotation as PdfInkAnnotation;
                    }

                    if (pdfInkAnnotation != null)
                    {
                        pdfInkAnnotation.InkPointsCollection = pointsCollection;
                        pdfInkAnnotation.Border.Width = (int)ink.BorderWidth;
                        pdfInkAnnotation.BorderLineWidth = (int)ink.BorderWidth;
                        pdfInkAnnotation.BorderWidth = (int)ink.BorderWidth;
                        // A signature is tagged with a custom IsSignature boolean in its
                        // dictionary. A plain signature is always flattened, a form-field
                        // signature follows the general rule, and a hidden signature is never
                        // flattened. The hidden check comes last, so it overrides FlattenOnSave
                        // and printing.
                        if (ink.IsSignature)
                        {
                            pdfInkAnnotation.Dictionary.SetBoolean("IsSignature", true);
                            if (!ink.IsFormFieldSignature) pdfAnnotation.Flatten = true;
                            if (ink.Hidden) pdfAnnotation.Flatten = false;
                        }
                    }
                }
            }
            else if (annotation is StampAnnotation stampAnnotation)
            {
                // The position comes from the converted box, but the width and height come from
                // the annotation's own BoundingBox; the page rotation is carried by the Rotate
                // value instead.
                if (pdfAnnotation == null)
                {
                    Syncfusion.Drawing.RectangleF rectangle = new Syncfusion.Drawing.RectangleF(boundingBox.X, boundingBox.Y, annotation.BoundingBox.Width, annotation.BoundingBox.Height);
                    // Each page rotation is mapped by hand to the matching annotation rotation;
                    // any other value keeps 0.
                    var rotate = PdfAnnotationRotateAngle.RotateAngle0;
                    if (loadedPage.Rotation == PdfPageRotateAngle.RotateAngle90) rotate = PdfAnnotationRotateAngle.RotateAngle90;
                    else if (loadedPage.Rotation == PdfPageRotateAngle.RotateAngle180) rotate = PdfAnnotationRotateAngle.RotateAngle180;
                    else if (loadedPage.Rotation == PdfPageRotateAngle.RotateAngle270) rotate = PdfAnnotationRotateAngle.RotateAngle270;
                    if (stampAnnotation.IsCustomStamp)
                    {
                        PdfRubberStampAnnotation rubberStampAnnotation = new PdfRubberStampAnnotation(rectangle);
                        // The image is drawn into the normal appearance at 0,0, filling the box.
                        // Without a Stream there is no drawn content, and Rotate keeps its
                        // default.
                        if (stampAnnotation.Stream != null)
                        {
                            Stream image = stampAnnotation.Stream;
                            PdfBitmap bitmapImage = new PdfBitmap(image);
                            rubberStampAnnotation.Rotate = rotate;
                            rubberStampAnnotation.Appearance.Normal.Graphics.DrawImage(bitmapImage, new Syncfusion.Drawing.RectangleF(0, 0, annotation.BoundingBox.Width, annotation.BoundingBox.Height));
                        }
                        // Stamps use their own flatten rule: FlattenOnSave or printing asks for
                        // flattening, and Hidden then decides. Hidden stamps are not flattened;
                        // visible ones are.
                        if ((annotation.FlattenOnSave) || (isPrinting && rubberStampAnnotation != null))
                        {
                            if (annotation.Hidden) rubberStampAnnotation.Flatten = false;
                            else rubberStampAnnotation.Flatten = true;
                        }
                        pdfAnnotation = rubberStampAnnotation;
                        // Signature stamps are tagged and flattened the same way as signature ink:
                        // always flattened unless they are a form-field signature, and never
                        // flattened when hidden.
                        if (stampAnnotation.IsSignature)
                        {
                            rubberStampAnnotation?.Dictionary?.SetBoolean("IsSignature", true);
                            if (pdfAnnotation != null)
                            {
                                if (!stampAnnotation.IsFormFieldSignature)
                                {
                                    pdfAnnotation.Flatten = true;
                                }
                                if (stampAnnotation.Hidden) pdfAnnotation.Flatten = false;
                            }
                        }
                    }
                    else
                    {
                        PdfRubberStampAnnotation rubberStampAnnotation = new PdfRubberStampAnnotation(rectangle);
                        // StampType is cast directly to PdfRubberStampAnnotationIcon, so both
                        // enums must share numeric values.
                        rubberStampAnnotation.Icon = (PdfRubberStampAnnotationIcon)stampAnnotation.StampType;
                        rubberStampAnnotation.Rotate = rotate;
                        if ((annotation.FlattenOnSave) || (isPrinting && rubberStampAnnotation != null))
                        {
                            if (annotation.Hidden) rubberStampAnnotation.Flatten = false;
                            else rubberStampAnnotation.Flatten = true;
                        }
                        pdfAnnotation = rubberStampAnnotation;
                    }
                }
                else
                {
                    // Only a PdfRubberStampAnnotation is updated here. Its rotation is cast
                    // directly from the page rotation enum, unlike the explicit mapping used for
                    // new stamps.
                    if (pdfAnnotation is PdfRubberStampAnnotation rubberStampAnnotation)
                    {
                        if (stampAnnotation.IsCustomStamp)
                        {
                            if (stampAnnotation.Stream != null)
                            {
                                Stream image = stampAnnotation.Stream;
                                PdfBitmap bitmapImage = new PdfBitmap(image);
                                rubberStampAnnotation.Rotate = (PdfAnnotationRotateAngle)loadedPage.Rotation;
                                rubberStampAnnotation.Appearance.Normal.Graphics.DrawImage(bitmapImage, new Syncfusion.Drawing.RectangleF(0, 0, annotation.BoundingBox.Width, annotation.BoundingBox.Height));
                            }
                        }
                        if (((annotation.FlattenOnSave) || (isPrinting && !annotation.Hidden)) && (pdfAnnotation != null)) rubberStampAnnotation.Flatten = true;
                    }
                }
            }
            else if (annotation is HighlightAnnotation or StrikeOutAnnotation or UnderlineAnnotation or SquigglyAnnotation)
            {
                // The four text-markup kinds share this branch; the type tests choose the
                // TextBoundsCollection to read and the matching PdfTextMarkupAnnotationType.
                List<RectF> boundsCollection = new List<RectF>();
                PdfTextMarkupAnnotationType markupAnnotationType = PdfTextMarkupAnnotationType.Highlight;
                if (annotation is HighlightAnnotation highlightAnnotation)
                {
                    boundsCollection = highlightAnnotation.TextBoundsCollection;
                    markupAnnotationType = PdfTextMarkupAnnotationType.Highlight;
                }
                else if (annotation is StrikeOutAnnotation strikeOutAnnotation)
                {
                    boundsCollection = strikeOutAnnotation.TextBoundsCollection;
                    markupAnnotationType = PdfTextMarkupAnnotationType.StrikeOut;
                }
                else if (annotation is UnderlineAnnotation underlineAnnotation)
                {
                    boundsCollection = underlineAnnotation.TextBoundsCollection;
                    markupAnnotationType = PdfTextMarkupAnnotationType.Underline;
                }
                else if (annotation is SquigglyAnnotation squigglyAnnotation)
                {
                    boundsCollection = squigglyAnnotation.TextBoundsCollection;
                    markupAnnotationType = PdfTextMarkupAnnotationType.Squiggly;
                }
                if (pdfAnnotation == null)
                {
                    PdfTextMarkupAnnotation textMarkupAnnotation = new PdfTextMarkupAnnotation();
                    List<Syncfusion.Drawing.RectangleF> points = new List<Syncfusion.Drawing.RectangleF>();
                    // Each text rectangle is converted on its own and kept in order, one rectangle
                    // per entry. No height flip is applied, unlike the point-based shapes.
                    foreach (var bound in boundsCollection)
                    {
                        Point point = new Point(bound.X, bound.Y);
                        Rect rect = new Rect(point.X, point.Y, bound.Width, bound.Height);
                        Rect newRect = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, rect);
                        points.Add(new Syncfusion.Drawing.RectangleF((float)newRect.X, (float)newRect.Y, (float)newRect.Width, (float)newRect.Height));
                    }
                    textMarkupAnnotation.BoundsCollection = points;
                    textMarkupAnnotation.TextMarkupAnnotationType = markupAnnotationType;
                    // Because && binds tighter than ||, this reads as FlattenOnSave or (printing,
                    // not hidden and not null), the same rule as the other branches.
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden) && (textMarkupAnnotation != null)) textMarkupAnnotation.Flatten = true;
                    pdfAnnotation = textMarkupAnnotation;
                }
                else
                {
                    // An existing loaded text markup gets new bounds and possibly flattening; its
                    // markup type is left as it is.
                    if (pdfAnnotation is PdfLoadedTextMarkupAnnotation textMarkupAnnotation)
                    {
                        List<Syncfusion.Drawing.RectangleF> points = new List<Syncfusion.Drawing.RectangleF>();
                        foreach (var bound in boundsCollection)
                        {
                            Point point = new Point(bound.X, bound.Y);
                            Rect rect = new Rect(point.X, point.Y, bound.Width, bound.Height);
                            Rect newRect = ConversionUtil.ReverseRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, rect);
                            points.Add(new Syncfusion.Drawing.RectangleF((float)newRect.X, (float)newRect.Y, (float)newRect.Width, (float)newRect.Height));
                        }
                        textMarkupAnnotation.BoundsCollection = points;
                        if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden) && (textMarkupAnnotation != null)) textMarkupAnnotation.Flatten = true;
                    }
                }
            }
            else if (annotation is StickyNoteAnnotation sticky)
            {
                // Sticky notes, like free text below, are only created here. An existing object
                // goes straight to the shared tail, where loaded popups get their text and icon.
                if (pdfAnnotation == null)
                {
                    PdfPopupAnnotation stickyNoteAnnotation = new PdfPopupAnnotation(boundingBox);
                    // The icon value is cast directly to PdfPopupIcon, so both enums must share
                    // numeric values.
                    stickyNoteAnnotation.Icon = (PdfPopupIcon)sticky.Icon;
                    stickyNoteAnnotation.Text = sticky.Text;
                    var culture = CultureInfo.CurrentCulture;
                    var formattedDatePattern = culture.DateTimeFormat.ShortDatePattern + " " + culture.DateTimeFormat.ShortTimePattern;
                    // sticky.DateTime must match the current culture's short date pattern, a
                    // space, then the short time pattern exactly; otherwise ParseExact throws
                    // FormatException.
                    stickyNoteAnnotation.ModifiedDate = DateTime.ParseExact(sticky.DateTime, formattedDatePattern, culture);
                    // When the note is flattened, the Comment icon replaces whatever icon was
                    // chosen.
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden))
                    {
                        stickyNoteAnnotation.Icon = PdfPopupIcon.Comment;
                        stickyNoteAnnotation.Flatten = true;
                    }
                    pdfAnnotation = stickyNoteAnnotation;
                }
            }
            else if (annotation is FreeTextAnnotation freeTextAnnotation)
            {
                if (pdfAnnotation == null)
                {
                    // Only the bounds, border width and text are set here; font, colors and
                    // rotation come from the shared tail.
                    PdfFreeTextAnnotation pdfPopupAnnotation = new PdfFreeTextAnnotation(boundingBox);
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)) pdfPopupAnnotation.Flatten = true;
                    pdfPopupAnnotation.Border.Width = freeTextAnnotation.BorderWidth;
                    pdfPopupAnnotation.MarkupText = freeTextAnnotation.Text;
                    pdfAnnotation = pdfPopupAnnotation;
                }
            }

            // The shared tail runs whenever a PDF object exists, including an existing object
            // whose type matched no branch above.
            if (pdfAnnotation != null)
            {
                // Rubber stamps keep the rectangle given at construction, and an object whose
                // bounds are empty keeps them empty.
                if (pdfAnnotation is not PdfRubberStampAnnotation && pdfAnnotation.Bounds != Syncfusion.Drawing.RectangleF.Empty)
                    pdfAnnotation.Bounds = boundingBox;
                // Name, author and subject are written only when non-empty, so blank values never
                // clear what an existing annotation already holds.
                if (!string.IsNullOrEmpty(annotation.Name))
                    pdfAnnotation.Name = annotation.Name;
                if (!string.IsNullOrEmpty(annotation.Author))
                    pdfAnnotation.Author = annotation.Author;
                if (!string.IsNullOrEmpty(annotation.Subject))
                    pdfAnnotation.Subject = annotation.Subject;

                // The annotation's CustomData is stored on the PDF object under the key
                // CustomData.
                pdfAnnotation.SetValues("CustomData", annotation.CustomData);
                // Maui color channels run from 0 to 1 and are scaled to 0 to 255, then truncated:
                // 0.5 gives 127 and 1.0 gives 255.
                var a = (byte)(annotation.Color.Alpha * 255);
                var r = (byte)(annotation.Color.Red * 255);
                var g = (byte)(annotation.Color.Green * 255);
                var b = (byte)(annotation.Color.Blue * 255);
                // The border color stays all zero for every type except free text, and it is read
                // only by the free-text branches below.
                var ba = (byte)0;
                var rb = (byte)0;
                var gb = (byte)0;
                var bb = (byte)0;
                if (annotation is FreeTextAnnotation freeText)
                {
                    pdfAnnotation.Text = freeText.Text;
                    ba = (byte)(freeText.BorderColor.Alpha * 255);
                    rb = (byte)(freeText.BorderColor.Red * 255);
                    gb = (byte)(freeText.BorderColor.Green * 255);
                    bb = (byte)(freeText.BorderColor.Blue * 255);
                }
                // Color is set first, because the text markup and free text branches copy it into
                // TextMarkupColor.
                pdfAnnotation.Color = new PdfColor(a, r, g, b);
                if (pdfAnnotation is PdfTextMarkupAnnotation loadedTextMarkupAnnotation)
                {
                    loadedTextMarkupAnnotation.TextMarkupColor = pdfAnnotation.Color;
                }
                // A loaded popup is taken to come from a StickyNoteAnnotation; any other
                // annotation type here throws InvalidCastException on the cast.
                if (pdfAnnotation is PdfLoadedPopupAnnotation popup)
                {
                    var newStickyAnnotation = (StickyNoteAnnotation)annotation;

                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden))
                        popup.Flatten = true;
                    popup.Text = newStickyAnnotation.Text;
                    popup.Icon = (PdfPopupIcon)newStickyAnnotation.Icon;
                    pdfAnnotation = popup;
                }
                // The same four variables now hold the fill color, so from here a is the fill
                // alpha, which the free-text check below tests.
                a = (byte)(annotation.FillColor.Alpha * 255);
                r = (byte)(annotation.FillColor.Red * 255);
                g = (byte)(annotation.FillColor.Green * 255);
                b = (byte)(annotation.FillColor.Blue * 255);
                pdfAnnotation.InnerColor = new PdfColor(a, r, g, b);
                if (pdfAnnotation is PdfFreeTextAnnotation loadedFreeTextAnnotation)
                {
                    loadedFreeTextAnnotation.BorderColor = new PdfColor(ba, rb, gb, bb);
                    var annotationobj = (FreeTextAnnotation)annotation;
                    loadedFreeTextAnnotation.Font = new PdfStandardFont(PdfFontFamily.Helvetica, (float)annotationobj.FontSize);
                    // The page rotation is cast directly to the annotation rotation enum, relying
                    // on matching numeric values.
                    loadedFreeTextAnnotation.Rotate = (PdfAnnotationRotateAngle)loadedPage.Rotation;
                    loadedFreeTextAnnotation.TextMarkupColor = pdfAnnotation.Color;
                    // The stroke color is kept in TextMarkupColor before Color is replaced: a fill
                    // alpha of 0 gives a transparent Color, otherwise Color takes the fill color.
                    if (a == 0) loadedFreeTextAnnotation.Color = new PdfColor(Syncfusion.Drawing.Color.Transparent);
                    else loadedFreeTextAnnotation.Color = pdfAnnotation.InnerColor;
                }
                else if (pdfAnnotation is PdfLoadedFreeTextAnnotation loadedFreeTextAnnotationPDFAnnotation)
                {
                    // The cast assumes a loaded free-text object came from a FreeTextAnnotation;
                    // any other annotation type throws InvalidCastException.
                    var annotationobj = (FreeTextAnnotation)annotation;
                    if (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden))
                        loadedFreeTextAnnotationPDFAnnotation.Flatten = true;
                    loadedFreeTextAnnotationPDFAnnotation.Font = new PdfStandardFont(PdfFontFamily.Helvetica, (float)annotationobj.FontSize);
                    loadedFreeTextAnnotationPDFAnnotation.Border.Width = annotationobj.BorderWidth;
                    loadedFreeTextAnnotationPDFAnnotation.TextMarkupColor = pdfAnnotation.Color;
                    loadedFreeTextAnnotationPDFAnnotation.Color = pdfAnnotation.InnerColor;
                    loadedFreeTextAnnotationPDFAnnotation.BorderColor = new PdfColor(ba, rb, gb, bb);
                }
                pdfAnnotation.Opacity = annotation.Opacity;


                // Sticky notes also get NoZoom and NoRotate so the icon keeps a fixed size and
                // orientation. Locked is checked before Hidden, so a locked, hidden note is saved
                // with Print and Locked but without Hidden.
                if (annotation is StickyNoteAnnotation)
                {
                    if (annotation.IsLocked)
                        pdfAnnotation.AnnotationFlags = PdfAnnotationFlags.Print | PdfAnnotationFlags.NoZoom | PdfAnnotationFlags.NoRotate | PdfAnnotationFlags.Locked;
                    else if (annotation.Hidden)
                        pdfAnnotation.AnnotationFlags = PdfAnnotationFlags.Hidden | PdfAnnotationFlags.NoZoom | PdfAnnotationFlags.NoRotate;
                    else
                        pdfAnnotation.AnnotationFlags = PdfAnnotationFlags.Print | PdfAnnotationFlags.NoZoom | PdfAnnotationFlags.NoRotate;
                }
                else
                {
                    // Other types use the same order: Locked wins over Hidden, and a hidden
                    // annotation gets Default plus Hidden without Print.
                    if (annotation.IsLocked)
                        pdfAnnotation.AnnotationFlags = PdfAnnotationFlags.Print | PdfAnnotationFlags.Locked;
                    else if (annotation.Hidden)
                        pdfAnnotation.AnnotationFlags = PdfAnnotationFlags.Default | PdfAnnotationFlags.Hidden;
                    else
                        pdfAnnotation.AnnotationFlags = PdfAnnotationFlags.Print;
                }

                // Only new objects are added to the page; loaded annotations already belong to it.
                if (pdfAnnotation is not PdfLoadedAnnotation)
                {
                    loadedPage.Annotations.Add(pdfAnnotation);
                }
                // Loaded rubber stamps get the general flatten rule here, because the stamp branch
                // above updates only PdfRubberStampAnnotation objects.
                if (pdfAnnotation is PdfLoadedRubberStampAnnotation loadedRubberStampAnnotation && (annotation.FlattenOnSave || (isPrinting && !annotation.Hidden)))
                    loadedRubberStampAnnotation.Flatten = true;
                // Appearance regeneration is skipped for loaded stamps, popups and both kinds of
                // text markup, apart from the exceptions just below.
                bool setAppearance = pdfAnnotation is not PdfLoadedRubberStampAnnotation
                    && pdfAnnotation is not PdfPopupAnnotation
                    && pdfAnnotation is not PdfTextMarkupAnnotation
                    && pdfAnnotation is not PdfLoadedTextMarkupAnnotation;
                // Popups and loaded text markup regenerate their appearance when flattening or
                // printing; this check ignores Hidden, and such popups are drawn with the Comment
                // icon.
                if (pdfAnnotation is PdfPopupAnnotation popupan && (annotation.FlattenOnSave || isPrinting))
                {
                    popupan.Icon = PdfPopupIcon.Comment;
                    setAppearance = true;
                }
                if (pdfAnnotation is PdfLoadedTextMarkupAnnotation)
                {
                    if (annotation.FlattenOnSave || isPrinting)
                    {
                        setAppearance = true;
                    }
                }
                // SetAppearance runs last, after geometry, colors, opacity and flags are all in
                // place.
                if (setAppearance) pdfAnnotation.SetAppearance(true);
            }
            // Returns the new or updated object, or null when none was passed and no branch
            // created one.
            return pdfAnnotation;
        }
    }
}
