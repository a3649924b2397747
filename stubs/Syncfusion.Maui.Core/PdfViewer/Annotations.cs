// Stand-in for Syncfusion.Maui.Core.Annotations: the interactive annotation layer the vendor's controls share —
// graphics views that draw ink, shapes, text and stamps and a selection border; canvases that collect a stroke or a
// shape while the user draws; and the container that selects, moves and resizes its views and erases ink.
using Syncfusion.Maui.Core.Internals;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;

namespace Syncfusion.Maui.Core.Annotations
{
    public enum BorderStyle { Solid, Cloudy }

    /// <summary>Shapes a shape view draws.</summary>
    public enum ShapeType { Square, Circle, Line, Arrow, Polygon, Polyline }

    /// <summary>Raised when the eraser removed ink points from an ink view.</summary>
    /// <summary>An annotation view dragged (moved or resized) from one place to another, in its container's units.</summary>
    public class AnnotationViewMovedEventArgs : EventArgs
    {
        public AnnotationViewMovedEventArgs(InteractiveGraphicsView view, Rect oldBounds, Rect newBounds)
        {
            View = view;
            OldBounds = oldBounds;
            NewBounds = newBounds;
        }

        public InteractiveGraphicsView View { get; }
        public Rect OldBounds { get; }
        public Rect NewBounds { get; }
    }

    public class InkErasedEventArgs : EventArgs
    {
        public InkErasedEventArgs(InteractiveGraphicsView view, List<List<float>> oldPointsCollection, List<List<float>> newPointsCollection)
        {
            View = view;
            OldPointsCollection = oldPointsCollection;
            NewPointsCollection = newPointsCollection;
        }

        public InteractiveGraphicsView View { get; }
        public List<List<float>> OldPointsCollection { get; }
        public List<List<float>> NewPointsCollection { get; }
    }

    /// <summary>A drawn annotation view that can be selected (it then draws a selection border).</summary>
    public abstract class InteractiveGraphicsView : SfView
    {
        private bool isSelected;

        /// <summary>True when the view is scaled with the zoom instead of being laid out again.</summary>
        internal bool CanScaleViewWithZoom { get; set; }

        protected InteractiveGraphicsView()
        {
            DrawingOrder = DrawingOrder.AboveContent;
        }

        internal virtual int OriginalZIndex => ZIndex;
        internal virtual Color SelectorColor => Colors.Blue;
        internal virtual Color StrokeColor => Colors.Black;
        internal virtual Color FillColor => Colors.Transparent;
        internal new virtual float Opacity => (float)base.Opacity;
        internal virtual float OriginalScale => 1f;
        internal virtual float StrokeThickness => 1f;
        internal virtual float PageMultiplier => 1f;

        /// <summary>Bounds the view had when it was selected (before a move or resize).</summary>
        internal Rect InitialBounds { get; set; }

