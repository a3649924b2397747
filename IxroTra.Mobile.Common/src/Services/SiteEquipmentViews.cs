namespace IxroTra.Mobile.Common.Services
{
  /// <summary>
  /// Struct containing Backend view names pertaining to SiteEquipment
  /// </summary>
  public struct SiteEquipmentViews
  {
    /// <summary>
    /// View Name used for the ViewSiteEquipmentPage.
    /// </summary>
    public const string ViewSiteEquipmentPage = "ViewSiteEquipmentPage";
  }
}
