using System.Globalization;

namespace IxroTra.Converters;

/// <summary>
/// Shows a phone number the way the customer lists show it: ten digits as (555) 123-4567, eleven
/// starting with 1 as 1 (555) 123-4567; anything else as it was given.
/// </summary>
public class CustomerPhoneConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string phone || string.IsNullOrWhiteSpace(phone))
        {
            return string.Empty;
        }

        var digits = new string(phone.Where(char.IsDigit).ToArray());
        return digits.Length switch
        {
            10 => $"({digits[..3]}) {digits[3..6]}-{digits[6..]}",
            11 when digits[0] == '1' => $"1 ({digits[1..4]}) {digits[4..7]}-{digits[7..]}",
            _ => phone.Trim(),
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
