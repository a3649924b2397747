/*
 * Turns a DateFilter into a label: the from-date alone, or "from - to" when the two dates fall on
 * different days, both in the localized basic date format; any other value gives an empty string.
 */
using IxroTra.Models;
using IxroTra.Strings;
using System;
using System.Globalization;

namespace IxroTra.Converters;
internal class DateFilterToDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        string date = string.Empty;

        if (value is DateFilter filter)
        {
            date = filter.FromDate.ToString(IxroTraLocalization.BasicDateFormat);

            // Only the date parts are compared, so a range that starts and ends on the same day at
            // different times still shows a single date.
            if (filter.ToDate.Date != filter.FromDate.Date)
            {
                date = $"{date} - {filter.ToDate.ToString(IxroTraLocalization.BasicDateFormat)}";
            }
        }

        return date;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
