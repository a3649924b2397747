using System.Globalization;

namespace IxroTra.Converters;

/// <summary>
/// true becomes false and false becomes true, both ways; a non-bool value counts as false.
/// </summary>
public class BooleanNegatedConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => !(value is bool b && b);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => !(value is bool b && b);
}

/// <summary>
/// Visibility follows the bool as it is; a non-bool value hides.
/// </summary>
public class BooleanToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool b && b;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool b && b;
}

/// <summary>
/// Shows a bool as the localized "Yes" or "No".
/// </summary>
public class BooleanToYesNoConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is bool b && b ? Strings.DocsImagesLocalization.Yes : Strings.DocsImagesLocalization.No;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => Equals(value, Strings.DocsImagesLocalization.Yes);
}

/// <summary>
/// True for a non-empty string (false when Negated); used to show a view only when its text has
/// content.
/// </summary>
public class StringNullOrEmptyToBooleanConverter : IValueConverter
{
    public bool Negated { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var hasText = !string.IsNullOrEmpty(value as string);
        return Negated ? !hasText : hasText;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}

/// <summary>
/// An image name becomes the image source shown in a list row; no name gives no image.
/// </summary>
public class ListItemImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is string name && !string.IsNullOrEmpty(name) ? ImageSource.FromFile(name) : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
