using System.Globalization;
using IxroTra.Commons.Enums;
using IxroTra.Strings;

namespace IxroTra.Converters;

/// <summary>
/// The sort picker's text for a sort option (SortPicker.xaml: the current sort and each choice).
/// </summary>
public class IsCurrentSortOptionConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        SortOption.Priority => IxroTraLocalization.Priority,
        SortOption.SiteName => IxroTraLocalization.SiteName,
        SortOption.WorkOrderNumber => IxroTraLocalization.WorkOrderNumber,
        SortOption.LastWorked => IxroTraLocalization.LastWorked,
        _ => IxroTraLocalization.StartDateTime
    };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>
/// The sort picker's direction arrow for IsDescendingSort.
/// </summary>
public class SortOptionToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? "arrow_down.png" : "arrow_up.png";

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
