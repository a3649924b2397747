// Stand-in for Syncfusion.Pdf's loaded document model (Syncfusion.Pdf, .Parsing, .Security): a document is opened,
// changed and saved with PDFsharp; page text with positions and text search come from PdfPig. Positions are in page
// points with the origin at the top-left corner, as the vendor's API gives them.
using System.Text;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Primitives;
using Syncfusion.Pdf.Security;
using SharpPdf = PdfSharp.Pdf;

namespace Syncfusion.Pdf
{
    public enum PdfPageRotateAngle { RotateAngle0 = 0, RotateAngle90 = 1, RotateAngle180 = 2, RotateAngle270 = 3 }

    [Flags]
    public enum TextSearchOptions { None = 0, MatchCase = 1, WholeWords = 2 }

    /// <summary>A text match: the page and the bounds of the matched text.</summary>
    public class MatchedItem
    {
        public string Text { get; set; }
        public RectangleF Bounds { get; set; }
        public int PageNumber { get; set; }
        public List<RectangleF> TextLineBounds { get; set; } = new();
    }

    public class TextGlyph
    {
        public char Text { get; set; }
        public RectangleF Bounds { get; set; }
        public float FontSize { get; set; }
        public string FontName { get; set; }
    }

    public class TextWord
    {
        public string Text { get; set; }
        public RectangleF Bounds { get; set; }
        public List<TextGlyph> Glyphs { get; } = new();
        public float FontSize { get; set; }
        public string FontName { get; set; }
    }

    public class TextLine
    {
        public string Text { get; set; }
        public RectangleF Bounds { get; set; }
        public List<TextWord> WordCollection { get; } = new();
        public float FontSize { get; set; }
        public string FontName { get; set; }
    }

    public class TextLineCollection
    {
        public List<TextLine> TextLine { get; } = new();
    }

    public abstract class PdfDocumentBase : IDisposable
    {
        public abstract PdfBookmarkBase Bookmarks { get; }
        public abstract void Save(Stream stream);
        public abstract void Close(bool completely);
        public void Close() => Close(false);
        public void Dispose() => Close(true);
    }

    /// <summary>A page: its size (points, unrotated), rotation, annotations and text.</summary>
    public abstract class PdfPageBase
    {
        public abstract SizeF Size { get; }
        public abstract PdfPageRotateAngle Rotation { get; set; }
        public abstract PdfLoadedAnnotationCollection Annotations { get; }
        public abstract string ExtractText(bool isLayout = false);
        public abstract string ExtractText(out TextLineCollection textLineCollection);
    }

    /// <summary>The document catalog; only its Names dictionary is used.</summary>
    public class PdfCatalog
    {
        private readonly SharpPdf.PdfDocument document;

        internal PdfCatalog(SharpPdf.PdfDocument document) => this.document = document;

        public PdfCatalogNames Names
        {
            get
            {
                var names = document.Internals.Catalog.Elements.GetDictionary("/Names");
                return names == null ? null : new PdfCatalogNames(new PdfDictionary(names));
            }
        }

        /// <summary>Creates the Names dictionary when the catalog has none.</summary>
        public void CreateNamesIfNone()
        {
            if (document.Internals.Catalog.Elements.GetDictionary("/Names") == null)
                document.Internals.Catalog.Elements["/Names"] = new SharpPdf.PdfDictionary(document);
        }
    }

    public class PdfCatalogNames
    {
        internal PdfCatalogNames(PdfDictionary dictionary) => m_dictionary = dictionary;

        public PdfDictionary m_dictionary;
    }
}

namespace Syncfusion.Pdf.Security
{
    [Flags]
    public enum PdfPermissionsFlags
    {
        Default = 0,
        Print = 4,
        EditContent = 8,
        CopyContent = 16,
        EditAnnotations = 32,
        FillFields = 256,
        AccessibilityCopyContent = 512,
        AssembleDocument = 1024,
        FullQualityPrint = 2048,
    }

