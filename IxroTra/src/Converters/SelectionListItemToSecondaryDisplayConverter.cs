using System.Globalization;
using IxroTra.Models;
using IxroTra.SelectionLists.ViewModels;

namespace IxroTra.Converters;

/// <summary>
/// The second line of a selection list row: the picked item's description (the phase's cost type
/// description on the cost type list), or null when the item has none.
/// </summary>
public class SelectionListItemToSecondaryDisplayConverter : IValueConverter
{
    // Properties read in this order; the first that exists and has text is shown.
    private static readonly string[] DescriptionProperties =
        { "Description", "ItemDescription", "TaskDescription", "Name", "VendorName", "CustomerName", "TechnicianName", "SiteName" };

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return null;
        }

        if (value is Phase phase && parameter is Label { Text: var listName } && listName == nameof(SelectionListSettingsCostType))
        {
            return phase.CostTypeDescription;
        }

        var type = value.GetType();
        foreach (var name in DescriptionProperties)
        {
            if (type.GetProperty(name)?.GetValue(value) is string text && !string.IsNullOrWhiteSpace(text))
            {
                return text;
            }
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
