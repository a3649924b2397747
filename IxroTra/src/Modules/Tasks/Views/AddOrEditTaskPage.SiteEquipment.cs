using IxroTra.Strings;

namespace IxroTra.Modules.Tasks.Views;

// Texts of the site/equipment row, from the view model's SiteEquipmentDetail.
public partial class AddOrEditTaskPage
{
    /// <summary>
    /// The caption over the row: Equipment.
    /// </summary>
    private static string GetSiteEquipmentLabel(string siteEquipmentDetail) => TaskLocalization.Equipment;

    /// <summary>
    /// The row itself: the equipment's code and description, or Not selected.
    /// </summary>
    private static string GetSiteEquipmentTitle(string siteEquipmentDetail) =>
        string.IsNullOrEmpty(siteEquipmentDetail) ? TaskLocalization.NotSelected : siteEquipmentDetail;
}