    /// <summary>Passwords and permissions of the document (written by PDFsharp's security handler on save).</summary>
    public class PdfSecurity
    {
        private readonly SharpPdf.PdfDocument document;

        internal PdfSecurity(SharpPdf.PdfDocument document, string password = null)
        {
            this.document = document;
            userPassword = ownerPassword = document.SecuritySettings.IsEncrypted ? password ?? string.Empty : string.Empty;
        }

        /// <summary>With both passwords empty the document is saved without encryption.</summary>
        private void ApplyPasswords()
        {
            if (userPassword.Length == 0 && ownerPassword.Length == 0)
            {
                if (document.SecuritySettings.IsEncrypted)
                    document.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
                return;
            }
            document.SecuritySettings.UserPassword = userPassword;
            document.SecuritySettings.OwnerPassword = ownerPassword;
        }

        public string UserPassword
        {
            get => userPassword;
            set
            {
                userPassword = value ?? string.Empty;
                ApplyPasswords();
            }
        }

        private string userPassword = string.Empty;

        public string OwnerPassword
        {
            get => ownerPassword;
            set
            {
                ownerPassword = value ?? string.Empty;
                ApplyPasswords();
            }
        }

        private string ownerPassword = string.Empty;

        /// <summary>
        /// This stub's Permissions neither reads nor writes AccessibilityCopyContent: setting it is
        /// dropped and the getter never reports it, unlike Syncfusion, which keeps that flag as a
        /// permission of its own.
        /// </summary>
        public PdfPermissionsFlags Permissions
        {
            get
            {
                var s = document.SecuritySettings;
                PdfPermissionsFlags flags = PdfPermissionsFlags.Default;
                if (s.PermitPrint) flags |= PdfPermissionsFlags.Print;
                if (s.PermitModifyDocument) flags |= PdfPermissionsFlags.EditContent;
                if (s.PermitExtractContent) flags |= PdfPermissionsFlags.CopyContent;
                if (s.PermitAnnotations) flags |= PdfPermissionsFlags.EditAnnotations;
                if (s.PermitFormsFill) flags |= PdfPermissionsFlags.FillFields;
                if (s.PermitAssembleDocument) flags |= PdfPermissionsFlags.AssembleDocument;
                if (s.PermitFullQualityPrint) flags |= PdfPermissionsFlags.FullQualityPrint;
                return flags;
            }
            set
            {
                var s = document.SecuritySettings;
                s.PermitPrint = value.HasFlag(PdfPermissionsFlags.Print);
                s.PermitModifyDocument = value.HasFlag(PdfPermissionsFlags.EditContent);
                s.PermitExtractContent = value.HasFlag(PdfPermissionsFlags.CopyContent);
                s.PermitAnnotations = value.HasFlag(PdfPermissionsFlags.EditAnnotations);
                s.PermitFormsFill = value.HasFlag(PdfPermissionsFlags.FillFields);
                s.PermitAssembleDocument = value.HasFlag(PdfPermissionsFlags.AssembleDocument);
                s.PermitFullQualityPrint = value.HasFlag(PdfPermissionsFlags.FullQualityPrint);
            }
        }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public enum DataFormat { Xml, Fdf, XFdf, Json }

    public enum AnnotationDataFormat { XFdf, Fdf, Json }

    public class ImportFormSettings
    {
        public DataFormat DataFormat { get; set; } = DataFormat.Fdf;
        public bool IgnoreErrors { get; set; }
    }

    /// <summary>A PDF opened from a stream (or bytes), possibly with a password.</summary>
    public partial class PdfLoadedDocument : PdfDocumentBase
    {
        private byte[] sourceBytes;
        private UglyToad.PdfPig.PdfDocument textDocument;
        private PdfLoadedPageCollection pages;
        private PdfLoadedForm form;
        private PdfBookmarkBase bookmarks;
        private bool textOutdated;

        public PdfLoadedDocument(Stream stream) : this(stream, null) { }

        public PdfLoadedDocument(Stream stream, string password) : this(ReadAll(stream), password) { }

        public PdfLoadedDocument(byte[] data) : this(data, null) { }

