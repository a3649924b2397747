/*
 * Maps a bound bool to one of two settable colours, and a colour back.
 */
using System.Globalization;

namespace IxroTra.Converters;

/// <summary>
/// TrueColor for true, FalseColor for anything else.
/// </summary>
public class BooleanToColorConverter : IValueConverter
{
    public Color TrueColor { get; set; }

    public Color FalseColor { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only a boxed true picks TrueColor; null or a non-bool gives FalseColor.
        return value is true ? TrueColor : FalseColor;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Anything but a Color equal to TrueColor converts back to false.
        return value is Color color && color.Equals(TrueColor);
    }
}
