namespace IxroTra.Commons.Enums;

/// <summary>
/// Item types are stored and compared as numbers, so existing values must never be renumbered; add
/// new ones at the end.
/// </summary>
public enum EntityItemType
{
    None = 0,
    Enterprise = 1,
    WorkOrder = 2,
    Technician = 3,
    Labor = 4,
    Phase = 5,
    Assignment = 6,
    Status = 7,
    Customer = 8,
    Note = 9,
    Profile = 10,
    PayType = 11,
    Document = 12,
    BillingCode = 13,
    PayPeriod = 14,
    WorkOrderTimekeeping = 15,
    NonWorkOrderTimekeeping = 16,
    Version = 17,
    SignatureBilling = 18,
    PaymentBilling = 19,
    Signature = 20,
    Material = 21,
    Warehouse = 22,
    WarehouseItem = 23,
    Site = 24,
    PurchaseOrder = 25,
    Vendor = 26,
    WorkOrderType = 27,
    OtherCharges = 28,
    OtherChargeItems = 29,
    SiteEquipment = 30,
    History = 31,
    HistoryLabor = 32,
    HistoryMaterial = 33,
    HistoryPurchaseOrders = 34,
    HistoryOtherCharges = 35,
    HistoryDocuments = 36,
    HistoryNotes = 37,
    CompanyEquipmentItem = 38,
    CustomItem = 39,
    HistoryTasks = 40,
    Tasks = 41,
    TaskItems = 42,
    HistoryCustomItems = 43,
    CustomItemTemplate = 44,
    SiteContacts = 45,
    FormTemplate = 46,
    MaterialMarkup = 47,
    Payment = 48,
    StripeAccountStatus = 49,
    SiteEquipmentType = 50,
    SiteEquipmentMake = 51,
    SiteServiceContract = 52,
    MakePayment = 53,
    /// <summary>
    /// This is the highest value, so the next new member takes 55.
    /// </summary>
    StripePaymentStatus = 54
}
