/*
 * Binding converter that renders text in title case using the binding culture's casing rules; null
 * becomes an empty string, and conversion back is unsupported.
 */
using IxroTra.Commons.Extensions;
using System.Globalization;

namespace IxroTra.Converters;
public class TextToTitleCaseConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var convValue = value == null ? string.Empty : (string)value;
        if (!convValue.IsNullOrEmpty())
        {
            var textInfo = culture.TextInfo;
            // Lowering first matters because ToTitleCase leaves all-uppercase words unchanged, so
            // "JOHN SMITH" becomes "John Smith" only after this step.
            convValue = textInfo.ToTitleCase(convValue.ToLower());
        }
        return convValue;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
