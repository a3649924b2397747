/*
 * Small enumerations shared across the app for attachment kinds, module groupings and names,
 * work-order list sort choices, and touch-gesture phases.
 */
namespace IxroTra.Mobile.Common.Enums
{
    public enum AttachmentType
    {
        Pdf,
        Word,
        Excel,
        Image,
        Other
    }

    public enum ModuleGrouping
    {
        None,
        Home,
        Logs,
        Files,
        WorkOrder
    }

    /// <summary>
    /// None sits at 0 here and in ModuleGrouping, so an unset field of either type reads as None
    /// rather than as a real module.
    /// </summary>
    public enum ModuleName
    {
        None,
        Rfi,
        DailyLog,
        DocumentControl,
        Drawings,
        Submittal,
        Issue,
        WorkOrder,
        Labor,
        DocsImages,
        Note,
        Timekeeping,
        Signature,
        Material,
        Site,
        PurchaseOrder,
        OtherCharges,
        SiteEquipment,
        History,
        CustomItem
    }

    public enum SortOption
    {
        StartDateTime,
        Priority,
        SiteName,
        WorkOrderNumber,
        LastWorked
    }
    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
}
