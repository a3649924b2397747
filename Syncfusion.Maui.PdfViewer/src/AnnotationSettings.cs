/*
 * Holds the look that new annotations get, one settings object per kind, plus the lock that
 * decides whether annotations can be edited. The per-kind classes raise PropertyChanged through
 * AnnotationSettingsBase.Set, which stays silent when the value is unchanged. Author and IsLocked
 * on AnnotationSettings raise it on every assignment. The per-kind objects are created once and
 * exposed read-only, so callers change their properties instead of replacing them. The drawing
 * canvases read these values when a drag ends, so a change affects only annotations drawn after
 * it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>Default look of the annotations the user adds, per kind, and whether annotations may be edited.</summary>
    public class AnnotationSettings : INotifyPropertyChanged
    {
        private string author = string.Empty;
        private bool isLocked;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Author
        {
            get => author;
            // Null is stored as an empty string. The event fires even when the value is the same.
            set { author = value ?? string.Empty; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Author))); }
        }

        /// <summary>When set, no annotation can be selected, moved, resized or changed.</summary>
        public bool IsLocked
        {
            get => isLocked;
            set { isLocked = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsLocked))); }
        }

        /// <summary>
        /// Each kind overrides the base defaults through an initializer; Ink also repeats its own
        /// width default of 2.
        /// </summary>
        public InkAnnotationSettings Ink { get; } = new InkAnnotationSettings { Color = Colors.Black, BorderWidth = 2 };
        public InkEraserSettings InkEraser { get; } = new InkEraserSettings();
        public ShapeAnnotationSettings Line { get; } = new ShapeAnnotationSettings { Color = Colors.Black };
        public ShapeAnnotationSettings Arrow { get; } = new ShapeAnnotationSettings { Color = Colors.Black };
        public ShapeAnnotationSettings Square { get; } = new ShapeAnnotationSettings { Color = Colors.Black };
        public ShapeAnnotationSettings Circle { get; } = new ShapeAnnotationSettings { Color = Colors.Black };
        public ShapeAnnotationSettings Polygon { get; } = new ShapeAnnotationSettings { Color = Colors.Black };
        public ShapeAnnotationSettings Polyline { get; } = new ShapeAnnotationSettings { Color = Colors.Black };
        /// <summary>
        /// The text markup colours are parsed from hex strings by Color.FromArgb.
        /// </summary>
        public TextMarkupAnnotationSettings Highlight { get; } = new TextMarkupAnnotationSettings { Color = Color.FromArgb("#FFFFFF00") };
        public TextMarkupAnnotationSettings Underline { get; } = new TextMarkupAnnotationSettings { Color = Color.FromArgb("#FF008000") };
        public TextMarkupAnnotationSettings StrikeOut { get; } = new TextMarkupAnnotationSettings { Color = Color.FromArgb("#FFFF0000") };
        public TextMarkupAnnotationSettings Squiggly { get; } = new TextMarkupAnnotationSettings { Color = Color.FromArgb("#FFFF0000") };
        public FreeTextAnnotationSettings FreeText { get; } = new FreeTextAnnotationSettings { Color = Colors.Black };
        public StickyNoteAnnotationSettings StickyNote { get; } = new StickyNoteAnnotationSettings { Color = Color.FromArgb("#FFFFD700") };
        public StampAnnotationSettings Stamp { get; } = new StampAnnotationSettings();

        /// <summary>Colours of the selection border.</summary>
        public AnnotationSelectorSettings Selector { get; } = new AnnotationSelectorSettings();

        /// <summary>An annotation can be edited when neither the settings nor the annotation is locked.</summary>
        internal bool CanEdit(Annotation annotation) => !IsLocked && annotation != null && !annotation.IsLocked;
    }

    /// <summary>Settings shared by every annotation kind.</summary>
    public abstract class AnnotationSettingsBase : INotifyPropertyChanged
    {
        private Color color = Colors.Black;
        private float opacity = 1;
        private string author = string.Empty;
        private string subject = string.Empty;
        private bool isLocked;
        private Size minimumSize = new Size(10, 10);

        public event PropertyChangedEventHandler PropertyChanged;

        public Color Color { get => color; set => Set(ref color, value); }
        /// <summary>
        /// The value is clamped before comparing: 1.5 becomes 1 and -0.2 becomes 0, so setting 1.5
        /// when the opacity is already 1 raises no event.
        /// </summary>
        public float Opacity { get => opacity; set => Set(ref opacity, Math.Clamp(value, 0, 1)); }
        /// <summary>
        /// Null becomes an empty string, so Author and Subject are never null.
        /// </summary>
        public string Author { get => author; set => Set(ref author, value ?? string.Empty); }
        public string Subject { get => subject; set => Set(ref subject, value ?? string.Empty); }
        public bool IsLocked { get => isLocked; set => Set(ref isLocked, value); }
        public Size MinimumSize { get => minimumSize; set => Set(ref minimumSize, value); }

        /// <summary>
        /// The default equality comparer decides what counts as unchanged. CallerMemberName fills
        /// in the property's name, such as "Opacity", for the event.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class InkAnnotationSettings : AnnotationSettingsBase
    {
        private float borderWidth = 2;
        private TouchScreenInputMode touchScreenInputMode = TouchScreenInputMode.FingerAndStylus;
        /// <summary>
        /// On by default, so the ink canvas appends strokes to one annotation unless this is turned
        /// off.
        /// </summary>
        private bool aggregateInkStrokes = true;

        public float BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
        public TouchScreenInputMode TouchScreenInputMode { get => touchScreenInputMode; set => Set(ref touchScreenInputMode, value); }

        /// <summary>When set, strokes drawn in one ink session become one annotation.</summary>
        public bool AggregateInkStrokes { get => aggregateInkStrokes; set => Set(ref aggregateInkStrokes, value); }

        /// <summary>True while a stylus is drawing in stylus mode.</summary>
        internal bool IsStylusModeWithStylusTouch { get; set; }
    }

    public class InkEraserSettings : INotifyPropertyChanged
    {
        private float thickness = 20;

        public event PropertyChangedEventHandler PropertyChanged;

        public float Thickness
        {
            get => thickness;
            set
            {
                // An unchanged thickness raises nothing.
                if (thickness == value)
                    return;
                thickness = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Thickness)));
            }
        }
    }

    public class ShapeAnnotationSettings : AnnotationSettingsBase
    {
        /// <summary>
        /// Shapes default to no fill and a width of 1; the ink and shape canvases copy BorderWidth
        /// into each new annotation.
        /// </summary>
        private Color fillColor = Colors.Transparent;
        private float borderWidth = 1;
        private BorderStyle borderStyle = BorderStyle.Solid;

        public Color FillColor { get => fillColor; set => Set(ref fillColor, value); }
        public float BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
        public BorderStyle BorderStyle { get => borderStyle; set => Set(ref borderStyle, value); }
    }

    public class TextMarkupAnnotationSettings : AnnotationSettingsBase
    {
    }

    public class FreeTextAnnotationSettings : AnnotationSettingsBase
    {
        private float fontSize = 12;
        private Color fillColor = Colors.Transparent;
        private Color borderColor = Colors.Transparent;
        private float borderWidth = 1;

        public float FontSize { get => fontSize; set => Set(ref fontSize, value); }
        public Color FillColor { get => fillColor; set => Set(ref fillColor, value); }
        public Color BorderColor { get => borderColor; set => Set(ref borderColor, value); }
        public float BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
    }

    public class StickyNoteAnnotationSettings : AnnotationSettingsBase
    {
        /// <summary>
        /// The default Note icon has no case of its own in StickyNoteAnnotationView.IconData, so it
        /// draws that method's fallback shape.
        /// </summary>
        private StickyNoteIcon icon = StickyNoteIcon.Note;

        public StickyNoteIcon Icon { get => icon; set => Set(ref icon, value); }
    }

    public class StampAnnotationSettings : AnnotationSettingsBase
    {
    }

    public class AnnotationSelectorSettings
    {
        /// <summary>
        /// These are plain properties with no change event. A new colour shows only when a view
        /// next reads SelectorColor.
        /// </summary>
        public Color Color { get; set; } = Color.FromArgb("#FF0078D7");
        public Color LockedColor { get; set; } = Color.FromArgb("#FFFF0000");
    }
}
