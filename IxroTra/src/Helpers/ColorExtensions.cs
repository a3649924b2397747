/*
 * Formats MAUI and System.Drawing colors as #RRGGBB hex strings, ignoring alpha.
 */
using System.Drawing;

namespace IxroTra.Helpers
{
    public static class ColorExtensions
    {
        public static string ToHexString(this Microsoft.Maui.Graphics.Color color)
        {
            // MAUI channels are 0–1 floats, so scaling by 255 gives a byte; for example Red 0.5
            // becomes 127.5, which Convert.ToByte rounds to 128 (80).
            var hex = $"#{Convert.ToByte(color.Red * 255):X2}{Convert.ToByte(color.Green * 255):X2}{Convert.ToByte(color.Blue * 255):X2}";
            return hex;
        }
        // Overload
        public static string ToHexString(this System.Drawing.Color color)
        {
            return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
        }
    }
}
