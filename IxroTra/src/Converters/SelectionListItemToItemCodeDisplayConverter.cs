/*
 * Binding converter that turns a selection-list item into the code text shown for it. It tests the
 * item's runtime type in a fixed order and reads that type's code property. Phase items also need
 * a Label passed as the converter parameter to choose which of their two codes to show. Conversion
 * back is not supported.
 */
using IxroTra.Commons.Extensions;
using IxroTra.Models;
using IxroTra.SelectionLists.ViewModels;
using System.Globalization;

namespace IxroTra.Converters;
public class SelectionListItemToItemCodeDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
            return null!;

        // The type checks run in sequence, so an object matching more than one branch takes the
        // first match.
        if (value is BillingCode)
            return ((BillingCode)value).RateCode;
        else if (value is Vendor)
            return ((Vendor)value).VendorCode;
        else if (value is PayType)
            return ((PayType)value).PayTypeCode;
        else if (value is TechnicianDetail)
            return ((TechnicianDetail)value).TechnicianCode;
        else if (value is Technician)
            return ((Technician)value).TechnicianCode;
        else if (value is Phase)
        {
            // A Phase gives text only when the parameter is a Label whose Text equals the type
            // name of SelectionListSettingsCostType or SelectionListSettingsPhaseCode; any other
            // parameter falls through to the null return.
            if (parameter is Label && !string.IsNullOrEmpty(((Label)parameter).Text)
                && ((((Label)parameter).Text == typeof(SelectionListSettingsCostType).Name) || (((Label)parameter).Text == typeof(SelectionListSettingsPhaseCode).Name)))
            {
                // For example, Label text equal to SelectionListSettingsCostType's type name
                // selects CostTypeCode, while the other accepted name selects PhaseCode.
                var property = ((Label)parameter).Text == typeof(SelectionListSettingsCostType).Name ? nameof(Phase.CostTypeCode) : nameof(Phase.PhaseCode);
                switch (property)
                {
                    case nameof(Phase.PhaseCode):
                        return ((Phase)value).PhaseCode;

                    case nameof(Phase.CostTypeCode):
                        return ((Phase)value).CostTypeCode;
                }
            }
        }
        else if (value is TaskItem)
            return ((TaskItem)value).TaskCode;
        else if (value is SiteEquipmentType)
            return ((SiteEquipmentType)value).SystemType;
        else if (value is SiteServiceContract)
            return ((SiteServiceContract)value).ServiceContractCode;

        // Unrecognized types and Phase items without a matching Label end here; the null-forgiving
        // operator lets null pass through the non-nullable return type.
        return null!;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
