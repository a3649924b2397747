using IxroTra.Models;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Pulls the task items (task templates) work order tasks are made from.
/// </summary>
public interface ITaskItemSyncProcessor : ISyncProcessor<TaskItem>
{
}
