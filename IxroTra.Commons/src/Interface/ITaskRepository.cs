/*
 * Work order task store with generic and sync operations, read for one work order, for many work
 * orders, or as a count.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ITaskRepository : IRepository<WorkOrderTask>, ISyncableModelRepository<WorkOrderTask>
{
    Task<List<WorkOrderTask>> GetWorkOrderTasks(Guid workOrderId, CancellationToken token = default);
    /// <summary>
    /// Unlike the single-id overload, the multi-id overload requires a token.
    /// </summary>
    Task<List<WorkOrderTask>> GetWorkOrderTasks(IEnumerable<Guid> workOrderIds, CancellationToken token);
    Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default);
    /// <summary>
    /// Returns the work order's tasks that have not yet been billed.
    /// </summary>
    Task<List<WorkOrderTask>> GetUnBilledTasks(Guid workOrderId, CancellationToken cancellationToken = default);
}
