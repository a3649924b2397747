namespace IxroTra.Commons.Enums;

/// <summary>
/// Keys for stages of work order sync.
/// </summary>
public enum WorkOrderSyncKey
{
    None = 0,
    WorkOrders = 1,
    Labor = 2,
    WorkOrderCoreData = 3,
    Note = 4,
    DocsImages = 5,
    Materials = 6,
    PurchaseOrders = 7,
    OtherCharges = 8,
    CompanyEquipment = 9,
    CustomItem = 10,
    Task = 11,
    Payment = 12
}
