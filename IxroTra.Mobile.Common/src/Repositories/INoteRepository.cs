/*
 * Declares Note storage on IRepository and ISyncableModelRepository, with per-work-order reads and
 * a count, bulk create, delete and upsert over lists, and a query that returns work order Guids
 * rather than notes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface INoteRepository : IRepository<Note>, ISyncableModelRepository<Note>
	{
        Task<List<Note>> GetWorkOrderNotes(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<int> GetNoteCount(Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<List<Note>> GetWorkOrderNotes(IEnumerable<Guid> workOrderIds, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Returns one Note, not a list, for a work order id.
        /// </summary>
        Task<Note> GetWorkCompletedNote(Guid workOrderId, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Reports its outcome as a bool and, unlike the other bulk calls here, needs an explicit
        /// token.
        /// </summary>
        Task<bool> CreateAllNotes(List<Note> items, CancellationToken token);
        /// <summary>
        /// Returns an int, while UpsertNotes returns a plain Task.
        /// </summary>
        Task<int> DeleteNotes(List<Note> notes, CancellationToken token = default(CancellationToken));
        Task UpsertNotes(List<Note> items, CancellationToken token = default(CancellationToken));
		Task<List<Guid>> GetWorkOrderGuidsOfNoteYetToSync(CancellationToken token = default(CancellationToken));
	}
}
