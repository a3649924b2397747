using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls, pushes and pulls history of work order tasks.
/// </summary>
public interface ITaskSyncProcessor : ISyncProcessor<WorkOrderTask>, IPushRecords, IPullHistoryRecords<WorkOrderTask>
{
}
