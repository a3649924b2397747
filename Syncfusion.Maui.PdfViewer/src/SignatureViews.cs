using Microsoft.Maui.Controls.Shapes;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>A pad the user signs on with a finger or stylus; the strokes are kept in pad units.</summary>
    internal class SignaturePadView : GraphicsView, IDrawable
    {
        private List<float> current;

        internal SignaturePadView()
        {
            Drawable = this;
            BackgroundColor = Colors.White;
            HeightRequest = 200;
            StartInteraction += (s, e) =>
            {
                current = new List<float>();
                foreach (var p in e.Touches)
                {
                    current.Add(p.X);
                    current.Add(p.Y);
                }
                Strokes.Add(current);
                Invalidate();
            };
            DragInteraction += (s, e) =>
            {
                if (current == null)
                    return;
                foreach (var p in e.Touches)
                {
                    current.Add(p.X);
                    current.Add(p.Y);
                }
                Invalidate();
            };
            EndInteraction += (s, e) => current = null;
        }

        internal List<List<float>> Strokes { get; } = new();

        internal Color InkColor { get; set; } = Colors.Black;

        internal void Clear()
        {
            Strokes.Clear();
            Invalidate();
        }

        void IDrawable.Draw(ICanvas canvas, RectF dirtyRect)
        {
            canvas.StrokeColor = InkColor;
            canvas.StrokeSize = 2;
            canvas.StrokeLineCap = LineCap.Round;
            foreach (var stroke in Strokes.Where(s => s.Count >= 4))
            {
                var path = new PathF(stroke[0], stroke[1]);
                for (int i = 2; i + 1 < stroke.Count; i += 2)
                    path.LineTo(stroke[i], stroke[i + 1]);
                canvas.DrawPath(path);
            }
        }
    }

    /// <summary>
    /// The signature panel shown over the viewer: a signing pad, or a line to type a name on, with Clear, Cancel and
    /// Create. Create hands the signature (the drawn strokes, scaled to fit the largest freehand signature size, or
    /// the typed name) to the viewer, which places it where the user taps next.
    /// </summary>
    internal class SignatureViewOverlay : ContentView
    {
        private readonly SignaturePadView pad = new();

        /// <summary>The typed signature (used when the pad is left empty).</summary>
        private readonly Entry typedName = new() { FontSize = 28, Placeholder = "Type your name" };

        internal SignatureViewOverlay()
        {
            var clear = new Button { Text = SfPdfViewerResources.GetLocalizedString("Clear") is { Length: > 0 } c ? c : "Clear" };
            var cancel = new Button { Text = SfPdfViewerResources.GetLocalizedString("Cancel") is { Length: > 0 } x ? x : "Cancel" };
            var create = new Button { Text = SfPdfViewerResources.GetLocalizedString("Create") is { Length: > 0 } y ? y : "Create" };
            clear.Clicked += (s, e) =>
            {
                pad.Clear();
                typedName.Text = string.Empty;
            };
            cancel.Clicked += (s, e) => CloseRequested?.Invoke(this, EventArgs.Empty);
            create.Clicked += (s, e) => CreateSignature();
            Content = new Border
            {
                BackgroundColor = Colors.White,
                Padding = new Thickness(12),
                VerticalOptions = LayoutOptions.End,
                Content = new VerticalStackLayout
                {
                    Spacing = 8,
                    Children = { pad, typedName, new HorizontalStackLayout { Spacing = 8, HorizontalOptions = LayoutOptions.End, Children = { clear, cancel, create } } },
                },
            };
            Loaded += (s, e) => IntegratedSignatureViewAppearning?.Invoke(this, new FormFieldModalViewAppearingEventArgs(null));
        }

        internal event EventHandler<EventArgs> CloseRequested;

        internal event EventHandler<SignatureCreatedEventArgs> SignatureCreated;

        internal event EventHandler<FormFieldModalViewAppearingEventArgs> IntegratedSignatureViewAppearning;

        /// <summary>The signature just created (drawn or typed).</summary>
        internal SignatureItem CreatedItem { get; private set; }

        /// <summary>The line the name is typed on.</summary>
        internal Entry TypedName => typedName;

        /// <summary>
        /// Turns the pad's strokes into a signature item, scaled to fit the maximum signature size; with nothing drawn,
        /// the typed name becomes the signature.
        /// </summary>
        internal void CreateSignature()
        {
            var strokes = pad.Strokes.Where(s => s.Count >= 4).ToList();
            if (strokes.Count == 0)
            {
                if (string.IsNullOrWhiteSpace(typedName.Text))
                    return;
                var label = new Label { Text = typedName.Text.Trim(), TextColor = pad.InkColor, FontFamily = typedName.FontFamily, FontSize = typedName.FontSize };
                CreatedItem = new TypeSignatureItem(label);
                SignatureCreated?.Invoke(this, new SignatureCreatedEventArgs(CreatedItem));
                typedName.Text = string.Empty;
                return;
            }
            float minX = strokes.SelectMany(s => s.Where((_, i) => i % 2 == 0)).Min();
            float minY = strokes.SelectMany(s => s.Where((_, i) => i % 2 == 1)).Min();
            float maxX = strokes.SelectMany(s => s.Where((_, i) => i % 2 == 0)).Max();
            float maxY = strokes.SelectMany(s => s.Where((_, i) => i % 2 == 1)).Max();
            float scale = Math.Min(1, AnnotationConstants.MaximumFreeHandSignatureDimension / Math.Max(1, Math.Max(maxX - minX, maxY - minY)));
            var points = strokes.Select(s => s.Select((v, i) => (i % 2 == 0 ? v - minX : v - minY) * scale).ToList()).ToList();
            CreatedItem = new DrawSignatureItem(pad, points, pad.InkColor);
            SignatureCreated?.Invoke(this, new SignatureCreatedEventArgs(CreatedItem));
            pad.Clear();
        }

        internal void DisposeItem()
        {
            pad.Clear();
            CloseRequested = null;
            SignatureCreated = null;
            IntegratedSignatureViewAppearning = null;
            Content = null;
        }
    }

    /// <summary>The dialog that signs a signature form field (the signing pad in a dialog).</summary>
    internal class SignaturePadDialog : SignatureViewOverlay
    {
        internal SignaturePadDialog(SignatureFormField field)
        {
            Field = field;
        }

        internal SignatureFormField Field { get; }
    }
}
