// Helpers of the Syncfusion.Pdf stand-in: the page annotation collection (adding, removing, flattening on save),
// appearance streams, image decoding, the font resolver PDFsharp needs on this machine, and annotation data
// (XFDF / FDF / JSON) export and import.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using SharpPdf = PdfSharp.Pdf;

namespace Syncfusion.Pdf.Interactive
{
    /// <summary>The annotations of a page (its /Annots array).</summary>
    public class PdfLoadedAnnotationCollection : IEnumerable<PdfAnnotation>
    {
        private readonly PdfLoadedPage page;
        private readonly Dictionary<SharpPdf.PdfDictionary, PdfAnnotation> wrappers = new(ReferenceEqualityComparer.Instance);

        internal PdfLoadedAnnotationCollection(PdfLoadedPage page) => this.page = page;

        private SharpPdf.PdfArray Annots
        {
            get
            {
                var item = page.Page.Elements["/Annots"];
                if (item is SharpPdf.Advanced.PdfReference r)
                    item = r.Value;
                return item as SharpPdf.PdfArray;
            }
        }

        private List<SharpPdf.PdfDictionary> Dictionaries
        {
            get
            {
                var annots = Annots;
                if (annots == null)
                    return new List<SharpPdf.PdfDictionary>();
                return annots.Elements.Select(e => (e is SharpPdf.Advanced.PdfReference r ? r.Value : e) as SharpPdf.PdfDictionary)
                    .Where(d => d != null && d.Elements.GetName("/Subtype") != "/Widget").ToList();
            }
        }

        public int Count => Dictionaries.Count;

        public PdfAnnotation this[int index] => Wrap(Dictionaries[index]);

        public int IndexOf(PdfAnnotation annotation) => annotation == null ? -1 : Dictionaries.FindIndex(d => ReferenceEquals(d, annotation.Inner));

        public bool Contains(PdfAnnotation annotation) => IndexOf(annotation) >= 0;

        /// <summary>Adds the annotation to the page; its rectangle and points are written now.</summary>
        public int Add(PdfAnnotation annotation)
        {
            if (annotation.LoadedPage != null && annotation.LoadedPage != page)
                throw new InvalidOperationException("The annotation belongs to another page.");
            var doc = page.LoadedDocument.Document;
            annotation.LoadedPage = page;
            if (annotation.Inner.Reference == null)
                doc.Internals.AddObject(annotation.Inner);
            var annots = Annots;
            if (annots == null)
            {
                annots = new SharpPdf.PdfArray(doc);
                page.Page.Elements["/Annots"] = annots;
            }
            if (!annots.Elements.Any(e => ReferenceEquals(e, annotation.Inner.Reference)))
                annots.Elements.Add(annotation.Inner.Reference);
            annotation.OnAttached();
            wrappers[annotation.Inner] = annotation;
            return IndexOf(annotation);
        }

        public void Remove(PdfAnnotation annotation)
        {
            var annots = Annots;
            if (annots == null || annotation == null)
                return;
            for (int i = annots.Elements.Count - 1; i >= 0; i--)
            {
                var e = annots.Elements[i];
                if (ReferenceEquals(e, annotation.Inner.Reference) || ReferenceEquals(e, annotation.Inner))
                    annots.Elements.RemoveAt(i);
            }
            wrappers.Remove(annotation.Inner);
        }

        public void RemoveAt(int index) => Remove(this[index]);

        /// <summary>Removes every annotation (form widgets stay).</summary>
        public void Clear()
        {
            foreach (var annotation in this.ToList())
                Remove(annotation);
        }

        public IEnumerator<PdfAnnotation> GetEnumerator() => Dictionaries.Select(Wrap).ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        private PdfAnnotation Wrap(SharpPdf.PdfDictionary dict)
        {
            if (!wrappers.TryGetValue(dict, out var annotation))
                wrappers[dict] = annotation = PdfLoadedAnnotation.Create(dict, page);
            return annotation;
        }

