// Stand-in for Syncfusion.Pdf's loaded form (Syncfusion.Pdf.Parsing / .Interactive): AcroForm fields read and changed
// through PDFsharp (values, colours, visibility, flattening into the page), with form data export and import.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;
using PdfSharp.Pdf.AcroForms;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Primitives;
using SharpPdf = PdfSharp.Pdf;

namespace Syncfusion.Pdf.Interactive
{
    public enum PdfCheckBoxStyle { Check, Circle, Cross, Diamond, Square, Star }

    /// <summary>Base of a form field.</summary>
    public abstract class PdfField
    {
        public abstract string Name { get; }
        public abstract bool ReadOnly { get; set; }
        public abstract bool Required { get; set; }
        public abstract bool Visible { get; }
        /// <summary>True when the field is to be drawn into its pages (and removed from the form) when the document is saved.</summary>
        public bool Flatten { get; set; }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    /// <summary>The AcroForm of a loaded document.</summary>
    public class PdfLoadedForm
    {
        private readonly PdfLoadedDocument document;
        private PdfLoadedFormFieldCollection fields;

        internal PdfLoadedForm(PdfLoadedDocument document)
        {
            this.document = document;
            FontResolverHook.Ensure();
        }

        internal PdfLoadedDocument Document => document;

        public PdfLoadedFormFieldCollection Fields => fields ??= new PdfLoadedFormFieldCollection(this);

        public bool ReadOnly
        {
            get => Fields.All(f => f.ReadOnly);
            set { foreach (var f in Fields) f.ReadOnly = value; }
        }

        /// <summary>Marks every field to be flattened on save.</summary>
        public void FlattenFields()
        {
            foreach (var f in Fields)
                f.Flatten = true;
        }

