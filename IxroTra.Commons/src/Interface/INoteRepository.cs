/*
 * Storage contract for work-order notes, with queries over one or many work orders, a count, bulk
 * create, upsert and delete.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface INoteRepository : IRepository<Note>, ISyncableModelRepository<Note>
{
    Task<List<Note>> GetWorkOrderNotes(Guid workOrderId, CancellationToken token = default);
    Task<int> GetNoteCount(Guid workOrderId, CancellationToken token = default);
    Task<List<Note>> GetWorkOrderNotes(IEnumerable<Guid> workOrderIds, CancellationToken token = default);
    Task<Note> GetWorkCompletedNote(Guid workOrderId, CancellationToken token = default);
    Task<bool> CreateAllNotes(List<Note> items, CancellationToken token);
    /// <summary>
    /// Returns an int, unlike the Task-only bulk deletes on the labor and material repositories.
    /// </summary>
    Task<int> DeleteNotes(List<Note> notes, CancellationToken token = default);
    Task UpsertNotes(List<Note> items, CancellationToken token = default);
    /// <summary>
    /// Returns work order ids rather than notes.
    /// </summary>
    Task<List<Guid>> GetWorkOrderGuidsOfNoteYetToSync(CancellationToken token = default);
}
