/*
 * Syncable store of task items per company code, with an upsert for remote items and a separate
 * flat-rate read.
 */
using IxroTra.Models;
using IxroTra.Models.Interfaces;

namespace IxroTra.Commons.Interface;

public interface ITaskItemRepository : ISyncableModelRepository<TaskItem>
{
    Task<List<TaskItem>> GetAllTaskItemsAsync(string companyCode, CancellationToken token = default);
    Task UpsertTaskItems(IEnumerable<TaskItem> remoteTaskItems, CancellationToken token = default);
    Task<List<TaskItem>> GetFlatRateTaskItemsAsync(string companyCode, CancellationToken token = default);
} 
