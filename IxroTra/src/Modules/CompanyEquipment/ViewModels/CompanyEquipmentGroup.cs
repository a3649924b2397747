/*
 * Turns one group of labor records that share a key into the source for one row. The key becomes
 * Description, the records are copied into CompanyEquipmentsList, and the first record supplies
 * the item code and description.
 */
using System.Collections.ObjectModel;
using IxroTra.Models;

namespace IxroTra.Modules.CompanyEquipment.ViewModels;

public class CompanyEquipmentGroup : ObservableCollection<Labor>
{
    public string Description { get; set; } = null!;

    public string? ItemCode { get; set; }

    public string? ItemDescription { get; set; }

    public ObservableCollection<Labor> CompanyEquipmentsList;

    public CompanyEquipmentGroup()
    {
        
    }

    public CompanyEquipmentGroup(IGrouping<string, Labor> companyEquipmentGroup)
    {
        Description = companyEquipmentGroup.Key;
        CompanyEquipmentsList = new ObservableCollection<Labor>(companyEquipmentGroup.ToList());

        // For an empty group, ItemCode and ItemDescription stay null; otherwise only the first
        // record is read to fill them.
        if (CompanyEquipmentsList.Count > 0)
        {
            ItemCode = CompanyEquipmentsList[0].CompanyEquipmentItemCode;
            ItemDescription = CompanyEquipmentsList[0].CompanyEquipmentItem?.Description;
        }
    }
}
