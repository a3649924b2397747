/*
 * Service for a work order's tasks that lists, reads, adds, updates and deletes a WorkOrderTask,
 * and also returns the company's flat-rate task items.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ITaskService
{
    Task<List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default);
    Task DeleteTask(WorkOrderTask task, CancellationToken token = default);
    /// <summary>
    /// Looks up one task by its own Guid, while GetTasksAsync takes the work order's Guid.
    /// </summary>
    Task<WorkOrderTask> GetTaskAsync(Guid itemIdentifier, CancellationToken token = default);
    Task UpdateTask(WorkOrderTask task, CancellationToken token = default);
    Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken cancellationToken = default);
    Task AddTask(WorkOrderTask task, CancellationToken token = default);
}
