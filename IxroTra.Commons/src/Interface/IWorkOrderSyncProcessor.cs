using IxroTra.Models;
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of work orders, and pulls one work order.
/// </summary>
public interface IWorkOrderSyncProcessor : ISyncProcessor<WorkOrder>, IPushRecords, IPullHistoryRecords<WorkOrder>, IPullIndividualRecords<WorkOrder, EntityItemIdentifier>
{
}
