using SkiaSharp;

namespace IxroTra.CustomControls;

/// <summary>
/// A pad the customer signs on with a finger or pen: each touch from press to release draws one
/// stroke, and DrawCompleted is raised when a stroke ends. ToImageSource gives the signature as a
/// PNG (transparent background, strokes in StrokeColor) of the pad's size.
/// </summary>
public class SignaturePadView : GraphicsView, IDrawable
{
    public static readonly BindableProperty StrokeColorProperty =
        BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Colors.Black,
            propertyChanged: (b, _, _) => ((SignaturePadView)b).Invalidate());

    public static readonly BindableProperty StrokeThicknessProperty =
        BindableProperty.Create(nameof(StrokeThickness), typeof(float), typeof(SignaturePadView), 2f,
            propertyChanged: (b, _, _) => ((SignaturePadView)b).Invalidate());

    private readonly List<List<PointF>> _strokes = new();
    private List<PointF> _currentStroke;

    public SignaturePadView()
    {
        Drawable = this;
        StartInteraction += OnStartInteraction;
        DragInteraction += OnDragInteraction;
        EndInteraction += OnEndInteraction;
        CancelInteraction += (_, _) => _currentStroke = null;
    }

    /// <summary>Raised when the user lifts the finger at the end of a stroke.</summary>
    public event EventHandler DrawCompleted;

    public Color StrokeColor
    {
        get => (Color)GetValue(StrokeColorProperty);
        set => SetValue(StrokeColorProperty, value);
    }

    public float StrokeThickness
    {
        get => (float)GetValue(StrokeThicknessProperty);
        set => SetValue(StrokeThicknessProperty, value);
    }

    /// <summary>True when nothing has been drawn since the last Clear.</summary>
    public bool IsEmpty => _strokes.Count == 0;

    /// <summary>Removes every stroke.</summary>
    public void Clear()
    {
        _strokes.Clear();
        _currentStroke = null;
        Invalidate();
    }

    /// <summary>
    /// The signature as a PNG image of the pad's size (at least 1 x 1); null when the pad is empty.
    /// </summary>
    public ImageSource ToImageSource()
    {
        var png = ToPngBytes();
        return png is null ? null : ImageSource.FromStream(() => new MemoryStream(png));
    }

    /// <summary>The signature as PNG bytes; null when the pad is empty.</summary>
    public byte[] ToPngBytes()
    {
        if (IsEmpty)
        {
            return null;
        }

        var width = Math.Max(1, (int)Math.Ceiling(Width > 0 ? Width : _strokes.SelectMany(s => s).Max(p => p.X) + StrokeThickness));
        var height = Math.Max(1, (int)Math.Ceiling(Height > 0 ? Height : _strokes.SelectMany(s => s).Max(p => p.Y) + StrokeThickness));
        using var surface = SKSurface.Create(new SKImageInfo(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        var canvas = surface.Canvas;
        canvas.Clear(SKColors.Transparent);
        var color = StrokeColor ?? Colors.Black;
        using var paint = new SKPaint
        {
            Color = new SKColor((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255), (byte)(color.Alpha * 255)),
            StrokeWidth = StrokeThickness,
            Style = SKPaintStyle.Stroke,
            StrokeCap = SKStrokeCap.Round,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
        };
        foreach (var stroke in _strokes)
        {
            if (stroke.Count == 1)
            {
                canvas.DrawPoint(stroke[0].X, stroke[0].Y, paint);
                continue;
            }

            using var path = new SKPath();
            path.MoveTo(stroke[0].X, stroke[0].Y);
            foreach (var point in stroke.Skip(1))
            {
                path.LineTo(point.X, point.Y);
            }

            canvas.DrawPath(path, paint);
        }

        using var image = surface.Snapshot();
        using var data = image.Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }

    /// <summary>
    /// Adds one stroke through the given points, as a touch would (used by the touch handlers and
    /// by tests).
    /// </summary>
    public void AddStroke(IEnumerable<PointF> points, bool raiseDrawCompleted = true)
    {
        var stroke = points?.ToList();
        if (stroke is null || stroke.Count == 0)
        {
            return;
        }

        _strokes.Add(stroke);
        Invalidate();
        if (raiseDrawCompleted)
        {
            DrawCompleted?.Invoke(this, EventArgs.Empty);
        }
    }

    void IDrawable.Draw(ICanvas canvas, RectF dirtyRect)
    {
        canvas.StrokeColor = StrokeColor ?? Colors.Black;
        canvas.StrokeSize = StrokeThickness;
        canvas.StrokeLineCap = LineCap.Round;
        canvas.StrokeLineJoin = LineJoin.Round;
        foreach (var stroke in _currentStroke is null ? _strokes : _strokes.Append(_currentStroke))
        {
            for (var i = 1; i < stroke.Count; i++)
            {
                canvas.DrawLine(stroke[i - 1], stroke[i]);
            }
        }
    }

    private void OnStartInteraction(object sender, TouchEventArgs e)
    {
        _currentStroke = new List<PointF>(e.Touches);
        Invalidate();
    }

    private void OnDragInteraction(object sender, TouchEventArgs e)
    {
        _currentStroke?.AddRange(e.Touches);
        Invalidate();
    }

    private void OnEndInteraction(object sender, TouchEventArgs e)
    {
        if (_currentStroke is null)
        {
            return;
        }

        var stroke = _currentStroke;
        _currentStroke = null;
        AddStroke(stroke);
    }
}
