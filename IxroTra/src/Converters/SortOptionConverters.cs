using IxroTra.Commons.Enums;
using IxroTra.Strings;
using System;
using System.Globalization;

namespace IxroTra.Converters;

/// <summary>
/// The name the sort picker shows for a sort option.
/// </summary>
public class IsCurrentSortOptionConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        SortOption.StartDateTime => IxroTraLocalization.StartDateTime,
        SortOption.Priority => IxroTraLocalization.Priority,
        SortOption.SiteName => IxroTraLocalization.SiteName,
        SortOption.WorkOrderNumber => IxroTraLocalization.WorkOrderNumber,
        SortOption.LastWorked => IxroTraLocalization.LastWorked,
        _ => string.Empty
    };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}

/// <summary>
/// The sort picker's direction arrow: down while the sort is descending, up while ascending.
/// </summary>
public class SortOptionToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool descending && descending ? "caret_down.png" : "caret_up.png";

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
