namespace IxroTra.Commons.Enums;

// This identifies started and ended sync states
public enum SyncKey
{
    /// <summary>
    /// Values are explicit, so add new keys at the end.
    /// </summary>
    None = 0,
    Companies = 1,
    Status = 2,
    Customer = 3,
    Profile = 4,
    PayType = 5,
    BillingCode = 6,
    Enterprises = 7,
    PayPeriod = 8,
    Timekeeping = 9,
    Technician = 10,
    PhaseCostType = 11,
    Version = 12,
    Warehouse = 13,
    Vendor = 14,
    WorkOrderTypes = 15,
    OtherChargeItems = 16,
    Sites = 17,
    SiteEquipmentType = 18,    
    CompanyEquipmentItems = 19,
    CustomItemTemplates = 20,
    TaskItems = 21,
    SiteContacts = 22,
    WarehouseItem = 23,
    MaterialMarkup = 24,
    Forms = 25,
    /// <summary>
    /// This is the highest value, so the next new key takes 27.
    /// </summary>
    SiteEquipmentMake = 26
}
