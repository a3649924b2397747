// Stand-in for CommunityToolkit.Maui's InvertedBoolConverter (the package is not served): true to false
// and false to true, both ways.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public partial class InvertedBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Invert(value);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Invert(value);

    private static object Invert(object value) => value is bool b
        ? !b
        : throw new ArgumentException($"{nameof(InvertedBoolConverter)} expects a bool, not {value?.GetType().Name ?? "null"}.", nameof(value));
}