        /// <summary>Before a save: annotations marked Flatten are drawn into the page content and removed.</summary>
        internal void ApplyPendingChanges()
        {
            foreach (var annotation in wrappers.Values.Where(a => a.Flatten && Contains(a)).ToList())
            {
                if (!Flattener.DrawAppearance(page, annotation.Inner))
                {
                    using (XGraphics g = XGraphics.FromPdfPage(page.Page, XGraphicsPdfPageOptions.Append))
                        annotation.DrawFlattened(g, page);
                }
                Remove(annotation);
            }
        }
    }

    /// <summary>Writes recorded template drawing as an annotation's normal appearance stream.</summary>
    internal static class AppearanceWriter
    {
        internal static void Write(PdfAnnotation annotation, PdfTemplate template)
        {
            var doc = annotation.LoadedPage.LoadedDocument.Document;
            RectangleF bounds = annotation.Bounds;
            var formDoc = new SharpPdf.PdfDocument();
            var formPage = formDoc.AddPage();
            formPage.Width = XUnit.FromPoint(Math.Max(1, bounds.Width));
            formPage.Height = XUnit.FromPoint(Math.Max(1, bounds.Height));
            using (var g = XGraphics.FromPdfPage(formPage))
                foreach (var op in template.Graphics.Operations)
                    op(g);
            var ms = new MemoryStream();
            formDoc.Save(ms, false);
            ms.Position = 0;
            // The drawn page becomes a form XObject of this document, used as the appearance.
            var form = XPdfForm.FromStream(ms);
            var carrier = doc.AddPage();
            carrier.Width = formPage.Width;
            carrier.Height = formPage.Height;
            using (var g = XGraphics.FromPdfPage(carrier))
                g.DrawImage(form, 0, 0);
            var xobjects = carrier.Resources.Elements.GetDictionary("/XObject");
            var xobject = xobjects?.Elements.Keys.Select(k => xobjects.Elements.GetDictionary(k)).FirstOrDefault();
            doc.Pages.Remove(carrier);
            if (xobject == null)
                return;
            var ap = new SharpPdf.PdfDictionary(doc);
            ap.Elements["/N"] = xobject.Reference ?? (SharpPdf.PdfItem)xobject;
            annotation.Inner.Elements["/AP"] = ap;
        }
    }

    /// <summary>Draws a widget's or annotation's normal appearance stream into the page content.</summary>
    internal static class Flattener
    {
        private static int counter;

        internal static bool DrawAppearance(PdfLoadedPage page, SharpPdf.PdfDictionary annotation)
        {
            var ap = annotation.Elements.GetDictionary("/AP");
            if (ap == null)
                return false;
            var normalItem = ap.Elements["/N"];
            if (normalItem is SharpPdf.Advanced.PdfReference nr)
                normalItem = nr.Value;
            var normal = normalItem as SharpPdf.PdfDictionary;
            if (normal != null && normal.Stream == null)
            {
                // A state dictionary (check boxes, radio buttons): take the current state's stream.
                string state = annotation.Elements.GetName("/AS") ?? "/Off";
                var stateItem = normal.Elements[state];
                if (stateItem is SharpPdf.Advanced.PdfReference sr)
                    stateItem = sr.Value;
                normal = stateItem as SharpPdf.PdfDictionary;
            }
            if (normal?.Stream == null)
                return state(annotation) == "/Off";
            var doc = page.LoadedDocument.Document;
            if (normal.Reference == null)
                doc.Internals.AddObject(normal);
            var rect = annotation.Elements.GetRectangle("/Rect");
            var bboxArray = normal.Elements.GetArray("/BBox");
            double bx0 = 0, by0 = 0, bx1 = rect.Width, by1 = rect.Height;
            if (bboxArray != null && bboxArray.Elements.Count == 4)
            {
                bx0 = Math.Min(bboxArray.Elements.GetReal(0), bboxArray.Elements.GetReal(2));
                bx1 = Math.Max(bboxArray.Elements.GetReal(0), bboxArray.Elements.GetReal(2));
                by0 = Math.Min(bboxArray.Elements.GetReal(1), bboxArray.Elements.GetReal(3));
                by1 = Math.Max(bboxArray.Elements.GetReal(1), bboxArray.Elements.GetReal(3));
            }
            double sx = bx1 - bx0 > 0 ? rect.Width / (bx1 - bx0) : 1;
            double sy = by1 - by0 > 0 ? rect.Height / (by1 - by0) : 1;
            double tx = rect.X1 - bx0 * sx, ty = rect.Y1 - by0 * sy;
            var resources = page.Page.Resources;
            var xobjects = resources.Elements.GetDictionary("/XObject");
            if (xobjects == null)
                resources.Elements["/XObject"] = xobjects = new SharpPdf.PdfDictionary(doc);
            string name = "/Flat" + Interlocked.Increment(ref counter);
            xobjects.Elements[name] = normal.Reference;
            if (normal.Elements.GetName("/Subtype") == null)
                normal.Elements.SetName("/Subtype", "/Form");
            page.Page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
            string ops = string.Format(CultureInfo.InvariantCulture, "\nQ\nq {0:0.####} 0 0 {1:0.####} {2:0.####} {3:0.####} cm {4} Do Q\n", sx, sy, tx, ty, name);
            page.Page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes(ops));
            return true;
        }

