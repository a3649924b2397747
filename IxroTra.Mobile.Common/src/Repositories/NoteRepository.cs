/*
 * Reads and writes Note rows in a local SQLite database through Entity Framework Core. Each
 * operation resolves a fresh IDatabaseContext from the Unity container and disposes it when done.
 * Readers return untracked data and mostly log failures, returning an empty list or null, but
 * GetNoteCount and GetWorkCompletedNote rethrow. CreateAll and CreateAllNotes insert batches and
 * retry on SQLite primary-key violations. Update and UpsertNotes reconcile each incoming note with
 * a local note of the same category and work order, keeping local text that is pending send or
 * newer. DeleteNotes, CreateAllNotes, Update and UpsertNotes can wrap their work in the inherited
 * _stateTransitionLock, which RequireTransitionLock decides.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
using Unity;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Repository of notes keyed by Guid; besides matching by NoteId, it treats two notes as the
    /// same slot when they share NoteCategory and WorkOrderId, which drives the replace-or-update
    /// logic in Update and UpsertNotes.
    /// </summary>
    public class NoteRepository : BaseRepository<Note, Guid>, INoteRepository
    {
        /// <summary>
        /// SQLite primary result code for a constraint violation; the DbUpdateException handlers
        /// check SqliteErrorCode against it before looking at the extended code.
        /// </summary>
        private const int SqliteConstraint = 19;
        /// <summary>
        /// SQLite extended result code for a primary-key violation; both insert paths treat it as
        /// retryable.
        /// </summary>
        private const int SqliteConstraintPrimaryKey = 1555;
        /// <summary>
        /// SQLite extended result code for a foreign-key violation; both insert paths log it and
        /// never retry it.
        /// </summary>
        private const int SqliteConstraintForeignKey = 787;

        #region Methods

        /// <summary>
        /// Gets the work order notes.
        /// </summary>
        /// <returns>The work order notes.</returns>
        /// <param name="workOrderId">Work order identifier.</param>
        public async Task<List<Note>> GetWorkOrderNotes(Guid workOrderId, CancellationToken token = default)
        {
            // The context lives only for this call, so the returned notes are detached from any
            // live context.
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                // An already-cancelled token throws to the caller because this check sits outside
                // the try, but a cancellation raised inside ToListAsync is caught below and yields
                // an empty list.
                token.ThrowIfCancellationRequested();
                try
                {
                    // Loads every note of the work order together with its WorkOrder navigation;
                    // unlike the overload taking several ids, notes flagged IsDeleted are not
                    // filtered out.
                    List<Note> response = await context.Note
                                                        .AsNoTracking()
                                                        .Include(n => n.WorkOrder)
                                                        .Where(note => note.WorkOrderId == workOrderId)
                                                        .ToListAsync(token);
                    return response;
                }
                catch (Exception e)
                {
                    Logger.Log(string.Format(" Error in fetching workOrderNotes 'workorderId:{0}' \n Message: {1} \n StackTrace:{2}",
                                                      workOrderId, e.Message, e.StackTrace));
                    // Any failure gives the caller an empty list, so an empty result does not
                    // prove that the work order has no notes.
                    return new List<Note>();
                }
            }
        }

        /// <summary>
        /// Gets the work order notes.
        /// </summary>
        /// <returns>The work order notes.</returns>
        /// <param name="workOrderIds">Work order identifier.</param>
        public async Task<List<Note>> GetWorkOrderNotes(IEnumerable<Guid> workOrderIds, CancellationToken token = default)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Contains on the id collection becomes an IN condition on WorkOrderId; notes
                    // flagged IsDeleted are excluded, and an empty id collection returns no rows.
                    List<Note> response = await context.Note
                                                        .AsNoTracking()
                                                        .Include(n => n.WorkOrder)
                                                        .Where(note => workOrderIds.Contains(note.WorkOrderId) && !note.IsDeleted)
                                                        .ToListAsync(token);
                    return response;
                }
                catch (Exception e)
                {
                    // The ids are joined into the log text, so the collection is enumerated again
                    // here.
                    Logger.Log(" Error in fetching workOrderNotes 'WorkOrderIds:" + string.Join(",", workOrderIds) + "' \n Message: " + e.Message + " \n StackTrace:" + e.StackTrace);
                    return new List<Note>();
                }
            }
        }

        /// <summary>
        /// returns the notes count for the given work order id.
        /// </summary>
        /// <returns>Returns the Notes count associated with the given "work Order Id". If no data available returns "0". <see cref="System.Type"/></returns>
        /// <param name="workOrderId">Work order id.</param>
        public async Task<int> GetNoteCount(Guid workOrderId, CancellationToken token = default)
        {
            // Counting happens in two stages: the query fetches only NoteRichText for the work
            // order, and the Count then runs in memory over the loaded strings.
            using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // A note counts only when ParseWorkOrderNotesUsingHtmlAgility returns a
                    // non-empty string for its text; for example, three notes where one text
                    // yields an empty result give 2. Deleted notes are not excluded here.
                    int response = (await dbContext.Note
                                             .Where(x => x.WorkOrderId == workOrderId)
                                             .Select(x => x.NoteRichText)
                                             .ToListAsync(token))
                                             .Count(t => !string.IsNullOrEmpty(HtmlAgilityHelper.ParseWorkOrderNotesUsingHtmlAgility(t)));
                    return response;
                }

                catch (Exception e)
                {
                    Logger.Log(string.Format(" Error in fetching workOrderNotesCount 'WorkOrderId:{0}' \n Message: {1} \n StackTrace:{2}",
                                                      workOrderId, e.Message, e.StackTrace));
                    // Unlike the list readers, errors are logged and rethrown, so a 0 returned
                    // here always comes from data, never from a failure.
                    throw;
                }
            }
        }
        /// <summary>
        /// Overrides GetFindQuery method from BaseRepository
        /// A note is matched by its note category and work order.
        /// </summary>
        /// <param name="item">item to find</param>
        /// <returns>lambda expression for re-use when trying to locate local match for item from server</returns>
        public override Func<Note, bool> GetFindQuery(Note item)
        {
            // Returns a compiled delegate, not an expression tree, so passing it to FirstOrDefault
            // on a DbSet (as Update and UpsertNotes do) selects the Enumerable overload and the
            // match runs in memory over the loaded rows.
            return note => note.NoteCategory == item.NoteCategory && note.WorkOrderId == item.WorkOrderId;
        }

        /// <summary>
        /// The find query.
        /// </summary>
        /// <param name="item">Item.</param>
        protected override Expression<Func<Note, bool>> FindQuery(Note item)
        {
            // Expression form of the same category-plus-work-order match, which EF Core can
            // translate to SQL.
            return FindQueryByClientId(item.NoteCategory, item.WorkOrderId);
        }

        /// <summary>
        /// The find query by id.
        /// </summary>
        /// <param name="item">Note id.</param>
        protected override Expression<Func<Note, bool>> FindQueryById(Guid item)
        {
            // Primary-key match supplied to the base repository.
            return note => note.NoteId == item;
        }

        /// <summary>
        /// The find query by client id.
        /// </summary>
        /// <param name="noteCategory">Note category.</param>
        /// <param name="workorderId">Work order</param>
        private Expression<Func<Note, bool>> FindQueryByClientId(string noteCategory, Guid workorderId)
        {
            return note => note.NoteCategory == noteCategory && note.WorkOrderId == workorderId;
        }

        /// <summary>
        /// Returning false makes every WaitAsync and Release branch in this class a no-op; they
        /// only run if a derived class overrides this method to return true.
        /// </summary>
        protected override bool RequireTransitionLock()
        {
            return false;
        }

        /// <summary>
        /// Deletes the notes.
        /// </summary>
        /// <returns>The number of records deleted .</returns>
        public async Task<int> DeleteNotes (List<Note> notes, CancellationToken token = default)
        {
            // Stays 0 when saving fails, so callers get 0 both for an empty list and for an error.
            int result = 0;
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    token.ThrowIfCancellationRequested();
                    // RemoveRange attaches the given notes and marks them Deleted, so this context
                    // does not need to load them first; each row is matched by its primary key.
                    dbContext.Note.RemoveRange(notes);
                    // A single SaveChangesAsync deletes the whole batch and returns the number of
                    // affected rows.
                    result = await dbContext.SaveChangesAsync();
                }
            }
            catch (Exception e)
            {
                // Errors, including cancellation, are logged and swallowed; the inner exception is
                // logged first when present.
                if (e.InnerException != null)
                {
                    Logger.Log("Exception occured - DeleteNotes method in NoteRepository class -> \n" + e.InnerException.Message);
                }
                Logger.Log(e.Message);
            }
            finally
            {
                // Release uses the same RequireTransitionLock check as the wait, so the semaphore
                // is released only when it was taken.
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a collection of items to database context
        /// This code will remove any items that are already in the database
        /// </summary> 
        /// <param name="items">collection of items to add to database </param>
        public override async Task CreateAll(List<Note> items, CancellationToken token)
        {
            // A null list is ignored; otherwise the list passed in is changed by the retry logic
            // below.
            if (items == null) return;

            // Collects the notes that hit a primary-key violation during the current pass; it is
            // emptied before the next pass starts.
            List<Note> itemsToRetry = new List<Note>();
            // Counts retry passes; together with the check below, the loop makes at most four
            // passes: the first one plus three retries.
            int retryCount = 0;
            while (true)
            {
                // Connection sharing is different than async.
                // So we are creating Db connection per retry.
                foreach (Note item in items)
                {
                    // Each note gets its own context, so a failed insert leaves no pending entry
                    // behind to break the next SaveChangesAsync.
                    using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                    {
                        try
                        {
                            // Checks if the cancellation has been requested.
                            // If yes, throws an OperationCanceledException.
                            token.ThrowIfCancellationRequested();
                            // Notes that are deleted but not soft-deleted are skipped and never
                            // stored; soft-deleted notes are still inserted.
                            if (item != null && !item.IsSoftDelete && item.IsDeleted)
                                continue;
                            await dbContext.Note.AddAsync(item);
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                            // Saving per note means that notes saved earlier stay committed even
                            // when a later note fails.
                            await dbContext.SaveChangesAsync();
                        }
                        catch (DbUpdateException e)
                        {
                            if (e.InnerException != null)
                            {
                                if (e.InnerException is SqliteException se)
                                {
                                    // Only SQLite constraint errors are classified; any other
                                    // DbUpdateException is dropped without a log line and its note
                                    // is not retried.
                                    if (se.SqliteErrorCode == SqliteConstraint)
                                    {
                                        switch (se.SqliteExtendedErrorCode)
                                        {
                                            // Primary-key clash: the note is queued and added
                                            // again on the next pass with a fresh context.
                                            case SqliteConstraintPrimaryKey:
                                                {
                                                    Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                                    itemsToRetry.Add(item);
                                                    break;
                                                }
                                            // Foreign-key violation: the note is logged and
                                            // dropped without a retry.
                                            case SqliteConstraintForeignKey:
                                                {
                                                    Logger.Log($"ForeignKey violation {item?.GetType()}");
                                                    break;
                                                }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any other error, including the OperationCanceledException from the
                            // token check, is logged here and the loop moves on to the next note,
                            // so cancellation does not leave this method.
                            if (e.InnerException != null)
                            {
                                Logger.Log("Exception occured at CreateAll method in BaseRepository class. Type = " +
                                                  item?.GetType() + " -> \n" + e.InnerException.Message);
                            }
                            Logger.Log(e.Message);
                        }
                    }
                }

                // Example: with five notes of which two hit a primary-key clash, the list becomes
                // those two and retryCount becomes 1; if the same two keep clashing, passes two to
                // four follow, and after the fourth pass retryCount is already 3, so the loop
                // breaks.
                if (itemsToRetry.Count > 0)
                {
                    // The caller's list is cleared and refilled with the retry set, so after
                    // retries the argument holds only those notes.
                    items.Clear();
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    items.AddRange(itemsToRetry);
                    itemsToRetry.Clear();
                    if (retryCount >= 3)
                        break;

                    retryCount++;
                }
                else
                {
                    // A pass without primary-key clashes ends the method; notes dropped for other
                    // reasons do not cause another pass.
                    return;
                }
            }
            // Reached only after the retry limit; items then holds the notes that still clashed in
            // the last pass.
            Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
        }

        /// <summary>
        /// Adds a collection of items to database context
        /// This code will remove any items that are already in the database
        /// </summary>
        /// <param name="items">collection of items to add to database </param>
        /// <param name="token">Cancellation token</param>
        public async Task<bool> CreateAllNotes(List<Note> items, CancellationToken token)
        {
            // A null list counts as success; otherwise true is returned only after the batch has
            // been saved.
            if (items == null) return true;

            // Set by the primary-key handler and read after the context is disposed, to choose
            // between another attempt and failure.
            bool needsRetry = false;
            int retryCount = 0;
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                List<Note> localNotes;
                // Connection sharing is different than async.
                // So we are creating Db connection per retry.
                while (true)
                {
                    // Rebuilt on every attempt, so each retry sees the rows committed since the
                    // previous attempt.
                    localNotes = new List<Note>();
                    // The context is used as a DbContext so that Set<Note>() and
                    // IgnoreQueryFilters are available.
                    using (DbContext dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                    {
                        try
                        {
                            // Reads every local note into memory, including notes hidden by global
                            // query filters; the list is used only to decide, per NoteId, whether
                            // an incoming note already exists.
                            localNotes = dbContext.Set<Note>().IgnoreQueryFilters().AsNoTracking().ToList();
                            // Checks if the cancellation has been requested.
                            // If yes, throws an OperationCanceledException.
                            token.ThrowIfCancellationRequested();
                            // Notes that are deleted but not soft-deleted are kept out of the
                            // batch.
                            var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();
                            // Exclusion is by NoteId, so any incoming note that shares an id with
                            // a hard-deleted one is also left out.
                            var itemsToInsert = items.Where(c => !itemsToRemove.Any(ci => ci.NoteId == c.NoteId)).ToList();

                            // All remaining notes go into one context and a single
                            // SaveChangesAsync, so the batch is saved as a whole or not at all.
                            await dbContext.Set<Note>().AddRangeAsync(itemsToInsert);
                            // Overrides the Added state set by AddRangeAsync: notes whose NoteId
                            // already exists locally become Modified and turn into UPDATEs, the
                            // rest stay Added, which makes the batch an upsert by id.
                            CustomTrackChangeEntities(dbContext.ChangeTracker.Entries(), localNotes);
                            await dbContext.SaveChangesAsync();
                            // Success leaves the loop, and the method returns true.
                            break;
                        }
                        catch (DbUpdateException e)
                        {
                            if (e.InnerException != null)
                            {
                                if (e.InnerException is SqliteException se)
                                {
                                    if (se.SqliteErrorCode == SqliteConstraint)
                                    {
                                        switch (se.SqliteExtendedErrorCode)
                                        {
                                            // A primary-key clash marks the whole batch for
                                            // another attempt with a new context and freshly
                                            // loaded local notes.
                                            case SqliteConstraintPrimaryKey:
                                                {
                                                    Logger.Log($"Unique constraint failure adding item to retry Notes");
                                                    needsRetry = true;
                                                    break;
                                                }
                                            // Foreign-key violations fail the whole call at once,
                                            // without a retry.
                                            case SqliteConstraintForeignKey:
                                                {
                                                    Logger.Log($"ForeignKey violation Note");
                                                    return false;
                                                }
                                        }
                                    }
                                }
                            }
                            // Any other DbUpdateException, from SQLite or not, ends the call with
                            // false.
                            if (!needsRetry)
                            {
                                return false;
                            }
                        }
                        catch (Exception e)
                        {
                            // Other exceptions, including cancellation from the token check, are
                            // logged and reported as false instead of being thrown.
                            if (e.InnerException != null)
                            {
                                Logger.Log("Exception occured at CreateAll method NoteRepository class. Type = Note" +
                                                  " -> \n" + e.InnerException.Message);
                            }
                            Logger.Log(e.Message);
                            return false;
                        }
                    }
                    // Attempts one to three each raise retryCount, so a fourth clash finds it at 3
                    // and the call returns false after four attempts.
                    if (needsRetry)
                    {
                        Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                        needsRetry = false;

                        if (retryCount >= 3)
                        {
                            if (RequireTransitionLock())
                            {
                                _stateTransitionLock.Release();
                            }
                            Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                            return false;
                        }
                        retryCount++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            finally
            {
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
            // Reached only after a successful save.
            return true;
        }

        /// <summary>
        /// The get all the workOrders guids where notes needs to be sent to backend service (whcih is not yet synced).
        /// </summary>
        /// <returns>List of all the workorders guids whose notes are to be sent to backend</returns>
        public async Task<List<Guid>> GetWorkOrderGuidsOfNoteYetToSync(CancellationToken token = default)
        {
            using (IDatabaseContext context = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Returns each work order id once when it has at least one note that is not
                    // synced and is pending send; the query does not receive the token.
                    List<Guid> workOrderGuids = await context
                                                        .Note
                                                        .AsNoTracking()
                                                        .Where(n => !n.IsSynced && n.IsPendingSend)
                                                        .Select(n => n.WorkOrderId)
                                                        .Distinct()
                                                        .ToListAsync();
                    return workOrderGuids;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);
                    // Failure returns null, unlike the empty list from GetWorkOrderNotes, so
                    // callers have to check for null.
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the work completed note.
        /// </summary>
        /// <returns>The work completed note.</returns>
        /// <param name="workOrderId">Work order identifier.</param>
        public async Task<Note> GetWorkCompletedNote(Guid workOrderId, CancellationToken token = default)
        {
            using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    // Returns the first note of the work order whose category, trimmed and
                    // upper-cased, equals the localized WorkCompletedNote string, or null if none
                    // matches; the entity comes from a context that is disposed on return.
                    return await dbContext.Note.FirstOrDefaultAsync(n => n.WorkOrderId == workOrderId && n.NoteCategory.Trim().ToUpper().Equals(Strings.IxroTraLocalization.WorkCompletedNote), token);
                }
                catch (Exception e)
                {
                    Logger.Log(string.Format(" Error in fetching note category {0} 'WorkOrderId:{1}' \n Message: {2} \n StackTrace:{3}",
                                                      Strings.IxroTraLocalization.WorkCompletedNote, workOrderId, e.Message, e.StackTrace));
                    // Errors are logged with the category and work order, then rethrown to the
                    // caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// The tracks the change enitities.
        /// </summary>
        /// <param name="entries">Entries.</param>
        /// <param name="notes">Notes already stored locally.</param>
        private void CustomTrackChangeEntities(IEnumerable<EntityEntry> entries, List<Note> notes)
        {
            // Walks every tracked entry, not only the entries just added, and ignores entities
            // that are not notes.
            foreach (EntityEntry entry in entries)
            {
                if (entry.Entity is Note)
                {
                    try
                    {
                        Note note = entry.Entity as Note;
                        // The lookup is linear in the local list for each entry, so the cost grows
                        // with batch size times the local note count.
                        bool exists = notes.Any(cit => cit.NoteId == note.NoteId);
                        if (exists)
                        {
                            // An existing id is saved as an UPDATE of the stored row instead of an
                            // INSERT that would violate the primary key.
                            entry.State = EntityState.Modified;
                        }
                        else
                        {
                            // A new id stays an INSERT.
                            entry.State = EntityState.Added;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one entry is logged and that entry keeps its current state;
                        // the remaining entries are still processed.
                        Logger.Log(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The update db.
        /// </summary>
        /// <returns>The update.</returns>
        /// <param name="item">Item.</param>
        public override async Task<int> Update(Note item, CancellationToken token)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                // Cancellation is checked outside the inner try, so it reaches the caller, and the
                // finally block still releases any lock that was taken.
                token.ThrowIfCancellationRequested();
                int result = 0;
                using (DbContext dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    try
                    {
                        // Finds the local note in the same category and work order slot; when its
                        // NoteId differs, it is treated as old data to be replaced.
                        Note noteInDb = dbContext.Set<Note>().AsNoTracking().FirstOrDefault(GetFindQuery(item));

                        //Preventing update alone if already exist in DB
                        if (noteInDb != null)
                        {
                            // Same slot with a different id: the stored row is deleted and the
                            // incoming note is inserted, so only one note per category and work
                            // order remains.
                            if (noteInDb.NoteId!=item.NoteId)//Old Data
                            {
                                //Local note is pending or newer: keep its content
                                if (noteInDb.IsPendingSend || noteInDb.LastModified > item.LastModified)
                                {
                                    // Example: when the stored note is pending send, or its
                                    // LastModified is later than the incoming one, its text and
                                    // timestamp are copied onto the incoming note and
                                    // MarkForSending is called, so local edits survive the id
                                    // change.
                                    item.NoteRichText = noteInDb.NoteRichText;
                                    item.LastModified = noteInDb.LastModified;
                                    item.MarkForSending();
                                }
                                dbContext.Set<Note>().Remove(noteInDb);
                                dbContext.Set<Note>().Add(item);
                            }
                            else
                            {
                                // Same id: Update attaches the incoming note and marks all of its
                                // properties as modified.
                                dbContext.Set<Note>().Update(item);
                            }
                        }
                        // When no local match exists, nothing is attached, so unlike UpsertNotes
                        // this method never inserts a missing note.
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        // result is the affected row count, so a replacement counts both the
                        // delete and the insert.
                        result = await dbContext.SaveChangesAsync();
                    }
                    catch (Exception e)
                    {
                        // Errors are logged and the method returns 0.
                        Logger.Log(e.Message);
                        if (e.InnerException != null)
                        {
                            Logger.Log("Exception occured - Update method in NoteRepository class -> \n" + e.InnerException.Message);
                        }
                    }
                    return result;
                }
            }
            finally
            {
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
        }

        /// <summary>
        /// The upsert db.
        /// </summary>
        /// <returns>The upsert db.</returns>
        /// <param name="items">Item.</param>
        /// <param name="token">Token.</param>
        public async Task UpsertNotes(List<Note> items, CancellationToken token = default)
        {
            if (items == null) return;

            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {
                // Cancellation is checked once, before any note is processed.
                token.ThrowIfCancellationRequested();
                // All notes share one context and a single SaveChangesAsync, so a failure on any
                // note discards the whole batch.
                using (IDatabaseContext dbContext = UnityContainer.Resolve<IDatabaseContext>())
                {
                    try
                    {
                        foreach (Note item in items)
                        {
                            // The untracked query only sees committed rows, so a note added
                            // earlier in this loop is not found by a later note in the same slot.
                            Note noteInDb = dbContext.Note.AsNoTracking().FirstOrDefault(GetFindQuery(item));

                            //Preventing update alone if already exist in DB
                            if (noteInDb != null)
                            {
                                if (noteInDb.NoteId != item.NoteId)//Old Data
                                {
                                    //Local note is pending or newer: keep its content
                                    if (noteInDb.IsPendingSend || noteInDb.LastModified > item.LastModified)
                                    {
                                        item.NoteRichText = noteInDb.NoteRichText;
                                        item.LastModified = noteInDb.LastModified;
                                        item.MarkForSending();
                                    }
                                    dbContext.Note.Remove(noteInDb);
                                    dbContext.Note.Add(item);
                                }
                                else
                                {
                                    dbContext.Note.Update(item);
                                }
                            }
                            else
                            {
                                // No local match: the note is inserted.
                                await dbContext.Note.AddAsync(item);
                            }                            
                            // TrackChangeEntries runs after each note, over all entries tracked so
                            // far.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        }
                        // One save at the end commits all deletes, inserts and updates together.
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception e)
                    {
                        // Errors are logged and swallowed, so the caller gets no sign of failure.
                        Logger.Log(e.Message);
                        if (e.InnerException != null)
                        {
                            Logger.Log("Exception occured - UpsertAll method in BaseRepository class -> \n" + e.InnerException.Message);
                        }
                    }
                }
            }
            finally
            {
                if (RequireTransitionLock())
                {
                    _stateTransitionLock.Release();
                }
            }
        }
        #endregion
    }
}
