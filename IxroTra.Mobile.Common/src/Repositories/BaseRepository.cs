/*
 * A generic Entity Framework Core repository over SQLite that subclasses specialise by supplying
 * lookup expressions and choosing whether writes are serialised. Every operation resolves its own
 * database context from the Unity container, does its work, and disposes it, so no tracked state
 * survives between calls. Write methods may hold a semaphore shared by repositories with the same
 * type arguments. They log and swallow most database errors, returning 0, an empty list or nothing
 * instead. The generic T methods serve offline sync, reading and flagging records by their
 * pending-send, pending-delete and send-error state.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;
using Unity.Resolution;

namespace IxroTra.Mobile.Common.Repositories
{
    /// <summary>
    /// Subclasses provide the lookup expressions and the locking choice. Every public operation
    /// here is virtual except UpsertAll and Delete&lt;T&gt;.
    /// </summary>
    public abstract class BaseRepository<TModel, TId> : IRepository<TModel>, ISyncableModelRepository<TModel> where TModel : ModelBase, new()
    {

        /// <summary>
        /// Unity fills this by property injection, and each operation resolves a fresh
        /// IDatabaseContext from it. The registration must produce a DbContext, because the result
        /// is cast with as and then used directly.
        /// </summary>
        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// Receives the messages of every swallowed exception, so most failures here can be seen
        /// only through this log.
        /// </summary>
        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Guards calls to the database singleton to ensure we aren't trying to read data that isn't done recording yet.
        /// Not all repositories require this as they can only read or can handle concurrent calls (SQLite)
        /// </summary>
        protected static SemaphoreSlim _stateTransitionLock;

        /// <summary>
        /// The semaphore is a static in a generic class, so there is one per closed type.
        /// BaseRepository&lt;A, Guid&gt; and BaseRepository&lt;B, Guid&gt; each get their own. It
        /// therefore serialises one model type's writes across all repository instances of that
        /// type.
        /// </summary>
        static BaseRepository()
        {
            // A count of 1 and a maximum of 1 make it a mutex. It is not reentrant, so code
            // holding it must not await another locked method of the same closed type, or it waits
            // forever.
            _stateTransitionLock = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// Each locking method reads this before acquiring and again in finally. It must return the
        /// same value for the whole call, or the semaphore is released without being taken, or
        /// taken and never released.
        /// </summary>
        protected abstract bool RequireTransitionLock();

        /// <summary>
        /// Builds the predicate that locates the stored row matching an item. UpsertAll and
        /// InsertOrReplace use it to choose between adding and updating.
        /// </summary>
        protected abstract Expression<Func<TModel, bool>> FindQuery(TModel item);
        protected abstract Expression<Func<TModel, bool>> FindQueryById(TId id);

        public abstract Func<TModel, bool> GetFindQuery(TModel item);

        /// <summary>
        /// Returns SaveChangesAsync's count of written entries, not a key; for example, a lone new
        /// row gives 1. It returns 0 for a hard-deleted item and for any failure after the
        /// cancellation check, which is only logged.
        /// </summary>
        public virtual async Task<int> Create(TModel item, CancellationToken token)
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                // A new context per call; the using disposes it and its tracked entities on every
                // exit, including the early return.
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    int createdId = 0;
                    // This check sits outside the inner try, so cancellation reaches the caller
                    // instead of being logged, and the outer finally still frees the lock.
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        if (item != null)
                        {
                            // An item flagged deleted without soft-delete is not stored at all,
                            // while a soft-deleted item is inserted with its flag.
                            if (!item.IsSoftDelete && item.IsDeleted)
                            {
                                return 0;
                            }
                        }

                        await dbContext.Set<TModel>().AddAsync(item);
                        // The hook sees the tracked entry being added before the save writes it.
                        TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        createdId = await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured - Create method in BaseRepository class -> \n" + ex.InnerException.Message);
                        }
                    }
                    return createdId;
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
        /// Inserts each item in its own context, so a failed insert leaves nothing tracked to spoil
        /// the next one. Failures are logged and the item dropped, except primary-key constraint
        /// failures, which are gathered and retried. The caller's list is changed in place: after
        /// any retry it holds only the items of the last pass.
        /// </summary>
        public async virtual Task CreateAll(List<TModel> items, CancellationToken token)
        {
            if (items == null)
            {
                return;
            }
            var itemsToRetry = new List<TModel>();
            // Counts retry passes, not failed items.
            var retryCount = 0;
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }
            try
            {

                //by design while (true) its recommended not change it
                while (true)
                {
                    // Each pass walks the current list, and a continue inside a catch moves on to
                    // the next item, not to the next pass.
                    foreach (var item in items)
                    {
                        using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                        {
                            try
                            {
                                // Cancellation is thrown inside the try, but the general handler
                                // below lets it through to the caller.
                                token.ThrowIfCancellationRequested();
                                if (item != null)
                                {
                                    if (!item.IsSoftDelete && item.IsDeleted)
                                    {
                                        continue;
                                    }
                                }
                                await dbContext.Set<TModel>().AddAsync(item);
                                TrackChangeEntries(dbContext.ChangeTracker.Entries());
                                await dbContext.SaveChangesAsync();
                                continue;
                            }
                            catch (DbUpdateException e)
                            {
                                if (e.InnerException != null)
                                {
                                    if (e.InnerException is SqliteException sqException)
                                    {
                                        // SQLite result code 19 is a constraint violation, and the
                                        // extended code names the kind of constraint.
                                        if (sqException.SqliteErrorCode == 19)
                                        {
                                            switch (sqException.SqliteExtendedErrorCode)
                                            {
                                               
                                                //IF THIS IS unique key, we need to try again
                                                case 1555:
                                                    {
                                                        // Extended code 1555 is SQLite's primary-key
                                                        // constraint, so the item is queued for the next
                                                        // pass.
                                                        Logger.Log(string.Format("Unique constraint failure adding item to retry {0}", item?.GetType()));
                                                        itemsToRetry.Add(item);
                                                        continue;
                                                    }
                                                //IF this is foreignkey,this is expected to happen so just continue
                                                case 787:
                                                    {
                                                        // Extended code 787 is SQLite's foreign-key
                                                        // constraint, so the item is dropped after logging.
                                                        Logger.Log(string.Format("ForeignKey violation {0}", item?.GetType()));
                                                        continue;
                                                    }
                                            }
                                        }
                                    }
                                }
                                // Any other update failure, including other constraint codes,
                                // drops the item without a retry.
                                continue;
                            }
                            catch (Exception ex) when (!(ex is OperationCanceledException))
                            {
                                if (ex.InnerException != null)
                                {
                                    Logger.Log("Exception occured at CreateAll method in BaseRepository class. Type = " + item?.GetType().ToString() + " -> \n" + ex.InnerException.Message);
                                }
                                Logger.Log(ex.Message);
                                continue;
                            }
                        }
                    }
                    // Trace: pass 1 queues failures and retryCount goes from 0 to 1. Passes 2 and
                    // 3 raise it to 2 and 3. If pass 4 still queues items, retryCount is 3 and the
                    // loop breaks, so there are at most four passes.
                    if (itemsToRetry.Count > 0)
                    {
                        items.Clear();
                        Logger.Log(string.Format("Item type to retry {0} count {1}", items.GetType(),items.Count));
                        // The retry set replaces the caller's items, and itemsToRetry is emptied
                        // so the next pass collects only its own failures.
                        items.AddRange(itemsToRetry);
                        itemsToRetry.Clear();

                        if (retryCount >= 3)
                        {
                            break;
                        }

                        retryCount++;
                        continue;
                    }
                    // Reached when a pass queues nothing, meaning every item was inserted, skipped
                    // or dropped.
                    return;
                }

                // Only the break reaches this line, and items then holds the entries that still
                // hit the primary-key constraint.
                Logger.Log(string.Format("[DBOPERATIONFAILED] Unable to process {0} records of type {1},failure due to uniquekey constraint",items.Count,items.GetType()));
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
        /// Adds or updates every item in one context and saves once at the end. SaveChanges writes
        /// them together in its default transaction, so any exception is logged and the whole batch
        /// is lost. Cancellation is checked only before the loop.
        /// </summary>
        public async Task UpsertAll(List<TModel> items,CancellationToken token)
        {
            if (items == null)
            {
                return;
            }

            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                token.ThrowIfCancellationRequested();

                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {

                    try
                    {

                        foreach (var record in items)
                        {
                            var findQuery = FindQuery(record);
                            // The lookup is untracked, so the found row is not tracked beside the
                            // instance that Update attaches. It reads only the database, so
                            // records added earlier in this loop are not seen.
                            var existing = await dbContext.Set<TModel>().AsNoTracking().FirstOrDefaultAsync(findQuery);
                            if (existing == null)
                            {
                                //create
                                await dbContext.Set<TModel>().AddAsync(record);
                            }
                            else
                            {
                                //update
                                dbContext.Set<TModel>().Update(record);
                            }

                            // Called after every record, so the hook receives all entries tracked
                            // so far, including those from earlier iterations.
                            TrackChangeEntries(dbContext.ChangeTracker.Entries());
                        }

                            await dbContext.SaveChangesAsync();

                    }
                    catch (Exception e)
                    {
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


        /// <summary>
        /// Remove attaches the detached item and marks it deleted. The result is the count of
        /// written entries, or 0 if the save fails. Cancellation is checked once, before the
        /// remove.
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
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        dbContext.Set<TModel>().Remove(item);
                        result = await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
                        if (ex.InnerException != null)
                        {
                            Logger.Log("Exception occured - Delete method in BaseRepository class -> \n" + ex.InnerException.Message);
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
        /// Loads the whole table untracked and without the lock, and ToList runs the query on the
        /// calling thread. An error gives an empty list, so callers cannot tell a failure from an
        /// empty table.
        /// </summary>
        public virtual async Task<List<TModel>> ReadAll(CancellationToken token)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
            {
                token.ThrowIfCancellationRequested();
                try
                {
                    return dbContext.Set<TModel>().AsNoTracking().ToList();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    if (ex.InnerException != null)
                    {
                        Logger.Log("Exception occured - ReadAll method in BaseRepository class -> \n" + ex.InnerException.Message);
                    }
                    return new List<TModel>();
                }
            }
        }

        /// <summary>
        /// Deletes row by row, with each Delete taking and releasing the lock on its own. Other
        /// writers may therefore run between deletes, and rows they add after the read are kept. A
        /// failed delete is logged and the loop goes on.
        /// </summary>
        public virtual async Task DeleteAll(CancellationToken token)
        {
            var models = await ReadAll(token).ConfigureAwait(false);
            if (models == null)
            {
                return;
            }

            foreach (var model in models)
            {
                await Delete(model, token).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// FindAsync looks up by primary key, so id must match the key's type. The context is fresh
        /// and has nothing tracked, so it queries the database. It returns null when no row matches
        /// or the lookup fails.
        /// </summary>
        public virtual async Task<TModel> Read(object id,CancellationToken token = default)
        {
            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
            {
                token.ThrowIfCancellationRequested();
                TModel result = null;
                try
                {
                    result = await dbContext.Set<TModel>().FindAsync(id);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    if (ex.InnerException != null)
                    {
                        Logger.Log("Exception occured - Read method in BaseRepository class -> \n" + ex.InnerException.Message);
                    }
                }
                // Checked again after the lookup, so a cancellation during it throws even if a row
                // was found.
                token.ThrowIfCancellationRequested();
                return result;
            }
        }

        /// <summary>
        /// With shouldInsert false, InsertOrReplace always calls Update, even when no row matches.
        /// EF then sees zero rows affected and throws a concurrency exception, which is logged, and
        /// 0 is returned.
        /// </summary>
        public virtual async Task<int> Update(TModel item, CancellationToken token)
        {
            return await InsertOrReplaceWithErrorHandling(item, false, token);
        }

        /// <summary>
        /// Adds the item when FindQuery matches nothing and updates it otherwise.
        /// </summary>
        public virtual async Task<int> Upsert(TModel item, CancellationToken token)
        {
            return await InsertOrReplaceWithErrorHandling(item, true, token);
        }

        /// <summary>
        /// Does nothing here; subclasses may override it to work on tracked entries before the
        /// create and upsert saves. Delete and the sync methods do not call it.
        /// </summary>
        protected virtual void TrackChangeEntries(IEnumerable<EntityEntry> entries)
        {
        }

        /// <summary>
        /// InsertOrReplace swallows errors from its own inner try, so exceptions reaching this
        /// catch come from outside it, such as cancellation, FindQuery or resolving the context.
        /// Only a message containing one of the two column phrases, for example no such column: X,
        /// earns one more identical call. Any other exception, and a second failure, goes to the
        /// caller.
        /// </summary>
        private async Task<int> InsertOrReplaceWithErrorHandling(TModel item, bool shouldInsert, CancellationToken token)
        {
            try
            {
                return await InsertOrReplace(item, FindQuery(item), shouldInsert, token).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var noSuchColumnErrorMessage = new[] { "no such column", "no column named" };
                // A null or empty message is rethrown before any phrase is tested.
                if (string.IsNullOrEmpty(ex.Message) || !noSuchColumnErrorMessage.Any(x => ex.Message.Contains(x)))
                {
                    throw;
                }

                Logger.Log($"No such column exception, attempting to recreate the table {typeof(TModel)}");
                return await InsertOrReplace(item, FindQuery(item), shouldInsert, token).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Decision table: a missing row with shouldInsert true adds the item; a present row, or
        /// shouldInsert false, updates it. Returns the written entry count, or 0 on any error
        /// inside the inner try.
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
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    try
                    {
                        // A synchronous, untracked lookup, so Update below can attach the item
                        // without a second instance of it being tracked.
                        var dbExisting = dbContext.Set<TModel>().AsNoTracking().FirstOrDefault(findQuery);
                        if (dbExisting == null && shouldInsert)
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
                            Logger.Log("Exception occured - InsertOrReplace method in BaseRepository class -> \n" + ex.InnerException.Message);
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
        /// T is independent of TModel and must be mapped in the context. Returns untracked rows
        /// flagged IsPendingSend. Global query filters are bypassed, so rows they would hide are
        /// included. The lock is not taken, and errors give an empty list.
        /// </summary>
        public virtual async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default) where T : OfflineModelBase
        {

            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
            {
                token.ThrowIfCancellationRequested();

                try
                {
                   return await dbContext.Set<T>()
                            .AsNoTracking()
                            .IgnoreQueryFilters()
                            .Where(e => e.IsPendingSend)
                            .ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }

        }

        /// <summary>
        /// Same pattern, selecting IsPendingDelete rows. Because query filters are ignored, rows a
        /// filter would hide are still returned.
        /// </summary>
        public virtual async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default) where T : OfflineModelBase
        {

            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    return await dbContext.Set<T>()
                            .AsNoTracking()
                            .IgnoreQueryFilters()
                            .Where(e=> e.IsPendingDelete)
                            .IgnoreQueryFilters()
                            .ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Same pattern, selecting rows with HasSendError set, untracked and without the lock.
        /// </summary>
        public virtual async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default) where T : OfflineModelBase
        {

            using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
            {
                token.ThrowIfCancellationRequested();

                try
                {
                    return await dbContext.Set<T>()
                            .AsNoTracking().IgnoreQueryFilters()
                            .Where(e => e.HasSendError)
                            .ToListAsync();
                }
                catch (Exception ex)
                {
                    Logger.Log(ex.Message);
                    return new List<T>();
                }
            }

        }

        /// <summary>
        /// Find by the Guid key returns a tracked entity, which is changed and saved. An unknown id
        /// returns quietly, and the finally still releases the lock. Errors are only logged, so
        /// callers get no signal of failure.
        /// </summary>
        public virtual async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default) where T : OfflineModelBase
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {

                        var @record = dbContext.Set<T>().Find(id);

                        if (@record == null)
                        {
                            return;
                        }

                        @record.MarkAsFailedSend();
                        @record.SyncErrorCode = syncErrorCode;
                        @record.SyncErrorMessage = syncErrorMessage;
                        // The entity is already tracked through Find. Update marks all of its
                        // properties modified, so every column is written, not just the changed
                        // ones.
                        dbContext.Set<T>().Update(@record);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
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
        /// Like UpdateAsSent's sibling UpdateFailedToSend, but after MarkAsSent it resets the error
        /// to code 0 and an empty message.
        /// </summary>
        public virtual async Task UpdateAsSent<T>(Guid id, CancellationToken token = default) where T : OfflineModelBase
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {

                        var @record = dbContext.Set<T>().Find(id);

                        if (@record == null)
                        {
                            return;
                        }

                        @record.MarkAsSent();
                        @record.SyncErrorCode = 0;
                        @record.SyncErrorMessage = string.Empty;
                        dbContext.Set<T>().Update(@record);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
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
        /// Same steps as UpdateAsSent plus IsDeleted = false, so a record deleted locally is saved
        /// as not deleted.
        /// </summary>
        public virtual async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default) where T : OfflineModelBase
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        var @record = dbContext.Set<T>().Find(id);

                        if (@record == null)
                        {
                            return;
                        }

                        @record.MarkAsSent();
                        @record.SyncErrorCode = 0;
                        @record.SyncErrorMessage = string.Empty;
                        @record.IsDeleted = false;
                        dbContext.Set<T>().Update(@record);
                        await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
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
        /// Removes by Guid key within one context. Returns the written entry count, or 0 when no
        /// row has that id or the save fails. Unlike Delete(TModel), the row is loaded first, so a
        /// missing id is not an error.
        /// </summary>
        public async Task<int> Delete<T>(Guid id, CancellationToken token = default) where T : OfflineModelBase
        {
            if (RequireTransitionLock())
            {
                await _stateTransitionLock.WaitAsync();
            }

            try
            {
                var result = 0;
                using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DbContext)
                {
                    token.ThrowIfCancellationRequested();
                    try
                    {
                        var @record = dbContext.Set<T>().Find(id);

                        if (@record == null)
                        {
                            return result;
                        }

                        dbContext.Set<T>().Remove(@record);
                        result = await dbContext.SaveChangesAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex.Message);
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
    }
}
