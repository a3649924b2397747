/*
 * Picks a text color for a bound priority background by matching the background's hex string
 * against a fixed list. Eleven listed codes, and any code not listed, map to ColorsHelper's White
 * entry, while six listed codes map to its Black entry. A value that is not a Color gives
 * Colors.Transparent.
 */
using IxroTra.Helpers;
using System;
using System.Globalization;

namespace IxroTra.Converters;
public class PriorityBgColorToTextColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Color backgroundColor)
        {
            // The switch compares strings exactly and is case-sensitive, so a background hits a
            // case only when ToHexString yields that same text character for character.
            switch (backgroundColor.ToHexString())
            {
                case "#000000":
                    return ColorsHelper.BritetecWhite;
                case "#800000":
                    return ColorsHelper.BritetecWhite;
                case "#000080":
                    return ColorsHelper.BritetecWhite;
                case "#FF0000":
                    return ColorsHelper.BritetecWhite;
                case "#2031AD":
                    return ColorsHelper.BritetecWhite;
                case "#808080":
                    return ColorsHelper.BritetecWhite;
                case "#808000":
                    return ColorsHelper.BritetecWhite;
                case "#008080":
                    return ColorsHelper.BritetecWhite;
                case "#EE82EE":
                    return ColorsHelper.BritetecWhite;
                case "#FFA500":
                    return ColorsHelper.BritetecWhite;
                case "#5B2670":
                    return ColorsHelper.BritetecWhite;
                // The six cases from here down are the only ones that return the Black entry.
                case "#FFFFFF":
                    return ColorsHelper.BritetecBlack;
                case "#00FFFF":
                    return ColorsHelper.BritetecBlack;
                case "#00FF00":
                    return ColorsHelper.BritetecBlack;
                case "#FFFF00":
                    return ColorsHelper.BritetecBlack;
                case "#FFC0CB":
                    return ColorsHelper.BritetecBlack;
                case "#FFD700":
                    return ColorsHelper.BritetecBlack;
                // Any background not listed, including one whose hex text differs only in case or
                // length, gets the same color as the first eleven cases.
                default:
                    return ColorsHelper.BritetecWhite;
            }
        }
        else
        {
            // Transparent rather than null is returned when the binding supplies no Color, for
            // example a null background.
            return Colors.Transparent;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
