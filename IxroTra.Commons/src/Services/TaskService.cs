/*
 * Reads and writes WorkOrderTask records through the task repository, and reads flat-rate TaskItem
 * records through the task item repository. Every method links the caller's token with the base
 * service's Token. Reads turn cancellation into an empty list or null. The add, update and delete
 * paths set state flags and LastModified before persisting; if cancelled, they only log the
 * message, so the caller is not told that the write did not finish.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;
using Viewpoint.Mobile.MAUI.Storage;

namespace IxroTra.Commons.Services;

public class TaskService : BaseService, ITaskService
{
    
    public ITaskRepository TaskRepository { get; }
    public ITaskItemRepository TaskItemRepository { get; }
    
    public TaskService(ITaskRepository taskRepository, ITaskItemRepository taskItemRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
    {
        TaskRepository = taskRepository;
        TaskItemRepository = taskItemRepository;
    }

    public async Task<List<WorkOrderTask>> GetTasksAsync(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
        try
        {
            return await TaskRepository.GetWorkOrderTasks(workOrderId, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return new List<WorkOrderTask>();
        }
    }
    
    public async Task<WorkOrderTask> GetTaskAsync(Guid itemIdentifier, CancellationToken token = new CancellationToken())
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            return await TaskRepository.Read(itemIdentifier, linkedCts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException ex)
        {
            // Unlike the other reads, cancellation here is logged and returns null, so callers
            // must null-check the result.
            _logger.Log($"Error in fetching task {itemIdentifier} - {ex.Message}");
            return null;
        }
    }

    public async Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
        try
        {
            var taskList= await TaskItemRepository.GetFlatRateTaskItemsAsync(companyCode, linkedCts.Token).ConfigureAwait(false);
            // ToList runs the sort inside the try. TaskCode is lower-cased first, so codes that
            // differ only in case, such as "A10" and "a10", reach the comparer as the same string.
            return taskList.OrderBy(t=>t.TaskCode.ToLower(),new StringsAsNumbersComparer()).ToList();
        }
        catch (OperationCanceledException)
        {
            return new List<TaskItem>();
        }
        
    }
    public async Task DeleteTask(WorkOrderTask task, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try{
            // The stored copy, not the passed-in task, decides which path is taken. This read uses
            // the caller's token directly rather than the linked one.
            WorkOrderTask existingTask = await TaskRepository.Read(task.Id,token);
            // A task that exists locally and has never been synced is removed outright. A task
            // that is missing or already synced falls through to the soft-delete branch.
            if (existingTask != null && !existingTask.IsSynced)
            {
                await TaskRepository.Delete(task, token);

            }
            else if (task != null)
            {
                // Soft delete: the task stays in the repository, flagged by MarkForDeletion and
                // IsDeleted with LastModified in UTC, and is saved through Update.
                task.MarkForDeletion();
                task.IsDeleted = true;
                task.LastModified = DateTime.UtcNow;
                await TaskRepository.Update(task, linkedCts.Token).ConfigureAwait(false);
            }
        }catch(OperationCanceledException ex){
            _logger.Log($"Error in deleting task {ex.Message}");
        }
    }
    
    public async Task UpdateTask(WorkOrderTask task, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try{
            // A null task is ignored without any error.
            if (task != null)
            {
                // MarkForSending and the UTC timestamp are set before Update so that the saved row
                // carries them.
                task.MarkForSending();
                task.LastModified = DateTime.UtcNow;
                await TaskRepository.Update(task, linkedCts.Token).ConfigureAwait(false);
            }
        }catch(OperationCanceledException ex){
            _logger.Log($"Error in updating task {ex.Message}");
        }
    }

    public async Task AddTask(WorkOrderTask task, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);
        try{
            if (task != null)
            {
                // As in UpdateTask, the task is flagged and stamped before Create, and a null task
                // is skipped silently.
                task.MarkForSending();
                task.LastModified = DateTime.UtcNow;
                await TaskRepository.Create(task, linkedCts.Token).ConfigureAwait(false);
            }
        }catch(OperationCanceledException ex){
            _logger.Log($"Error in adding task {ex.Message}");
        }
    }
}
