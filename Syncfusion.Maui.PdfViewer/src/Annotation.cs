/*
 * Models the viewer's annotations as objects whose public setters announce every change. A write
 * first raises the internal PropertyChanging event, whose handlers can veto it. It then stores the
 * value and raises PropertyChanged with AnnotationPropertyChangedEventArgs carrying the old and
 * new values. Internal Set methods write the same state without any events, for layout and
 * loading. Ink and line bounds are derived from the points, padded by the stroke width. Moving or
 * resizing an ink annotation rescales its strokes to fill the new bounds.
 */
using System.ComponentModel;
using Syncfusion.Pdf;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Base of the viewer's annotations: the page it is on, its bounds (page units, top-left origin), colours,
    /// opacity and state. A property change first raises <see cref="PropertyChanging"/> (a handler may cancel it),
    /// then <see cref="PropertyChanged"/>.
    /// </summary>
    public abstract class Annotation : INotifyPropertyChanged
    {
        /// <summary>
        /// The defaults are a black stroke, a transparent fill, full opacity, visible and unlocked.
        /// </summary>
        private Color color = Colors.Black;
        private Color fillColor = Colors.Transparent;
        private float opacity = 1;
        private bool hidden;
        private bool isLocked;
        private bool flattenOnSave;
        /// <summary>
        /// The three text fields start empty and their setters store null as empty, so they never
        /// hold null.
        /// </summary>
        private string author = string.Empty;
        private string subject = string.Empty;
        private string customData = string.Empty;

        /// <summary>
        /// Each annotation gets a fresh GUID string as its Name until SetName replaces it. Because
        /// the constructor is internal, only this assembly can derive new annotation types.
        /// </summary>
        internal Annotation()
        {
            Name = Guid.NewGuid().ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is internal, so only code in this assembly can veto a property change.
        /// </summary>
        internal event EventHandler<AnnotationPropertyChangingEventArgs> PropertyChanging;

        /// <summary>The 1-based page number.</summary>
        public int PageNumber { get; internal set; }

        /// <summary>Bounds in page units (points), top-left origin.</summary>
        public RectF BoundingBox { get; internal set; }

        public string Name { get; internal set; }

        public bool IsSelected { get; internal set; }

        /// <summary>Stacking order among the page's annotations.</summary>
        internal int ZOrder { get; set; }

        /// <summary>True once the view must be rebuilt from the annotation.</summary>
        internal bool MarkAnnotationViewDirty { get; set; }

        public Color Color
        {
            get => color;
            set => Change(nameof(Color), ref color, value);
        }

        public Color FillColor
        {
            get => fillColor;
            set => Change(nameof(FillColor), ref fillColor, value);
        }

        public float Opacity
        {
            get => opacity;
            // The value is clamped before it is compared. For example, setting 1.5 when the
            // opacity is already 1 stores 1 and raises no events.
            set => Change(nameof(Opacity), ref opacity, Math.Clamp(value, 0, 1));
        }

        public bool Hidden
        {
            get => hidden;
            set => Change(nameof(Hidden), ref hidden, value);
        }

        public bool IsLocked
        {
            get => isLocked;
            set => Change(nameof(IsLocked), ref isLocked, value);
        }

        /// <summary>When set, the annotation is drawn into the page (and no longer editable) when the document is saved.</summary>
        public bool FlattenOnSave
        {
            get => flattenOnSave;
            set => Change(nameof(FlattenOnSave), ref flattenOnSave, value);
        }

        public string Author
        {
            get => author;
            // Null is stored as an empty string, so assigning null to an empty Author raises
            // nothing.
            set => Change(nameof(Author), ref author, value ?? string.Empty);
        }

        public string Subject
        {
            get => subject;
            set => Change(nameof(Subject), ref subject, value ?? string.Empty);
        }

        /// <summary>When the annotation was last changed, as shown to the user (sticky notes).</summary>
        public string DateTime { get; set; } = string.Empty;

        public string CustomData
        {
            get => customData;
            set => Change(nameof(CustomData), ref customData, value ?? string.Empty);
        }

        /// <summary>Raises <see cref="PropertyChanging"/>; returns true when a handler cancelled the change.</summary>
        internal bool OnPropertyChanging(string propertyName)
        {
            // All handlers share one args instance, so the value of Cancel left after the last
            // handler decides the outcome.
            var args = new AnnotationPropertyChangingEventArgs(propertyName);
            PropertyChanging?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Old and new values are boxed as object; listeners must test for
        /// AnnotationPropertyChangedEventArgs to read them.
        /// </summary>
        internal void OnPropertyChanged(string propertyName, object oldValue, object newValue)
            => PropertyChanged?.Invoke(this, new AnnotationPropertyChangedEventArgs(propertyName, oldValue, newValue));

        /// <summary>
        /// This overload sends plain PropertyChangedEventArgs without values; it is used here for
        /// MarkAnnotationViewDirty.
        /// </summary>
        internal void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>Sets the bounds without change notification (layout and loading).</summary>
        internal void SetBounds(RectF bounds) => BoundingBox = bounds;

        /// <summary>
        /// These setters skip the equality check, PropertyChanging and PropertyChanged alike;
        /// SetOpacity still clamps to 0 to 1.
        /// </summary>
        internal void SetColor(Color value) => color = value;

        internal void SetFillColor(Color value) => fillColor = value;

        internal void SetOpacity(float value) => opacity = Math.Clamp(value, 0, 1);

        internal void SetIsLocked(bool value) => isLocked = value;

        internal void SetName(string value) => Name = value;

        internal void SetHidden(bool value) => hidden = value;

        /// <summary>Marks (or clears) that the annotation's view must be rebuilt, and says so to listeners.</summary>
        internal void SetMarkAnnotationViewDirty(bool value)
        {
            // Listeners hear only real changes, and unlike public setters this cannot be vetoed.
            if (MarkAnnotationViewDirty == value)
                return;
            MarkAnnotationViewDirty = value;
            OnPropertyChanged(nameof(MarkAnnotationViewDirty));
        }

        private void Change<T>(string propertyName, ref T field, T value)
        {
            // The order is equality check, veto, write, then notify. PropertyChanging handlers
            // still see the old value in the field; PropertyChanged handlers see the new one.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            if (OnPropertyChanging(propertyName))
                return;
            T old = field;
            field = value;
            OnPropertyChanged(propertyName, old, value);
        }
    }

    /// <summary>Property change of an annotation, with the old and new values (undo and redo record them).</summary>
    internal class AnnotationPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        internal AnnotationPropertyChangedEventArgs(string propertyName, object oldValue, object newValue) : base(propertyName)
        {
            // Undo and redo read these to restore either side of the change.
            OldValue = oldValue;
            NewValue = newValue;
        }

        internal object OldValue { get; }

        internal object NewValue { get; }
    }

    /// <summary>Freehand ink: strokes of x, y pairs in page units.</summary>
    public class InkAnnotation : Annotation
    {
        /// <summary>
        /// Each inner list is one stroke stored flat as x, y, x, y, so even indices are x and odd
        /// indices are y.
        /// </summary>
        private List<List<float>> pointsCollection;
        private float borderWidth = 2;

        public InkAnnotation(List<List<float>> points, int pageNumber)
        {
            // Null points become no strokes, which gives a zero bounding box.
            pointsCollection = points ?? new List<List<float>>();
            PageNumber = pageNumber;
            UpdateBounds();
        }

        /// <summary>From a PDF ink annotation: strokes in PDF space (y up), turned to the top-left origin.</summary>
        internal InkAnnotation(float borderWidth, List<List<float>> pdfPoints, int pageNumber, float pageHeight)
        {
            this.borderWidth = borderWidth;
            // Only odd (y) indices are flipped. For example, on a page 792 high, a PDF y of 700
            // becomes 92 from the top.
            pointsCollection = (pdfPoints ?? new List<List<float>>())
                .Select(stroke => stroke.Select((v, i) => i % 2 == 1 ? pageHeight - v : v).ToList()).ToList();
            PageNumber = pageNumber;
            UpdateBounds();
        }

        public List<List<float>> PointsCollection
        {
            get => pointsCollection;
            set
            {
                // The comparison is by reference, so assigning the same list after changing its
                // contents raises nothing.
                if (pointsCollection == value || OnPropertyChanging(nameof(PointsCollection)))
                    return;
                var old = pointsCollection;
                pointsCollection = value ?? new List<List<float>>();
                UpdateBounds();
                OnPropertyChanged(nameof(PointsCollection), old, pointsCollection);
            }
        }

        public float BorderWidth
        {
            get => borderWidth;
            set
            {
                if (borderWidth == value || OnPropertyChanging(nameof(BorderWidth)))
                    return;
                float old = borderWidth;
                // SetThickness also recomputes the bounds, because the padding around the strokes
                // depends on the width.
                SetThickness(value);
                OnPropertyChanged(nameof(BorderWidth), old, borderWidth);
            }
        }

        public RectF Bounds
        {
            get => BoundingBox;
            set
            {
                if (BoundingBox == value || OnPropertyChanging(nameof(Bounds)))
                    return;
                RectF old = BoundingBox;
                // The strokes are rescaled and the bounds set to exactly the new rectangle; the
                // event reports the resulting BoundingBox.
                TransformInkPointsOnBoundsChange(value);
                OnPropertyChanged(nameof(Bounds), old, BoundingBox);
            }
        }

        internal bool IsSignature { get; set; }
        internal bool IsFormFieldSignature { get; set; }
        internal bool IsOnReadOnlySignatureField { get; set; }
        internal float AspectRatio { get; private set; }
        /// <summary>
        /// A new ink annotation starts in the Dry state.
        /// </summary>
        internal InkState State { get; set; } = InkState.Dry;

        /// <summary>True while the points must follow a change of the bounds (move or resize of the view).</summary>
        internal bool CanTransformPoints { get; set; } = true;

        internal void SetAspectRatio(float aspectRatio) => AspectRatio = aspectRatio;

        internal void SetThickness(float thickness)
        {
            // This changes no events. Going from width 2 to 4 grows the bounds by 1 on each side.
            borderWidth = thickness;
            UpdateBounds();
        }

        /// <summary>Replaces the strokes (rotated for the page) without notification.</summary>
        internal void SetRotatedPointsCollection(List<List<float>> points)
        {
            // Bounds are recomputed from the new strokes; no events are raised.
            pointsCollection = points ?? new List<List<float>>();
            UpdateBounds();
        }

        /// <summary>Moves and scales the strokes so they fill the new bounds.</summary>
        internal void TransformInkPointsOnBoundsChange(RectF newBounds)
        {
            RectF old = BoundingBox;
            // A zero old width or height gives a scale of 1, so that axis is only shifted. For
            // example, old bounds (0,0,10,10) and new (100,50,20,10) give sx 2 and sy 1, and point
            // (5,5) becomes (110,55).
            float sx = old.Width > 0 ? newBounds.Width / old.Width : 1;
            float sy = old.Height > 0 ? newBounds.Height / old.Height : 1;
            pointsCollection = pointsCollection.Select(stroke => stroke.Select((v, i) => i % 2 == 0
                ? newBounds.X + (v - old.X) * sx
                : newBounds.Y + (v - old.Y) * sy).ToList()).ToList();
            // The bounds are taken as given rather than recomputed from the moved points.
            SetBounds(newBounds);
        }

        private void UpdateBounds()
        {
            var xs = pointsCollection.SelectMany(s => s.Where((_, i) => i % 2 == 0)).ToList();
            var ys = pointsCollection.SelectMany(s => s.Where((_, i) => i % 2 == 1)).ToList();
            // With no coordinates at all, the bounds are RectF.Zero.
            if (xs.Count == 0 || ys.Count == 0)
            {
                SetBounds(RectF.Zero);
                return;
            }
            float half = borderWidth / 2;
            // The extent is padded by half the width on each side. For example, strokes spanning
            // (10,20) to (30,60) with width 2 give (9,19,22,42).
            SetBounds(new RectF(xs.Min() - half, ys.Min() - half, xs.Max() - xs.Min() + borderWidth, ys.Max() - ys.Min() + borderWidth));
        }
    }

    /// <summary>A line (or an arrow, with an open line end) between two points in page units.</summary>
    public class LineAnnotation : ShapeAnnotation
    {
        /// <summary>
        /// The points are x1, y1, x2, y2 in page units.
        /// </summary>
        private float[] points;
        private LineEndingStyle lineEndingStyle;

        public LineAnnotation(float[] points, int pageNumber, LineEndingStyle lineEndingStyle = LineEndingStyle.None)
        {
            this.points = points ?? new float[4];
            PageNumber = pageNumber;
            this.lineEndingStyle = lineEndingStyle;
            // ChangingPoints and ChangingBounds start as copies of the committed geometry. Editing
            // the cloned array leaves points untouched.
            ChangingPoints = (float[])this.points.Clone();
            UpdateBounds();
            ChangingBounds = BoundingBox;
        }

        internal LineAnnotation(float[] points, int pageNumber, RectF bounds, LineEndingStyle lineEndingStyle)
        {
            this.points = points ?? new float[4];
            PageNumber = pageNumber;
            this.lineEndingStyle = lineEndingStyle;
            ChangingPoints = (float[])this.points.Clone();
            // Loaded lines keep their stored bounds instead of deriving them from the points.
            SetBounds(bounds);
            ChangingBounds = bounds;
        }

        /// <summary>x1, y1, x2, y2.</summary>
        public float[] Points
        {
            get => points;
            set
            {
                if (points == value || OnPropertyChanging(nameof(Points)))
                    return;
                var old = points;
                points = value;
                OnPropertyChanged(nameof(Points), old, points);
            }
        }

        public LineEndingStyle LineEndingStyle
        {
            get => lineEndingStyle;
            set
            {
                if (lineEndingStyle == value || OnPropertyChanging(nameof(LineEndingStyle)))
                    return;
                var old = lineEndingStyle;
                lineEndingStyle = value;
                OnPropertyChanged(nameof(LineEndingStyle), old, lineEndingStyle);
            }
        }

        internal float[] ChangingPoints { get; set; }

        internal RectF? ChangingBounds { get; set; }

        internal override void SetThickness(float thickness)
        {
            // After the base call, the bounds are re-padded from the points using the current
            // BorderWidth.
            base.SetThickness(thickness);
            UpdateBounds();
        }

        internal void UpdateBounds()
        {
            // With fewer than four values the bounds are left as they were.
            if (points == null || points.Length < 4)
                return;
            // The padding is at least 1. For example, points (10,20,50,5) with BorderWidth 2 give
            // left 8, right 52, top 3 and bottom 22, so the bounds are (8,3,44,19).
            float width = Math.Max(BorderWidth, 1);
            float left = Math.Min(points[0], points[2]) - width, right = Math.Max(points[0], points[2]) + width;
            float top = Math.Min(points[1], points[3]) - width, bottom = Math.Max(points[1], points[3]) + width;
            SetBounds(new RectF(left, top, right - left, bottom - top));
        }
    }

    /// <summary>Highlighted text: the rectangles of the text lines it covers.</summary>
    public class HighlightAnnotation : Annotation
    {
        public HighlightAnnotation(int pageNumber, List<RectF> textBoundsCollection)
        {
            PageNumber = pageNumber;
            // The bounds are the box around all text rectangles, computed before the collection is
            // stored.
            SetBounds(ConversionUtil.GetBoundingBox(textBoundsCollection));
            TextBoundsCollection = textBoundsCollection;
        }

        internal HighlightAnnotation(int pageNumber, List<RectF> textBoundsCollection, RectF bounds)
        {
            PageNumber = pageNumber;
            TextBoundsCollection = textBoundsCollection;
            // Loaded highlights keep their stored bounds rather than recomputing them from the
            // text rectangles.
            SetBounds(bounds);
        }

        internal List<RectF> TextBoundsCollection { get; set; }

        internal PdfPageRotateAngle Rotation { get; set; }
    }

    /// <summary>Text in a box on the page.</summary>
    public class FreeTextAnnotation : Annotation
    {
        private string text;
        /// <summary>
        /// The defaults are 12-point black text in an invisible 1-wide border.
        /// </summary>
        private float fontSize = 12;
        private Color borderColor = Colors.Transparent;
        private float borderWidth = 1;
        private Color textColor = Colors.Black;

        public FreeTextAnnotation(string text, int pageNumber, RectF bounds)
        {
            // Null text is stored as empty.
            this.text = text ?? string.Empty;
            PageNumber = pageNumber;
            SetBounds(bounds);
        }

        public string Text
        {
            get => text;
            set
            {
                if (text == value || OnPropertyChanging(nameof(Text)))
                    return;
                var old = text;
                text = value ?? string.Empty;
                OnPropertyChanged(nameof(Text), old, text);
            }
        }

        public float FontSize
        {
            get => fontSize;
            set
            {
                if (fontSize == value || OnPropertyChanging(nameof(FontSize)))
                    return;
                var old = fontSize;
                fontSize = value;
                OnPropertyChanged(nameof(FontSize), old, fontSize);
            }
        }

        public Color BorderColor
        {
            get => borderColor;
            set
            {
                if (borderColor == value || OnPropertyChanging(nameof(BorderColor)))
                    return;
                var old = borderColor;
                borderColor = value;
                OnPropertyChanged(nameof(BorderColor), old, borderColor);
            }
        }

        public float BorderWidth
        {
            get => borderWidth;
            set
            {
                if (borderWidth == value || OnPropertyChanging(nameof(BorderWidth)))
                    return;
                var old = borderWidth;
                borderWidth = value;
                OnPropertyChanged(nameof(BorderWidth), old, borderWidth);
            }
        }

        public Color TextColor
        {
            get => textColor;
            set
            {
                if (textColor == value || OnPropertyChanging(nameof(TextColor)))
                    return;
                var old = textColor;
                textColor = value;
                OnPropertyChanged(nameof(TextColor), old, textColor);
            }
        }

        public RectF Bounds
        {
            get => BoundingBox;
            set
            {
                if (BoundingBox == value || OnPropertyChanging(nameof(Bounds)))
                    return;
                RectF old = BoundingBox;
                // Unlike ink, changing the bounds here only moves or resizes the box; nothing
                // inside it is transformed.
                BoundingBox = value;
                OnPropertyChanged(nameof(Bounds), old, BoundingBox);
            }
        }

        /// <summary>Rotation of the text in degrees (follows the page rotation).</summary>
        internal float FreeTextRotation { get; set; }
        /// <summary>
        /// Newly added, confirmed and auto-resize start true, and changed-to-label starts false.
        /// </summary>
        internal bool IsNewlyAdded { get; set; } = true;
        internal bool IsConfirmed { get; set; } = true;
        internal bool IsChangedToLabel { get; set; }
        internal bool IsAutoResizeRequired { get; set; } = true;

        /// <summary>
        /// These write fields directly without equality checks or events.
        /// </summary>
        internal void SetText(string value) => text = value ?? string.Empty;

        internal void SetTextSize(float value) => fontSize = value;

        internal void SetBorderColor(Color value) => borderColor = value;

        internal void SetBorderThickness(float value) => borderWidth = value;

        /// <summary>
        /// This overload stores degrees as given. The PdfPageRotateAngle overload multiplies the
        /// enum's integer value by 90, so a value of 2 gives 180.
        /// </summary>
        internal void SetFreeTextRotation(float value) => FreeTextRotation = value;

        /// <summary>Takes the text rotation from the page rotation (0, 90, 180 or 270 degrees).</summary>
        internal void SetFreeTextRotation(Syncfusion.Pdf.PdfPageRotateAngle rotation) => FreeTextRotation = (int)rotation * 90;
    }
}
