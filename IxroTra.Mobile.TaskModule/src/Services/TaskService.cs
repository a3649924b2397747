/*
 * Wraps the task and task item repositories with cancellation handling and bookkeeping for
 * synchronisation. Each method links the caller's token with the service's own Token, so either
 * one can cancel the repository call. Cancellation is swallowed and turned into an empty list,
 * null or a plain return. Writes stamp LastModified in UTC and mark the task before saving it. A
 * delete removes an unsynced task outright but keeps a synced one as a flagged row. Unity injects
 * the repository properties, and they must be set before any call.
 */
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.TaskModule.Services.Interfaces;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;

namespace IxroTra.Mobile.TaskModule.Services
{
    public class TaskService : BaseService, ITaskService
    {
        [Dependency]
        public ITaskRepository TaskRepository { get; set; }
        [Dependency]
        public ITaskItemRepository TaskItemRepository { get; set; }

        public async Task<List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    return await TaskRepository.GetWorkOrderTasks(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // On cancellation the caller gets an empty list, which looks the same as a
                    // work order with no tasks.
                    return new List<WorkOrderTask>();
                }
            }
        }
        public async Task<WorkOrderTask> GetTaskAsync(Guid itemIdentifier, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var workOrderTask = await TaskRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);

                    return workOrderTask;

                }
                catch (OperationCanceledException e)
                {
                    Logger.Log($"Error in fetching task {itemIdentifier} - {e.Message}");
                    // Callers must handle null when the read is cancelled.
                    return null;
                }
            }
        }
        public async Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken cancellationToken = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
            {
                try
                {
                    var taskItems = await TaskItemRepository.GetFlatRateTaskItemsAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
                    // Items are sorted with StringsAsNumbersComparer on the lower-cased TaskCode,
                    // so case is ignored, and every item needs a non-null TaskCode.
                    return taskItems.OrderBy(t => t.TaskCode.ToLower(), new Mobile.Common.Helpers.StringsAsNumbersComparer()).ToList();
                }
                catch (OperationCanceledException)
                {
                    return new List<TaskItem>();
                }
            }
        }
        public async Task DeleteTask(WorkOrderTask task, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    WorkOrderTask existing_task = await TaskRepository.Read(task.Id, token);
                    // A task stored but never synced is deleted from the database. Any other task
                    // is kept as a soft-deleted row, marked for deletion and stamped with the
                    // current UTC time. That includes a task not found in the database.
                    if (existing_task != null && !existing_task.IsSynced)
                    {
                        await TaskRepository.Delete(task, token);
                    }
                    else if (task != null)
                    {
                        task.MarkForDeletion();

                        task.IsDeleted = true;
                        task.LastModified = DateTime.UtcNow;

                        // Mark this task for deletion and update it in the database.
                        await TaskRepository.Update(task, linkedCts.Token).ConfigureAwait(false);
                    }

                }
                catch (OperationCanceledException e)
                {
                    // Only cancellation is caught here and in the other methods, so other
                    // repository exceptions still reach the caller.
                    Logger.Log("Error in deleting task " + e.Message);
                }
            }
        }
        public async Task UpdateTask(WorkOrderTask task, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {

                    // A null task is ignored without any error.
                    if (task != null)
                    {
                        task.MarkForSending();

                        task.LastModified = DateTime.UtcNow;

                        // Mark this task for sending and update it in the database.
                        await TaskRepository.Update(task, linkedCts.Token).ConfigureAwait(false);
                    }

                }
                catch (OperationCanceledException e)
                {
                    Logger.Log("Error in updating task " + e.Message);
                }
            }
        }
        public async Task AddTask(WorkOrderTask task, CancellationToken token = default)
        {
            using (CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    if (task != null)
                    {
                        task.MarkForSending();
                        // This works like UpdateTask, except that the marked task is created as a
                        // new row instead of updating an existing one.
                        task.LastModified = DateTime.UtcNow;
                        // Mark this task for sending and create it in the database.
                        await TaskRepository.Create(task, linkedCts.Token).ConfigureAwait(false);
                    }

                }
                catch (OperationCanceledException e)
                {
                    // A cancelled add is logged and nothing is created.
                    Logger.Log("Error in adding task " + e.Message);
                }
            }
        }
    }
}
