// Stand-in for Syncfusion.Pdf.Interactive's annotations and bookmarks. Every annotation is a PDF annotation
// dictionary (PDFsharp): loaded ones are the page's own, new ones are written into the page when added. Bounds use the
// page's top-left origin; points (lines, polygons, ink) are PDF user-space coordinates, as in the vendor's API.
using System.Globalization;
using PdfSharp.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Primitives;
using SharpPdf = PdfSharp.Pdf;

namespace Syncfusion.Pdf.Interactive
{
    [Flags]
    public enum PdfAnnotationFlags { Default = 0, Invisible = 1, Hidden = 2, Print = 4, NoZoom = 8, NoRotate = 16, NoView = 32, ReadOnly = 64, Locked = 128, ToggleNoView = 256 }

    public enum PdfAnnotationRotateAngle { RotateAngle0 = 0, RotateAngle90 = 1, RotateAngle180 = 2, RotateAngle270 = 3 }

    public enum PdfLineEndingStyle { None, Square, Circle, Diamond, OpenArrow, ClosedArrow, Butt, ROpenArrow, RClosedArrow, Slash }

    public enum PdfPopupIcon { Note, Comment, Help, Insert, Key, NewParagraph, Paragraph }

    public enum PdfRubberStampAnnotationIcon { Approved, AsIs, Confidential, Departmental, Draft, Experimental, Expired, Final, ForComment, ForPublicRelease, NotApproved, NotForPublicRelease, Sold, TopSecret, Completed, Void, InformationOnly, PreliminaryResults }

    public enum PdfTextMarkupAnnotationType { Highlight, Underline, StrikeOut, Squiggly }

    public enum PdfAnnotationIntent { None, FreeTextCallout, FreeTextTypeWriter }

    public enum PdfBorderEffectStyle { Solid, Cloudy }

    public enum PdfFormFieldVisibility { Visible, Hidden, VisibleNotPrintable, HiddenPrintable }

    public class PdfAnnotationBorder
    {
        private readonly PdfAnnotation owner;
        internal PdfAnnotationBorder(PdfAnnotation owner) => this.owner = owner;
        public PdfAnnotationBorder() { }
        private float width = 1;
        public float Width
        {
            get => owner?.GetBorderWidth() ?? width;
            set { width = value; owner?.SetBorderWidth(value); }
        }
        public float BorderWidth { get => Width; set => Width = value; }
        public float BorderLineWidth { get => Width; set => Width = value; }
        /// <summary>
        /// The radii are kept only on this object, and SetBorderWidth always writes the /Border
        /// array as 0 0 width. Syncfusion writes these radii as the array's first two entries.
        /// </summary>
        public float HorizontalRadius { get; set; }
        public float VerticalRadius { get; set; }
    }

    public class LineBorder
    {
        private readonly PdfAnnotation owner;
        internal LineBorder(PdfAnnotation owner) => this.owner = owner;
        public int BorderWidth { get => (int)Math.Round(owner.GetBorderWidth()); set => owner.SetBorderWidth(value); }
        public float BorderLineWidth { get => owner.GetBorderWidth(); set => owner.SetBorderWidth(value); }
    }

    public class PdfBorderEffect
    {
        private readonly PdfAnnotation owner;
        private PdfBorderEffectStyle style;
        private float intensity;

        public PdfBorderEffect() { }

        internal PdfBorderEffect(PdfAnnotation owner) => this.owner = owner;

        public PdfBorderEffectStyle Style
        {
            get => owner == null ? style : owner.Inner.Elements.GetDictionary("/BE")?.Elements.GetName("/S") == "/C" ? PdfBorderEffectStyle.Cloudy : PdfBorderEffectStyle.Solid;
            set
            {
                style = value;
                if (owner != null)
                    BorderEffect.Elements.SetName("/S", value == PdfBorderEffectStyle.Cloudy ? "/C" : "/S");
            }
        }

        public float Intensity
        {
            get => owner == null ? intensity : (float)(owner.Inner.Elements.GetDictionary("/BE")?.Elements.GetReal("/I") ?? 0);
            set
            {
                intensity = value;
                if (owner != null)
                    BorderEffect.Elements.SetReal("/I", value);
            }
        }

        private SharpPdf.PdfDictionary BorderEffect
        {
            get
            {
                var be = owner.Inner.Elements.GetDictionary("/BE");
                if (be == null)
                    owner.Inner.Elements["/BE"] = be = new SharpPdf.PdfDictionary();
                return be;
            }
        }
    }

    public class PdfAppearance
    {
        internal PdfAppearance(PdfTemplate normal) => Normal = normal;
        public PdfTemplate Normal { get; }
    }

    /// <summary>Base of every annotation: an annotation dictionary and the page that holds it.</summary>
    public abstract class PdfAnnotation
    {
        private RectangleF pendingBounds;

        protected PdfAnnotation(string subtype, RectangleF bounds)
        {
            Inner = new SharpPdf.PdfDictionary();
            Inner.Elements.SetName("/Type", "/Annot");
            Inner.Elements.SetName("/Subtype", "/" + subtype);
            Inner.Elements.SetString("/NM", Guid.NewGuid().ToString());
            Inner.Elements.SetInteger("/F", (int)PdfAnnotationFlags.Print);
            pendingBounds = bounds;
        }

        internal PdfAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page)
        {
            Inner = inner;
            LoadedPage = page;
        }

        internal SharpPdf.PdfDictionary Inner { get; }

        internal string Subtype => Inner.Elements.GetName("/Subtype")?.TrimStart('/');

        public PdfDictionary Dictionary => new PdfDictionary(Inner);

        public PdfLoadedPage LoadedPage { get; internal set; }

        public PdfPageBase Page => LoadedPage;

        /// <summary>True when the annotation is to be drawn into the page (and removed) when the document is saved.</summary>
        public bool Flatten { get; set; }

        public RectangleF Bounds
        {
            get => LoadedPage != null && Inner.Elements.ContainsKey("/Rect") ? LoadedPage.ToBounds(Inner.Elements.GetRectangle("/Rect")) : pendingBounds;
            set
            {
                pendingBounds = value;
                if (LoadedPage != null)
                    Inner.Elements.SetRectangle("/Rect", LoadedPage.ToPdfRect(value));
            }
        }

        public PdfColor Color { get => GetColor("/C"); set => SetColor("/C", value); }

        public PdfColor InnerColor { get => GetColor("/IC"); set => SetColor("/IC", value); }

        public float Opacity
        {
            get => Inner.Elements.ContainsKey("/CA") ? (float)Inner.Elements.GetReal("/CA") : 1f;
            set => Inner.Elements.SetReal("/CA", Math.Clamp(value, 0, 1));
        }