        /// <summary>Writes the field names and values (XFDF, FDF, JSON or XML).</summary>
        public void ExportData(Stream stream, DataFormat format, string formName)
        {
            var values = Fields.ToDictionary(f => f.Name, f => f.ValueText);
            byte[] bytes;
            switch (format)
            {
                case DataFormat.Json:
                    bytes = JsonSerializer.SerializeToUtf8Bytes(values);
                    break;
                case DataFormat.Xml:
                    bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement("Fields", values.Select(v => new XElement(XmlConvertName(v.Key), v.Value)))).ToString());
                    break;
                case DataFormat.Fdf:
                    var sb = new StringBuilder("%FDF-1.2\n1 0 obj\n<< /FDF << /Fields [\n");
                    foreach (var v in values)
                        sb.Append("<< /T (").Append(Escape(v.Key)).Append(") /V (").Append(Escape(v.Value)).Append(") >>\n");
                    sb.Append("] /F (").Append(Escape(formName ?? string.Empty)).Append(") >> >>\nendobj\ntrailer\n<< /Root 1 0 R >>\n%%EOF\n");
                    bytes = Encoding.Latin1.GetBytes(sb.ToString());
                    break;
                default:
                    XNamespace ns = "http://ns.adobe.com/xfdf/";
                    bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement(ns + "xfdf", new XElement(ns + "fields",
                        values.Select(v => new XElement(ns + "field", new XAttribute("name", v.Key), new XElement(ns + "value", v.Value)))), new XElement(ns + "f", new XAttribute("href", formName ?? string.Empty)))).ToString());
                    break;
            }
            stream.Write(bytes, 0, bytes.Length);
        }

        public void ImportData(Stream stream, DataFormat format) => ImportData(stream, new ImportFormSettings { DataFormat = format });

        public void ImportData(Stream stream, ImportFormSettings settings)
        {
            byte[] bytes = PdfLoadedDocument.ReadAll(stream);
            Dictionary<string, string> values;
            switch (settings.DataFormat)
            {
                case DataFormat.Json:
                    values = JsonDocument.Parse(bytes).RootElement.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.ToString());
                    break;
                case DataFormat.Xml:
                    values = XDocument.Parse(Encoding.UTF8.GetString(bytes)).Root.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
                    break;
                case DataFormat.Fdf:
                    values = new Dictionary<string, string>();
                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Encoding.Latin1.GetString(bytes), @"/T \(((?:\\.|[^\\)])*)\) /V \(((?:\\.|[^\\)])*)\)"))
                        values[Unescape(m.Groups[1].Value)] = Unescape(m.Groups[2].Value);
                    break;
                default:
                    values = XDocument.Parse(Encoding.UTF8.GetString(bytes)).Descendants().Where(e => e.Name.LocalName == "field")
                        .ToDictionary(e => (string)e.Attribute("name"), e => e.Elements().FirstOrDefault(v => v.Name.LocalName == "value")?.Value ?? string.Empty);
                    break;
            }
            foreach (var (name, value) in values)
            {
                var field = Fields[name];
                if (field == null)
                {
                    if (!settings.IgnoreErrors)
                        throw new PdfDocumentException("Field " + name + " not found.");
                    continue;
                }
                field.ValueText = value;
            }
        }

        /// <summary>Before a save: fields marked Flatten have their widgets drawn into the pages and leave the form.</summary>
        internal void ApplyPendingChanges()
        {
            foreach (var field in Fields.Where(f => f.Flatten).ToList())
            {
                foreach (var widget in field.WidgetDictionaries)
                {
                    var page = field.PageOf(widget);
                    if (page == null)
                        continue;
                    var flags = (PdfAnnotationFlags)widget.Elements.GetInteger("/F");
                    if (!flags.HasFlag(PdfAnnotationFlags.Hidden))
                        Interactive.Flattener.DrawAppearance(page, widget);
                    var annots = page.Page.Elements.GetArray("/Annots");
                    if (annots != null)
                        for (int i = annots.Elements.Count - 1; i >= 0; i--)
                            if (ReferenceEquals(annots.Elements[i], widget.Reference) || ReferenceEquals(annots.Elements[i], widget))
                                annots.Elements.RemoveAt(i);
                }
                Fields.Remove(field);
            }
        }

        private static string XmlConvertName(string name) => System.Xml.XmlConvert.EncodeName(name);
        private static string Escape(string s) => (s ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        private static string Unescape(string s) => s.Replace("\\(", "(").Replace("\\)", ")").Replace("\\\\", "\\");
    }

    internal static class FontResolverHook
    {
        internal static void Ensure() => Interactive.FontResolver.EnsureInstalled();
    }

    public class PdfLoadedFormFieldCollection : IEnumerable<PdfLoadedField>
    {
        private readonly PdfLoadedForm form;
        private List<PdfLoadedField> fields;

        internal PdfLoadedFormFieldCollection(PdfLoadedForm form) => this.form = form;

        private List<PdfLoadedField> List => fields ??= Load();

        public int Count => List.Count;

        public PdfField this[int index] => List[index];

        public PdfLoadedField this[string name] => List.FirstOrDefault(f => f.Name == name);

        public int IndexOf(PdfField field) => List.IndexOf(field as PdfLoadedField);

        /// <summary>Removes the field from the form (its widgets stay on the pages until flattened or removed).</summary>
        public void Remove(PdfField field)
        {
            if (field is not PdfLoadedField loaded || !List.Remove(loaded))
                return;
            var acro = form.Document.Document.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            var array = acro?.Elements.GetArray("/Fields");
            if (array != null)
                for (int i = array.Elements.Count - 1; i >= 0; i--)
                    if (ReferenceEquals(array.Elements[i], loaded.Field.Reference) || ReferenceEquals(array.Elements[i], loaded.Field))
                        array.Elements.RemoveAt(i);
            var parent = loaded.Field.Elements.GetDictionary("/Parent");
            var kids = parent?.Elements.GetArray("/Kids");
            if (kids != null)
                for (int i = kids.Elements.Count - 1; i >= 0; i--)
                    if (ReferenceEquals(kids.Elements[i], loaded.Field.Reference))
                        kids.Elements.RemoveAt(i);
        }

        public void RemoveAt(int index) => Remove(List[index]);

        public IEnumerator<PdfLoadedField> GetEnumerator() => List.ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        private List<PdfLoadedField> Load()
        {
            var result = new List<PdfLoadedField>();
            var acroForm = form.Document.Document.AcroForm;
            if (acroForm == null)
                return result;
            void Walk(PdfAcroField.PdfAcroFieldCollection collection)
            {
                for (int i = 0; i < collection.Count; i++)
                {
                    var field = collection[i];
                    // A field whose kids are fields (not only widgets) is a group: its terminal fields are listed.
                    if (field.HasKids && field is PdfGenericField && field.Fields.Count > 0 && field.Fields[0].Elements.ContainsKey("/T"))
                        Walk(field.Fields);
                    else
                        result.Add(PdfLoadedField.Create(form, field));
                }
            }
            Walk(acroForm.Fields);
            return result;
        }
    }

    /// <summary>A field of a loaded form, with its widgets (one per place it is shown).</summary>
    public class PdfLoadedField : PdfField
    {
        internal PdfLoadedField(PdfLoadedForm form, PdfAcroField field)
        {
            Form = form;
            Field = field;
        }

        internal PdfLoadedForm Form { get; }

        internal PdfAcroField Field { get; }

        internal static PdfLoadedField Create(PdfLoadedForm form, PdfAcroField field) => field switch
        {
            PdfTextField => new PdfLoadedTextBoxField(form, field),
            PdfCheckBoxField => new PdfLoadedCheckBoxField(form, field),
            PdfRadioButtonField => new PdfLoadedRadioButtonListField(form, field),
            PdfComboBoxField => new PdfLoadedComboBoxField(form, field),
            PdfListBoxField => new PdfLoadedListBoxField(form, field),
            PdfPushButtonField => new PdfLoadedButtonField(form, field),
            PdfSignatureField => new PdfLoadedSignatureField(form, field),
            _ => new PdfLoadedField(form, field),
        };

        public PdfDictionary Dictionary => new PdfDictionary(Field);

        public override string Name => FullName(Field);

        public override bool ReadOnly
        {
            get => Field.ReadOnly;
            set => Field.Elements.SetInteger("/Ff", value ? Flags | 1 : Flags & ~1);
        }

        public override bool Required
        {
            get => (Flags & 2) != 0;
            set => Field.Elements.SetInteger("/Ff", value ? Flags | 2 : Flags & ~2);
        }

        public override bool Visible => !WidgetDictionaries.All(w => ((PdfAnnotationFlags)w.Elements.GetInteger("/F")).HasFlag(PdfAnnotationFlags.Hidden));

        public PdfFormFieldVisibility Visibility
        {
            get
            {
                var flags = (PdfAnnotationFlags)(WidgetDictionaries.FirstOrDefault()?.Elements.GetInteger("/F") ?? 0);
                bool hidden = flags.HasFlag(PdfAnnotationFlags.Hidden);
                bool print = flags.HasFlag(PdfAnnotationFlags.Print);
                return hidden ? (print ? PdfFormFieldVisibility.HiddenPrintable : PdfFormFieldVisibility.Hidden) : (print ? PdfFormFieldVisibility.Visible : PdfFormFieldVisibility.VisibleNotPrintable);
            }
            set
            {
                foreach (var w in WidgetDictionaries)
                {
                    var flags = (PdfAnnotationFlags)w.Elements.GetInteger("/F") & ~(PdfAnnotationFlags.Hidden | PdfAnnotationFlags.Print);
                    flags |= value switch
                    {
                        PdfFormFieldVisibility.Hidden => PdfAnnotationFlags.Hidden,
                        PdfFormFieldVisibility.HiddenPrintable => PdfAnnotationFlags.Hidden | PdfAnnotationFlags.Print,
                        PdfFormFieldVisibility.VisibleNotPrintable => PdfAnnotationFlags.Default,
                        _ => PdfAnnotationFlags.Print,
                    };
                    w.Elements.SetInteger("/F", (int)flags);
                }
            }
        }

        /// <summary>The first widget's page.</summary>
        public PdfPageBase Page => WidgetDictionaries.Select(PageOf).FirstOrDefault(p => p != null);

        /// <summary>The first widget's bounds (top-left origin).</summary>
        public RectangleF Bounds
        {
            get
            {
                var w = WidgetDictionaries.FirstOrDefault();
                var page = w == null ? null : PageOf(w);
                return page == null ? RectangleF.Empty : page.ToBounds(w.Elements.GetRectangle("/Rect"));
            }
            set
            {
                var w = WidgetDictionaries.FirstOrDefault();
                var page = w == null ? null : PageOf(w);
                if (page != null)
                    w.Elements.SetRectangle("/Rect", page.ToPdfRect(value));
            }
        }

        public PdfColor BackColor { get => WidgetColor("/BG"); set => SetWidgetColor("/BG", value); }

        public PdfColor BorderColor { get => WidgetColor("/BC"); set => SetWidgetColor("/BC", value); }

        public PdfColor ForeColor
        {
            get
            {
                string da = Field.Elements.GetString("/DA") ?? WidgetDictionaries.FirstOrDefault()?.Elements.GetString("/DA") ?? string.Empty;
                var parts = da.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                int rg = Array.IndexOf(parts, "rg");
                if (rg >= 3 && float.TryParse(parts[rg - 3], NumberStyles.Float, CultureInfo.InvariantCulture, out float r)
                    && float.TryParse(parts[rg - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out float g)
                    && float.TryParse(parts[rg - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float b))
                    return new PdfColor((byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
                int gi = Array.IndexOf(parts, "g");
                if (gi >= 1 && float.TryParse(parts[gi - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float gray))
                    return new PdfColor((byte)(gray * 255), (byte)(gray * 255), (byte)(gray * 255));
                return new PdfColor(0, 0, 0);
            }
            set
            {
                // This setter writes a whole new /DA that names /Helv and keeps only the size from
                // FontSize, so a different font named in the old default appearance string is
                // replaced and the colour's alpha is dropped. Syncfusion's setter changes only the
                // field's text colour.
                string da = string.Format(CultureInfo.InvariantCulture, "/Helv {0} Tf {1:0.###} {2:0.###} {3:0.###} rg", FontSize, value.R / 255.0, value.G / 255.0, value.B / 255.0);
                Field.Elements.SetString("/DA", da);
            }
        }

        public PdfBrush BackBrush
        {
            get => BackColor.IsEmpty ? null : new PdfSolidBrush(BackColor);
            set => BackColor = value is PdfSolidBrush solid ? solid.Color : PdfColor.Empty;
        }

        public float BorderWidth
        {
            get
            {
                var bs = WidgetDictionaries.FirstOrDefault()?.Elements.GetDictionary("/BS");
                return bs != null && bs.Elements.ContainsKey("/W") ? (float)bs.Elements.GetReal("/W") : 1;
            }
            set
            {
                foreach (var w in WidgetDictionaries)
                {
                    var bs = w.Elements.GetDictionary("/BS");
                    if (bs == null)
                        w.Elements["/BS"] = bs = new SharpPdf.PdfDictionary();
                    bs.Elements.SetReal("/W", value);
                }
            }
        }

        /// <summary>
        /// In this stub this is always a Helvetica standard font at the size parsed from /DA,
        /// whatever font the default appearance string names. Syncfusion returns the font the field
        /// actually uses.
        /// </summary>
        public PdfFont Font => new PdfStandardFont(PdfFontFamily.Helvetica, FontSize);

        internal float FontSize
        {
            get
            {
                string da = Field.Elements.GetString("/DA") ?? WidgetDictionaries.FirstOrDefault()?.Elements.GetString("/DA") ?? string.Empty;
                var parts = da.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                int tf = Array.IndexOf(parts, "Tf");
                return tf > 0 && float.TryParse(parts[tf - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float size) && size > 0 ? size : 12;
            }
        }

        public string GetValue(string key)
        {
            var item = Field.Elements["/" + key.TrimStart('/')];
            return item is SharpPdf.PdfString s ? s.Value : item?.ToString();
        }

        public void SetValue(string key, string value) => Field.Elements.SetString("/" + key.TrimStart('/'), value ?? string.Empty);

        /// <summary>The value as text (for data export and import).</summary>
        internal virtual string ValueText
        {
            get => Field.Value is SharpPdf.PdfString s ? s.Value : Field.Value is SharpPdf.PdfName n ? n.Value.TrimStart('/') : Field.Value?.ToString() ?? string.Empty;
            set => Field.Elements.SetString("/V", value ?? string.Empty);
        }

        internal int Flags => Field.Elements.GetInteger("/Ff");

        /// <summary>The field's widget dictionaries: its kids, or the field itself when it is its own widget.</summary>
        internal List<SharpPdf.PdfDictionary> WidgetDictionaries
        {
            get
            {
                var kids = Field.Elements.GetArray("/Kids");
                if (kids == null)
                    return Field.Elements.ContainsKey("/Rect") ? new List<SharpPdf.PdfDictionary> { Field } : new List<SharpPdf.PdfDictionary>();
                return kids.Elements.Select(k => (k is SharpPdf.Advanced.PdfReference r ? r.Value : k) as SharpPdf.PdfDictionary).Where(d => d != null && d.Elements.ContainsKey("/Rect")).ToList();
            }
        }

        internal PdfLoadedPage PageOf(SharpPdf.PdfDictionary widget)
        {
            var doc = Form.Document;
            var pRef = widget.Elements["/P"] as SharpPdf.Advanced.PdfReference;
            for (int i = 0; i < doc.PageCount; i++)
            {
                var page = (PdfLoadedPage)doc.Pages[i];
                if (pRef != null && ReferenceEquals(page.Page.Reference, pRef))
                    return page;
                var annots = page.Page.Elements.GetArray("/Annots");
                if (annots != null && annots.Elements.Any(e => ReferenceEquals(e, widget.Reference) || ReferenceEquals(e, widget)))
                    return page;
            }
            return null;
        }

        internal int PageIndexOf(SharpPdf.PdfDictionary widget) => PageOf(widget) is { } p ? Form.Document.Pages.IndexOf(p) : -1;

        private PdfColor WidgetColor(string key)
        {
            var array = WidgetDictionaries.FirstOrDefault()?.Elements.GetDictionary("/MK")?.Elements.GetArray(key);
            if (array == null || array.Elements.Count == 0)
                return PdfColor.Empty;
            if (array.Elements.Count == 1)
            {
                byte g = (byte)(array.Elements.GetReal(0) * 255);
                return new PdfColor(g, g, g);
            }
            return new PdfColor((byte)(array.Elements.GetReal(0) * 255), (byte)(array.Elements.GetReal(1) * 255), (byte)(array.Elements.GetReal(2) * 255));
        }

        private void SetWidgetColor(string key, PdfColor color)
        {
            foreach (var w in WidgetDictionaries)
            {
                var mk = w.Elements.GetDictionary("/MK");
                if (mk == null)
                    w.Elements["/MK"] = mk = new SharpPdf.PdfDictionary();
                if (color.IsEmpty || color.A == 0)
                {
                    mk.Elements.Remove(key);
                    continue;
                }
                var array = new SharpPdf.PdfArray();
                array.Elements.Add(new SharpPdf.PdfReal(color.R / 255.0));
                array.Elements.Add(new SharpPdf.PdfReal(color.G / 255.0));
                array.Elements.Add(new SharpPdf.PdfReal(color.B / 255.0));
                mk.Elements[key] = array;
            }
        }

        private static string FullName(SharpPdf.PdfDictionary field)
        {
            var parts = new List<string>();
            int guard = 0;
            for (var f = field; f != null && guard++ < 32; f = f.Elements.GetDictionary("/Parent"))
                if (f.Elements.GetString("/T") is { Length: > 0 } t)
                    parts.Insert(0, t);
            return string.Join(".", parts);
        }
    }

    /// <summary>A widget (one place a field is shown) with its page and bounds.</summary>
    public class PdfLoadedFieldItem
    {
        internal PdfLoadedFieldItem(PdfLoadedField field, SharpPdf.PdfDictionary widget)
        {
            Field = field;
            Widget = widget;
        }

        internal PdfLoadedField Field { get; }
        internal SharpPdf.PdfDictionary Widget { get; }

        public PdfPageBase Page => Field.PageOf(Widget);

        public int PageIndex => Field.PageIndexOf(Widget);

        public RectangleF Bounds
        {
            get => Field.PageOf(Widget) is { } page ? page.ToBounds(Widget.Elements.GetRectangle("/Rect")) : RectangleF.Empty;
            set { if (Field.PageOf(Widget) is { } page) Widget.Elements.SetRectangle("/Rect", page.ToPdfRect(value)); }
        }

        public float BorderWidth
        {
            get
            {
                var bs = Widget.Elements.GetDictionary("/BS");
                return bs != null && bs.Elements.ContainsKey("/W") ? (float)bs.Elements.GetReal("/W") : 1;
            }
        }

        /// <summary>The widget's "on" appearance state name.</summary>
        internal string OnState
        {
            get
            {
                var n = Widget.Elements.GetDictionary("/AP")?.Elements.GetDictionary("/N");
                return n?.Elements.Keys.FirstOrDefault(k => k != "/Off")?.TrimStart('/') ?? "Yes";
            }
        }
    }

    public class PdfLoadedTexBoxItem : PdfLoadedFieldItem { internal PdfLoadedTexBoxItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { } }
    public class PdfLoadedButtonItem : PdfLoadedFieldItem { internal PdfLoadedButtonItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { } }
    public class PdfLoadedComboBoxItem : PdfLoadedFieldItem { internal PdfLoadedComboBoxItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { } }
    public class PdfLoadedListFieldItem : PdfLoadedFieldItem { internal PdfLoadedListFieldItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { } }
    public class PdfLoadedSignatureItem : PdfLoadedFieldItem { internal PdfLoadedSignatureItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { } }

    public class PdfLoadedCheckBoxItem : PdfLoadedFieldItem
    {
        internal PdfLoadedCheckBoxItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { }

        public string ExportValue => OnState;

        public bool Checked
        {
            get => Widget.Elements.GetName("/AS") is { } s && s != "/Off";
            set
            {
                string state = value ? "/" + OnState : "/Off";
                Widget.Elements.SetName("/AS", state);
                if (value || ((PdfLoadedCheckBoxField)Field).Items.All(i => !i.Checked))
                    Field.Field.Elements.SetName("/V", state);
            }
        }
    }

    public class PdfLoadedRadioButtonItem : PdfLoadedFieldItem
    {
        internal PdfLoadedRadioButtonItem(PdfLoadedField f, SharpPdf.PdfDictionary w) : base(f, w) { }

        public string Value => OnState;

        public bool Selected => Widget.Elements.GetName("/AS") is { } s && s != "/Off";
    }

    public class PdfLoadedItemCollection<T> : List<T>
    {
        internal PdfLoadedItemCollection(IEnumerable<T> items) : base(items) { }
    }

    public class PdfLoadedTextBoxField : PdfLoadedField
    {
        internal PdfLoadedTextBoxField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        private PdfTextField TextField => (PdfTextField)Field;
        public string Text
        {
            get => TextField.Text;
            set => TextField.Text = value ?? string.Empty;
        }
        public string DefaultValue { get => Field.Elements.GetString("/DV"); set => Field.Elements.SetString("/DV", value ?? string.Empty); }
        public int MaxLength { get => TextField.MaxLength; set => TextField.MaxLength = value; }
        public bool Multiline { get => TextField.MultiLine; set => TextField.MultiLine = value; }
        public bool Password { get => TextField.Password; set => TextField.Password = value; }
        /// <summary>
        /// Scrollable and TextAlignment below are read-only in this stub. Syncfusion's loaded text
        /// box also lets both be set. A /Q value other than 1 or 2 reads as Left here.
        /// </summary>
        public bool Scrollable => (Flags & (1 << 23)) == 0;
        public PdfTextAlignment TextAlignment => Field.Elements.GetInteger("/Q") switch { 1 => PdfTextAlignment.Center, 2 => PdfTextAlignment.Right, _ => PdfTextAlignment.Left };
        public PdfLoadedItemCollection<PdfLoadedTexBoxItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedTexBoxItem(this, w)));
        internal override string ValueText { get => Text; set => Text = value; }
    }

    public class PdfLoadedCheckBoxField : PdfLoadedField
    {
        internal PdfLoadedCheckBoxField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        public PdfLoadedItemCollection<PdfLoadedCheckBoxItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedCheckBoxItem(this, w)));
        public bool Checked
        {
            get => Items.Any(i => i.Checked);
            set
            {
                var items = Items;
                if (items.Count == 0)
                    ((PdfCheckBoxField)Field).Checked = value;
                for (int i = 0; i < items.Count; i++)
                    items[i].Checked = value && (i == 0 || items[i].ExportValue == items[0].ExportValue);
                if (!value)
                    Field.Elements.SetName("/V", "/Off");
            }
        }
        /// <summary>
        /// This stub always reports Check, whatever mark the widgets are drawn with. Syncfusion's
        /// loaded check box reads its style from the field, so a field shown with a cross or circle
        /// still comes back as Check here.
        /// </summary>
        public PdfCheckBoxStyle Style => PdfCheckBoxStyle.Check;
        internal override string ValueText { get => Checked ? "On" : "Off"; set => Checked = value != "Off" && !string.IsNullOrEmpty(value) && value != "false"; }
    }

    public class PdfLoadedRadioButtonListField : PdfLoadedField
    {
        internal PdfLoadedRadioButtonListField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        public PdfLoadedItemCollection<PdfLoadedRadioButtonItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedRadioButtonItem(this, w)));
        public int SelectedIndex
        {
            get => Items.FindIndex(i => i.Selected);
            set
            {
                var items = Items;
                for (int i = 0; i < items.Count; i++)
                    items[i].Widget.Elements.SetName("/AS", i == value ? "/" + items[i].OnState : "/Off");
                Field.Elements.SetName("/V", value >= 0 && value < items.Count ? "/" + items[value].OnState : "/Off");
            }
        }
        public string SelectedValue
        {
            get => SelectedIndex >= 0 ? Items[SelectedIndex].Value : null;
            set => SelectedIndex = Items.FindIndex(i => i.Value == value);
        }
        internal override string ValueText { get => SelectedValue ?? string.Empty; set => SelectedValue = value; }
    }

    /// <summary>An option of a choice field: its shown text and its export value.</summary>
    public class PdfLoadedListItem
    {
        internal PdfLoadedListItem(string text, string value) { Text = text; Value = value; }
        public string Text { get; }
        public string Value { get; }
    }

    public abstract class PdfLoadedChoiceField : PdfLoadedField
    {
        internal PdfLoadedChoiceField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }

        public PdfLoadedItemCollection<PdfLoadedListItem> Values
        {
            get
            {
                var opt = Field.Elements.GetArray("/Opt");
                var list = new List<PdfLoadedListItem>();
                if (opt != null)
                {
                    foreach (var item in opt.Elements)
                    {
                        var e = item is SharpPdf.Advanced.PdfReference r ? r.Value : item;
                        if (e is SharpPdf.PdfArray pair && pair.Elements.Count >= 2)
                            list.Add(new PdfLoadedListItem(pair.Elements.GetString(1), pair.Elements.GetString(0)));
                        else if (e is SharpPdf.PdfString s)
                            list.Add(new PdfLoadedListItem(s.Value, s.Value));
                    }
                }
                return new PdfLoadedItemCollection<PdfLoadedListItem>(list);
            }
        }

        protected List<string> SelectedValues
        {
            get
            {
                var v = Field.Elements["/V"];
                if (v is SharpPdf.Advanced.PdfReference r)
                    v = r.Value;
                return v switch
                {
                    SharpPdf.PdfString s => new List<string> { s.Value },
                    SharpPdf.PdfArray a => a.Elements.Select((_, i) => a.Elements.GetString(i)).ToList(),
                    _ => new List<string>(),
                };
            }
            set
            {
                if (value.Count == 1)
                    Field.Elements.SetString("/V", value[0]);
                else
                {
                    var array = new SharpPdf.PdfArray();
                    foreach (var s in value)
                        array.Elements.Add(new SharpPdf.PdfString(s));
                    Field.Elements["/V"] = array;
                }
                var values = Values;
                var indices = new SharpPdf.PdfArray();
                foreach (var s in value)
                {
                    int index = values.FindIndex(v => v.Value == s || v.Text == s);
                    if (index >= 0)
                        indices.Elements.Add(new SharpPdf.PdfInteger(index));
                }
                Field.Elements["/I"] = indices;
                // The widgets' old appearance no longer shows the value: viewers rebuild it.
                var acro = Form.Document.Document.Internals.Catalog.Elements.GetDictionary("/AcroForm");
                acro?.Elements.SetBoolean("/NeedAppearances", true);
            }
        }
    }

    public class PdfLoadedComboBoxField : PdfLoadedChoiceField
    {
        internal PdfLoadedComboBoxField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        public PdfLoadedItemCollection<PdfLoadedComboBoxItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedComboBoxItem(this, w)));
        public int SelectedIndex
        {
            get
            {
                string v = SelectedValues.FirstOrDefault();
                return v == null ? -1 : Values.FindIndex(i => i.Value == v || i.Text == v);
            }
            set => SelectedValues = value >= 0 && value < Values.Count ? new List<string> { Values[value].Value } : new List<string>();
        }
        public string SelectedValue
        {
            get => SelectedValues.FirstOrDefault();
            set => SelectedValues = new List<string> { value ?? string.Empty };
        }
        public bool Editable => (Flags & (1 << 18)) != 0;
        internal override string ValueText { get => SelectedValue ?? string.Empty; set => SelectedValue = value; }
    }

    public class PdfLoadedListBoxField : PdfLoadedChoiceField
    {
        internal PdfLoadedListBoxField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        public PdfLoadedItemCollection<PdfLoadedListFieldItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedListFieldItem(this, w)));
        public bool MultiSelect => (Flags & (1 << 21)) != 0;
        public int[] SelectedIndex
        {
            get
            {
                var values = Values;
                return SelectedValues.Select(s => values.FindIndex(v => v.Value == s || v.Text == s)).Where(i => i >= 0).ToArray();
            }
            set => SelectedValues = (value ?? Array.Empty<int>()).Where(i => i >= 0 && i < Values.Count).Select(i => Values[i].Value).ToList();
        }
        public string[] SelectedValue
        {
            get => SelectedValues.ToArray();
            set => SelectedValues = (value ?? Array.Empty<string>()).ToList();
        }
        public PdfLoadedItemCollection<PdfLoadedListItem> SelectedItem
        {
            get
            {
                var values = Values;
                return new PdfLoadedItemCollection<PdfLoadedListItem>(SelectedIndex.Select(i => values[i]));
            }
        }
        internal override string ValueText { get => string.Join(",", SelectedValues); set => SelectedValues = (value ?? string.Empty).Split(',').ToList(); }
    }

    public class PdfLoadedButtonField : PdfLoadedField
    {
        internal PdfLoadedButtonField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        public PdfLoadedItemCollection<PdfLoadedButtonItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedButtonItem(this, w)));
        public string Text
        {
            get => WidgetDictionaries.FirstOrDefault()?.Elements.GetDictionary("/MK")?.Elements.GetString("/CA") ?? string.Empty;
            set
            {
                foreach (var w in WidgetDictionaries)
                {
                    var mk = w.Elements.GetDictionary("/MK");
                    if (mk == null)
                        w.Elements["/MK"] = mk = new SharpPdf.PdfDictionary();
                    mk.Elements.SetString("/CA", value ?? string.Empty);
                }
            }
        }

        /// <summary>The go-to action run when the button is released (from its /A or /AA /U entry).</summary>
        public object MouseUp => Action(WidgetDictionaries.FirstOrDefault()?.Elements.GetDictionary("/AA")?.Elements.GetDictionary("/U") ?? WidgetDictionaries.FirstOrDefault()?.Elements.GetDictionary("/A"));

        public object MouseDown => Action(WidgetDictionaries.FirstOrDefault()?.Elements.GetDictionary("/AA")?.Elements.GetDictionary("/D"));

        private object Action(SharpPdf.PdfDictionary action)
        {
            if (action == null)
                return null;
            if (action.Elements.GetName("/S") == "/GoTo")
                return new PdfGoToAction(DestinationReader.Read(Form.Document, action.Elements["/D"]));
            return action.Elements.GetName("/S");
        }
    }

    public class PdfLoadedSignatureField : PdfLoadedField
    {
        internal PdfLoadedSignatureField(PdfLoadedForm form, PdfAcroField field) : base(form, field) { }
        public PdfLoadedItemCollection<PdfLoadedSignatureItem> Items => new(WidgetDictionaries.Select(w => new PdfLoadedSignatureItem(this, w)));
        public bool IsSigned => Field.Elements.ContainsKey("/V");
    }
}
