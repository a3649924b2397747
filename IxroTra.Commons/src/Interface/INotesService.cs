/*
 * Service access to notes: fetch one by id, list the notes of a work order, and save an updated
 * note.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface INotesService
{
    Task<Note> GetNoteAsync(Guid noteId, CancellationToken cancellationToken = default);
    Task<List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken token = default);
    Task UpdateNoteAsync(Note updatedNote, CancellationToken token = default);
}
