/*
 * Holds one site equipment row's code, description and location, copied from the entity at
 * construction. The entity itself is kept so the list can return it after opening its detail, and
 * Dispose drops that reference.
 */
using IxroTra.Models;

namespace IxroTra.Modules.SiteEquipments.ViewModels;

/// <summary>
/// One row of the site equipment list (SiteEquipmentListItemCell).
/// </summary>
public partial class SiteEquipmentListItemCellViewModel : ObservableObject, IDisposable
{
    [ObservableProperty]
    public Guid siteEquipmentId;

    [ObservableProperty]
    public string itemCode;

    [ObservableProperty]
    public string itemDescription;

    [ObservableProperty]
    public string location;

    [ObservableProperty]
    public SiteEquipment siteEquipment;

    public SiteEquipmentListItemCellViewModel(SiteEquipment item)
    {
        SiteEquipment = item;
        // The id is what the list view model matches rows to entities by.
        SiteEquipmentId = item.Id;
        ItemCode = item.SiteEquipmentCode;
        ItemDescription = item.Description;
        Location = item.Location;
    }

    public void Dispose()
    {
        SiteEquipment = null;
    }
}
