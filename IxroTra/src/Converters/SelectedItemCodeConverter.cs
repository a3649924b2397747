/*
 * Produces a parenthesized code suffix with a leading space for a selected list item, reading the
 * code property that fits the item's runtime type. The type checks run in order and the first
 * match wins. Null gives an empty string, while an unmatched type, or a Phase without a qualifying
 * Label parameter, gives null.
 */
using IxroTra.Models;
using IxroTra.SelectionLists.ViewModels;
using System;
using System.Globalization;

namespace IxroTra.Converters;

public class SelectedItemCodeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return string.Empty;
        }

        if (value is BillingCode billingCode)
        {
            return $" ({billingCode.RateCode})";
        }

        if (value is Vendor vendor)
        {
            return $" ({vendor.VendorCode})";
        }

        if (value is PayType payType)
        {
            return $" ({payType.PayTypeCode})";
        }

        // TechnicianDetail is tested before Technician; if one type derives from the other, this
        // order decides which branch handles the item.
        if (value is TechnicianDetail technicianDetail)
        {
            return $" ({technicianDetail.TechnicianCode})";
        }

        if (value is Technician technician)
        {
            return $" ({technician.TechnicianCode})";
        }

        if (value is Phase phase)
        {
            // A Phase carries two codes, so the Label parameter's Text picks one; any other Text,
            // or a non-Label parameter, falls through to the remaining checks.
            if (parameter is Label label)
            {
                if (label.Text == nameof(SelectionListSettingsCostType) || label.Text == nameof(SelectionListSettingsPhaseCode))
                {
                    // Text equal to the name SelectionListSettingsCostType selects CostTypeCode
                    // and the name SelectionListSettingsPhaseCode selects PhaseCode; code only
                    // chooses between the two returns below.
                    string code = label.Text == nameof(SelectionListSettingsCostType) ?
                        "CostTypeCode" : "PhaseCode";
                    if (code == "PhaseCode")
                    {
                        return $" ({phase.PhaseCode})";
                    }
                    else
                    {
                        return $" ({phase.CostTypeCode})";
                    }
                }
            }
        }

        if (value is TaskItem taskItem)
        {
            return $" ({taskItem.TaskCode})";
        }

        if (value is SiteEquipmentType siteEquipmentType)
        {
            return $" ({siteEquipmentType.SystemType})";
        }

        if (value is SiteServiceContract siteServiceContract)
        {
            return $" ({siteServiceContract.ServiceContractCode})";
        }

        // Unhandled types give null, unlike the null-input case above, which gives an empty
        // string.
        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
