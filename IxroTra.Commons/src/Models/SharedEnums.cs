namespace IxroTra.Commons.Models
{
    /// <summary>
    /// Explicit values are set, so keep existing numbers unchanged and append new types.
    /// </summary>
    public enum SyncableEntityType
    {
        Unknown = 0,
        WorkOrder = 1,
        Note = 2,
        Rfi = 3,
        Project = 4,
        Document = 5,
        Labor = 6,
        Signature = 7,
        Material = 8,
        PurchaseOrder = 9,
        OtherCharges = 10,
        SiteEquipment = 11,
        CustomItem = 12,
        /// <summary>
        /// Task here is the entity type for work order tasks, not System.Threading.Tasks.Task.
        /// </summary>
        Task = 13,
    // Names the callers use: other names of the members above, then new members.
    OtherCharge = OtherCharges,
    WorkOrderCustomItem = CustomItem,
    WorkOrderDocument = Document,
    WorkOrderEquipment = SiteEquipment,
    WorkOrderMaterial = Material,
    WorkOrderNote = Note,
    WorkOrderSignature = Signature,
    WorkOrderTask = Task,
    WorkOrderTimeTicket = Labor,
}

    /// <summary>
    /// Explicit values are set; None means no error, and Other covers failures besides size.
    /// </summary>
    public enum MediaErrorCode
    {
        None = 0,
        ExceededSize = 1,
        Other = 2,
    // Names the callers use: other names of the members above, then new members.
    FileOverSizeLimit = ExceededSize,
    FileSize = ExceededSize,
    FileSizeExceeded = ExceededSize,
    MultipleFileUploadError = 3,
    Unknown = Other,
}
}
