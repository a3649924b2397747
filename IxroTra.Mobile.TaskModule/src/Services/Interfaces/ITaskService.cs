/*
 * Defines the task operations for a work order. It can list a work order's tasks, read one task by
 * identifier, and add, update and delete tasks. It also fetches flat rate task items for a company
 * code. Every method takes an optional cancellation token.
 */
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.TaskModule.Services.Interfaces
{
    public interface ITaskService
    {
        Task<List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default);
        Task DeleteTask(WorkOrderTask task, CancellationToken token = default);
        Task<WorkOrderTask> GetTaskAsync(Guid itemIdentifier, CancellationToken token = default);
        Task UpdateTask(WorkOrderTask task, CancellationToken token = default);
        Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken cancellationToken = default);
        Task AddTask(WorkOrderTask task, CancellationToken token = default);
    }
}