        internal bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value)
                    return;
                isSelected = value;
                InvalidateDrawable();
            }
        }

        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            DrawContent(canvas, dirtyRect);
            if (IsSelected)
                DrawSelectionBorder(canvas);
        }

        /// <summary>Draws the annotation itself.</summary>
        protected virtual void DrawContent(ICanvas canvas, RectF dirtyRect)
        {
        }

        /// <summary>The rectangle the selection border is drawn on (the view, inset by half the border).</summary>
        internal RectF GetSelectionBounds() => new RectF(1, 1, (float)Math.Max(0, Width - 2), (float)Math.Max(0, Height - 2));

        protected virtual void DrawSelectionBorder(ICanvas canvas)
        {
            canvas.StrokeColor = SelectorColor;
            canvas.StrokeSize = 1;
            canvas.DrawRectangle(new RectF(0.5f, 0.5f, (float)Math.Max(0, Width - 1), (float)Math.Max(0, Height - 1)));
        }
    }

    /// <summary>Draws ink strokes (lists of x, y pairs in view units).</summary>
    public class InkDrawableView : InteractiveGraphicsView
    {
        private List<List<float>> pointsCollection = new();

        public InkDrawableView(float thickness, float opacity, Color color)
        {
            Thickness = thickness;
            InkOpacity = opacity;
            InkColor = color;
        }

        internal float Thickness { get; set; }
        internal float InkOpacity { get; set; }
        internal Color InkColor { get; set; }
        internal bool IsSignature { get; set; }

        internal List<List<float>> PointsCollection => pointsCollection;

        internal void SetPointsCollection(List<List<float>> points)
        {
            pointsCollection = points ?? new();
            InvalidateDrawable();
        }

        protected override void DrawContent(ICanvas canvas, RectF dirtyRect)
        {
            canvas.StrokeColor = (StrokeColor ?? InkColor).WithAlpha(Opacity);
            canvas.StrokeSize = StrokeThickness;
            canvas.StrokeLineCap = LineCap.Round;
            canvas.StrokeLineJoin = LineJoin.Round;
            foreach (var stroke in pointsCollection)
            {
                if (stroke.Count < 4)
                    continue;
                var path = new PathF((float)(stroke[0] - Bounds.X), (float)(stroke[1] - Bounds.Y));
                for (int i = 2; i + 1 < stroke.Count; i += 2)
                    path.LineTo((float)(stroke[i] - Bounds.X), (float)(stroke[i + 1] - Bounds.Y));
                canvas.DrawPath(path);
            }
        }
    }

    /// <summary>Draws a shape: a rectangle or ellipse over its bounds, a line, or a polyline / polygon.</summary>
    public class ShapeDrawableView : InteractiveGraphicsView
    {
        public ShapeDrawableView(ShapeType shapeType, float thickness, float opacity, Color color, Color fillColor)
        {
            ShapeType = shapeType;
            ShapeThickness = thickness;
            ShapeOpacity = opacity;
            ShapeColor = color;
            ShapeFillColor = fillColor;
            IsEllipse = shapeType == ShapeType.Circle;
            IsClosed = shapeType == ShapeType.Polygon;
            HasArrowHead = shapeType == ShapeType.Arrow;
        }

        internal ShapeType ShapeType { get; }
        internal float ShapeThickness { get; set; }
        internal float ShapeOpacity { get; set; }
        internal Color ShapeColor { get; set; }
        internal Color ShapeFillColor { get; set; }

        internal float[] LinePoints { get; set; }
        internal List<PointF> PolylinePoints { get; set; } = new();
        internal BorderStyle BorderStyle { get; set; } = BorderStyle.Solid;
        internal bool IsEllipse { get; set; }
        internal bool IsClosed { get; set; }
        internal bool HasArrowHead { get; set; }

        protected override void DrawContent(ICanvas canvas, RectF dirtyRect)
        {
            canvas.StrokeColor = StrokeColor.WithAlpha(Opacity);
            canvas.StrokeSize = StrokeThickness;
            canvas.FillColor = FillColor;
            float inset = StrokeThickness / 2;
            if (LinePoints != null && LinePoints.Length >= 4)
            {
                canvas.DrawLine((float)(LinePoints[0] - Bounds.X), (float)(LinePoints[1] - Bounds.Y), (float)(LinePoints[2] - Bounds.X), (float)(LinePoints[3] - Bounds.Y));
            }
            else if (PolylinePoints != null && PolylinePoints.Count >= 2)
            {
                var path = new PathF((float)(PolylinePoints[0].X - Bounds.X), (float)(PolylinePoints[0].Y - Bounds.Y));
                for (int i = 1; i < PolylinePoints.Count; i++)
                    path.LineTo((float)(PolylinePoints[i].X - Bounds.X), (float)(PolylinePoints[i].Y - Bounds.Y));
                if (IsClosed)
                {
                    path.Close();
                    canvas.FillPath(path);
                }
                canvas.DrawPath(path);
            }
            else
            {
                var rect = new RectF(inset, inset, (float)Math.Max(0, Width - 2 * inset), (float)Math.Max(0, Height - 2 * inset));
                if (IsEllipse)
                {
                    canvas.FillEllipse(rect);
                    canvas.DrawEllipse(rect);
                }
                else
                {
                    canvas.FillRectangle(rect);
                    canvas.DrawRectangle(rect);
                }
            }
        }
    }

    /// <summary>Hosts a free text annotation's label or editor.</summary>
    public class FreeTextView : InteractiveGraphicsView
    {
    }

    /// <summary>Hosts a stamp's content.</summary>
    public class StampView : InteractiveGraphicsView
    {
        public StampView(float opacity)
        {
            StampOpacity = opacity;
        }

        internal float StampOpacity { get; set; }
    }

    /// <summary>The eraser pointer: a circle of the eraser's thickness.</summary>
    public class InkEraserView : InteractiveGraphicsView
    {
        internal float Thickness { get; set; } = 10;

        protected override void DrawContent(ICanvas canvas, RectF dirtyRect)
        {
            canvas.StrokeColor = Colors.Gray;
            canvas.StrokeSize = 1;
            canvas.DrawEllipse(0.5f, 0.5f, Thickness - 1, Thickness - 1);
        }
    }

    /// <summary>A surface that collects what the user draws: strokes (ink) or a start and end point (shapes).</summary>
    public abstract class AnnotationCanvas : SfView, ITouchListener
    {
        private List<float> currentStroke;

        protected AnnotationCanvas()
        {
            DrawingOrder = DrawingOrder.AboveContent;
            this.AddTouchListener(this);
        }

        /// <summary>Strokes collected so far (x, y pairs in canvas units).</summary>
        internal List<List<float>> Strokes { get; } = new();

        internal Point? StartPoint { get; private set; }

        internal Point? CurrentPoint { get; private set; }

        public virtual void OnTouch(PointerEventArgs e)
        {
            switch (e.Action)
            {
                case PointerActions.Pressed:
                    StartPoint = CurrentPoint = e.TouchPoint;
                    currentStroke = new List<float> { (float)e.TouchPoint.X, (float)e.TouchPoint.Y };
                    Strokes.Add(currentStroke);
                    OnDrawingStarted(e.TouchPoint);
                    break;
                case PointerActions.Moved when currentStroke != null:
                    CurrentPoint = e.TouchPoint;
                    currentStroke.Add((float)e.TouchPoint.X);
                    currentStroke.Add((float)e.TouchPoint.Y);
                    OnDrawing(e.TouchPoint);
                    break;
                case PointerActions.Released when currentStroke != null:
                case PointerActions.Cancelled when currentStroke != null:
                    CurrentPoint = e.TouchPoint;
                    currentStroke = null;
                    OnDrawingEnded(e.TouchPoint);
                    break;
            }
            InvalidateDrawable();
        }

        protected virtual void OnDrawingStarted(Point point) { }

        protected virtual void OnDrawing(Point point) { }

        protected virtual void OnDrawingEnded(Point point) { }

        /// <summary>Clears what was drawn.</summary>
        internal virtual void Reset()
        {
            Strokes.Clear();
            StartPoint = CurrentPoint = null;
            currentStroke = null;
            InvalidateDrawable();
        }

        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            canvas.StrokeColor = Colors.Black;
            canvas.StrokeSize = 1;
            foreach (var stroke in Strokes)
            {
                if (stroke.Count < 4)
                    continue;
                var path = new PathF(stroke[0], stroke[1]);
                for (int i = 2; i + 1 < stroke.Count; i += 2)
                    path.LineTo(stroke[i], stroke[i + 1]);
                canvas.DrawPath(path);
            }
        }
    }

    /// <summary>
    /// Holds a page's annotation views: selects one on a tap, moves or resizes the selected one while the pointer
    /// drags, and erases ink points under the eraser. A press released where it began (within 10 units) is a tap:
    /// it goes to <see cref="OnTapToSelect"/>, as the vendor's container hands taps on the page to it.
    /// </summary>
    public abstract class AnnotationContainer : SfView, ITouchListener
    {
        private Point? dragStart;
        private Rect dragStartBounds;
        private bool resizing;
        private Point? tapStart;

        protected AnnotationContainer()
        {
            this.AddTouchListener(this);
        }

        internal InteractiveGraphicsView SelectedAnnotationView { get; private set; }

        internal bool IsDrawingModeOn { get; set; }

        internal InkEraserView InkEraserView { get; set; }

        internal virtual bool IsZooming => false;
        internal virtual double PageSizeMultiplier => 1;
        internal virtual bool CanMoveSelectedAnnotation => true;
        internal virtual bool CanResizeSelectedAnnotation => true;
        internal virtual float ZoomFactor => 1f;
        internal virtual Size AnnotationMaxSize => new Size(double.MaxValue, double.MaxValue);
        internal virtual Size AnnotationMinimumSize => new Size(10, 10);
        internal virtual bool IsStylusMode => false;
        internal virtual float SelectedAnnotationAspectRatio => 0;

        internal event EventHandler<EventArgs> SelectionChanged;

        /// <summary>Selects the view (deselecting any other).</summary>
        internal virtual void Select(InteractiveGraphicsView view, bool raiseEvent = true)
        {
            if (SelectedAnnotationView == view)
                return;
            if (SelectedAnnotationView != null)
                SelectedAnnotationView.IsSelected = false;
            SelectedAnnotationView = view;
            if (view != null)
            {
                view.IsSelected = true;
                view.InitialBounds = view.Bounds;
            }
            if (raiseEvent)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal virtual void Deselect(InteractiveGraphicsView view)
        {
            if (view == null || SelectedAnnotationView != view)
                return;
            view.IsSelected = false;
            SelectedAnnotationView = null;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Whether a tap at the point (view units) selects the view: it lies inside the view's bounds.</summary>
        internal virtual bool CanSelectAnnotationOnTap(IView annotationView, Point scaledPoint)
            => annotationView is View view && view.IsVisible && GetAnnotationBounds(view).Contains(scaledPoint);

        /// <summary>Selects the topmost view under the tap; returns true when one was selected.</summary>
        internal virtual bool OnTapToSelect(TapEventArgs e)
        {
            var hit = Children.OfType<InteractiveGraphicsView>().Where(v => !(v is InkEraserView))
                .OrderByDescending(v => v.ZIndex).FirstOrDefault(v => CanSelectAnnotationOnTap(v, e.TapPoint));
            if (hit == null)
            {
                if (SelectedAnnotationView != null)
                    Deselect(SelectedAnnotationView);
                return false;
            }
            Select(hit);
            return true;
        }

        /// <summary>Adds an annotation view at its bounds, stacked by its z-order.</summary>
        internal void AddAnnotationView(InteractiveGraphicsView view, Rect bounds, int zOrder)
        {
            int index = GetChildIndex(zOrder);
            view.ZIndex = zOrder;
            AbsoluteLayout.SetLayoutBounds(view, bounds);
            if (index >= Children.Count)
                Children.Add(view);
            else
                Children.Insert(index, view);
            OnAnnotationViewAdded(view);
        }

        /// <summary>The child position for a view of the z-order: after every view with a lower or equal z-order.</summary>
        internal int GetChildIndex(int zOrder)
        {
            int index = 0;
            for (int i = 0; i < Children.Count; i++)
            {
                if (Children[i] is InteractiveGraphicsView view && view.ZIndex <= zOrder)
                    index = i + 1;
            }
            return index;
        }

        /// <summary>Called when an annotation view was added (a newly drawn annotation is selected).</summary>
        internal virtual void OnAnnotationViewAdded(InteractiveGraphicsView view)
        {
            if (view != null && IsDrawingModeOn)
                Select(view, false);
        }

        /// <summary>Bounds of a view as laid out.</summary>
        internal Rect GetAnnotationBounds(View view) => view == null ? Rect.Zero : AbsoluteLayout.GetLayoutBounds(view) is Rect r && r.Width >= 0 ? r : view.Bounds;

        /// <summary>Bounds without the zoom scale (for views drawn at a fixed size whatever the zoom).</summary>
        internal Rect GetUnscalableBounds(Rect bounds) => ZoomFactor > 0 ? new Rect(bounds.X, bounds.Y, bounds.Width / ZoomFactor, bounds.Height / ZoomFactor) : bounds;

        /// <summary>Bounds of a sticky note icon, which keeps its size while the page zooms.</summary>
        internal Rect GetUnscalableStickyAnnotationBounds(Rect bounds) => GetUnscalableBounds(bounds);

        /// <summary>Shows the eraser pointer (a circle of the eraser's thickness).</summary>
        internal void AddInkEraserView(float thickness)
        {
            if (InkEraserView == null)
                InkEraserView = new InkEraserView { InputTransparent = true };
            InkEraserView.Thickness = thickness;
            AbsoluteLayout.SetLayoutBounds(InkEraserView, new Rect(0, 0, thickness, thickness));
            if (InkEraserView.Parent == null)
                Children.Add(InkEraserView);
        }

        internal void RemoveInkEraserView()
        {
            if (InkEraserView != null)
            {
                Children.Remove(InkEraserView);
                InkEraserView = null;
            }
        }

        internal virtual RectF GetSelectedAnnotationBounds()
            => SelectedAnnotationView == null ? RectF.Zero : (RectF)SelectedAnnotationView.Bounds;

        internal virtual bool CanEraseInkView(InteractiveGraphicsView inkView) => true;

        /// <summary>Removes the ink points within half the eraser's thickness of the point, splitting strokes where points go.</summary>
        internal List<List<float>> EraseInkPoints(PointF point, InkDrawableView view, float eraserThickness)
        {
            float radius = eraserThickness / 2;
            var result = new List<List<float>>();
            bool erased = false;
            foreach (var stroke in view.PointsCollection)
            {
                var current = new List<float>();
                for (int i = 0; i + 1 < stroke.Count; i += 2)
                {
                    float dx = stroke[i] - point.X, dy = stroke[i + 1] - point.Y;
                    if (dx * dx + dy * dy <= radius * radius)
                    {
                        erased = true;
                        if (current.Count >= 2)
                            result.Add(current);
                        current = new List<float>();
                    }
                    else
                    {
                        current.Add(stroke[i]);
                        current.Add(stroke[i + 1]);
                    }
                }
                if (current.Count >= 2)
                    result.Add(current);
            }
            if (!erased)
                return view.PointsCollection;
            var old = view.PointsCollection;
            view.SetPointsCollection(result);
            OnInkErased(new InkErasedEventArgs(view, old, result));
            return result;
        }

        internal event EventHandler<InkErasedEventArgs> InkErased;

        protected virtual void OnInkErased(InkErasedEventArgs e) => InkErased?.Invoke(this, e);

        /// <summary>
        /// With the ink eraser on, the eraser follows the pointer and rubs out the ink under it; otherwise the selected
        /// view is moved (or, from its bottom-right corner, resized) while the pointer drags.
        /// </summary>
        public virtual void OnTouch(PointerEventArgs e)
        {
            if (InkEraserView != null)
            {
                if (e.Action is PointerActions.Pressed or PointerActions.Moved)
                {
                    float thickness = InkEraserView.Thickness;
                    AbsoluteLayout.SetLayoutBounds(InkEraserView, new Rect(e.TouchPoint.X - thickness / 2, e.TouchPoint.Y - thickness / 2, thickness, thickness));
                    foreach (var ink in Children.OfType<InkDrawableView>().Where(v => CanEraseInkView(v)).ToList())
                        EraseInkPoints(new PointF((float)e.TouchPoint.X, (float)e.TouchPoint.Y), ink, thickness);
                }
                return;
            }
            if (e.Action == PointerActions.Pressed)
                tapStart = e.TouchPoint;
            else if (e.Action == PointerActions.Cancelled || (e.Action == PointerActions.Moved && tapStart?.Distance(e.TouchPoint) > 10))
                tapStart = null;
            var selected = SelectedAnnotationView;
            switch (e.Action)
            {
                case PointerActions.Pressed when selected != null && GetAnnotationBounds(selected).Inflate(10, 10).Contains(e.TouchPoint):
                    dragStart = e.TouchPoint;
                    dragStartBounds = GetAnnotationBounds(selected);
                    resizing = CanResizeSelectedAnnotation && new Rect(dragStartBounds.Right - 15, dragStartBounds.Bottom - 15, 30, 30).Contains(e.TouchPoint);
                    break;
                case PointerActions.Moved when dragStart.HasValue && selected != null:
                    double dx = e.TouchPoint.X - dragStart.Value.X, dy = e.TouchPoint.Y - dragStart.Value.Y;
                    Rect bounds = dragStartBounds;
                    if (resizing)
                    {
                        double w = Math.Clamp(bounds.Width + dx, AnnotationMinimumSize.Width, AnnotationMaxSize.Width);
                        double h = SelectedAnnotationAspectRatio > 0 ? w / SelectedAnnotationAspectRatio : Math.Clamp(bounds.Height + dy, AnnotationMinimumSize.Height, AnnotationMaxSize.Height);
                        bounds = new Rect(bounds.X, bounds.Y, w, h);
                    }
                    else if (CanMoveSelectedAnnotation)
                        bounds = new Rect(bounds.X + dx, bounds.Y + dy, bounds.Width, bounds.Height);
                    AbsoluteLayout.SetLayoutBounds(selected, bounds);
                    break;
                case PointerActions.Released:
                case PointerActions.Cancelled:
                    if (dragStart.HasValue && selected != null)
                        OnSelectedViewMoved(selected, dragStartBounds, GetAnnotationBounds(selected));
                    dragStart = null;
                    resizing = false;
                    break;
            }
            if (e.Action == PointerActions.Released && tapStart.HasValue)
            {
                tapStart = null;
                OnTapToSelect(new TapEventArgs(e.TouchPoint, 1));
            }
        }

        /// <summary>Raised when a drag of the selected view ended, with its old and new bounds.</summary>
        internal event EventHandler<AnnotationViewMovedEventArgs> SelectedViewMoved;

        /// <summary>Called when a drag ended with the selected view's old and new bounds.</summary>
        protected virtual void OnSelectedViewMoved(InteractiveGraphicsView view, Rect oldBounds, Rect newBounds)
        {
            if (oldBounds != newBounds)
                SelectedViewMoved?.Invoke(this, new AnnotationViewMovedEventArgs(view, oldBounds, newBounds));
        }
    }
}