        public string Text { get => Inner.Elements.GetString("/Contents"); set => Inner.Elements.SetString("/Contents", value ?? string.Empty); }

        public string Author { get => Inner.Elements.GetString("/T"); set => Inner.Elements.SetString("/T", value ?? string.Empty); }

        public string Subject { get => Inner.Elements.GetString("/Subj"); set => Inner.Elements.SetString("/Subj", value ?? string.Empty); }

        public string Name { get => Inner.Elements.GetString("/NM"); set => Inner.Elements.SetString("/NM", value ?? string.Empty); }

        public DateTime ModifiedDate
        {
            get => ParseDate(Inner.Elements.GetString("/M"));
            set => Inner.Elements.SetString("/M", "D:" + value.ToUniversalTime().ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "Z");
        }

        public PdfAnnotationFlags AnnotationFlags
        {
            get => (PdfAnnotationFlags)Inner.Elements.GetInteger("/F");
            set => Inner.Elements.SetInteger("/F", (int)value);
        }

        public PdfAnnotationBorder Border
        {
            get => new PdfAnnotationBorder(this);
            set => SetBorderWidth(value?.Width ?? 1);
        }

        public PdfAnnotationRotateAngle Rotate
        {
            get => (PdfAnnotationRotateAngle)((((Inner.Elements.GetInteger("/Rotate") % 360) + 360) % 360) / 90);
            set => Inner.Elements.SetInteger("/Rotate", (int)value * 90);
        }

        /// <summary>Asks for an appearance stream to be written for the annotation when it is saved.</summary>
        public void SetAppearance(bool appearance) => NeedsAppearance = appearance;

        internal bool NeedsAppearance { get; set; }

        /// <summary>Stores a custom string entry in the annotation dictionary.</summary>
        public void SetValues(string key, string value) => Inner.Elements.SetString("/" + key.TrimStart('/'), value ?? string.Empty);

        public List<string> GetValues(string key)
        {
            var item = Inner.Elements["/" + key.TrimStart('/')];
            if (item is SharpPdf.Advanced.PdfReference r)
                item = r.Value;
            return item switch
            {
                SharpPdf.PdfString s => new List<string> { s.Value },
                SharpPdf.PdfName n => new List<string> { n.Value.TrimStart('/') },
                SharpPdf.PdfArray a => a.Elements.Select(e => e is SharpPdf.PdfString s ? s.Value : e.ToString()).ToList(),
                null => new List<string>(),
                _ => new List<string> { item.ToString() },
            };
        }

        public RectangleF ObtainBounds() => Bounds;

        /// <summary>Writes what the annotation keeps until it has a page (its rectangle and points) into its dictionary.</summary>
        internal virtual void OnAttached()
        {
            if (!Inner.Elements.ContainsKey("/Rect") || pendingBounds.Width > 0 || pendingBounds.Height > 0)
                Inner.Elements.SetRectangle("/Rect", LoadedPage.ToPdfRect(pendingBounds));
            Inner.Elements["/P"] = LoadedPage.Page.Reference;
        }

        internal float GetBorderWidth()
        {
            var bs = Inner.Elements.GetDictionary("/BS");
            if (bs != null && bs.Elements.ContainsKey("/W"))
                return (float)bs.Elements.GetReal("/W");
            var border = Inner.Elements.GetArray("/Border");
            return border != null && border.Elements.Count >= 3 ? (float)border.Elements.GetReal(2) : 1f;
        }

        internal void SetBorderWidth(float width)
        {
            var bs = Inner.Elements.GetDictionary("/BS");
            if (bs == null)
                Inner.Elements["/BS"] = bs = new SharpPdf.PdfDictionary();
            bs.Elements.SetReal("/W", width);
            var border = new SharpPdf.PdfArray();
            border.Elements.Add(new SharpPdf.PdfInteger(0));
            border.Elements.Add(new SharpPdf.PdfInteger(0));
            border.Elements.Add(new SharpPdf.PdfReal(width));
            Inner.Elements["/Border"] = border;
        }

        internal PdfColor GetColor(string key)
        {
            var array = Inner.Elements.GetArray(key);
            if (array == null || array.Elements.Count == 0)
                return PdfColor.Empty;
            byte alpha = (byte)Math.Round(255 * (key == "/C" ? Opacity : 1));
            if (array.Elements.Count == 1)
            {
                byte gray = ToByte(array.Elements.GetReal(0));
                return new PdfColor(alpha, gray, gray, gray);
            }
            if (array.Elements.Count == 4)
            {
                double c = array.Elements.GetReal(0), m = array.Elements.GetReal(1), y = array.Elements.GetReal(2), k = array.Elements.GetReal(3);
                return new PdfColor(alpha, ToByte((1 - c) * (1 - k)), ToByte((1 - m) * (1 - k)), ToByte((1 - y) * (1 - k)));
            }
            return new PdfColor(alpha, ToByte(array.Elements.GetReal(0)), ToByte(array.Elements.GetReal(1)), ToByte(array.Elements.GetReal(2)));
        }

        internal void SetColor(string key, PdfColor color)
        {
            if (color.IsEmpty || color.A == 0)
            {
                Inner.Elements[key] = new SharpPdf.PdfArray();
                return;
            }
            var array = new SharpPdf.PdfArray();
            array.Elements.Add(new SharpPdf.PdfReal(Math.Round(color.R / 255.0, 4)));
            array.Elements.Add(new SharpPdf.PdfReal(Math.Round(color.G / 255.0, 4)));
            array.Elements.Add(new SharpPdf.PdfReal(Math.Round(color.B / 255.0, 4)));
            Inner.Elements[key] = array;
        }

        internal static int[] ReadIntArray(SharpPdf.PdfArray array) => array == null ? Array.Empty<int>() : array.Elements.Select((_, i) => (int)Math.Round(array.Elements.GetReal(i))).ToArray();

        internal static SharpPdf.PdfArray WriteArray(IEnumerable<double> values)
        {
            var array = new SharpPdf.PdfArray();
            foreach (double v in values)
                array.Elements.Add(new SharpPdf.PdfReal(Math.Round(v, 3)));
            return array;
        }

        /// <summary>Draws the annotation's look on its page (used when flattening without an appearance stream).</summary>
        internal virtual void DrawFlattened(XGraphics graphics, PdfLoadedPage page)
        {
        }

        private static byte ToByte(double v) => (byte)Math.Round(Math.Clamp(v, 0, 1) * 255);

