using System.Globalization;
namespace IxroTra.Converters;
/// <summary>
/// Highlights the selected flyout entry with the app resource "BritetecBlueLight", and uses
/// Transparent when that key is missing.
/// </summary>
public class ShellFlyoutMenuSelectionConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The cast throws if the binding supplies null or a non-bool value.
        if ((bool)value)
        {
            if (Application.Current!.Resources.TryGetValue("BritetecBlueLight", out var color))
                return color;
            else
                return Colors.Transparent;
        }
        else
            return Colors.Transparent;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
