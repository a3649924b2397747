using System.Globalization;

namespace IxroTra.Converters;

/// <summary>
/// A date (group key of the assignment lists) as upper-case text, in the format given as the
/// parameter or else as "dddd, MMM d" (MONDAY, JAN 5); other values as their upper-case text.
/// </summary>
public class DateTimeOffsetToUpperConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var format = parameter as string ?? "dddd, MMM d";
        var text = value switch
        {
            DateTimeOffset offset => offset.ToString(format, culture),
            DateTime dateTime => dateTime.ToString(format, culture),
            null => string.Empty,
            _ => value.ToString(),
        };
        return text.ToUpper(culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
