// Stand-in for Syncfusion.Pdf.Graphics: colours, brushes, standard fonts, bitmaps and the template graphics a stamp
// appearance is drawn on (handed to PDFsharp's XGraphics when the annotation is written).
using PdfSharp.Drawing;

namespace Syncfusion.Pdf.Graphics
{
    /// <summary>
    /// Mimics Syncfusion's colour, pen, brush, font, image and template types. A template's
    /// PdfGraphics does not draw at once: it queues each call as an action that runs later, in call
    /// order, on a PDFsharp XGraphics. Image bytes are taken when the call is made, but pen and
    /// brush properties are read only when the actions run.
    /// </summary>
    public enum PdfTextAlignment { Left, Center, Right, Justify }

    public enum PdfFontFamily { Helvetica, Courier, TimesRoman, Symbol, ZapfDingbats }

    public enum PdfFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }

    public struct PdfColor
    {
        public PdfColor(byte a, byte r, byte g, byte b) { A = a; R = r; G = g; B = b; IsEmpty = false; }
        public PdfColor(byte r, byte g, byte b) : this(255, r, g, b) { }
        public PdfColor(float r, float g, float b) : this(255, ToByte(r), ToByte(g), ToByte(b)) { }
        public PdfColor(float a, float r, float g, float b) : this(ToByte(a), ToByte(r), ToByte(g), ToByte(b)) { }
        public PdfColor(Syncfusion.Drawing.Color color) : this(color.A, color.R, color.G, color.B) { }
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public bool IsEmpty { get; private set; }
        public static PdfColor Empty => new PdfColor { IsEmpty = true };
        private static byte ToByte(float v) => (byte)Math.Round(Math.Clamp(v <= 1 ? v * 255 : v, 0, 255));
        internal XColor ToXColor() => XColor.FromArgb(A, R, G, B);
        public static implicit operator PdfColor(Syncfusion.Drawing.Color color) => new PdfColor(color);
    }

    public abstract class PdfBrush
    {
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(PdfColor color) { Color = color; }
        public PdfColor Color { get; set; }
    }

    public class PdfPen
    {
        public PdfPen(PdfColor color, float width = 1) { Color = color; Width = width; }
        public PdfColor Color { get; set; }
        public float Width { get; set; }
    }

    public abstract class PdfFont
    {
        protected PdfFont(float size) { Size = size; }
        public float Size { get; }
        public virtual string Name => "Helvetica";
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily family, float size) : base(size) { FontFamily = family; }
        public PdfStandardFont(PdfFontFamily family, float size, PdfFontStyle style) : base(size) { FontFamily = family; Style = style; }
        public PdfFontFamily FontFamily { get; }
        public PdfFontStyle Style { get; }
        public override string Name => FontFamily switch
        {
            PdfFontFamily.Courier => "Courier",
            PdfFontFamily.TimesRoman => "Times-Roman",
            PdfFontFamily.Symbol => "Symbol",
            PdfFontFamily.ZapfDingbats => "ZapfDingbats",
            _ => "Helvetica",
        };
    }

    public abstract class PdfImage
    {
        public abstract byte[] Data { get; }
    }

    /// <summary>An image (PNG, JPEG …) read from a stream.</summary>
    public class PdfBitmap : PdfImage
    {
        private readonly byte[] data;

        public PdfBitmap(Stream stream)
        {
            using var ms = new MemoryStream();
            if (stream.CanSeek)
                stream.Position = 0;
            stream.CopyTo(ms);
            data = ms.ToArray();
        }

        public override byte[] Data => data;
    }

    /// <summary>Records drawing operations; they are replayed on PDFsharp's XGraphics when the owner is written.</summary>
    public class PdfGraphics
    {
        internal List<Action<XGraphics>> Operations { get; } = new();

        public void DrawImage(PdfImage image, Syncfusion.Drawing.RectangleF bounds)
        {
            byte[] data = image.Data;
            Operations.Add(g =>
            {
                using XImage xImage = XImage.FromStream(new MemoryStream(data));
                g.DrawImage(xImage, bounds.X, bounds.Y, bounds.Width, bounds.Height);
            });
        }

        public void DrawRectangle(PdfPen pen, PdfBrush brush, Syncfusion.Drawing.RectangleF bounds)
        {
            Operations.Add(g =>
            {
                XPen xPen = pen == null ? null : new XPen(pen.Color.ToXColor(), pen.Width);
                XBrush xBrush = brush is PdfSolidBrush solid ? new XSolidBrush(solid.Color.ToXColor()) : null;
                if (xPen != null && xBrush != null) g.DrawRectangle(xPen, xBrush, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                else if (xPen != null) g.DrawRectangle(xPen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                else if (xBrush != null) g.DrawRectangle(xBrush, bounds.X, bounds.Y, bounds.Width, bounds.Height);
            });
        }

        public void DrawString(string text, PdfFont font, PdfBrush brush, Syncfusion.Drawing.RectangleF bounds)
        {
            Operations.Add(g =>
            {
                // Unlike Syncfusion, which draws with the font passed in, this stub always uses
                // Arial at the font's size (12 when the font is null), ignores family and style,
                // and places the text at the top-left of the bounds.
                var xFont = new XFont("Arial", font?.Size ?? 12);
                XBrush xBrush = brush is PdfSolidBrush solid ? new XSolidBrush(solid.Color.ToXColor()) : XBrushes.Black;
                g.DrawString(text ?? string.Empty, xFont, xBrush, new XRect(bounds.X, bounds.Y, bounds.Width, bounds.Height), XStringFormats.TopLeft);
            });
        }
    }

    /// <summary>A reusable drawing surface of a given size (an annotation's appearance).</summary>
    public class PdfTemplate
    {
        public PdfTemplate(float width, float height) { Size = new Syncfusion.Drawing.SizeF(width, height); }
        public Syncfusion.Drawing.SizeF Size { get; }
        public PdfGraphics Graphics { get; } = new PdfGraphics();
    }
}
