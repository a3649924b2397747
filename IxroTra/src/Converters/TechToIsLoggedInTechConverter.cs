/*
 * Binding converter that reports whether a bound value's string form equals the technician code
 * carried in a Label parameter's Text; conversion back is unsupported.
 */
using System.Globalization;

namespace IxroTra.Converters;
public class TechToIsLoggedInTechConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null or empty value, a parameter that is not a Label, or null Label text all give
        // false.
        if (parameter is Label && ((Label)parameter).Text is string technicianCode && (value != null && !string.IsNullOrEmpty(value.ToString()) && value.ToString() == technicianCode))
            return true;

        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
