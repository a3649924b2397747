/*
 * Gives true only when the converter parameter is a Label whose Text equals the bound value's
 * string form; every other case gives false, so the result can drive a bool visibility binding.
 */
using System;
using System.Globalization;

namespace IxroTra.Converters;

public class CurrentAssignmentVisibiltyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        
        if (parameter is Label label)
        {
            string section = label.Text;

            // A null value, or one whose string form is empty, never matches, even a Label with
            // empty Text.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                if (value.ToString() == section)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
