/*
 * Provides a generic Entity Framework Core repository over a SQLite database, which concrete
 * repositories specialise by supplying lookup expressions and a lock switch. Every database call
 * resolves a fresh IDatabaseContext from a new dependency scope, so no context or tracked entity
 * outlives a call. When RequireTransitionLock returns true, writes and merges are serialised
 * through a semaphore shared by all instances with the same type arguments, while reads run
 * without it. Most failures are logged and turned into a zero, empty or null result instead of
 * being thrown. The offline-sync members read and change the pending, sent and error state of
 * OfflineModelBase records, and merges are handed to RepositoryMerge.
 */
using System.Linq.Expressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;

namespace IxroTra.Entityframework.Repositories;

/// <summary>
/// TModel must derive from ModelBase and have a parameterless constructor; TId is only the key type
/// passed to FindQueryById.
/// </summary>
public abstract class BaseRepository<TModel, TId>(ILogger logger, IDependencyResolver? dependencyResolver) : IRepository<TModel>, ISyncableModelRepository<TModel>
    where TModel : ModelBase, new()
{
    /// <summary>
    /// Public, and also passed into RepositoryMerge.Merge, so merges log through the same logger.
    /// </summary>
    public readonly ILogger Logger = logger;
    /// <summary>
    /// Nullable in the signature, but every database method dereferences it with !, so it must be
    /// non-null before any of them is called.
    /// </summary>
    private readonly IDependencyResolver? _dependencyResolver = dependencyResolver;
    /// <summary>
    /// Static in a generic class, so one semaphore exists per closed BaseRepository&lt;TModel,
    /// TId&gt; type and is shared by every instance of that type, not by all repositories. With a
    /// count of 1 it admits one holder at a time and is not re-entrant: a method holding it that
    /// calls another locking method here would wait forever.
    /// </summary>
    protected static SemaphoreSlim _stateTransitionLock = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Called once before waiting and again in finally; it must return the same value both times,
    /// or the semaphore is released without being taken or is left held.
    /// </summary>
    protected abstract bool RequireTransitionLock();
    /// <summary>
    /// Predicate that finds the stored row matching an item; UpsertAll and InsertOrReplace use it
    /// to choose between insert and update.
    /// </summary>
    protected abstract Expression<Func<TModel, bool>> FindQuery(TModel item);
    protected abstract Expression<Func<TModel, bool>> FindQueryById(TId id);
    /// <summary>
    /// Delegate form passed to RepositoryMerge.Merge for matching records in memory.
    /// </summary>
    public abstract Func<TModel, bool> GetFindQuery(TModel item);



    /// <summary>
    /// Adds one item and saves, returning the rows written by SaveChangesAsync. A hard-deleted item
    /// (IsDeleted true, IsSoftDelete false) is skipped with 0, and a save failure is logged and
    /// also yields 0, so the result alone does not tell the two apart.
    /// </summary>
    public virtual async Task<int> Create(TModel item, CancellationToken token)
    {
        if (RequireTransitionLock())
        {
            // WaitAsync is called without the token, here and in every other locking method, so
            // cancellation is not observed while queued; the token is checked only once the lock
            // is held.
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            using var scope = _dependencyResolver!.CreateScope();
            var dbContext = scope.Resolve<IDatabaseContext>() as DbContext;

            var rowsSaved = 0;
            // Thrown outside the inner try, so cancellation reaches the caller, and the finally
            // still releases the lock.
            token.ThrowIfCancellationRequested();
            try
            {
                if(item != null && !item.IsSoftDelete && item.IsDeleted)
                {
                    return 0;
                }
                // With a null item nothing is added, and the save on the fresh context writes 0
                // rows.
                if(item != null) await dbContext.Set<TModel>().AddAsync(item);
                // Runs after the add, so an override sees the new entry as Added before it is
                // saved.
                TrackChangeEntries(dbContext.ChangeTracker.Entries());
                rowsSaved = await dbContext.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log($"Exception occured - Create method in BaseRepository class -> \n{ex.InnerException.Message}");
                }
            }

            return rowsSaved;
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
    /// Inserts items one at a time, each with its own scope, context and save, so a failing item
    /// does not undo those already saved. Items rejected by a primary-key constraint are gathered,
    /// and the pass reruns on them. The caller's list is cleared and refilled with those items each
    /// time, so afterwards it holds the last retry set, or is unchanged if nothing failed.
    /// </summary>
    public virtual async Task CreateAll(List<TModel> items, CancellationToken token)
    {
        if (items is null) return;

        // Collects the current pass's primary-key failures; emptied once they are moved into
        // items.
        var itemsToRetry = new List<TModel>();
        int retryCount = 0;

        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            // Trace: failures on pass 1 set retryCount to 1, pass 2 to 2 and pass 3 to 3; if pass
            // 4 still has failures the check below breaks, so the list is tried at most four
            // times.
            while (true)
            {
                foreach (var item in items)
                {
                    using var scope = _dependencyResolver!.CreateScope();
                    var dbContext = scope.Resolve<IDatabaseContext>() as DbContext;
                    try
                    {
                        // This check sits inside the try, but the general catch lets a
                        // cancellation through to the caller.
                        token.ThrowIfCancellationRequested();
                        // Hard-deleted items are skipped without saving; continue still disposes
                        // the using scope.
                        if (item != null && !item.IsSoftDelete && item.IsDeleted)
                        {
                            continue;
                        }

                        if (item != null) await dbContext.Set<TModel>().AddAsync(item);

                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        await dbContext.SaveChangesAsync();
                    }
                    catch (DbUpdateException e)
                    {
                        // Only SQLite constraint errors are inspected; other DbUpdateException
                        // causes fall through the switch with nothing logged.
                        if (e.InnerException is SqliteException sQLiteException)
                        {
                            switch (sQLiteException.SqliteErrorCode)
                            {
                                //Constraint violation
                                case SQLitePCL.raw.SQLITE_CONSTRAINT:

                                    switch (sQLiteException.SqliteExtendedErrorCode)
                                    {
                                        //primary key constraint failed 
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY:
                                            Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()!}");
                                            if (item != null)
                                                itemsToRetry.Add(item);
                                            break;

                                        //foreignkey constraint failed
                                        case SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY:
                                            // Foreign-key failures are logged and the item is
                                            // dropped, not retried.
                                            Logger.Log($"ForeignKey violation {item?.GetType()!}");
                                            break;
                                    }

                                    break;
                            }
                        }
                    }
                    catch (Exception ex) when (ex is not OperationCanceledException)
                    {
                        if (ex.InnerException != null)
                        {
                            Logger.Log($"Exception occured at CreateAll method in BaseRepository class. Type = {item?.GetType().ToString()} -> \n{ex.InnerException.Message}");
                        }
                        Logger.Log(ex.Message);
                    }
                }

                // If there are items to retry due to UNIQUE constraint, retry them
                if (itemsToRetry.Count > 0)
                {
                    // items is the caller's list, changed in place; clearing it before AddRange
                    // means the next pass sees only the failed items.
                    items.Clear();
                    Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                    items.AddRange(itemsToRetry);
                    itemsToRetry.Clear();

                    // If retrying too often, break the loop to avoid infinite retries
                    if (retryCount >= 3)
                    {
                        Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                        break; // Exit loop after 3 retries
                    }

                    retryCount++;
                    continue; // Retry the items
                }

                break; // Exit loop if no items need to be retried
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
    /// Stages every item in one context and saves once, so the batch commits or fails as a whole; a
    /// failure at any step is logged and nothing from the batch is saved. For each item FindQuery
    /// runs untracked: no match means Add, and a match means Update of the passed instance, which
    /// marks all its properties modified.
    /// </summary>
    public virtual async Task UpsertAll(List<TModel> items, CancellationToken token)
    {
        if (items is null) return;

        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            token.ThrowIfCancellationRequested();
            using var scope = _dependencyResolver!.CreateScope();
            
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                // Runs only when the list's runtime type is List<Labor>, before any record is
                // staged, and gives the hook the same context the loop uses.
                if(items is List<Labor>) CustomTrackEntities(dbContext!, items);
                foreach (var record in items)
                {
                    // Perform a single query to check existence
                    var findQuery = FindQuery(record);
                    // AsNoTracking keeps the found row out of the change tracker, so the later
                    // Update of record does not clash with a second tracked instance that has the
                    // same key.
                    var existing = await (dbContext!.Set<TModel>()
                        .AsNoTracking()  // No tracking for better performance on read-only checks
                        .FirstOrDefaultAsync(findQuery));

                    if (existing == null)
                    {
                        // If not found, insert
                        await dbContext.Set<TModel>().AddAsync(record);
                    }
                    else
                    {
                        // If found, update by attaching and setting the modified state
                        dbContext.Set<TModel>().Update(record);
                    }
                    // Called after each record, so an override sees the growing set of entries and
                    // can be shown the same entry more than once.
                    TrackChangeEntries(dbContext.ChangeTracker.Entries());
                }

                await dbContext.SaveChangesAsync(); // Save all changes in one go
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log($"Exception occured - UpsertAll method in BaseRepository class -> \n{ex.InnerException.Message}");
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
    /// <summary>
    /// Remove on an entity that the fresh context does not track attaches it as Deleted, so the
    /// item needs a valid key; returns the rows deleted, or 0 after a logged failure.
    /// </summary>
    public virtual async Task<int> Delete(TModel item, CancellationToken token)
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            var result = 0;
            using var scope = _dependencyResolver!.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                dbContext.Set<TModel>().Remove(item);
                result = await dbContext.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log($"Exception occured - Delete method in BaseRepository class -> \n{ex.InnerException.Message}");
                }
            }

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
    /// Loads the whole table untracked with a synchronous ToList, despite the async signature; a
    /// failure is logged and an empty list returned. No lock is taken, so a read can run during a
    /// locked write.
    /// </summary>
    public virtual async Task<List<TModel>> ReadAll(CancellationToken token)
    {
        using var scope = _dependencyResolver!.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
            return dbContext
                .Set<TModel>()
                .AsNoTracking()
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);
            if (ex.InnerException != null)
            {
                Logger.Log($"Exception occured - ReadAll method in BaseRepository class -> \n{ex.InnerException.Message}");
            }
            return new List<TModel>();
        }
    }

    /// <summary>
    /// Deletes row by row: ReadAll first, then one Delete per record, each taking and releasing the
    /// lock and saving on its own. A failed Delete is logged inside Delete and the loop continues.
    /// </summary>
    public virtual async Task DeleteAll(CancellationToken token)
    {
        var records = await ReadAll(token)
            .ConfigureAwait(false);
        if (records is null) return;
        foreach (var record in records)
            await Delete(record, token).ConfigureAwait(false);
    }

    /// <summary>
    /// FindAsync looks the row up by primary key; a missing row and a logged failure both yield
    /// default, which is null for TModel. Cancellation is checked again after the lookup, so a
    /// token cancelled mid-read throws instead of returning.
    /// </summary>
    public virtual async Task<TModel> Read(object id, CancellationToken token = default)
    {
        using var scope = _dependencyResolver!.CreateScope();
        token.ThrowIfCancellationRequested();
        var result = default(TModel);
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
            result = await dbContext!.Set<TModel>().FindAsync(id);
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);
            if (ex.InnerException != null)
            {
                Logger.Log($"Exception occured - Read method in BaseRepository class -> \n{ex.InnerException.Message}");
            }
        }

        token.ThrowIfCancellationRequested();
        return result;
    }

    /// <summary>
    /// Passes shouldInsert false, so InsertOrReplace issues Update even when FindQuery finds no
    /// row.
    /// </summary>
    public virtual async Task<int> Update(TModel item, CancellationToken token)
    {
        return await InsertOrReplaceWithErrorHandling(item, false, token);
    }

    /// <summary>
    /// Passes shouldInsert true: insert when FindQuery finds nothing, otherwise update.
    /// </summary>
    public virtual async Task<int> Upsert(TModel item, CancellationToken token)
    {
        return await InsertOrReplaceWithErrorHandling(item, true, token);
    }

    /// <summary>
    /// Empty hook, called with every tracked entry just before the saves in Create, CreateAll,
    /// UpsertAll and InsertOrReplace, and passed to RepositoryMerge.Merge.
    /// </summary>
    protected virtual void TrackChangeEntries(IEnumerable<EntityEntry> entries)
    {

    }

    /// <summary>
    /// Runs InsertOrReplace once. If the exception message contains either phrase in errors, it
    /// logs and runs the same call a second time, whose exceptions propagate; any other exception,
    /// or one with an empty message, is rethrown unchanged.
    /// </summary>
    private async Task<int> InsertOrReplaceWithErrorHandling(TModel item, bool shouldInsert, CancellationToken token)
    {
        try
        {
            return await InsertOrReplace(item, FindQuery(item), shouldInsert, token).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // Matching is a case-sensitive substring test on ex.Message alone, not on inner
            // exceptions.
            var errors = new string[] { "no such column", "no column named" };
            if (string.IsNullOrEmpty(ex.Message) ||
                !errors.Any(ex.Message.Contains))
            {
                throw;
            }

            Logger.Log($"No such column exception, attempting to recreate the table {typeof(TModel)}");
            return await InsertOrReplace(item, FindQuery(item), shouldInsert, token).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Takes the lock, looks for an existing row untracked with findQuery, and adds or updates item
    /// before a single save. It adds only when existing is null and shouldInsert is true; every
    /// other combination updates. A save failure is logged and 0 returned, not thrown.
    /// </summary>
    private async Task<int> InsertOrReplace(TModel item, Expression<Func<TModel, bool>> findQuery, bool shouldInsert, CancellationToken token)
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            token.ThrowIfCancellationRequested();
            var result = 0;
            using var scope = _dependencyResolver!.CreateScope();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                // FirstOrDefault here is synchronous, unlike the async lookup in UpsertAll.
                var existing = dbContext.Set<TModel>()
                    .AsNoTracking()
                    .FirstOrDefault(findQuery);

                if (existing == null && shouldInsert)
                {
                    await dbContext.Set<TModel>().AddAsync(item);
                }
                else
                {
                    dbContext.Set<TModel>().Update(item);
                }
                TrackChangeEntries(dbContext.ChangeTracker.Entries());
                result = await dbContext.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message);
                if (ex.InnerException != null)
                {
                    Logger.Log($"Exception occured - InsertOrReplace method in BaseRepository class -> \n{ex.InnerException.Message}");
                }
            }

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
    /// Get all records pending send for synchronizing.
    /// </summary>
    /// <param name="token"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public virtual async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default)
        where T : OfflineModelBase
    {
        using var scope = _dependencyResolver!.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
            // IgnoreQueryFilters bypasses any global filters configured on the context, so rows
            // they would hide are returned too; T may differ from TModel.
            return await dbContext.Set<T>()
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(e => e.IsPendingSend)
                .ToListAsync();
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);

            // A failure returns an empty list, the same result as finding nothing.
            return [];
        }
    }

    /// <summary>
    /// Get all records that have been marked for delete.
    /// This is to sync records that have been deleted in server.
    /// </summary>
    /// <param name="token"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public virtual async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default)
        where T : OfflineModelBase
    {
        using var scope = _dependencyResolver!.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
            // Same query shape as GetAllRecordsPendingSend, filtered on IsPendingDelete.
            return await dbContext.Set<T>()
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(e => e.IsPendingDelete)
                .ToListAsync();
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);

            return [];
        }
    }

    /// <summary>
    /// Gets all records with send error. These records are those whose previous send failed.
    /// </summary>
    /// <param name="token"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public virtual async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
        where T : OfflineModelBase
    {
        using var scope = _dependencyResolver!.CreateScope();
        token.ThrowIfCancellationRequested();
        try
        {
            var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
            // Filtered on HasSendError; as with the other two queries, a failure gives an empty
            // list.
            return await dbContext.Set<T>()
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(e => e.HasSendError)
                .ToListAsync();
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);

            return [];
        }
    }


    /// <summary>
    /// Loads the record by its Guid key with Find, which returns a tracked entity, and applies
    /// MarkAsFailedSend before writing the code and message, so those two values are set after
    /// anything MarkAsFailedSend changes. A missing id returns early, and the finally still
    /// releases the lock.
    /// </summary>
    public virtual async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
        where T : OfflineModelBase
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            using var scope = _dependencyResolver!.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                var entity = dbContext.Set<T>().Find(id);

                if (entity == null)
                {
                    return;
                }

                entity.MarkAsFailedSend();
                entity.SyncErrorCode = syncErrorCode;
                entity.SyncErrorMessage = syncErrorMessage;

                // The entity is already tracked, so Update marks every property modified instead
                // of attaching a second copy.
                dbContext.Set<T>().Update(entity);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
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
    /// Mirrors UpdateFailedToSend: MarkAsSent, then the error code is reset to 0 and the message to
    /// empty, saved in one call; failures are logged, not thrown.
    /// </summary>
    public virtual async Task UpdateAsSent<T>(Guid id, CancellationToken token = default)
        where T : OfflineModelBase
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            using var scope = _dependencyResolver!.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                var entity = dbContext.Set<T>().Find(id);

                if (entity == null)
                {
                    return;
                }

                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;

                dbContext.Set<T>().Update(entity);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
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
    /// Same steps as UpdateAsSent, plus IsDeleted is set to false; it is written after MarkAsSent,
    /// so it wins over any value MarkAsSent sets.
    /// </summary>
    public virtual async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default)
        where T : OfflineModelBase
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            using var scope = _dependencyResolver!.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;

                // Find the record
                var entity = dbContext.Set<T>().Find(id);

                if (entity == null)
                {
                    return;
                }

                // Reverse the deletion by restoring IsDeleted to false
                entity.MarkAsSent();
                entity.SyncErrorCode = 0;
                entity.SyncErrorMessage = string.Empty;
                entity.IsDeleted = false;

                dbContext.Set<T>().Update(entity);
                await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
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
    /// Removes a row by Guid key from the set of T, which need not be TModel; returns the rows
    /// deleted, or 0 when the id is absent or the save fails.
    /// </summary>
    public virtual async Task<int> Delete<T>(Guid id, CancellationToken token = default)
        where T : OfflineModelBase
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            var result = 0;
            using var scope = _dependencyResolver!.CreateScope();
            token.ThrowIfCancellationRequested();
            try
            {
                var dbContext = scope.Resolve<IDatabaseContext>() as DatabaseContext;
                var entity = dbContext.Set<T>().Find(id);

                if (entity == null)
                {
                    return result;
                }

                dbContext.Set<T>().Remove(entity);
                result = await dbContext.SaveChangesAsync();
            }
            catch (Exception e)
            {
                Logger.Log(e.Message);
            }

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
    /// Empty hook; UpsertAll calls it only when items is a List&lt;Labor&gt;.
    /// </summary>
    public virtual void CustomTrackEntities(DatabaseContext dbContext, List<TModel> items)
    {
    }

    /// <summary>
    /// Merges pulled records into the given local ones, matched with GetFindQuery. Local records
    /// not in the remote list are left alone, and a local change not pushed yet is kept.
    /// </summary>
    public virtual Task<string> DeltaMerge(List<TModel> remoteItems, List<TModel> localItems, CancellationToken token = default)
        => MergeLocked(remoteItems, localItems, false, token);

    /// <summary>
    /// Replaces the stored records with the remote list; a local change not pushed yet is kept.
    /// </summary>
    public virtual Task<string> SimpleMerge(List<TModel> remoteItems, CancellationToken token = default)
        => MergeLocked(remoteItems, null, true, token);

    /// <summary>
    /// Replaces the given local records with the remote ones; a local change not pushed yet is kept.
    /// </summary>
    public virtual Task<string> SimpleMerge(List<TModel> localItems, List<TModel> remoteItems, CancellationToken token = default)
        => MergeLocked(remoteItems, localItems ?? [], true, token);

    /// <summary>
    /// Shared body of DeltaMerge and both SimpleMerge overloads: removeMissing is false for
    /// DeltaMerge and true for both SimpleMerge forms, and localItems is null only from the
    /// single-list SimpleMerge. RepositoryMerge.Merge runs while the lock is held; its string
    /// result is returned unchanged, and any exception propagates after the lock is released.
    /// </summary>
    private async Task<string> MergeLocked(List<TModel> remoteItems, List<TModel> localItems, bool removeMissing, CancellationToken token)
    {
        if (RequireTransitionLock())
        {
            await _stateTransitionLock.WaitAsync();
        }

        try
        {
            return await RepositoryMerge.Merge(_dependencyResolver!, Logger, remoteItems, localItems, removeMissing,
                GetFindQuery, token, TrackChangeEntries).ConfigureAwait(false);
        }
        finally
        {
            if (RequireTransitionLock())
            {
                _stateTransitionLock.Release();
            }
        }
    }
}
