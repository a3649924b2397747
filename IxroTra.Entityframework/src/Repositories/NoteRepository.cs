/*
 * Reads and writes Note rows for work orders through a database context resolved from a fresh
 * dependency scope in each method, so no context or tracked entity lives between calls. The read
 * methods return notes for one or many work orders, count notes whose parsed rich text is not
 * empty, list work orders with notes waiting to be sent, and fetch the work-completed note. The
 * write methods delete, insert with retries on SQLite primary-key conflicts, and upsert. Upserts
 * match an existing note by category and work order rather than by NoteId, so a work order holds
 * one note per category.
 */
using System.Linq.Expressions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using IxroTra.Strings;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.Sqlite;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// Builds on BaseRepository keyed by NoteId; the overrides below supply the match predicates and
/// lock choice that the base methods and this class's own write methods rely on.
/// </summary>
public class NoteRepository : BaseRepository<Note, Guid>, INoteRepository
{
    private readonly IDependencyResolver _dependencyResolver;

    public NoteRepository(ILogger logger, IDependencyResolver dependencyResolver):base(logger, dependencyResolver)
    {
        // Kept here as well as in the base so that every method can open its own scope and dispose
        // the context when it returns.
        _dependencyResolver = dependencyResolver;
    }

    public async Task<List<Note>> GetWorkOrderNotes(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        // Cancellation is checked before the try block, so an already cancelled token throws to
        // the caller instead of being logged and turned into an empty list.
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // Returns every note of the work order, soft-deleted ones included, with its WorkOrder
            // loaded; a query failure is logged and yields an empty list.
            var result = await dbContext.Note.AsNoTracking()
                .Include(n => n.WorkOrder)
                .Where(note => note.WorkOrderId == workOrderId)
                .ToListAsync(token);

            return result;
        }
        catch(Exception e)
        {
            Logger.Log($" Error in fetching workOrderNotes 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<Note>();
        } 
    }

    public async Task<List<Note>> GetWorkOrderNotes(
        IEnumerable<Guid> workOrderIds,
        CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // Unlike the single-id overload, this one filters out notes flagged IsDeleted; an
            // empty id sequence gives an empty list.
            var result = await dbContext.Note.AsNoTracking()
                .Include(n => n.WorkOrder)
                .Where(note => workOrderIds.Contains(note.WorkOrderId) && !note.IsDeleted)
                .ToListAsync(token);

            return result;
        }
        catch (Exception e)
        {
            Logger.Log($" Error in fetching workOrderNotes 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            return new List<Note>();
        }
    }

