using System.Globalization;

namespace IxroTra.Converters;

public class StringValueToBooleanConverter : IValueConverter
{
    /// <summary>
    /// This is the string value that if the value converted
    /// is equal to, this converter returns TRUE.
    /// </summary>
    public string TrueString { get; set; }
    /// <summary>
    /// This is the string value that if the value converted
    /// is NOT equal to, this converter returns TRUE (this is used for ConvertBack).
    /// </summary>
    public string FalseString { get; set; }

    /// <summary>
    /// Our object Convert method.
    /// This checks to see if the value supplied is
    /// the same as our TrueString value.  If it is, this
    /// converter returns TRUE.
    /// </summary>
    /// <param name="value">An Objet that holds our value</param>
    /// <param name="targetType">targetType</param>
    /// <param name="parameter">parameter</param>
    /// <param name="culture">culture</param>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null value never matches a non-null TrueString, but when both are null the result is
        // true.
        var result = TrueString == value?.ToString();

        return result;
    }

    /// <summary>
    /// If the value supplied is true, this will
    /// return the value of the TrueString property.  If
    /// the value is false, this will return the value
    /// of the FalseString property.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // ConvertBack returns FalseString for false, so FalseString is only read when converting
        // back.
        var chkValue = (bool)value;

        // The cast throws if the target pushes back a null or non-bool value.
        if (!chkValue)
            return FalseString!;

        return TrueString!;
    }
}
