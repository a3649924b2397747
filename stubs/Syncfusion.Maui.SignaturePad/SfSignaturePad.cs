// Stand-in for Syncfusion.Maui.SignaturePad's SfSignaturePad (package not served): the members the app's signature page uses.
using System.ComponentModel;
using SkiaSharp;

namespace Syncfusion.Maui.SignaturePad
{
    /// <summary>
    /// A surface to sign on: each touch or pointer drag is a stroke. <see cref="DrawStarted"/> comes when a stroke
    /// starts (it can be cancelled), <see cref="DrawCompleted"/> when it ends. <see cref="ToImageSource"/> gives the
    /// signature as a PNG of the pad's size (transparent background, or <see cref="VisualElement.BackgroundColor"/>).
    /// </summary>
    public class SfSignaturePad : GraphicsView, IDrawable
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SfSignaturePad), Colors.Black, propertyChanged: OnAppearanceChanged);

        public static readonly BindableProperty MinimumStrokeThicknessProperty =
            BindableProperty.Create(nameof(MinimumStrokeThickness), typeof(double), typeof(SfSignaturePad), 0.5d, propertyChanged: OnAppearanceChanged);

        public static readonly BindableProperty MaximumStrokeThicknessProperty =
            BindableProperty.Create(nameof(MaximumStrokeThickness), typeof(double), typeof(SfSignaturePad), 2d, propertyChanged: OnAppearanceChanged);

        private readonly List<List<PointF>> strokes = new();
        private List<PointF>? currentStroke;

        public SfSignaturePad()
        {
            Drawable = this;
            StartInteraction += OnStartInteraction;
            DragInteraction += OnDragInteraction;
            EndInteraction += OnEndInteraction;
            CancelInteraction += (s, e) => EndStroke();
        }

        /// <summary>Raised when a stroke starts; setting Cancel drops the stroke.</summary>
        public event EventHandler<CancelEventArgs>? DrawStarted;

        /// <summary>Raised when a stroke ends.</summary>
        public event EventHandler<EventArgs>? DrawCompleted;

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public double MinimumStrokeThickness
        {
            get => (double)GetValue(MinimumStrokeThicknessProperty);
            set => SetValue(MinimumStrokeThicknessProperty, value);
        }

        public double MaximumStrokeThickness
        {
            get => (double)GetValue(MaximumStrokeThicknessProperty);
            set => SetValue(MaximumStrokeThicknessProperty, value);
        }

        /// <summary>The strokes drawn so far, each a list of x, y pairs (view units).</summary>
        public List<List<float>> GetSignaturePoints() =>
            strokes.Select(stroke => stroke.SelectMany(p => new[] { p.X, p.Y }).ToList()).ToList();

        /// <summary>Removes every stroke.</summary>
        public void Clear()
        {
            strokes.Clear();
            currentStroke = null;
            Invalidate();
        }

        /// <summary>The signature as a PNG image source (null when the pad has no size and no strokes).</summary>
        public ImageSource? ToImageSource()
        {
            byte[]? png = ToPng();
            return png == null ? null : ImageSource.FromStream(() => new MemoryStream(png));
        }

        /// <summary>The strokes rendered at the pad's size (or the strokes' extent when it has none).</summary>
        private byte[]? ToPng()
        {
            int width = (int)Math.Ceiling(Width > 0 ? Width : strokes.SelectMany(s => s).Select(p => p.X).DefaultIfEmpty(-1).Max() + MaximumStrokeThickness);
            int height = (int)Math.Ceiling(Height > 0 ? Height : strokes.SelectMany(s => s).Select(p => p.Y).DefaultIfEmpty(-1).Max() + MaximumStrokeThickness);
            if (width <= 0 || height <= 0)
                return null;
            using var bitmap = new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul);
            using (var canvas = new SKCanvas(bitmap))
            {
                canvas.Clear(BackgroundColor is Color background ? ToSk(background) : SKColors.Transparent);
                using var paint = new SKPaint
                {
                    Color = ToSk(StrokeColor ?? Colors.Black),
                    IsAntialias = true,
                    Style = SKPaintStyle.Stroke,
                    StrokeCap = SKStrokeCap.Round,
                    StrokeJoin = SKStrokeJoin.Round,
                    StrokeWidth = (float)StrokeWidth,
                };
                foreach (var stroke in strokes)
                {
                    if (stroke.Count == 1)
                    {
                        canvas.DrawPoint(stroke[0].X, stroke[0].Y, paint);
                        continue;
                    }
                    using var path = new SKPath();
                    path.MoveTo(stroke[0].X, stroke[0].Y);
                    foreach (var point in stroke.Skip(1))
                        path.LineTo(point.X, point.Y);
                    canvas.DrawPath(path, paint);
                }
            }
            using var image = SKImage.FromBitmap(bitmap);
            using var data = image.Encode(SKEncodedImageFormat.Png, 100);
            return data.ToArray();
        }

        void IDrawable.Draw(ICanvas canvas, RectF dirtyRect)
        {
            canvas.StrokeColor = StrokeColor ?? Colors.Black;
            canvas.StrokeSize = (float)StrokeWidth;
            canvas.StrokeLineCap = LineCap.Round;
            canvas.StrokeLineJoin = LineJoin.Round;
            foreach (var stroke in strokes)
            {
                if (stroke.Count == 1)
                {
                    canvas.DrawLine(stroke[0], stroke[0]);
                    continue;
                }
                var path = new PathF(stroke[0]);
                foreach (var point in stroke.Skip(1))
                    path.LineTo(point);
                canvas.DrawPath(path);
            }
        }

        /// <summary>The stroke width: the middle of the minimum and maximum thickness (no pressure here).</summary>
        private double StrokeWidth => Math.Max(MinimumStrokeThickness, (MinimumStrokeThickness + MaximumStrokeThickness) / 2);

        private bool BeginStroke(PointF point)
        {
            var args = new CancelEventArgs();
            DrawStarted?.Invoke(this, args);
            if (args.Cancel)
            {
                currentStroke = null;
                return false;
            }
            currentStroke = new List<PointF> { point };
            strokes.Add(currentStroke);
            Invalidate();
            return true;
        }

        private void EndStroke()
        {
            if (currentStroke == null)
                return;
            currentStroke = null;
            Invalidate();
            DrawCompleted?.Invoke(this, EventArgs.Empty);
        }

        private void OnStartInteraction(object? sender, TouchEventArgs e)
        {
            if (e.Touches.Length > 0)
                BeginStroke(e.Touches[0]);
        }

        private void OnDragInteraction(object? sender, TouchEventArgs e)
        {
            if (currentStroke == null || e.Touches.Length == 0)
                return;
            currentStroke.Add(e.Touches[0]);
            Invalidate();
        }

        private void OnEndInteraction(object? sender, TouchEventArgs e)
        {
            if (currentStroke != null && e.Touches.Length > 0 && e.Touches[0] != currentStroke[^1])
                currentStroke.Add(e.Touches[0]);
            EndStroke();
        }

        private static SKColor ToSk(Color color)
        {
            color.ToRgba(out byte r, out byte g, out byte b, out byte a);
            return new SKColor(r, g, b, a);
        }

        private static void OnAppearanceChanged(BindableObject bindable, object oldValue, object newValue) => ((SfSignaturePad)bindable).Invalidate();
    }
}