    public async Task<int> GetNoteCount(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // AsEnumerable moves the text check to the client, so every note of the work order is
            // loaded and its NoteRichText run through the parser. Only notes whose parsed result
            // is neither null nor empty are counted; for example, three notes of which one parses
            // to an empty string give 2.
            var notes = dbContext.Note.AsNoTracking()
                .Where(x => x.WorkOrderId == workOrderId)
                .AsEnumerable()
                .Where(x=> !string.IsNullOrEmpty(x.NoteRichText.ParseWorkOrderNotesUsingHtmlAgility()));

            var count = notes.Count();
            return count;
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching workOrderNotesCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            // Unlike the list readers, a failure here is logged and rethrown, so callers never see
            // a made-up count.
            throw;
        }
    }


    /// <summary>
    /// Compiled delegate form of the category-plus-work-order match. Passed to FirstOrDefault on a
    /// DbSet, it binds to the in-memory overload, so rows are streamed and tested on the client.
    /// </summary>
    public override Func<Note, bool> GetFindQuery(Note item)
    {
        return note => note.NoteCategory == item.NoteCategory
                       && note.WorkOrderId == item.WorkOrderId;
    }

    /// <summary>
    /// Expression form of the same match, which EF Core can translate to SQL for the base class
    /// queries.
    /// </summary>
    protected override Expression<Func<Note, bool>> FindQuery(Note item)
    {
        return FindQueryByClientId(item.NoteCategory, item.WorkOrderId);
    }

    protected override Expression<Func<Note, bool>> FindQueryById(Guid item)
    {
        return note => note.NoteId == item;
    }

    private Expression<Func<Note, bool>> FindQueryByClientId(string noteCategory, Guid workorderId)
    {
        return note => note.NoteCategory == noteCategory
                       && note.WorkOrderId == workorderId;
    }

    /// <summary>
    /// Returns false, so every lock wait and release in this class is skipped unless a derived
    /// class overrides this again.
    /// </summary>
    protected override bool RequireTransitionLock()
    {
        return false;
    }

    public async Task<int> DeleteNotes(List<Note> notes, CancellationToken token = default)
    {
        var result = 0;
        if (RequireTransitionLock()) await _stateTransitionLock.WaitAsync();
        try
        {
            using var scope = _dependencyResolver.CreateScope();
            // This check sits inside the try, so a cancelled token is logged and the method
            // returns 0 instead of throwing.
            token.ThrowIfCancellationRequested();
            var dbContext = scope.Resolve<IDatabaseContext>();
            // RemoveRange attaches the passed notes to the new context and marks them Deleted; the
            // result is the row count SaveChangesAsync reports, or 0 when saving fails.
            dbContext.Note.RemoveRange(notes);
            result = await dbContext.SaveChangesAsync();
        }
        catch (Exception ex)
        {
            if (ex.InnerException != null)
            {
                Logger.Log(
                    "Exception occured - DeleteNotes method in NoteRepository class -> \n" +
                    ex.InnerException.Message);
            }

            Logger.Log(ex.Message);
        }
        finally
        {
            if (RequireTransitionLock()) _stateTransitionLock.Release();
        }

        return result;
    }

    /// <summary>
    /// Inserts notes one at a time, each in its own scope and save, so one failing note does not
    /// roll back the others. Notes hitting a primary-key conflict are gathered and retried;
    /// foreign-key failures are logged and dropped. The caller's list is cleared and refilled with
    /// the notes still to retry.
    /// </summary>
    public override async Task CreateAll(List<Note> items, CancellationToken token)
    {
        if (items == null) return;

        //List to hold  items that may fails due to uniquekey constraint
        var itemsToRetry = new List<Note>();
        var retryCount = 0;
        while (true)
        {
            foreach (var item in items)
            {
                using (var scope = _dependencyResolver.CreateScope())
                {
                    try
                    {
                        // When the resolved context is not the concrete DatabaseContext, the item
                        // is skipped without a log entry.
                        if (scope.Resolve<IDatabaseContext>() is not DatabaseContext dbContext) continue;
                        token.ThrowIfCancellationRequested();
                        // A note marked deleted without the soft-delete flag is not inserted at
                        // all.
                        if (item != null && !item.IsSoftDelete && item.IsDeleted) continue;
                        await dbContext.Note.AddAsync(item, CancellationToken.None);
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        await dbContext.SaveChangesAsync();
                    }
                    catch (DbUpdateException dbUpdateException)
                    {
                        // Only SQLite constraint errors are handled by code; any other
                        // DbUpdateException ends here without a log entry and its item is not
                        // retried.
                        if (dbUpdateException.InnerException is SqliteException sQLiteException)
                        {
                            switch (sQLiteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                {
                                    switch (sQLiteException.SqliteExtendedErrorCode)
                                    {
                                        //unique constraint -retry in 3 occassions
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                            Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                            if (item != null) itemsToRetry.Add(item);
                                            break;
                                        //ForeignKey constraint -drop
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                            Logger.Log($"ForeignKey violation {item?.GetType()}");
                                            break;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex) when (ex is not OperationCanceledException)
                    {
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured at CreateAll method in BaseRepository class. Type = " +
                                       item?.GetType() + " -> \n" + ex.InnerException.Message);
                        }

                        Logger.Log(ex.Message);
                    }
                }
            }

            // Retry bookkeeping: retryCount is checked before it is incremented, so a note that
            // keeps conflicting is tried in four passes (the first plus three retries) before the
            // failure is logged below.
            if (itemsToRetry.Count <= 0) return;
            items.Clear();
            Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
            items.AddRange(itemsToRetry);
            itemsToRetry.Clear();
            if (retryCount >= 3) break;
            retryCount++;
        }

        Logger.Log(
            $"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
    }

    /// <summary>
    /// Inserts or updates the whole batch in one save and reports success as a bool: true when the
    /// save succeeds or items is null, false on a foreign-key error, any other failure, or after
    /// the retries run out.
    /// </summary>
    public async Task<bool> CreateAllNotes(List<Note> items, CancellationToken token)
    {
        if (items == null) return true;

        //List to hold  items that may fails due to uniquekey constraint
        var needsRetry = false;
        var retryCount = 0;
        if (RequireTransitionLock()) await _stateTransitionLock.WaitAsync();
        try
        {
            while (true)
            {
                var localNotes = new List<Note>();
            
                using (var scope = _dependencyResolver.CreateScope())
                {
                    try
                    {
                        var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                        // Loads every note in the table, bypassing query filters, so the state
                        // choice in CustomTrackChangeEntities can see rows that filters would
                        // hide.
                        localNotes = dbContext.Set<Note>().IgnoreQueryFilters().AsNoTracking().ToList();
                        
                        token.ThrowIfCancellationRequested();
                        
                        // Notes deleted without the soft-delete flag are left out, and so is any
                        // other item that shares a NoteId with one of them.
                        var itemsToRemove = items.Where(c => !c.IsSoftDelete && c.IsDeleted).ToList();
                        var notes = items.Where(c => !itemsToRemove.Any(ci => ci.NoteId == c.NoteId)).ToList();
                        
                        await dbContext.Set<Note>().AddRangeAsync(notes, CancellationToken.None);
                        // Replaces the Added state from AddRangeAsync: notes whose NoteId already
                        // exists become Modified, turning the batch insert into an upsert.
                        CustomTrackChangeEntities(dbContext.ChangeTracker.Entries(), localNotes);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (DbUpdateException dbUpdateException)
                    {
                        if (dbUpdateException.InnerException is SqliteException sQLiteException)
                        {
                            switch (sQLiteException.SqliteErrorCode)
                            {
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:
                                {
                                    switch (sQLiteException.SqliteExtendedErrorCode)
                                    {
                                        //unique constraint -retry in 3 occassions
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                            Logger.Log($"Unique constraint failure adding item to retry Notes");
                                            needsRetry = true;
                                            break;
                                        //ForeignKey constraint -drop
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                            Logger.Log($"ForeignKey violation Note");
                                            return false;
                                    }

                                    break;
                                }
                            }
                        }

                        // A DbUpdateException that is not a primary-key conflict fails the whole
                        // batch at once.
                        if (!needsRetry)
                        {
                            Logger.Log(dbUpdateException.InnerException?.Message ?? dbUpdateException.Message);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch includes cancellation and a failed cast to DatabaseContext,
                        // both of which end in false rather than an exception.
                        if (ex.InnerException != null)
                        {
                            Logger.Log(
                                "Exception occured at CreateAll method NoteRepository class. Type = Note -> \n" +
                                ex.InnerException.Message);
                        }

                        Logger.Log(ex.Message);
                        return false;
                    }
                }


                // A primary-key conflict re-runs the whole batch from a fresh scope with the table
                // reloaded; as in CreateAll, four attempts are made before the loop breaks.
                if (needsRetry)
                {
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    needsRetry = false;

                    if (retryCount >= 3) break;
                    retryCount++;
                }
                else
                    return true;


               
            }
            if (RequireTransitionLock()) _stateTransitionLock.Release();
            Logger.Log(
                $"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
            return false;
        }
        finally
        {
            if (RequireTransitionLock()) _stateTransitionLock.Release();
        }
    }

    /// <summary>
    /// Collects each work order id once that has at least one note not yet synced but pending send;
    /// a failure gives an empty list.
    /// </summary>
    public async Task<List<Guid>> GetWorkOrderGuidsOfNoteYetToSync(CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            var result = await dbContext.Note.AsNoTracking()
                .Where(n=>!n.IsSynced && n.IsPendingSend)
                .Select(n => n.WorkOrderId)
                .Distinct()
                .ToListAsync();

            return result;
        }
        catch (Exception e)
        {
            Logger.Log(e.Message);
            return new List<Guid>();
        }
    }

    public async Task<Note> GetWorkCompletedNote(Guid workOrderId, CancellationToken token = default)
    {
        using var scope = _dependencyResolver.CreateScope();
        token.ThrowIfCancellationRequested();

        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>();

            // This query tracks its result. The stored category is trimmed and upper-cased before
            // the comparison, so padding or lower case in the database still matches the localized
            // constant.
            var result = await dbContext.Note
                .FirstOrDefaultAsync(n => n.WorkOrderId == workOrderId 
                                          && n.NoteCategory.Trim().ToUpper().Equals(IxroTraLocalization.WorkCompletedNote), token);

            // When no note matches, a new empty Note is returned instead of null, so callers
            // cannot tell the two apart by a null check.
            return result ?? new Note();
        }
        catch (Exception e)
        {
            Logger.Log(
                $" Error in fetching note category {IxroTraLocalization.WorkCompletedNote} 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            throw;
        }
    }

    /// <summary>
    /// Sets each tracked Note entry to Modified when its NoteId is in the preloaded list and to
    /// Added otherwise; entries of other types are left as they are.
    /// </summary>
    private void CustomTrackChangeEntities(IEnumerable<Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry> entries, List<Note> notes)
    {
        foreach (var entry in entries)
        {
            switch (entry.Entity)
            {
                case Note note:
                {
                    try
                    {
                        var existing = notes.Any(cit => cit.NoteId == note.NoteId);
                        entry.State = existing ? Microsoft.EntityFrameworkCore.EntityState.Modified : Microsoft.EntityFrameworkCore.EntityState.Added;
                    }
                    catch(Exception ex)
                    {
                        Logger.Log(ex.Message);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Saves one note keyed by category and work order. When nothing matches, this method stages no
    /// change and the result is whatever the base change tracking and save report.
    /// </summary>
    public override async Task<int> Update(Note item, CancellationToken token)
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }
        try
        {
            token.ThrowIfCancellationRequested();
            var result = 0;
            using var scope = _dependencyResolver.CreateScope();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                var existing = dbContext.Set<Note>().AsNoTracking().FirstOrDefault(GetFindQuery(item));

                if (existing != null)
                {
                    // A different NoteId for the same category and work order means the stored row
                    // is replaced by the incoming note. If the stored row is still pending send or
                    // is newer, its text and timestamp win: for example, stored 10:05 against
                    // incoming 10:00 gives the incoming note the stored text and 10:05, and it is
                    // marked for sending.
                    if (existing.NoteId != item.NoteId)
                    {
                        if (existing.IsPendingSend || (existing.LastModified > item.LastModified))
                        {
                            item.NoteRichText = existing.NoteRichText;
                            item.LastModified = existing.LastModified;
                            item.MarkForSending();
                        }
                        dbContext.Set<Note>().Remove(existing);
                        dbContext.Set<Note>().Add(item);
                    }
                    else
                    {
                        // Same NoteId: the incoming values overwrite the row as they stand, with
                        // no timestamp comparison.
                        dbContext.Set<Note>().Update(item);
                    }
                }

                TrackChangeEntries(dbContext.ChangeTracker.Entries());
                result = await dbContext.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log("Exception occured - Update method in NoteRepository class -> \n" + ex.InnerException.Message);
                }
            }
            // 0 when an exception was logged, otherwise the save count.
            return result;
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
    /// Applies the same replace-or-update rules as Update to every record and also adds records
    /// with no match, then saves all of them in one call, so a failure anywhere discards the whole
    /// batch.
    /// </summary>
    public async Task UpsertNotes(List<Note> items, CancellationToken token = default)
    {
        if (items == null) return;
        if (RequireTransitionLock()) await _stateTransitionLock.WaitAsync();
        try
        {
            token.ThrowIfCancellationRequested();
            using var scope = _dependencyResolver.CreateScope();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>();

                foreach (var record in items)
                {
                    // Each lookup reads the database, so records added earlier in this batch are
                    // not yet visible to it.
                    var existing = dbContext.Note.AsNoTracking().FirstOrDefault(GetFindQuery(record));

                    if (existing != null)
                    {
                        if (existing.NoteId != record.NoteId)
                        {
                            if (existing.IsPendingSend || (existing.LastModified > record.LastModified))
                            {
                                record.NoteRichText = existing.NoteRichText;
                                record.LastModified = existing.LastModified;
                                record.MarkForSending();
                            }
                            dbContext.Note.Remove(existing);
                            dbContext.Note.Add(record);
                        }
                        else
                        {
                            dbContext.Note.Update(record);
                        }
                    }
                    else
                    {
                        await dbContext.Note.AddAsync(record, CancellationToken.None);
                    }

                    TrackChangeEntries(dbContext.ChangeTracker.Entries());
                }

                // Errors are logged and swallowed; callers get no result to tell whether the batch
                // was written.
                await dbContext.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log("Exception occured - UpsertAll method in BaseRepository class -> \n" + ex.InnerException.Message);
                }
            }
        }
        finally
        {
            if (RequireTransitionLock()) _stateTransitionLock.Release();
        }
    }
}