        public PdfLoadedDocument(byte[] data, string password)
        {
            sourceBytes = data ?? throw new ArgumentNullException(nameof(data));
            Password = password;
            try
            {
                Document = password == null
                    ? PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(data), SharpPdf.IO.PdfDocumentOpenMode.Modify)
                    : OpenWithPassword(data, password);
            }
            catch (PdfSharp.Pdf.IO.PdfReaderException ex) when (ex.Message.Contains("password", StringComparison.OrdinalIgnoreCase))
            {
                throw new PdfDocumentException(password == null ? "Can't open an encrypted document. The password is invalid." : "Can't open an encrypted document. The password is invalid.", ex);
            }
            catch (PdfSharp.Pdf.IO.PdfReaderException ex)
            {
                throw new PdfDocumentException("Could not find valid signature (%PDF-).", ex);
            }
            catch (InvalidOperationException ex)
            {
                throw new PdfDocumentException(ex.Message, ex);
            }
            Security = new PdfSecurity(Document, password);
            Catalog = new PdfCatalog(Document);
        }

        internal SharpPdf.PdfDocument Document { get; }

        /// <summary>
        /// Opens a protected document for changes. Should PDFsharp refuse to change it with the password given (it may
        /// ask for the owner password), its pages are copied into a new document protected by that password as user and
        /// owner password, which can then be changed and saved.
        /// </summary>
        private static SharpPdf.PdfDocument OpenWithPassword(byte[] data, string password)
        {
            SharpPdf.PdfDocument opened = null;
            try
            {
                opened = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(data), password, SharpPdf.IO.PdfDocumentOpenMode.Modify);
            }
            catch (PdfSharp.Pdf.IO.PdfReaderException ex) when (ex.Message.Contains("owner password", StringComparison.OrdinalIgnoreCase))
            {
            }
            if (opened != null)
            {
                // PDFsharp saves a protected document only with its passwords set, and reads neither back: the
                // document is saved protected by the password it was opened with (as user and owner password).
                // Its IsEncrypted stays false until a password is set; the encryption dictionary it read (with its
                // /Filter) tells that the document was protected.
                if (opened.SecurityHandler.Elements.ContainsKey("/Filter"))
                {
                    opened.SecuritySettings.UserPassword = password;
                    opened.SecuritySettings.OwnerPassword = password;
                }
                return opened;
            }
            {
                var source = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(data), password, SharpPdf.IO.PdfDocumentOpenMode.Import);
                var copy = new SharpPdf.PdfDocument();
                foreach (SharpPdf.PdfPage page in source.Pages)
                    copy.AddPage(page);
                copy.SecuritySettings.UserPassword = password;
                copy.SecuritySettings.OwnerPassword = password;
                var stream = new MemoryStream();
                copy.Save(stream, false);
                return OpenWithPassword(stream.ToArray(), password);
            }
        }

        internal string Password { get; }

        public PdfLoadedPageCollection Pages => pages ??= new PdfLoadedPageCollection(this);

        public int PageCount => Document.PageCount;

        public PdfLoadedForm Form => form ??= Document.Internals.Catalog.Elements.ContainsKey("/AcroForm") ? new PdfLoadedForm(this) : null;

        public PdfSecurity Security { get; }

        public PdfCatalog Catalog { get; }

        /// <summary>True for an XFA form (the AcroForm carries an /XFA entry).</summary>
        public bool IsXFAForm => Document.Internals.Catalog.Elements.GetDictionary("/AcroForm")?.Elements.ContainsKey("/XFA") == true;

        public override PdfBookmarkBase Bookmarks => bookmarks ??= PdfBookmarkBase.ReadOutlines(this);

        /// <summary>Saves the document (with its changes) to the stream.</summary>
        public override void Save(Stream stream)
        {
            ApplyPendingChanges();
            var ms = new MemoryStream();
            Document.Save(ms, false);
            AllowFurtherChanges(Document);
            byte[] bytes = ms.ToArray();
            stream.Write(bytes, 0, bytes.Length);
            sourceBytes = bytes;
            textOutdated = true;
        }

        private static readonly System.Reflection.FieldInfo documentState =
            typeof(SharpPdf.PdfDocument).GetField("_state", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// PDFsharp marks a document as saved and then refuses changes and further saves; a loaded document is
        /// changed and saved again and again, so the mark (DocumentState.Saved, 4096) is taken off.
        /// </summary>
        private static void AllowFurtherChanges(SharpPdf.PdfDocument document)
        {
            if (documentState?.GetValue(document) is Enum state)
                documentState.SetValue(document, Enum.ToObject(documentState.FieldType, Convert.ToInt32(state) & ~4096));
        }

        public override void Close(bool completely)
        {
            textDocument?.Dispose();
            textDocument = null;
            Document.Dispose();
        }

        /// <summary>Searches a page for the text; the matches carry their bounds.</summary>
        public bool FindText(string text, int pageIndex, TextSearchOptions options, out List<MatchedItem> matchedItems)
        {
            matchedItems = new List<MatchedItem>();
            if (string.IsNullOrEmpty(text) || pageIndex < 0 || pageIndex >= PageCount)
                return false;
            StringComparison comparison = options.HasFlag(TextSearchOptions.MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var letters = GetLetters(pageIndex, out double pageHeight);
            string pageText = string.Concat(letters.Select(l => l.Value));
            int start = 0;
            while ((start = pageText.IndexOf(text, start, comparison)) >= 0)
            {
                var span = letters.Skip(start).Take(text.Length).ToList();
                bool whole = !options.HasFlag(TextSearchOptions.WholeWords)
                    || ((start == 0 || !char.IsLetterOrDigit(pageText[start - 1])) && (start + text.Length >= pageText.Length || !char.IsLetterOrDigit(pageText[start + text.Length])));
                if (whole)
                {
                    var lineBounds = span.GroupBy(l => Math.Round(l.GlyphRectangle.Bottom, 1))
                        .Select(g => ToTopLeft(g.Select(l => l.GlyphRectangle), pageHeight)).ToList();
                    var bounds = lineBounds.Aggregate(RectangleF.Union);
                    matchedItems.Add(new MatchedItem { Text = pageText.Substring(start, text.Length), Bounds = bounds, PageNumber = pageIndex + 1, TextLineBounds = lineBounds });
                }
                start += text.Length;
            }
            return matchedItems.Count > 0;
        }

        /// <summary>Searches a page for the text; the result holds the bounds of each match.</summary>
        public bool FindText(string text, int pageIndex, TextSearchOptions options, out List<RectangleF> matchRects)
        {
            bool found = FindText(text, pageIndex, options, out List<MatchedItem> items);
            matchRects = items.Select(m => m.Bounds).ToList();
            return found;
        }

        /// <summary>Searches every page; the result maps page index to the match bounds.</summary>
        public bool FindText(string text, out Dictionary<int, List<RectangleF>> matchRects)
        {
            matchRects = new Dictionary<int, List<RectangleF>>();
            for (int i = 0; i < PageCount; i++)
            {
                if (FindText(text, i, TextSearchOptions.None, out List<MatchedItem> items))
                    matchRects[i] = items.Select(m => m.Bounds).ToList();
            }
            return matchRects.Count > 0;
        }

        /// <summary>Writes the annotations of every page (XFDF, FDF or JSON).</summary>
        public void ExportAnnotations(Stream stream, AnnotationDataFormat format) => AnnotationDataWriter.Export(this, stream, format);

        /// <summary>Reads annotations written by <see cref="ExportAnnotations"/> and adds them to their pages.</summary>
        public void ImportAnnotations(Stream stream, AnnotationDataFormat format) => AnnotationDataWriter.Import(this, stream, format);

        internal static byte[] ReadAll(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            if (stream.CanSeek)
                stream.Position = 0;
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        internal IReadOnlyList<UglyToad.PdfPig.Content.Letter> GetLetters(int pageIndex, out double pageHeight)
        {
            var page = GetTextPage(pageIndex);
            pageHeight = page.Height;
            return page.Letters.Where(l => !string.IsNullOrWhiteSpace(l.Value) || l.Value == " ").ToList();
        }

        // PdfPig reads one page at a time: the viewer asks for pages' text from several threads.
        private readonly object textDocumentLock = new object();

        internal UglyToad.PdfPig.Content.Page GetTextPage(int pageIndex)
        {
            lock (textDocumentLock)
                return TextDocument.GetPage(pageIndex + 1);
        }

        private UglyToad.PdfPig.PdfDocument TextDocument
        {
            get
            {
                if (textDocument == null || textOutdated)
                {
                    textDocument?.Dispose();
                    textDocument = Password == null
                        ? UglyToad.PdfPig.PdfDocument.Open(sourceBytes)
                        : UglyToad.PdfPig.PdfDocument.Open(sourceBytes, new UglyToad.PdfPig.ParsingOptions { Password = Password });
                    textOutdated = false;
                }
                return textDocument;
            }
        }

        internal static RectangleF ToTopLeft(IEnumerable<UglyToad.PdfPig.Core.PdfRectangle> rects, double pageHeight)
        {
            var list = rects.ToList();
            double left = list.Min(r => r.Left), right = list.Max(r => r.Right);
            double bottom = list.Min(r => r.Bottom), top = list.Max(r => r.Top);
            return new RectangleF((float)left, (float)(pageHeight - top), (float)(right - left), (float)(top - bottom));
        }

        /// <summary>Annotations and fields marked to be flattened are drawn into their pages before a save.</summary>
        private void ApplyPendingChanges()
        {
            foreach (PdfLoadedPage page in Pages)
                page.Annotations.ApplyPendingChanges();
            form?.ApplyPendingChanges();
        }
    }

    public class PdfDocumentException : Exception
    {
        public PdfDocumentException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class PdfLoadedPageCollection : IEnumerable<PdfPageBase>
    {
        private readonly PdfLoadedDocument document;
        private readonly Dictionary<int, PdfLoadedPage> cache = new();

        internal PdfLoadedPageCollection(PdfLoadedDocument document) => this.document = document;

        public int Count => document.Document.PageCount;

        public PdfPageBase this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                if (!cache.TryGetValue(index, out var page))
                    cache[index] = page = new PdfLoadedPage(document, document.Document.Pages[index]);
                return page;
            }
        }

        public int IndexOf(PdfPageBase page) => page is PdfLoadedPage loaded ? document.Document.Pages.Cast<SharpPdf.PdfPage>().ToList().IndexOf(loaded.Page) : -1;

        public IEnumerator<PdfPageBase> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A page of a loaded document.</summary>
    public class PdfLoadedPage : PdfPageBase
    {
        private PdfLoadedAnnotationCollection annotations;

        internal PdfLoadedPage(PdfLoadedDocument document, SharpPdf.PdfPage page)
        {
            LoadedDocument = document;
            Page = page;
        }

        internal PdfLoadedDocument LoadedDocument { get; }

        internal SharpPdf.PdfPage Page { get; }

        internal int Index => LoadedDocument.Pages.IndexOf(this);

        /// <summary>
        /// The part of the page that is shown: the crop box where the page has one (within the media box), else the
        /// media box. Positions are measured from its top-left corner, as the page is rendered.
        /// </summary>
        internal SharpPdf.PdfRectangle VisibleBox
        {
            get
            {
                var media = Page.MediaBox;
                if (!Page.Elements.ContainsKey("/CropBox"))
                    return media;
                var crop = Page.CropBox;
                double x1 = Math.Max(crop.X1, media.X1), y1 = Math.Max(crop.Y1, media.Y1);
                double x2 = Math.Min(crop.X2, media.X2), y2 = Math.Min(crop.Y2, media.Y2);
                return x2 > x1 && y2 > y1 ? new SharpPdf.PdfRectangle(new PdfSharp.Drawing.XPoint(x1, y1), new PdfSharp.Drawing.XPoint(x2, y2)) : media;
            }
        }

        /// <summary>Height of the shown box, used to turn PDF (bottom-left) positions into top-left ones.</summary>
        internal double MediaHeight => VisibleBox.Height;

        internal double MediaTop => VisibleBox.Y2;

        internal double MediaLeft => VisibleBox.X1;

        public override SizeF Size => new SizeF((float)VisibleBox.Width, (float)VisibleBox.Height);

        public override PdfPageRotateAngle Rotation
        {
            get => (PdfPageRotateAngle)((((Page.Rotate % 360) + 360) % 360) / 90);
            set => Page.Rotate = (int)value * 90;
        }

        public override PdfLoadedAnnotationCollection Annotations => annotations ??= new PdfLoadedAnnotationCollection(this);

        public override string ExtractText(bool isLayout = false)
        {
            var page = LoadedDocument.GetTextPage(Index);
            if (!isLayout)
                return page.Text;
            return string.Join(Environment.NewLine, BuildLines(out _).Select(l => l.Text));
        }

        public override string ExtractText(out TextLineCollection textLineCollection)
        {
            textLineCollection = new TextLineCollection();
            textLineCollection.TextLine.AddRange(BuildLines(out string text));
            return text;
        }

        /// <summary>Groups the page's words into lines (top to bottom), each word with its glyphs.</summary>
        private List<TextLine> BuildLines(out string text)
        {
            var page = LoadedDocument.GetTextPage(Index);
            double height = page.Height;
            var words = page.GetWords().Where(w => !string.IsNullOrWhiteSpace(w.Text)).ToList();
            var lines = new List<TextLine>();
            foreach (var group in words.GroupBy(w => Math.Round(w.BoundingBox.Bottom / 2.0)).OrderByDescending(g => g.Key))
            {
                var line = new TextLine();
                foreach (var w in group.OrderBy(w => w.BoundingBox.Left))
                {
                    var word = new TextWord
                    {
                        Text = w.Text,
                        Bounds = PdfLoadedDocument.ToTopLeft(new[] { w.BoundingBox }, height),
                        FontName = w.FontName,
                        FontSize = (float)(w.Letters.FirstOrDefault()?.PointSize ?? 0),
                    };
                    foreach (var letter in w.Letters)
                        word.Glyphs.Add(new TextGlyph { Text = letter.Value.FirstOrDefault(), Bounds = PdfLoadedDocument.ToTopLeft(new[] { letter.GlyphRectangle }, height), FontSize = (float)letter.PointSize, FontName = letter.FontName });
                    line.WordCollection.Add(word);
                }
                line.Text = string.Join(" ", line.WordCollection.Select(w => w.Text));
                line.Bounds = line.WordCollection.Select(w => w.Bounds).Aggregate(RectangleF.Union);
                line.FontSize = line.WordCollection[0].FontSize;
                line.FontName = line.WordCollection[0].FontName;
                lines.Add(line);
            }
            text = string.Join(Environment.NewLine, lines.Select(l => l.Text));
            return lines;
        }

        /// <summary>Turns a PDF rectangle (bottom-left origin) into page bounds with a top-left origin.</summary>
        internal RectangleF ToBounds(SharpPdf.PdfRectangle rect)
            => new RectangleF((float)(rect.X1 - MediaLeft), (float)(MediaTop - rect.Y2), (float)rect.Width, (float)rect.Height);

        internal SharpPdf.PdfRectangle ToPdfRect(RectangleF bounds)
            => new SharpPdf.PdfRectangle(new PdfSharp.Drawing.XPoint(bounds.X + MediaLeft, MediaTop - bounds.Y - bounds.Height), new PdfSharp.Drawing.XPoint(bounds.X + bounds.Width + MediaLeft, MediaTop - bounds.Y));

        internal PointF ToPoint(double x, double y) => new PointF((float)(x - MediaLeft), (float)(MediaTop - y));

        internal (double X, double Y) FromPoint(PointF point) => (point.X + MediaLeft, MediaTop - point.Y);
    }
}
