namespace IxroTra.Commons.Enums;

/// <summary>
/// Values are implicit from 0, so insert new members only at the end.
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
    SiteContacts,
    Forms,
    ServiceContract
}
