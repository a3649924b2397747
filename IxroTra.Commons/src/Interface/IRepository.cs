/*
 * Generic storage contract for ModelBase entities that also serves as a sync-model repository.
 * Single-item writes return int results. Generic methods over OfflineModelBase types follow the
 * send lifecycle: pending send, pending delete and send errors, then marking an item failed or
 * sent, deleting by id, or discarding its local changes.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IRepository<TModel> : ISyncableModelRepository<TModel>
    where TModel : ModelBase
{
    Task<int> Create(TModel item, CancellationToken token);
    Task CreateAll(List<TModel> items, CancellationToken token);
    Task<TModel> Read(object id, CancellationToken token = default);
    Task<List<TModel>> ReadAll(CancellationToken token);
    Task<int> Update(TModel item, CancellationToken token);
    Task<int> Upsert(TModel item, CancellationToken token);
    Task UpsertAll(List<TModel> items, CancellationToken token);
    Task<int> Delete(TModel item, CancellationToken token);
    Task DeleteAll(CancellationToken token);
    /// <summary>
    /// Builds a predicate from an item. It is a compiled Func rather than an expression tree, so it
    /// filters objects in memory.
    /// </summary>
    Func<TModel, bool> GetFindQuery(TModel item);
    Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default) where T : OfflineModelBase;
    Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default) where T : OfflineModelBase;
    Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default) where T : OfflineModelBase;
    /// <summary>
    /// A failed send records both a numeric error code and a message against the entity id.
    /// </summary>
    Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default) where T : OfflineModelBase;
    Task UpdateAsSent<T>(Guid id, CancellationToken token = default) where T : OfflineModelBase;
    Task<int> Delete<T>(Guid id, CancellationToken token = default) where T : OfflineModelBase;
    Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default) where T : OfflineModelBase;
}
