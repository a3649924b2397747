/*
 * Turns a drag on a page into an ink, shape, line or polygon annotation, and builds the views for
 * sticky notes and circles. While a drag is under way, the base canvas collects each stroke as a
 * flat list of x,y floats in layout units, and each OnDraw override paints a preview from it. When
 * the drag ends, OnDrawingEnded divides the coordinates by AnnotationConstants.PageSizeMultiplier
 * to get page units and clears Strokes. It then builds the annotation from the matching
 * AnnotationSettings entry and reports it to AnnotationDrawingCompleted and then to the canvas's
 * grandparent PdfPageView. The ink canvas keeps an unconfirmed ink between strokes, so later
 * strokes join it until Reset.
 */
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The ink drawing surface of a page: each finished stroke becomes ink (in page units). With an unconfirmed
    /// ink of the session, strokes are added to it; otherwise a new ink annotation is reported.
    /// </summary>
    internal class InkCanvasExt : AnnotationCanvas
    {
        private readonly AnnotationSettings settings;
        /// <summary>
        /// The ink that later strokes are appended to while AggregateInkStrokes is on. It is given
        /// by the constructor or taken from the first stroke, and Reset clears it.
        /// </summary>
        private InkAnnotation unconfirmedInk;

        internal InkCanvasExt(AnnotationSettings settings, InkAnnotation unconfirmedInk)
        {
            this.settings = settings;
            this.unconfirmedInk = unconfirmedInk;
        }

        internal event EventHandler<AnnotationEventArgs> AnnotationDrawingCompleted;

        /// <summary>
        /// Only the last stroke is used. Fewer than four values (fewer than two x,y points) make
        /// nothing.
        /// </summary>
        protected override void OnDrawingEnded(Point point)
        {
            var stroke = Strokes.LastOrDefault();
            if (stroke == null || stroke.Count < 4)
                return;
            double factor = AnnotationConstants.PageSizeMultiplier;
            // With a multiplier of 2, the layout point (100, 40) becomes the page point (50, 20).
            var pageStroke = stroke.Select(v => (float)(v / factor)).ToList();
            Strokes.Clear();
            if (unconfirmedInk != null && settings.Ink.AggregateInkStrokes)
            {
                // Each stored stroke is copied and a whole new collection is assigned, so the
                // setter receives the old strokes plus the new one. This path raises no
                // AnnotationDrawingCompleted.
                var points = unconfirmedInk.PointsCollection.Select(s => s.ToList()).ToList();
                points.Add(pageStroke);
                unconfirmedInk.PointsCollection = points;
                return;
            }
            var ink = new InkAnnotation(new List<List<float>> { pageStroke }, 0)
            {
                Color = settings.Ink.Color,
                Opacity = settings.Ink.Opacity,
                BorderWidth = settings.Ink.BorderWidth,
                Author = settings.Author,
            };
            // The first stroke becomes the unconfirmed ink only when aggregation is on, so the
            // next stroke takes the append branch above.
            if (settings.Ink.AggregateInkStrokes)
                unconfirmedInk = ink;
            // Event subscribers hear first, then the PdfPageView found as the parent's parent, if
            // there is one.
            AnnotationDrawingCompleted?.Invoke(this, new AnnotationEventArgs(ink));
            (Parent?.Parent as PdfPageView)?.OnAnnotationDrawn(ink);
        }

        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            // The preview uses the same colour and opacity the new ink will get.
            canvas.StrokeColor = settings.Ink.Color.WithAlpha(settings.Ink.Opacity);
            // The width is scaled into layout units, so the preview matches the final ink: a
            // BorderWidth of 2 with a multiplier of 1.5 draws 3 wide.
            canvas.StrokeSize = (float)(settings.Ink.BorderWidth * AnnotationConstants.PageSizeMultiplier);
            canvas.StrokeLineCap = LineCap.Round;
            foreach (var stroke in Strokes)
            {
                if (stroke.Count < 4)
                    continue;
                var path = new PathF(stroke[0], stroke[1]);
                // Values are read in x,y pairs; a trailing odd value is ignored.
                for (int i = 2; i + 1 < stroke.Count; i += 2)
                    path.LineTo(stroke[i], stroke[i + 1]);
                canvas.DrawPath(path);
            }
        }

        internal override void Reset()
        {
            // Forgetting the unconfirmed ink makes the next stroke start a new annotation.
            unconfirmedInk = null;
            base.Reset();
        }
    }

    /// <summary>
    /// The shape drawing surface of a page: a drag draws a rectangle, circle, line or arrow between its ends, or a
    /// polygon / polyline through the dragged points; the shape (in page units) is reported when the drag ends.
    /// </summary>
    internal class ShapeCanvasExt : AnnotationCanvas
    {
        private readonly AnnotationSettings settings;
        /// <summary>
        /// Fixed per canvas; it chooses both the preview and the annotation built at the end.
        /// </summary>
        private readonly ShapeType shapeType;

        internal ShapeCanvasExt(AnnotationSettings settings, ShapeType shapeType)
        {
            this.settings = settings;
            this.shapeType = shapeType;
        }

        internal event EventHandler<AnnotationEventArgs> AnnotationDrawingCompleted;

        protected override void OnDrawingEnded(Point point)
        {
            // Without a start point, no drag began, so nothing is built.
            if (StartPoint is not Point start)
                return;
            double f = AnnotationConstants.PageSizeMultiplier;
            var stroke = Strokes.LastOrDefault() ?? new List<float>();
            Strokes.Clear();
            var a = new PointF((float)(start.X / f), (float)(start.Y / f));
            var b = new PointF((float)(point.X / f), (float)(point.Y / f));
            // Normalises the rectangle so a drag in any direction gives a positive size. With a
            // factor of 1, dragging from (40,10) to (10,30) gives x 10, y 10, width 30, height 20.
            var rect = new RectF(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
            Annotation annotation = null;
            switch (shapeType)
            {
                case ShapeType.Square:
                    // A tap or a purely horizontal or vertical drag has zero width or height and
                    // makes no square.
                    if (rect.Width > 0 && rect.Height > 0)
                        annotation = Apply(new SquareAnnotation(rect, 0), settings.Square);
                    break;
                case ShapeType.Circle:
                    if (rect.Width > 0 && rect.Height > 0)
                        annotation = Apply(new CircleAnnotation(rect, 0), settings.Circle);
                    break;
                case ShapeType.Line:
                case ShapeType.Arrow:
                    // Equal ends (a tap) make no line.
                    if (a != b)
                    {
                        // An arrow differs from a line only in its open ending and its own
                        // settings entry.
                        var ending = shapeType == ShapeType.Arrow ? LineEndingStyle.Open : LineEndingStyle.None;
                        var s = shapeType == ShapeType.Arrow ? settings.Arrow : settings.Line;
                        var line = new LineAnnotation(new[] { a.X, a.Y, b.X, b.Y }, 0, ending) { Color = s.Color, Opacity = s.Opacity, Author = settings.Author };
                        line.BorderWidth = s.BorderWidth;
                        annotation = line;
                    }
                    break;
                case ShapeType.Polygon:
                case ShapeType.Polyline:
                    var points = new List<PointF>();
                    // Points closer than 6 page units (in x plus y distance) to the last kept
                    // point are dropped. Starting with (0,0), the point (2,2) scores 4 and is
                    // dropped, (4,3) scores 7 and is kept, and (10,0) scores 9 and is kept.
                    for (int i = 0; i + 1 < stroke.Count; i += 2)
                    {
                        var p = new PointF((float)(stroke[i] / f), (float)(stroke[i + 1] / f));
                        if (points.Count == 0 || Math.Abs(points[^1].X - p.X) + Math.Abs(points[^1].Y - p.Y) > 5)
                            points.Add(p);
                    }
                    // At least two kept points are needed. An empty stroke, replaced by the empty
                    // list above, yields none.
                    if (points.Count >= 2)
                        annotation = shapeType == ShapeType.Polygon
                            ? Apply(new PolygonAnnotation(points, 0), settings.Polygon)
                            : Apply(new PolylineAnnotation(points, 0), settings.Polyline);
                    break;
            }
            if (annotation != null)
            {
                AnnotationDrawingCompleted?.Invoke(this, new AnnotationEventArgs(annotation));
                (Parent?.Parent as PdfPageView)?.OnAnnotationDrawn(annotation);
            }
        }

        /// <summary>
        /// Copies look and opacity from the kind's settings, but the author from the shared
        /// settings.
        /// </summary>
        private Annotation Apply(ShapeAnnotation shape, ShapeAnnotationSettings s)
        {
            shape.Color = s.Color;
            shape.FillColor = s.FillColor;
            shape.Opacity = s.Opacity;
            shape.BorderWidth = s.BorderWidth;
            shape.Author = settings.Author;
            return shape;
        }

        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            // Nothing is drawn until both the start and the current point exist. The gray 1-unit
            // outline is in layout units.
            if (StartPoint is not Point start || CurrentPoint is not Point end)
                return;
            canvas.StrokeColor = Colors.Gray;
            canvas.StrokeSize = 1;
            var rect = new RectF((float)Math.Min(start.X, end.X), (float)Math.Min(start.Y, end.Y), (float)Math.Abs(end.X - start.X), (float)Math.Abs(end.Y - start.Y));
            switch (shapeType)
            {
                case ShapeType.Circle: canvas.DrawEllipse(rect); break;
                case ShapeType.Line:
                case ShapeType.Arrow: canvas.DrawLine((float)start.X, (float)start.Y, (float)end.X, (float)end.Y); break;
                case ShapeType.Square: canvas.DrawRectangle(rect); break;
                // Polygon and polyline previews fall back to the base canvas drawing.
                default: base.OnDraw(canvas, dirtyRect); break;
            }
        }
    }

    /// <summary>A sticky note on the page: an icon (a filled path in a grid) that opens the note.</summary>
    internal class StickyNoteAnnotationView : StickyNoteView, IAnnotationView
    {
        private readonly AnnotationSettings settings;

        internal StickyNoteAnnotationView(StickyNoteAnnotation annotation, AnnotationSettings settings)
        {
            Annotation = annotation;
            this.settings = settings;
            // Puts the transform anchor at the top-left corner.
            AnchorX = 0;
            AnchorY = 0;
            AutomationId = "StickyNoteAnnotation";
            Children.Add(GetStickyNoteView(annotation));
        }

        public Annotation Annotation { get; set; }

        /// <summary>
        /// Uses the normal selector colour when the note can be edited and the locked colour
        /// otherwise; with no settings, it is transparent.
        /// </summary>
        internal override Color SelectorColor => settings != null && Annotation != null && settings.CanEdit(Annotation) ? settings.Selector.Color : settings?.Selector.LockedColor ?? Colors.Transparent;

        internal override int OriginalZIndex => Annotation?.ZOrder ?? 0;

        internal override float Opacity => Annotation?.Opacity ?? 1;

        /// <summary>Builds the icon view of the note: its icon's outline, filled with the note colour.</summary>
        internal Grid GetStickyNoteView(StickyNoteAnnotation note)
        {
            // The icon geometry is parsed from path markup and stretched uniformly, outlined in
            // black and filled with the note colour.
            var path = new Microsoft.Maui.Controls.Shapes.Path
            {
                Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString(IconData(note.Icon)),
                Fill = note.Color,
                Stroke = Colors.Black,
                StrokeThickness = 1,
                Aspect = Stretch.Uniform,
            };
            // The grid carries the note's opacity and pads by SelectionBorderMargin on every side.
            var grid = new Grid { Opacity = note.Opacity, Padding = new Thickness(AnnotationConstants.SelectionBorderMargin) };
            grid.Children.Add(path);
            return grid;
        }

        /// <summary>
        /// Each listed icon has fixed path markup; any other value, including Note, gets the last
        /// shape.
        /// </summary>
        private static string IconData(StickyNoteIcon icon) => icon switch
        {
            StickyNoteIcon.Comment => "M2,2 L22,2 L22,16 L10,16 L5,21 L5,16 L2,16 Z",
            StickyNoteIcon.Help => "M12,2 A10,10 0 1 1 11.9,2 Z M11,17 L13,17 L13,19 L11,19 Z M9,9 A3,3 0 1 1 13,11.8 L13,14 L11,14 L11,11 Z",
            StickyNoteIcon.Insert => "M12,3 L21,21 L3,21 Z",
            StickyNoteIcon.Key => "M7,8 A5,5 0 1 1 6.9,8 Z M11,11 L22,11 L22,14 L19,14 L19,17 L16,17 L16,14 L11,14 Z",
            StickyNoteIcon.NewParagraph => "M4,20 L4,4 L8,4 L16,16 L16,4 L20,4 L20,20 L16,20 L8,8 L8,20 Z",
            StickyNoteIcon.Paragraph => "M10,3 L20,3 L20,5 L18,5 L18,21 L16,21 L16,5 L14,5 L14,21 L12,21 L12,13 A5,5 0 0 1 10,3 Z",
            _ => "M3,3 L21,3 L21,15 L15,21 L3,21 Z M15,21 L15,15 L21,15",
        };
    }

    /// <summary>A circle (ellipse) annotation's view.</summary>
    internal class CircleAnnotationView : ShapeAnnotationView
    {
        internal CircleAnnotationView(CircleAnnotation circleAnnotation, AnnotationSettings annotationSettings)
            : base(circleAnnotation, ShapeType.Circle, annotationSettings)
        {
            // Everything comes from ShapeAnnotationView with the Circle type; only this flag is
            // added.
            IsEllipse = true;
        }
    }
}
