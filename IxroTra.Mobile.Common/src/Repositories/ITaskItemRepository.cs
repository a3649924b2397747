/*
 * Declares TaskItem storage that extends ISyncableModelRepository alone, with two list reads by
 * company code and a bulk upsert.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
  public interface ITaskItemRepository : ISyncableModelRepository<TaskItem>
  {
    Task<List<TaskItem>> GetAllTaskItemsAsync(string companyCode, CancellationToken token = default(CancellationToken));
    Task UpsertTaskItems(IEnumerable<TaskItem> remoteTaskItems, CancellationToken token = default(CancellationToken));
    /// <summary>
    /// Spells out System.Threading.Tasks.Task, the same type the other members reach through the
    /// using directive.
    /// </summary>
    System.Threading.Tasks.Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken token = default(CancellationToken));
  }
}
