// Stand-in for Syncfusion.Drawing (part of Syncfusion.Pdf.NET): the plain geometry and colour structs the PDF API uses.
namespace Syncfusion.Drawing
{
    public struct PointF
    {
        public PointF(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public static readonly PointF Empty = new PointF(0, 0);
        public override string ToString() => $"{{X={X}, Y={Y}}}";
    }

    public struct SizeF
    {
        public SizeF(float width, float height) { Width = width; Height = height; }
        public float Width { get; set; }
        public float Height { get; set; }
        public static readonly SizeF Empty = new SizeF(0, 0);
        public bool IsEmpty => Width == 0 && Height == 0;
        public override string ToString() => $"{{Width={Width}, Height={Height}}}";
    }

    public struct RectangleF
    {
        public RectangleF(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }
        public RectangleF(PointF location, SizeF size) : this(location.X, location.Y, size.Width, size.Height) { }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Left => X;
        public float Top => Y;
        public float Right => X + Width;
        public float Bottom => Y + Height;
        public PointF Location { get => new PointF(X, Y); set { X = value.X; Y = value.Y; } }
        public SizeF Size { get => new SizeF(Width, Height); set { Width = value.Width; Height = value.Height; } }
        public bool IsEmpty => Width <= 0 || Height <= 0;
        public static readonly RectangleF Empty = new RectangleF(0, 0, 0, 0);
        public bool Contains(float x, float y) => x >= X && x < Right && y >= Y && y < Bottom;
        public bool IntersectsWith(RectangleF r) => r.X < Right && X < r.Right && r.Y < Bottom && Y < r.Bottom;
        public static RectangleF Union(RectangleF a, RectangleF b)
        {
            float x = Math.Min(a.X, b.X), y = Math.Min(a.Y, b.Y);
            return new RectangleF(x, y, Math.Max(a.Right, b.Right) - x, Math.Max(a.Bottom, b.Bottom) - y);
        }
        public override string ToString() => $"{{X={X},Y={Y},Width={Width},Height={Height}}}";
        public override bool Equals(object obj) => obj is RectangleF r && r.X == X && r.Y == Y && r.Width == Width && r.Height == Height;
        public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);
        public static bool operator ==(RectangleF a, RectangleF b) => a.Equals(b);
        public static bool operator !=(RectangleF a, RectangleF b) => !a.Equals(b);
    }

    public struct Color
    {
        public Color(byte a, byte r, byte g, byte b) { A = a; R = r; G = g; B = b; }
        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public static Color FromArgb(int a, int r, int g, int b) => new Color((byte)a, (byte)r, (byte)g, (byte)b);
        public static Color FromArgb(int r, int g, int b) => new Color(255, (byte)r, (byte)g, (byte)b);
        public static Color Transparent => new Color(0, 255, 255, 255);
        public static Color Black => new Color(255, 0, 0, 0);
        public static Color White => new Color(255, 255, 255, 255);
        public bool IsEmpty => A == 0 && R == 0 && G == 0 && B == 0;
    }
}
