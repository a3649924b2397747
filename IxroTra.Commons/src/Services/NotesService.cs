/*
 * Reads notes by id or by work order and saves edited notes, linking the caller's token with the
 * service Token for each repository call. A cancellation is caught without logging and becomes
 * null, an empty list or a silent return.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class NotesService : BaseService, INotesService
    {
        public INoteRepository NoteRepository { get; }

        public NotesService(INoteRepository noteRepository, ISyncManager syncManager, IAppSettingService appSettingService, ILogger logger) : base(syncManager, appSettingService, logger)
        {
            NoteRepository = noteRepository;
        }

        public async Task<Note?> GetNoteAsync(Guid noteId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await NoteRepository.Read(noteId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation gives the same null as a note that does not exist.
                return null;
            }
        }

        public async Task<List<Note>> GetNotesAsync(Guid workOrderId, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                return await NoteRepository.GetWorkOrderNotes(workOrderId, linkedCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancelled lookups return an empty list rather than null.
                return new List<Note>();
            }
        }

        public async Task UpdateNoteAsync(Note updatedNote, CancellationToken cancellationToken = default)
        {
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);
            try
            {
                // The note is marked for sending and given a UTC timestamp before Update, so the
                // stored row shows it as changed.
                updatedNote.MarkForSending();
                updatedNote.LastModified = DateTime.UtcNow;
                // This call receives the caller's token rather than the linked one.
                await NoteRepository.Update(updatedNote, cancellationToken);
            }
            catch (OperationCanceledException)
            {
            }
        }
    }
}
