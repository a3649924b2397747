/*
 * Formats a bound DateTimeOffset or DateTime as upper-case text, using the converter parameter as
 * the format string when it is a string and the Format constant otherwise; any other value gives
 * an empty string.
 */
using System;
using System.Globalization;

namespace IxroTra.Converters;

public class DateTimeFormatConverter : IValueConverter
{

	/// <summary>
	/// Default layout: full weekday name, abbreviated month, two-digit day and four-digit year,
	/// upper-cased by the callers below.
	/// </summary>
	public const string Format = "dddd, MMM dd, yyyy";

	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
        if(value is	DateTimeOffset offset)
        {
            string dateFormat = parameter as string;
            if(dateFormat != null)
            {
                // ToString(string) and ToUpper both use the thread's current culture, not the
                // culture argument, so day and month names follow the current culture.
                return offset.ToString(dateFormat).ToUpper();
            }
            else
            {
                return offset.ToString(Format).ToUpper() ?? "";
            }
                   
        }
        else if (value is DateTime date)
        {
            string dateFormat = parameter as string;

            if (dateFormat != null)
            {
                return date.ToString(dateFormat).ToUpper();
            }
            else
            {
                return date.ToString(Format).ToUpper() ?? "";
            }

        }
        return string.Empty;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
