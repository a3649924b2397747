/*
 * Formats a bound value as en-US currency text, with negative amounts laid out by negative pattern
 * 2 instead of the culture's own setting; converting back is not supported.
 */
using System;
using System.Globalization;

namespace IxroTra.Converters;

public class CurrencyNegativePatternConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        string format = "{0:C}";
       
        // A new specific culture is built on each call, so the pattern change below affects only
        // this format call and no shared culture.
        CultureInfo us = CultureInfo.CreateSpecificCulture("en-US");
        us.NumberFormat.CurrencyNegativePattern = 2;

        return string.Format(us, format, value);

    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
