using System.Globalization;

namespace IxroTra.Converters;

/// <summary>
/// Shows a number of hours with the format string given as the parameter (for example "{0:0.00}"
/// or "0.00"); no parameter gives two decimals. A value that is not a number shows as 0.
/// </summary>
public class TimekeepingHoursWorkedConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var hours = value switch
        {
            double d => d,
            decimal m => (double)m,
            float f => f,
            int i => i,
            string s when double.TryParse(s, NumberStyles.Any, culture, out var parsed) => parsed,
            _ => 0d,
        };

        var format = parameter as string;
        if (string.IsNullOrEmpty(format))
        {
            return hours.ToString("0.00", culture);
        }

        return format.Contains('{') ? string.Format(culture, format, hours) : hours.ToString(format, culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return double.TryParse(value as string, NumberStyles.Any, culture, out var hours) ? hours : 0d;
    }
}
