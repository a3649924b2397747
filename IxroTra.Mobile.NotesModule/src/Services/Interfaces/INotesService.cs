/*
 * Declares the notes data operations used by the module: list a work order's notes, read one note
 * by id, and save an edited note.
 */
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.NotesModule.Services.Interfaces
{
    public interface INotesService
    {
        Task<List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken token = default);

        Task<Note> GetNoteAsync(Guid noteId, CancellationToken cancellationToken = default);

        Task UpdateNoteAsync(Note updatedNote, CancellationToken token = default);
    }
}
