// Stand-in for CommunityToolkit.Maui's TextCaseConverter (the package is not served): shows a text in
// upper case, lower case, or with its first letter in upper case.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public enum TextCaseType
{
    None,
    Upper,
    Lower,
    FirstUpperRestLower,
}

public partial class TextCaseConverter : IValueConverter
{
    public TextCaseType Type { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string text)
            return value;
        var type = parameter is TextCaseType t ? t : Type;
        return type switch
        {
            TextCaseType.Upper => text.ToUpper(culture ?? CultureInfo.CurrentCulture),
            TextCaseType.Lower => text.ToLower(culture ?? CultureInfo.CurrentCulture),
            TextCaseType.FirstUpperRestLower when text.Length > 0 =>
                char.ToUpper(text[0], culture ?? CultureInfo.CurrentCulture) + text.Substring(1).ToLower(culture ?? CultureInfo.CurrentCulture),
            _ => text,
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        throw new NotSupportedException($"{nameof(TextCaseConverter)} converts one way only.");
}
