/*
 * Sync keys label which slice of data a sync pass targets for each area: daily logs, drawings,
 * issues, projects, RFIs, submittals, sites, work orders and shared reference data. FailedSyncKey
 * records why a pass failed, and TelemetryEvents holds string names for telemetry events. Every
 * key enum except SiteSyncKey starts with None, so its default value means no key.
 */
namespace IxroTra.Mobile.Common.Events
{
    public enum DailyLogSyncKey
    {
        None,
        DailyLogs,
        CoreData,
        Attachments,
        WorkLogs,
        ActivityLogs,
        EquipmentLogs,
        Notes,
        CallLogs,
        Weather,
        CapturedWeather,
        CapturedWeatherSummary,
        Settings,
    }
    public enum DocsImagesSyncKey
    {
        None,
        DocsImages,
    }

    public enum DrawingSyncKey
    {
        None,
        Drawings,
        CoreData,
        Versions,
        VersionsAll,
        Disciplines,
        Sets,
        Revisions,
        Blobs
    }

    /// <summary>
    /// Members up to SyncDelayNotMet take implicit values 0 to 6, and the rest carry HTTP status
    /// codes. Casting a status int therefore lands on a named member only for 400, 409, 410, 412,
    /// 413, 504 and 526. For example, (FailedSyncKey)404 is an unnamed value, not NotFound, which
    /// is 2.
    /// </summary>
    public enum FailedSyncKey
    {
        None,
        Offline,
        NotFound,
        UnAuthorized,
        Forbidden,
        ErrorOccured,
        SyncDelayNotMet,
        BadRequest = 400,
        Conflict = 409,
        Gone = 410,
        PreconditionFailed = 412,
        GatewayTimedout = 504,
        UpgradeRequired = 526,
        RequestEntityTooLarge = 413,
    }
    public enum FileSyncKey
    {
        None,
        Completed,
        Failed,
    }
    public enum IssueSyncKey
    {
        None,
        IssueList,
        CoreData,
        RelatedRecords,
        Comments
    }
    /// <summary>
    /// Only None is defined, so no other value of this type has a name.
    /// </summary>
    public enum MetaDataSyncKey
    {
        None,
    }
    public enum NavigationGridItemsSyncKey
    {
        None,
        RootData,
        Contents,
        Comments,
        ActivityLogs
    }
    public enum ProjectSyncKey
    {
        None,
        CoreData,
        Contacts,
        Settings,
        SpecSections,
        Equipment,
        Drawings,
        Full,
        IssueSettings,
    }
    public enum RfiSyncKey
    {
        None,
        Rfis,
        CoreData,
        Responses,
        Attachments,
        Comments,
        RelatedRecords,
    }
    /// <summary>
    /// Unlike the other key enums this one has no None, so its default value is SiteEquipment.
    /// </summary>
    public enum SiteSyncKey
    {
        SiteEquipment,
        History,
        HistoryLabor,
        HistoryMaterial,
        HistoryNote,
        HistoryPurchaseOrder,
        HistoryOtherCharges,
        HistoryDocuments,
        HistoryTasks,
        HistoryCustomItems,
        SiteContacts
    }    
    public enum SubmittalSyncKey
    {
        None,
        Submittals,
        CoreData,
        Attachments,
        Comments,
        RelatedRecords,
    }
    public enum SyncKey
    {
        None,
        Companies,
        Status,
        Customer,
        Profile,
        PayType,
        BillingCode,
        Enterprises,
        PayPeriod,
        Timekeeping,
        Technician,
        PhaseCostType,
        Version,
        Warehouse,
        Vendor,
        WorkOrderTypes,
        OtherChargeItems,
        Sites,
        SiteEquipmentType,
        CompanyEquipmentItems,
        CustomItemTemplates,
        TaskItems,
        SiteContacts,
        WarehouseItem,
    }

    /// <summary>
    /// Being const, these strings are copied into each calling assembly at compile time, so
    /// changing a value needs the callers rebuilt.
    /// </summary>
    public struct TelemetryEvents
    {
        public const string BackgroundException = "BackgroundExecption";
        public const string NavigatedTo = "NavigatedTo";
        public const string GetError = "GETError";
        public const string SendRFI = "SendRFI";
        public const string SendAttachments = "SendAttachments";
    }
    public enum WorkOrderSyncKey
    {
        None,
        WorkOrders,
        Labor,
        WorkOrderCoreData,
        Note,
        DocsImages,
        Materials,
        PurchaseOrders,
        OtherCharges,
        CompanyEquipment,
        CustomItem,
        Task,
    }
}
