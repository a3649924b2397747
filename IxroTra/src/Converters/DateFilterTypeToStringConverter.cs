/*
 * Maps a DateFilterType to a localized caption, Daily to the TodaysWork string and ByRange to the
 * AllOpenWorkOrders string; null gives an empty string.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Helpers;
using IxroTra.Models.Enums;
using IxroTra.Strings;
using System;
using System.Globalization;

namespace IxroTra.Converters;

public class DateFilterTypeToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        string filter = string.Empty;

        if (value != null)
        {
            // The cast unboxes the value, so a non-null value must be a boxed DateFilterType or
            // its underlying type; enum members with no case here leave the result empty.
            switch ((DateFilterType)value)
            {
                case DateFilterType.Daily:
                    filter = IxroTraLocalization.TodaysWork;
                    break;
                case DateFilterType.ByRange:
                    filter = IxroTraLocalization.AllOpenWorkOrders;
                    break;
            }
        }

        return filter;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
