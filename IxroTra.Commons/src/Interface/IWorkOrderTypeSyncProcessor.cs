using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls work order types.
/// </summary>
public interface IWorkOrderTypeSyncProcessor : ISyncProcessor<WorkOrderType>
{
}
