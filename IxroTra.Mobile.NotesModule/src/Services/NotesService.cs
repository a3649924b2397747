/*
 * Implements INotesService on top of an injected note repository. Each call links the caller's
 * token with the service's own Token, so cancelling either one stops the work. A cancellation is
 * caught instead of thrown: reads return an empty list or null, and an update just ends.
 */
using IxroTra.Mobile.NotesModule.Services.Interfaces;
using Unity.Attributes;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services;

namespace IxroTra.Mobile.NotesModule.Services
{
    public class NotesService: BaseService,INotesService
    {
        /// <summary>
        /// Unity fills this property after construction, so it is null until injection has run.
        /// </summary>
        [Dependency]
        public INoteRepository NoteRepository { get; set; }

        public async Task<List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken cancellationToken = default)
		{
		    // Disposing the linked source at the end of the using block detaches it from both
		    // parent tokens.
		    using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
                try
                {
                    return await NoteRepository.GetWorkOrderNotes(workOrderId, linkedCts.Token).ConfigureAwait(false);
                }
                catch(OperationCanceledException)
                {
                    // Callers cannot tell a cancelled load from a work order that has no notes,
                    // because both give an empty list.
                    return new List<Note>();
                }
                
        }

        public async Task<Note> GetNoteAsync(Guid noteId, CancellationToken cancellationToken = default)
		{
		    using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token))
                try
                {
                    return await NoteRepository.Read(noteId, linkedCts.Token).ConfigureAwait(false);
                }
                catch(OperationCanceledException)
                {
                    // A null result can mean either that the read was cancelled or whatever the
                    // repository returns for an unknown id.
                    return null;
                }
                
        }

        public async Task UpdateNoteAsync(Note updatedNote, CancellationToken cancellationToken = default)
        {
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken,Token))
                try
                {
                    // The note is flagged for sending and stamped with the current UTC time before
                    // it is stored, so the saved copy carries both changes.
                    updatedNote.MarkForSending();
                    updatedNote.LastModified = DateTime.UtcNow;
                    await NoteRepository.Update(updatedNote, cancellationToken);
                }
                catch(OperationCanceledException)
                {
                    
                }
        }
    }
}