        private static string state(SharpPdf.PdfDictionary annotation) => annotation.Elements.GetName("/AS");
    }

    /// <summary>Turns a raw (FlateDecode or unfiltered) RGB / gray image XObject into a PNG stream.</summary>
    internal static class ImageDecoder
    {
        internal static Stream ToPng(SharpPdf.PdfDictionary image)
        {
            int width = image.Elements.GetInteger("/Width"), height = image.Elements.GetInteger("/Height");
            byte[] data = image.Stream.UnfilteredValue;
            string cs = image.Elements.GetName("/ColorSpace");
            int channels = cs == "/DeviceGray" ? 1 : 3;
            var bytes = new byte[width * height * 4];
            for (int i = 0; i < width * height && (i + 1) * channels <= data.Length; i++)
            {
                byte r = data[i * channels], g = channels == 3 ? data[i * channels + 1] : r, b = channels == 3 ? data[i * channels + 2] : r;
                bytes[i * 4] = r; bytes[i * 4 + 1] = g; bytes[i * 4 + 2] = b; bytes[i * 4 + 3] = 255;
            }
            return PngWriter.Write(width, height, bytes);
        }
    }

    internal static class PngWriter
    {
        internal static Stream Write(int width, int height, byte[] rgba)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            WriteInt(header, width); WriteInt(header, height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(ms, "IHDR", header.ToArray());
            var raw = new MemoryStream();
            for (int y = 0; y < height; y++)
            {
                raw.WriteByte(0);
                raw.Write(rgba, y * width * 4, width * 4);
            }
            var compressed = new MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(compressed, System.IO.Compression.CompressionLevel.Optimal, true))
                z.Write(raw.ToArray());
            Chunk(ms, "IDAT", compressed.ToArray());
            Chunk(ms, "IEND", Array.Empty<byte>());
            ms.Position = 0;
            return ms;
        }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            WriteInt(s, data.Length);
            byte[] t = Encoding.ASCII.GetBytes(type);
            s.Write(t);
            s.Write(data);
            WriteInt(s, (int)Crc(t.Concat(data).ToArray()));
        }

        private static void WriteInt(Stream s, int v) => s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });

        private static uint Crc(byte[] data)
        {
            uint c = 0xffffffff;
            foreach (byte b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
            }
            return c ^ 0xffffffff;
        }
    }

    /// <summary>Serves PDFsharp the machine's TrueType fonts (DejaVu Sans, or the first font found) for any family.</summary>
    internal class FontResolver : IFontResolver
    {
        private static readonly object gate = new();
        private static bool installed;
        private static string regular, bold;

        internal static XFont CreateFont(double size)
        {
            EnsureInstalled();
            return new XFont("Helvetica", size);
        }

        internal static void EnsureInstalled()
        {
            lock (gate)
            {
                if (installed)
                    return;
                installed = true;
                if (GlobalFontSettings.FontResolver != null)
                    return;
                var files = new[] { "/usr/share/fonts", "/usr/local/share/fonts", "/System/Library/Fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }
                    .Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                    .SelectMany(d => Directory.EnumerateFiles(d, "*.ttf", SearchOption.AllDirectories)).ToList();
                regular = files.FirstOrDefault(f => Path.GetFileName(f) == "DejaVuSans.ttf") ?? files.FirstOrDefault(f => f.Contains("Sans", StringComparison.OrdinalIgnoreCase)) ?? files.FirstOrDefault();
                bold = files.FirstOrDefault(f => Path.GetFileName(f) == "DejaVuSans-Bold.ttf") ?? regular;
                if (regular != null)
                {
                    try { GlobalFontSettings.FontResolver = new FontResolver(); }
                    catch (InvalidOperationException) { }
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo(isBold ? "sf-bold" : "sf-regular");

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName == "sf-bold" ? bold : regular);
    }

    /// <summary>Writes and reads page annotations as XFDF, FDF or JSON.</summary>
    internal static class AnnotationDataWriter
    {
        private static readonly string[] Keys = { "Subtype", "Rect", "Contents", "T", "NM", "C", "IC", "CA", "F", "InkList", "L", "Vertices", "QuadPoints", "Name", "DA", "Subj" };

        internal static void Export(PdfLoadedDocument document, Stream stream, AnnotationDataFormat format)
        {
            var records = new List<Dictionary<string, string>>();
            for (int i = 0; i < document.PageCount; i++)
            {
                foreach (var annotation in document.Pages[i].Annotations)
                {
                    if (annotation.Subtype is "Link" or "Popup" or "Widget")
                        continue;
                    var record = new Dictionary<string, string> { ["page"] = i.ToString(CultureInfo.InvariantCulture) };
                    foreach (var key in Keys)
                        if (annotation.Inner.Elements.ContainsKey("/" + key))
                            record[key] = Format(annotation.Inner.Elements["/" + key]);
                    records.Add(record);
                }
            }
            byte[] bytes = format switch
            {
                AnnotationDataFormat.Json => JsonSerializer.SerializeToUtf8Bytes(new { pdfAnnotation = records }),
                AnnotationDataFormat.Fdf => Encoding.Latin1.GetBytes(ToFdf(records)),
                _ => Encoding.UTF8.GetBytes(ToXfdf(records).ToString()),
            };
            stream.Write(bytes, 0, bytes.Length);
        }

        internal static void Import(PdfLoadedDocument document, Stream stream, AnnotationDataFormat format)
        {
            byte[] bytes = PdfLoadedDocument.ReadAll(stream);
            List<Dictionary<string, string>> records = format switch
            {
                AnnotationDataFormat.Json => JsonDocument.Parse(bytes).RootElement.GetProperty("pdfAnnotation").EnumerateArray()
                    .Select(e => e.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetString())).ToList(),
                AnnotationDataFormat.Fdf => FromFdf(Encoding.Latin1.GetString(bytes)),
                _ => XDocument.Parse(Encoding.UTF8.GetString(bytes)).Root.Elements().FirstOrDefault(e => e.Name.LocalName == "annots")?.Elements()
                    .Select(e => e.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value)).ToList() ?? new(),
            };
            foreach (var record in records)
            {
                if (!record.TryGetValue("page", out string p) || !int.TryParse(p, out int pageIndex) || pageIndex < 0 || pageIndex >= document.PageCount)
                    continue;
                var page = (PdfLoadedPage)document.Pages[pageIndex];
                var dict = new SharpPdf.PdfDictionary(document.Document);
                dict.Elements.SetName("/Type", "/Annot");
                foreach (var (key, value) in record)
                    if (key != "page")
                        dict.Elements["/" + key] = Parse(key, value);
                document.Document.Internals.AddObject(dict);
                var annots = page.Page.Elements.GetArray("/Annots");
                if (annots == null)
                    page.Page.Elements["/Annots"] = annots = new SharpPdf.PdfArray(document.Document);
                dict.Elements["/P"] = page.Page.Reference;
                annots.Elements.Add(dict.Reference);
            }
        }

        private static string Format(SharpPdf.PdfItem item)
        {
            if (item is SharpPdf.Advanced.PdfReference r)
                item = r.Value;
            return item switch
            {
                SharpPdf.PdfString s => s.Value,
                SharpPdf.PdfName n => n.Value.TrimStart('/'),
                SharpPdf.PdfArray a => string.Join(" ", a.Elements.Select(e => e is SharpPdf.PdfArray inner ? "[" + Format(inner) + "]" : Format(e))),
                SharpPdf.PdfInteger i => i.Value.ToString(CultureInfo.InvariantCulture),
                SharpPdf.PdfReal d => d.Value.ToString(CultureInfo.InvariantCulture),
                _ => item?.ToString() ?? string.Empty,
            };
        }

        private static SharpPdf.PdfItem Parse(string key, string value)
        {
            switch (key)
            {
                case "Subtype":
                case "Name":
                    return new SharpPdf.PdfName("/" + value);
                case "Contents":
                case "T":
                case "NM":
                case "DA":
                case "Subj":
                    return new SharpPdf.PdfString(value);
                case "F":
                    return new SharpPdf.PdfInteger(int.Parse(value, CultureInfo.InvariantCulture));
                case "CA":
                    return new SharpPdf.PdfReal(double.Parse(value, CultureInfo.InvariantCulture));
                case "InkList":
                    var list = new SharpPdf.PdfArray();
                    foreach (var stroke in value.Split(']', StringSplitOptions.RemoveEmptyEntries))
                        list.Elements.Add(Numbers(stroke.Replace("[", string.Empty)));
                    return list;
                default:
                    return Numbers(value);
            }
        }

        private static SharpPdf.PdfArray Numbers(string value)
        {
            var array = new SharpPdf.PdfArray();
            foreach (var part in value.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                if (double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    array.Elements.Add(new SharpPdf.PdfReal(d));
            return array;
        }

        /// <summary>
        /// Each record's PDF key names (Subtype, Rect, C, T and so on) are written verbatim as
        /// attributes, and each element is named after the lowercased subtype. Numbers are joined
        /// by spaces. The XFDF format that Syncfusion reads and writes uses its own attribute
        /// names, such as rect, color and title, with comma-separated coordinates, so these files
        /// follow this class's record layout rather than that attribute set.
        /// </summary>
        private static XDocument ToXfdf(List<Dictionary<string, string>> records)
        {
            XNamespace ns = "http://ns.adobe.com/xfdf/";
            return new XDocument(new XElement(ns + "xfdf", new XElement(ns + "annots",
                records.Select(r => new XElement(ns + (r.TryGetValue("Subtype", out var s) ? s.ToLowerInvariant() : "annot"), r.Select(kv => new XAttribute(kv.Key, kv.Value)))))));
        }

        /// <summary>
        /// Every value is written as a parenthesised literal string, numbers and names included,
        /// and the page index goes under a lowercase page key. In FDF as Syncfusion handles it,
        /// annotation entries keep their PDF types: /Rect is an array, /Subtype is a name and /Page
        /// is an integer. Each annotation is written on its own line.
        /// </summary>
        private static string ToFdf(List<Dictionary<string, string>> records)
        {
            var sb = new StringBuilder("%FDF-1.2\n1 0 obj\n<< /FDF << /Annots [\n");
            foreach (var r in records)
                sb.Append("<< ").Append(string.Join(" ", r.Select(kv => "/" + kv.Key + " (" + kv.Value.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")"))).Append(" >>\n");
            sb.Append("] >> >>\nendobj\ntrailer\n<< /Root 1 0 R >>\n%%EOF\n");
            return sb.ToString();
        }

        /// <summary>
        /// Only lines that start with "&lt;&lt; /" are read, and only entries written as /Key
        /// (string) are kept, which matches the layout ToFdf writes. In FDF that holds typed values
        /// such as /Rect [ … ] or /Subtype /Square, or a dictionary spread over several lines,
        /// those entries are lost. Syncfusion's import reads such FDF.
        /// </summary>
        private static List<Dictionary<string, string>> FromFdf(string text)
        {
            var result = new List<Dictionary<string, string>>();
            var pattern = new System.Text.RegularExpressions.Regex(@"/(\w+) \(((?:\\.|[^\\)])*)\)");
            foreach (var line in text.Split('\n').Where(l => l.StartsWith("<< /", StringComparison.Ordinal) && !l.Contains("/FDF")))
                result.Add(pattern.Matches(line).ToDictionary(m => m.Groups[1].Value, m => System.Text.RegularExpressions.Regex.Unescape(m.Groups[2].Value.Replace("\\(", "(").Replace("\\)", ")"))));
            return result;
        }
    }
}
