/*
 * Site data groups a sync can name, numbered implicitly from 0 (SiteEquipment) to 12
 * (ServiceContract). This makes SiteEquipment the default value. Most of the later names are
 * aliases with the same value as one of those members.
 */
namespace IxroTra.Commons.Enums;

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
    SiteContacts,
    Forms,
    ServiceContract,
    // Names the callers use: other names of the members above, then new members.
    SiteEquipmentSync = SiteEquipment,
    HistoryBySiteIdGroupSync = History,
    SiteContactBySiteIdGroupSync = SiteContacts,
    FormPacketBySiteIdGroupSync = Forms,
    SiteServiceContractGroupSync = ServiceContract,
    SiteEquipments = SiteEquipment,
    WorkOrderHistory = History,
    EntireHistory = History,
    WorkOrders = History,
    Documents = HistoryDocuments,
    History_Documents_Attached = HistoryDocuments,
    MaterialHistory = HistoryMaterial,
    Materials = HistoryMaterial,
    OtherCharges = HistoryOtherCharges,
    Notes = HistoryNote,
    PurchaseOrders = HistoryPurchaseOrder,
    Tasks = HistoryTasks,
    CustomItems = HistoryCustomItems,
    CustomItemSyncComplete = HistoryCustomItems,
    SiteContact = SiteContacts,
    Form = Forms,
    SiteServiceContract = ServiceContract,
    /// <summary>
    /// An implicit value is one more than the member before it, here SiteServiceContract (12). That
    /// makes AgreementAssets 13 and SingleTaskDataPull 14. Inserting a member above them shifts
    /// both values.
    /// </summary>
    AgreementAssets,
    SingleTaskDataPull,
}
