using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of purchase orders.
/// </summary>
public interface IPurchaseOrderSyncProcessor : ISyncProcessor<PurchaseOrder>, IPushRecords, IPullHistoryRecords<PurchaseOrder>
{
}
