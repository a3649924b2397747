// Stand-in for Syncfusion.Pdf.Primitives: names, strings, references and dictionaries of the PDF object model, over
// PDFsharp's objects.
using SharpPdf = PdfSharp.Pdf;

namespace Syncfusion.Pdf.Primitives
{
    public interface IPdfPrimitive
    {
    }

    public class PdfName : IPdfPrimitive, IEquatable<PdfName>
    {
        public PdfName(string value) { Value = value.StartsWith('/') ? value.Substring(1) : value; }
        public string Value { get; }
        public bool Equals(PdfName other) => other != null && other.Value == Value;
        public override bool Equals(object obj) => obj is PdfName n && Equals(n);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => "/" + Value;
    }

    public class PdfString : IPdfPrimitive
    {
        public PdfString(string value) { Value = value; }
        public string Value { get; set; }
        public override string ToString() => Value;
    }

    public class PdfNumber : IPdfPrimitive
    {
        public PdfNumber(double value) { Value = value; }
        public double Value { get; }
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public class PdfBoolean : IPdfPrimitive
    {
        public PdfBoolean(bool value) { Value = value; }
        public bool Value { get; }
        public override string ToString() => Value ? "true" : "false";
    }

    /// <summary>Any other PDF value, shown as PDFsharp writes it.</summary>
    public class PdfRawValue : IPdfPrimitive
    {
        internal PdfRawValue(SharpPdf.PdfItem item) { Item = item; }
        internal SharpPdf.PdfItem Item { get; }
        public override string ToString() => Item is SharpPdf.PdfName n ? n.Value.TrimStart('/') : Item?.ToString();
    }

    /// <summary>An indirect reference to an object (a string here, as the viewer stores them).</summary>
    public class PdfReferenceHolder : IPdfPrimitive
    {
        public PdfReferenceHolder(IPdfPrimitive obj) { Object = obj; }
        public IPdfPrimitive Object { get; }
    }

    /// <summary>A PDF dictionary (a view over the PDFsharp dictionary it wraps).</summary>
    public class PdfDictionary : IPdfPrimitive
    {
        internal PdfDictionary(SharpPdf.PdfDictionary inner) { Inner = inner; }

        internal SharpPdf.PdfDictionary Inner { get; }

        public bool ContainsKey(string key) => Inner.Elements.ContainsKey("/" + key.TrimStart('/'));

        public bool ContainsKey(PdfName key) => ContainsKey(key.Value);

        /// <summary>The entries, converted to primitives.</summary>
        public Dictionary<PdfName, IPdfPrimitive> Items
            => Inner.Elements.Keys.ToDictionary(k => new PdfName(k), k => Convert(Inner.Elements[k]));

        public IPdfPrimitive this[string key]
        {
            get => ContainsKey(key) ? Convert(Inner.Elements["/" + key.TrimStart('/')]) : null;
            set => Set(key, value);
        }

        public IPdfPrimitive this[PdfName key]
        {
            get => this[key.Value];
            set => Set(key.Value, value);
        }

        public void SetBoolean(string key, bool value) => Inner.Elements.SetBoolean("/" + key.TrimStart('/'), value);

        public void SetString(string key, string value) => Inner.Elements.SetString("/" + key.TrimStart('/'), value);

        public void SetNumber(string key, float value) => Inner.Elements.SetReal("/" + key.TrimStart('/'), value);

        public void SetName(string key, string value) => Inner.Elements.SetName("/" + key.TrimStart('/'), "/" + value.TrimStart('/'));

        public void Remove(string key) => Inner.Elements.Remove("/" + key.TrimStart('/'));

        public override bool Equals(object obj) => obj is PdfDictionary d && ReferenceEquals(d.Inner, Inner);

        public override int GetHashCode() => Inner.GetHashCode();

        public static bool operator ==(PdfDictionary a, PdfDictionary b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(PdfDictionary a, PdfDictionary b) => !(a == b);

        private void Set(string key, IPdfPrimitive value)
        {
            string k = "/" + key.TrimStart('/');
            switch (value)
            {
                case null: Inner.Elements.Remove(k); break;
                // The holder's object is stored directly in the entry, with no indirect reference,
                // whereas Syncfusion writes a reference to the object.
                case PdfReferenceHolder holder: Set(key, holder.Object); break;
                case PdfString s: Inner.Elements.SetString(k, s.Value); break;
                case PdfName n: Inner.Elements.SetName(k, "/" + n.Value); break;
                case PdfNumber n: Inner.Elements.SetReal(k, n.Value); break;
                case PdfBoolean b: Inner.Elements.SetBoolean(k, b.Value); break;
                case PdfDictionary d: Inner.Elements[k] = d.Inner; break;
                case PdfRawValue r: Inner.Elements[k] = r.Item; break;
            }
        }

        /// <summary>
        /// Indirect references are resolved first, so a referenced dictionary comes back as a
        /// PdfDictionary rather than a PdfReferenceHolder, while a direct string comes back wrapped
        /// in a PdfReferenceHolder. Syncfusion returns a PdfString for a direct string and a
        /// PdfReferenceHolder for an indirect object. Arrays fall through to PdfRawValue instead of
        /// Syncfusion's PdfArray.
        /// </summary>
        internal static IPdfPrimitive Convert(SharpPdf.PdfItem item)
        {
            if (item is SharpPdf.Advanced.PdfReference reference)
                item = reference.Value;
            return item switch
            {
                SharpPdf.PdfString s => new PdfReferenceHolder(new PdfString(s.Value)),
                SharpPdf.PdfName n => new PdfName(n.Value),
                SharpPdf.PdfInteger i => new PdfNumber(i.Value),
                SharpPdf.PdfReal r => new PdfNumber(r.Value),
                SharpPdf.PdfBoolean b => new PdfBoolean(b.Value),
                SharpPdf.PdfDictionary d => new PdfDictionary(d),
                _ => new PdfRawValue(item),
            };
        }
    }
}