        private static DateTime ParseDate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return DateTime.MinValue;
            string digits = new string(value.Replace("D:", string.Empty).TakeWhile(char.IsDigit).ToArray());
            return DateTime.TryParseExact(digits.PadRight(14, '0').Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var date) ? date : DateTime.MinValue;
        }

        internal XColor StrokeXColor => Color.IsEmpty ? XColors.Black : XColor.FromArgb((int)Math.Round(Opacity * 255), Color.R, Color.G, Color.B);

        internal XColor FillXColor => InnerColor.IsEmpty ? XColor.Empty : XColor.FromArgb((int)Math.Round(Opacity * 255), InnerColor.R, InnerColor.G, InnerColor.B);

        /// <summary>A point given in PDF user space, moved to the top-left based space XGraphics draws in.</summary>
        internal static XPoint ToXPoint(PdfLoadedPage page, double x, double y) => new XPoint(x - page.Page.MediaBox.X1, page.Page.MediaBox.Y2 - y); // drawing on the page is placed from its media box
    }

    /// <summary>An annotation read from a page.</summary>
    public class PdfLoadedAnnotation : PdfAnnotation
    {
        internal PdfLoadedAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }

        /// <summary>The loaded page that holds the annotation.</summary>
        public new PdfLoadedPage Page => LoadedPage;

        /// <summary>Wraps a page's annotation dictionary in the class that matches its subtype.</summary>
        internal static PdfAnnotation Create(SharpPdf.PdfDictionary dict, PdfLoadedPage page)
        {
            string subtype = dict.Elements.GetName("/Subtype")?.TrimStart('/');
            switch (subtype)
            {
                case "Ink": return new PdfLoadedInkAnnotation(dict, page);
                case "Line": return new PdfLoadedLineAnnotation(dict, page);
                case "Square": return new PdfLoadedSquareAnnotation(dict, page);
                case "Circle": return new PdfLoadedCircleAnnotation(dict, page);
                case "Polygon": return new PdfLoadedPolygonAnnotation(dict, page);
                case "PolyLine": return new PdfLoadedPolyLineAnnotation(dict, page);
                case "Highlight":
                case "Underline":
                case "StrikeOut":
                case "Squiggly": return new PdfLoadedTextMarkupAnnotation(dict, page);
                case "Text": return new PdfLoadedPopupAnnotation(dict, page);
                case "FreeText": return new PdfLoadedFreeTextAnnotation(dict, page);
                case "Stamp": return new PdfLoadedRubberStampAnnotation(dict, page);
                case "Link":
                    var action = dict.Elements.GetDictionary("/A");
                    if (action?.Elements.GetName("/S") == "/URI")
                        return new PdfLoadedUriAnnotation(dict, page);
                    return new PdfLoadedDocumentLinkAnnotation(dict, page);
                case "Popup": return new PdfLoadedPopupWindowAnnotation(dict, page);
                default: return new PdfLoadedAnnotation(dict, page);
            }
        }
    }

    public class PdfLoadedStyledAnnotation : PdfLoadedAnnotation
    {
        internal PdfLoadedStyledAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
    }

    /// <summary>The popup window that belongs to a markup annotation (not shown by itself).</summary>
    public class PdfLoadedPopupWindowAnnotation : PdfLoadedAnnotation
    {
        internal PdfLoadedPopupWindowAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
    }

    internal static class InkGeometry
    {
        internal static List<List<float>> Read(SharpPdf.PdfDictionary inner)
        {
            var result = new List<List<float>>();
            var list = inner.Elements.GetArray("/InkList");
            if (list == null)
                return result;
            foreach (var item in list.Elements)
            {
                var stroke = (item is SharpPdf.Advanced.PdfReference r ? r.Value : item) as SharpPdf.PdfArray;
                if (stroke != null)
                    result.Add(stroke.Elements.Select((_, i) => (float)stroke.Elements.GetReal(i)).ToList());
            }
            return result;
        }

        internal static void Write(SharpPdf.PdfDictionary inner, List<List<float>> strokes)
        {
            var list = new SharpPdf.PdfArray();
            foreach (var stroke in strokes ?? new List<List<float>>())
                list.Elements.Add(PdfAnnotation.WriteArray(stroke.Select(v => (double)v)));
            inner.Elements["/InkList"] = list;
        }

        internal static void Draw(XGraphics g, PdfLoadedPage page, PdfAnnotation a, IEnumerable<List<float>> strokes, float width)
        {
            var pen = new XPen(a.StrokeXColor, Math.Max(0.1, width)) { LineCap = XLineCap.Round, LineJoin = XLineJoin.Round };
            foreach (var stroke in strokes)
            {
                var points = Enumerable.Range(0, stroke.Count / 2).Select(i => PdfAnnotation.ToXPoint(page, stroke[2 * i], stroke[2 * i + 1])).ToArray();
                if (points.Length > 1)
                    g.DrawLines(pen, points);
            }
        }
    }

    public class PdfLoadedInkAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedInkAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public List<List<float>> InkPointsCollection { get => InkGeometry.Read(Inner); set => InkGeometry.Write(Inner, value); }
        public int BorderWidth { get => (int)Math.Round(GetBorderWidth()); set => SetBorderWidth(value); }
        public float BorderLineWidth { get => GetBorderWidth(); set => SetBorderWidth(value); }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => InkGeometry.Draw(g, page, this, InkPointsCollection, GetBorderWidth());
    }

    public class PdfInkAnnotation : PdfAnnotation
    {
        private List<List<float>> points = new();
        public PdfInkAnnotation() : base("Ink", RectangleF.Empty) { }
        public PdfInkAnnotation(RectangleF bounds, List<float> points) : base("Ink", bounds) { this.points = new List<List<float>> { points.ToList() }; }
        public List<List<float>> InkPointsCollection
        {
            get => LoadedPage != null ? InkGeometry.Read(Inner) : points;
            set { points = value; if (LoadedPage != null) InkGeometry.Write(Inner, value); }
        }
        public int BorderWidth { get => (int)Math.Round(GetBorderWidth()); set => SetBorderWidth(value); }
        public float BorderLineWidth { get => GetBorderWidth(); set => SetBorderWidth(value); }
        internal override void OnAttached()
        {
            InkGeometry.Write(Inner, points);
            if (Bounds.IsEmpty && points.Any(p => p.Count >= 2))
            {
                var xs = points.SelectMany(p => p.Where((_, i) => i % 2 == 0)).ToList();
                var ys = points.SelectMany(p => p.Where((_, i) => i % 2 == 1)).ToList();
                float pad = GetBorderWidth();
                Inner.Elements.SetRectangle("/Rect", new SharpPdf.PdfRectangle(new XPoint(xs.Min() - pad, ys.Min() - pad), new XPoint(xs.Max() + pad, ys.Max() + pad)));
                Inner.Elements["/P"] = LoadedPage.Page.Reference;
            }
            else
                base.OnAttached();
        }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => InkGeometry.Draw(g, page, this, InkPointsCollection, GetBorderWidth());
    }

    internal static class ShapeDrawing
    {
        internal static void Rectangle(XGraphics g, PdfLoadedPage page, PdfAnnotation a, bool ellipse)
        {
            RectangleF b = a.Bounds;
            float w = a.GetBorderWidth();
            var pen = new XPen(a.StrokeXColor, Math.Max(0.1, w));
            var rect = new XRect(b.X + w / 2, b.Y + w / 2, Math.Max(0, b.Width - w), Math.Max(0, b.Height - w));
            XBrush brush = a.InnerColor.IsEmpty ? null : new XSolidBrush(a.FillXColor);
            if (ellipse)
            {
                if (brush != null) g.DrawEllipse(pen, brush, rect); else g.DrawEllipse(pen, rect);
            }
            else
            {
                if (brush != null) g.DrawRectangle(pen, brush, rect); else g.DrawRectangle(pen, rect);
            }
        }

        internal static void Poly(XGraphics g, PdfLoadedPage page, PdfAnnotation a, int[] points, bool closed)
        {
            var pts = Enumerable.Range(0, points.Length / 2).Select(i => PdfAnnotation.ToXPoint(page, points[2 * i], points[2 * i + 1])).ToArray();
            if (pts.Length < 2)
                return;
            var pen = new XPen(a.StrokeXColor, Math.Max(0.1, a.GetBorderWidth()));
            if (closed)
            {
                if (a.InnerColor.IsEmpty) g.DrawPolygon(pen, pts); else g.DrawPolygon(pen, new XSolidBrush(a.FillXColor), pts, XFillMode.Winding);
            }
            else
                g.DrawLines(pen, pts);
        }
    }

    public class PdfLoadedSquareAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedSquareAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public PdfBorderEffect BorderEffect
        {
            get => new PdfBorderEffect(this);
            set
            {
                var target = new PdfBorderEffect(this);
                target.Style = value?.Style ?? PdfBorderEffectStyle.Solid;
                target.Intensity = value?.Intensity ?? 0;
            }
        }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Rectangle(g, page, this, false);
    }

    public class PdfLoadedRectangleAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedRectangleAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public LineBorder LineBorder => new LineBorder(this);
        public PdfBorderEffect BorderEffect
        {
            get => new PdfBorderEffect(this);
            set
            {
                var target = new PdfBorderEffect(this);
                target.Style = value?.Style ?? PdfBorderEffectStyle.Solid;
                target.Intensity = value?.Intensity ?? 0;
            }
        }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Rectangle(g, page, this, false);
    }

    public class PdfLoadedCircleAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedCircleAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Rectangle(g, page, this, true);
    }

    public class PdfLoadedEllipseAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedEllipseAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Rectangle(g, page, this, true);
    }

    public class PdfSquareAnnotation : PdfAnnotation
    {
        public PdfSquareAnnotation(RectangleF bounds) : base("Square", bounds) { }
        public PdfBorderEffect BorderEffect
        {
            get => new PdfBorderEffect(this);
            set
            {
                var target = new PdfBorderEffect(this);
                target.Style = value?.Style ?? PdfBorderEffectStyle.Solid;
                target.Intensity = value?.Intensity ?? 0;
            }
        }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Rectangle(g, page, this, false);
    }

    public class PdfCircleAnnotation : PdfAnnotation
    {
        public PdfCircleAnnotation(RectangleF bounds) : base("Circle", bounds) { }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Rectangle(g, page, this, true);
    }

    public class PdfLoadedLineAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedLineAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public int[] LinePoints { get => ReadIntArray(Inner.Elements.GetArray("/L")); set => Inner.Elements["/L"] = WriteArray(value.Select(v => (double)v)); }
        public LineBorder LineBorder => new LineBorder(this);
        public PdfLineEndingStyle EndLineStyle { get => LineEndings.Read(Inner, 1); set => LineEndings.Write(Inner, 1, value); }
        public PdfLineEndingStyle BeginLineStyle { get => LineEndings.Read(Inner, 0); set => LineEndings.Write(Inner, 0, value); }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Poly(g, page, this, LinePoints, false);
    }

    public class PdfLineAnnotation : PdfAnnotation
    {
        private int[] linePoints = Array.Empty<int>();
        public PdfLineAnnotation(RectangleF bounds) : base("Line", bounds) { lineBorder = new LineBorder(this); }
        public PdfLineAnnotation(int[] linePoints) : base("Line", RectangleF.Empty) { lineBorder = new LineBorder(this); LinePoints = linePoints; }
        public int[] LinePoints { get => linePoints; set { linePoints = value ?? Array.Empty<int>(); Inner.Elements["/L"] = WriteArray(linePoints.Select(v => (double)v)); } }
        public LineBorder lineBorder { get; }
        public LineBorder LineBorder => lineBorder;
        public PdfLineEndingStyle EndLineStyle { get => LineEndings.Read(Inner, 1); set => LineEndings.Write(Inner, 1, value); }
        public PdfLineEndingStyle BeginLineStyle { get => LineEndings.Read(Inner, 0); set => LineEndings.Write(Inner, 0, value); }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Poly(g, page, this, LinePoints, false);
    }

    internal static class LineEndings
    {
        internal static PdfLineEndingStyle Read(SharpPdf.PdfDictionary inner, int index)
        {
            var le = inner.Elements.GetArray("/LE");
            if (le == null || le.Elements.Count <= index)
                return PdfLineEndingStyle.None;
            string name = le.Elements.GetName(index)?.TrimStart('/');
            return Enum.TryParse(name, out PdfLineEndingStyle style) ? style : PdfLineEndingStyle.None;
        }

        internal static void Write(SharpPdf.PdfDictionary inner, int index, PdfLineEndingStyle style)
        {
            var le = inner.Elements.GetArray("/LE");
            var names = new[] { "/None", "/None" };
            if (le != null)
                for (int i = 0; i < Math.Min(2, le.Elements.Count); i++)
                    names[i] = le.Elements.GetName(i) ?? "/None";
            names[index] = "/" + style;
            var array = new SharpPdf.PdfArray();
            foreach (var n in names)
                array.Elements.Add(new SharpPdf.PdfName(n));
            inner.Elements["/LE"] = array;
        }
    }

    public class PdfLoadedPolygonAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedPolygonAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public int[] PolygonPoints { get => ReadIntArray(Inner.Elements.GetArray("/Vertices")); set => Inner.Elements["/Vertices"] = WriteArray(value.Select(v => (double)v)); }
        public PdfBorderEffect BorderEffect
        {
            get => new PdfBorderEffect(this);
            set
            {
                var target = new PdfBorderEffect(this);
                target.Style = value?.Style ?? PdfBorderEffectStyle.Solid;
                target.Intensity = value?.Intensity ?? 0;
            }
        }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Poly(g, page, this, PolygonPoints, true);
    }

    public class PdfLoadedPolyLineAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedPolyLineAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public int[] PolylinePoints { get => ReadIntArray(Inner.Elements.GetArray("/Vertices")); set => Inner.Elements["/Vertices"] = WriteArray(value.Select(v => (double)v)); }
        public LineBorder LineBorder => new LineBorder(this);
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Poly(g, page, this, PolylinePoints, false);
    }

    public class PdfPolygonAnnotation : PdfAnnotation
    {
        public PdfPolygonAnnotation(int[] points, string text) : base("Polygon", RectangleF.Empty) { PolygonPoints = points; Text = text; }
        public int[] PolygonPoints { get => ReadIntArray(Inner.Elements.GetArray("/Vertices")); set => Inner.Elements["/Vertices"] = WriteArray((value ?? Array.Empty<int>()).Select(v => (double)v)); }
        public PdfBorderEffect BorderEffect
        {
            get => new PdfBorderEffect(this);
            set
            {
                var target = new PdfBorderEffect(this);
                target.Style = value?.Style ?? PdfBorderEffectStyle.Solid;
                target.Intensity = value?.Intensity ?? 0;
            }
        }
        internal override void OnAttached() => AttachToPoints(this, PolygonPoints);
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Poly(g, page, this, PolygonPoints, true);

        internal static void AttachToPoints(PdfAnnotation a, int[] points)
        {
            if (points.Length >= 2)
            {
                var xs = points.Where((_, i) => i % 2 == 0).ToList();
                var ys = points.Where((_, i) => i % 2 == 1).ToList();
                float pad = a.GetBorderWidth();
                a.Inner.Elements.SetRectangle("/Rect", new SharpPdf.PdfRectangle(new XPoint(xs.Min() - pad, ys.Min() - pad), new XPoint(xs.Max() + pad, ys.Max() + pad)));
            }
            a.Inner.Elements["/P"] = a.LoadedPage.Page.Reference;
        }
    }

    public class PdfPolyLineAnnotation : PdfAnnotation
    {
        public PdfPolyLineAnnotation(int[] points, string text) : base("PolyLine", RectangleF.Empty) { PolylinePoints = points; Text = text; }
        public int[] PolylinePoints { get => ReadIntArray(Inner.Elements.GetArray("/Vertices")); set => Inner.Elements["/Vertices"] = WriteArray((value ?? Array.Empty<int>()).Select(v => (double)v)); }
        public LineBorder LineBorder => new LineBorder(this);
        internal override void OnAttached() => PdfPolygonAnnotation.AttachToPoints(this, PolylinePoints);
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => ShapeDrawing.Poly(g, page, this, PolylinePoints, false);
    }

    internal static class Markup
    {
        internal static List<RectangleF> ReadQuads(PdfAnnotation a)
        {
            var quads = a.Inner.Elements.GetArray("/QuadPoints");
            var result = new List<RectangleF>();
            if (quads == null || a.LoadedPage == null)
                return result;
            for (int i = 0; i + 7 < quads.Elements.Count; i += 8)
            {
                var xs = Enumerable.Range(0, 4).Select(k => quads.Elements.GetReal(i + 2 * k)).ToList();
                var ys = Enumerable.Range(0, 4).Select(k => quads.Elements.GetReal(i + 2 * k + 1)).ToList();
                result.Add(a.LoadedPage.ToBounds(new SharpPdf.PdfRectangle(new XPoint(xs.Min(), ys.Min()), new XPoint(xs.Max(), ys.Max()))));
            }
            return result;
        }

        internal static void WriteQuads(PdfAnnotation a, List<RectangleF> bounds)
        {
            var values = new List<double>();
            foreach (var b in bounds)
            {
                var r = a.LoadedPage.ToPdfRect(b);
                values.AddRange(new[] { r.X1, r.Y2, r.X2, r.Y2, r.X1, r.Y1, r.X2, r.Y1 });
            }
            a.Inner.Elements["/QuadPoints"] = PdfAnnotation.WriteArray(values);
            if (bounds.Count > 0)
                a.Inner.Elements.SetRectangle("/Rect", a.LoadedPage.ToPdfRect(bounds.Aggregate(RectangleF.Union)));
        }

        internal static void Draw(XGraphics g, PdfAnnotation a, PdfTextMarkupAnnotationType type, List<RectangleF> bounds)
        {
            foreach (var b in bounds)
            {
                switch (type)
                {
                    case PdfTextMarkupAnnotationType.Highlight:
                        g.DrawRectangle(new XSolidBrush(XColor.FromArgb(Math.Min(128, (int)(a.Opacity * 255)), a.StrokeXColor.R, a.StrokeXColor.G, a.StrokeXColor.B)), b.X, b.Y, b.Width, b.Height);
                        break;
                    case PdfTextMarkupAnnotationType.StrikeOut:
                        g.DrawLine(new XPen(a.StrokeXColor, Math.Max(0.5, b.Height / 14)), b.X, b.Y + b.Height / 2, b.Right, b.Y + b.Height / 2);
                        break;
                    // Squiggly falls here too and is drawn as a straight underline; Syncfusion
                    // draws it as a wavy line.
                    default:
                        g.DrawLine(new XPen(a.StrokeXColor, Math.Max(0.5, b.Height / 14)), b.X, b.Bottom - 1, b.Right, b.Bottom - 1);
                        break;
                }
            }
        }

        internal static PdfTextMarkupAnnotationType TypeOf(string subtype) => subtype switch
        {
            "Underline" => PdfTextMarkupAnnotationType.Underline,
            "StrikeOut" => PdfTextMarkupAnnotationType.StrikeOut,
            "Squiggly" => PdfTextMarkupAnnotationType.Squiggly,
            _ => PdfTextMarkupAnnotationType.Highlight,
        };
    }

    public class PdfLoadedTextMarkupAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedTextMarkupAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public List<RectangleF> BoundsCollection { get => Markup.ReadQuads(this); set => Markup.WriteQuads(this, value); }
        public PdfTextMarkupAnnotationType TextMarkupAnnotationType
        {
            get => Markup.TypeOf(Subtype);
            set => Inner.Elements.SetName("/Subtype", "/" + value);
        }
        public PdfColor TextMarkupColor { get => Color; set => Color = value; }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => Markup.Draw(g, this, TextMarkupAnnotationType, BoundsCollection);
    }

    public class PdfTextMarkupAnnotation : PdfAnnotation
    {
        private List<RectangleF> boundsCollection = new();
        public PdfTextMarkupAnnotation() : base("Highlight", RectangleF.Empty) { }
        public List<RectangleF> BoundsCollection
        {
            get => LoadedPage != null ? Markup.ReadQuads(this) : boundsCollection;
            set { boundsCollection = value ?? new(); if (LoadedPage != null) Markup.WriteQuads(this, boundsCollection); }
        }
        public PdfTextMarkupAnnotationType TextMarkupAnnotationType
        {
            get => Markup.TypeOf(Subtype);
            set => Inner.Elements.SetName("/Subtype", "/" + value);
        }
        public PdfColor TextMarkupColor { get => Color; set => Color = value; }
        internal override void OnAttached()
        {
            Inner.Elements["/P"] = LoadedPage.Page.Reference;
            Markup.WriteQuads(this, boundsCollection);
        }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => Markup.Draw(g, this, TextMarkupAnnotationType, BoundsCollection);
    }

    internal static class NoteIcon
    {
        internal static PdfPopupIcon Read(SharpPdf.PdfDictionary inner)
            => Enum.TryParse(inner.Elements.GetName("/Name")?.TrimStart('/'), out PdfPopupIcon icon) ? icon : PdfPopupIcon.Note;

        internal static void Write(SharpPdf.PdfDictionary inner, PdfPopupIcon icon) => inner.Elements.SetName("/Name", "/" + icon);

        /// <summary>
        /// A flattened note is drawn as a plain filled square of at least 12 by 12 whatever Icon
        /// says; Syncfusion draws the shape of the named icon.
        /// </summary>
        internal static void Draw(XGraphics g, PdfAnnotation a)
        {
            RectangleF b = a.Bounds;
            var color = a.Color.IsEmpty ? XColors.Yellow : a.StrokeXColor;
            g.DrawRectangle(new XPen(XColors.Black, 0.5), new XSolidBrush(color), b.X, b.Y, Math.Max(b.Width, 12), Math.Max(b.Height, 12));
        }
    }

    public class PdfLoadedPopupAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedPopupAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public PdfPopupIcon Icon { get => NoteIcon.Read(Inner); set => NoteIcon.Write(Inner, value); }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => NoteIcon.Draw(g, this);
    }

    public class PdfPopupAnnotation : PdfAnnotation
    {
        public PdfPopupAnnotation(RectangleF bounds) : base("Text", bounds) { }
        public PdfPopupAnnotation(RectangleF bounds, string text) : base("Text", bounds) { Text = text; }
        public PdfPopupIcon Icon { get => NoteIcon.Read(Inner); set => NoteIcon.Write(Inner, value); }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => NoteIcon.Draw(g, this);
    }

    internal static class FreeText
    {
        internal static float FontSize(SharpPdf.PdfDictionary inner)
        {
            string da = inner.Elements.GetString("/DA") ?? string.Empty;
            var parts = da.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int tf = Array.IndexOf(parts, "Tf");
            return tf > 0 && float.TryParse(parts[tf - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float size) ? size : 12;
        }

        internal static void SetFont(PdfAnnotation a, PdfFont font, PdfColor textColor)
        {
            var c = textColor.IsEmpty ? new PdfColor(0, 0, 0) : textColor;
            a.Inner.Elements.SetString("/DA", string.Format(CultureInfo.InvariantCulture, "/Helv {0} Tf {1:0.###} {2:0.###} {3:0.###} rg", font?.Size ?? 12, c.R / 255.0, c.G / 255.0, c.B / 255.0));
        }

        internal static PdfColor TextColor(PdfAnnotation a)
        {
            string da = a.Inner.Elements.GetString("/DA") ?? string.Empty;
            var parts = da.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int rg = Array.IndexOf(parts, "rg");
            if (rg >= 3 && double.TryParse(parts[rg - 3], NumberStyles.Float, CultureInfo.InvariantCulture, out double r)
                && double.TryParse(parts[rg - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out double g)
                && double.TryParse(parts[rg - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out double b))
                return new PdfColor((byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
            return new PdfColor(0, 0, 0);
        }

        internal static void Draw(XGraphics g, PdfAnnotation a, PdfColor border, float fontSize, PdfColor text)
        {
            RectangleF b = a.Bounds;
            if (!a.Color.IsEmpty && a.Color.A > 0)
                g.DrawRectangle(new XSolidBrush(XColor.FromArgb(a.Color.A, a.Color.R, a.Color.G, a.Color.B)), b.X, b.Y, b.Width, b.Height);
            if (!border.IsEmpty && border.A > 0 && a.GetBorderWidth() > 0)
                g.DrawRectangle(new XPen(XColor.FromArgb(border.A, border.R, border.G, border.B), a.GetBorderWidth()), b.X, b.Y, b.Width, b.Height);
            if (!string.IsNullOrEmpty(a.Text))
                g.DrawString(a.Text, FontResolver.CreateFont(fontSize), new XSolidBrush(XColor.FromArgb(255, text.R, text.G, text.B)), new XRect(b.X + 2, b.Y + 2, b.Width - 4, b.Height - 4), XStringFormats.TopLeft);
        }
    }

    public class PdfLoadedFreeTextAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedFreeTextAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public PdfColor BorderColor { get; set; } = new PdfColor(0, 0, 0);
        public PdfColor TextMarkupColor { get => FreeText.TextColor(this); set => FreeText.SetFont(this, Font, value); }
        /// <summary>
        /// The getter always gives Helvetica at the size parsed from /DA, and the setter keeps only
        /// the size and writes /Helv. In Syncfusion the font given, its family and style included,
        /// is the one used.
        /// </summary>
        public PdfFont Font { get => new PdfStandardFont(PdfFontFamily.Helvetica, FreeText.FontSize(Inner)); set => FreeText.SetFont(this, value, TextMarkupColor); }
        public PdfAnnotationIntent AnnotationIntent => Inner.Elements.GetName("/IT") == "/FreeTextCallout" ? PdfAnnotationIntent.FreeTextCallout : Inner.Elements.GetName("/IT") == "/FreeTextTypeWriter" ? PdfAnnotationIntent.FreeTextTypeWriter : PdfAnnotationIntent.None;
        public string MarkupText { get => Text; set => Text = value; }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => FreeText.Draw(g, this, BorderColor, Font.Size, TextMarkupColor);
    }

    public class PdfFreeTextAnnotation : PdfAnnotation
    {
        public PdfFreeTextAnnotation(RectangleF bounds) : base("FreeText", bounds) { FreeText.SetFont(this, new PdfStandardFont(PdfFontFamily.Helvetica, 12), new PdfColor(0, 0, 0)); }
        public PdfColor BorderColor { get; set; } = new PdfColor(0, 0, 0);
        public PdfColor TextMarkupColor { get => FreeText.TextColor(this); set => FreeText.SetFont(this, Font, value); }
        public PdfFont Font { get => new PdfStandardFont(PdfFontFamily.Helvetica, FreeText.FontSize(Inner)); set => FreeText.SetFont(this, value, TextMarkupColor); }
        public string MarkupText { get => Text; set => Text = value; }
        /// <summary>
        /// AnnotationIntent is stored but never written to /IT, so the saved annotation carries no
        /// callout or typewriter intent; Syncfusion writes it into the dictionary.
        /// </summary>
        public PdfAnnotationIntent AnnotationIntent { get; set; }
        internal override void DrawFlattened(XGraphics g, PdfLoadedPage page) => FreeText.Draw(g, this, BorderColor, Font.Size, TextMarkupColor);
    }

    public class PdfLoadedRubberStampAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedRubberStampAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public PdfRubberStampAnnotationIcon Icon
        {
            get => Enum.TryParse(Inner.Elements.GetName("/Name")?.TrimStart('/').Replace("#20", string.Empty), out PdfRubberStampAnnotationIcon icon) ? icon : PdfRubberStampAnnotationIcon.Draft;
            set => Inner.Elements.SetName("/Name", "/" + value);
        }

        /// <summary>The images drawn by the stamp's appearance stream, as encoded image streams.</summary>
        public Stream[] GetImages() => StampImages.Read(Inner);
    }

    internal static class StampImages
    {
        internal static Stream[] Read(SharpPdf.PdfDictionary inner)
        {
            var result = new List<Stream>();
            var normal = inner.Elements.GetDictionary("/AP")?.Elements.GetDictionary("/N");
            Collect(normal, result, 0);
            return result.ToArray();
        }

        private static void Collect(SharpPdf.PdfDictionary dict, List<Stream> result, int depth)
        {
            var xobjects = dict?.Elements.GetDictionary("/Resources")?.Elements.GetDictionary("/XObject");
            if (xobjects == null || depth > 4)
                return;
            foreach (var key in xobjects.Elements.Keys)
            {
                var xo = xobjects.Elements.GetDictionary(key);
                if (xo == null)
                    continue;
                if (xo.Elements.GetName("/Subtype") == "/Image" && xo.Stream != null)
                {
                    if (xo.Elements.GetName("/Filter") == "/DCTDecode")
                        result.Add(new MemoryStream(xo.Stream.Value));
                    else
                        result.Add(ImageDecoder.ToPng(xo));
                }
                else if (xo.Elements.GetName("/Subtype") == "/Form")
                    Collect(xo, result, depth + 1);
            }
        }
    }

    public class PdfRubberStampAnnotation : PdfAnnotation
    {
        public PdfRubberStampAnnotation(RectangleF bounds) : base("Stamp", bounds) { Appearance = new PdfAppearance(new PdfTemplate(bounds.Width, bounds.Height)); }
        public PdfRubberStampAnnotation(RectangleF bounds, string text) : this(bounds) { Text = text; }
        public PdfAppearance Appearance { get; }
        public PdfRubberStampAnnotationIcon Icon
        {
            get => Enum.TryParse(Inner.Elements.GetName("/Name")?.TrimStart('/'), out PdfRubberStampAnnotationIcon icon) ? icon : PdfRubberStampAnnotationIcon.Draft;
            set => Inner.Elements.SetName("/Name", "/" + value);
        }
        internal override void OnAttached()
        {
            base.OnAttached();
            // With nothing drawn on Appearance.Normal, no appearance is written and the stamp has
            // no look of its own for Icon; Syncfusion makes a standard stamp appearance that shows
            // the icon's text.
            if (Appearance.Normal.Graphics.Operations.Count > 0)
                AppearanceWriter.Write(this, Appearance.Normal);
        }
    }

    public class PdfDestination
    {
        public PdfDestination(PdfPageBase page) { Page = page; }
        public PdfDestination(PdfPageBase page, PointF location) { Page = page; Location = location; }
        public PdfPageBase Page { get; set; }
        public int PageIndex { get; internal set; }
        public PointF Location { get; set; }
        public float Zoom { get; set; }
    }

    public class PdfNamedDestination
    {
        public PdfNamedDestination(string title) { Title = title; }
        public string Title { get; }
        public PdfDestination Destination { get; set; }
    }

    public class PdfGoToAction
    {
        public PdfGoToAction(PdfDestination destination) { Destination = destination; }
        public PdfDestination Destination { get; set; }
    }

    public class PdfLoadedDocumentLinkAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedDocumentLinkAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public PdfDestination Destination => DestinationReader.Read(LoadedPage.LoadedDocument, Inner.Elements["/Dest"] ?? Inner.Elements.GetDictionary("/A")?.Elements["/D"]);
    }

    public class PdfLoadedUriAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedUriAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public string Uri { get => Inner.Elements.GetDictionary("/A")?.Elements.GetString("/URI"); set => Inner.Elements.GetDictionary("/A")?.Elements.SetString("/URI", value); }
    }

    public class PdfLoadedWebLinkAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedWebLinkAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public string Url => Inner.Elements.GetDictionary("/A")?.Elements.GetString("/URI");
    }

    public class PdfLoadedTextWebLinkAnnotation : PdfLoadedWebLinkAnnotation
    {
        internal PdfLoadedTextWebLinkAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
    }

    public class PdfLoadedFileLinkAnnotation : PdfLoadedStyledAnnotation
    {
        internal PdfLoadedFileLinkAnnotation(SharpPdf.PdfDictionary inner, PdfLoadedPage page) : base(inner, page) { }
        public string FileName => Inner.Elements.GetDictionary("/A")?.Elements.GetString("/F");
    }

    public class PdfUriAnnotation : PdfAnnotation
    {
        public PdfUriAnnotation(RectangleF bounds, string uri) : base("Link", bounds) { Uri = uri; }
        public string Uri
        {
            get => Inner.Elements.GetDictionary("/A")?.Elements.GetString("/URI");
            set
            {
                var action = new SharpPdf.PdfDictionary();
                action.Elements.SetName("/S", "/URI");
                action.Elements.SetString("/URI", value ?? string.Empty);
                Inner.Elements["/A"] = action;
            }
        }
    }

    internal static class DestinationReader
    {
        internal static PdfDestination Read(PdfLoadedDocument document, SharpPdf.PdfItem item)
        {
            if (item is SharpPdf.Advanced.PdfReference r)
                item = r.Value;
            if (item is SharpPdf.PdfString s)
                item = NamedDestination(document, s.Value);
            if (item is SharpPdf.PdfName n)
                item = NamedDestination(document, n.Value.TrimStart('/'));
            if (item is SharpPdf.PdfDictionary d && d.Elements.ContainsKey("/D"))
                item = d.Elements["/D"] is SharpPdf.Advanced.PdfReference dr ? dr.Value : d.Elements["/D"];
            if (item is not SharpPdf.PdfArray array || array.Elements.Count == 0)
                return null;
            var pageItem = array.Elements[0];
            int index = pageItem is SharpPdf.Advanced.PdfReference pr
                ? document.Document.Pages.Cast<SharpPdf.PdfPage>().ToList().FindIndex(p => ReferenceEquals(p.Reference, pr) || ReferenceEquals(p, pr.Value))
                : pageItem is SharpPdf.PdfInteger pi ? pi.Value : -1;
            if (index < 0 || index >= document.PageCount)
                return null;
            var page = (PdfLoadedPage)document.Pages[index];
            double left = 0, top = page.MediaTop;
            // Only left and top are read: the zoom entry of an /XYZ array is skipped and Zoom
            // stays 0, while Syncfusion gives that zoom in Zoom.
            string kind = array.Elements.Count > 1 ? array.Elements.GetName(1) : "/XYZ";
            if (kind == "/XYZ" && array.Elements.Count >= 4)
            {
                if (array.Elements[2] is SharpPdf.PdfInteger or SharpPdf.PdfReal) left = array.Elements.GetReal(2);
                if (array.Elements[3] is SharpPdf.PdfInteger or SharpPdf.PdfReal) top = array.Elements.GetReal(3);
            }
            else if ((kind == "/FitH" || kind == "/FitBH") && array.Elements.Count >= 3 && array.Elements[2] is SharpPdf.PdfInteger or SharpPdf.PdfReal)
                top = array.Elements.GetReal(2);
            // The location is measured from the page's top-left corner, as the viewer scrolls to it.
            return new PdfDestination(page, page.ToPoint(left, top)) { PageIndex = index };
        }

        private static SharpPdf.PdfItem NamedDestination(PdfLoadedDocument document, string name)
        {
            var dests = document.Document.Internals.Catalog.Elements.GetDictionary("/Dests");
            if (dests != null && dests.Elements.ContainsKey("/" + name))
                return dests.Elements["/" + name];
            var tree = document.Document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/Dests");
            return tree == null ? null : FindInNameTree(tree, name, 0);
        }

        private static SharpPdf.PdfItem FindInNameTree(SharpPdf.PdfDictionary node, string name, int depth)
        {
            if (depth > 16)
                return null;
            var names = node.Elements.GetArray("/Names");
            if (names != null)
                for (int i = 0; i + 1 < names.Elements.Count; i += 2)
                    if (names.Elements.GetString(i) == name)
                        return names.Elements[i + 1];
            var kids = node.Elements.GetArray("/Kids");
            if (kids != null)
                foreach (var kid in kids.Elements)
                    if ((kid is SharpPdf.Advanced.PdfReference kr ? kr.Value : kid) is SharpPdf.PdfDictionary kd && FindInNameTree(kd, name, depth + 1) is { } found)
                        return found;
            return null;
        }
    }

    /// <summary>The outline (bookmarks) of a document: a node with child bookmarks.</summary>
    public class PdfBookmarkBase : IEnumerable<PdfBookmark>
    {
        protected readonly List<PdfBookmark> children = new();

        public int Count => children.Count;

        public PdfBookmark this[int index] => children[index];

        public IEnumerator<PdfBookmark> GetEnumerator() => children.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        internal static PdfBookmarkBase ReadOutlines(PdfLoadedDocument document)
        {
            var root = new PdfBookmarkBase();
            var outlines = document.Document.Internals.Catalog.Elements.GetDictionary("/Outlines");
            if (outlines != null)
                ReadChildren(document, outlines, root, 0);
            return root;
        }

        private static void ReadChildren(PdfLoadedDocument document, SharpPdf.PdfDictionary node, PdfBookmarkBase parent, int depth)
        {
            if (depth > 32)
                return;
            var item = node.Elements.GetDictionary("/First");
            int guard = 0;
            while (item != null && guard++ < 10000)
            {
                var bookmark = new PdfBookmark(document, item);
                parent.children.Add(bookmark);
                ReadChildren(document, item, bookmark, depth + 1);
                item = item.Elements.GetDictionary("/Next");
            }
        }
    }

    public class PdfBookmark : PdfBookmarkBase
    {
        private readonly PdfLoadedDocument document;
        private readonly SharpPdf.PdfDictionary item;

        internal PdfBookmark(PdfLoadedDocument document, SharpPdf.PdfDictionary item)
        {
            this.document = document;
            this.item = item;
        }

        public string Title { get => item.Elements.GetString("/Title"); set => item.Elements.SetString("/Title", value ?? string.Empty); }

        public PdfDestination Destination => item.Elements.ContainsKey("/Dest") && item.Elements["/Dest"] is not SharpPdf.PdfString && item.Elements["/Dest"] is not SharpPdf.PdfName
            ? DestinationReader.Read(document, item.Elements["/Dest"])
            : item.Elements.GetDictionary("/A") is { } action && action.Elements.GetName("/S") == "/GoTo" && action.Elements["/D"] is not SharpPdf.PdfString && action.Elements["/D"] is not SharpPdf.PdfName
                ? DestinationReader.Read(document, action.Elements["/D"])
                : null;

        public PdfNamedDestination NamedDestination
        {
            get
            {
                SharpPdf.PdfItem dest = item.Elements["/Dest"] ?? item.Elements.GetDictionary("/A")?.Elements["/D"];
                string name = dest switch { SharpPdf.PdfString s => s.Value, SharpPdf.PdfName n => n.Value.TrimStart('/'), _ => null };
                return name == null ? null : new PdfNamedDestination(name) { Destination = DestinationReader.Read(document, dest) };
            }
        }

        public bool IsExpanded => item.Elements.GetInteger("/Count") > 0;
    }
}
