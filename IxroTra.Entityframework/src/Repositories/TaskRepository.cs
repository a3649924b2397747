/*
 * Reads and writes work-order tasks in a local SQLite database through Entity Framework Core, on
 * top of a generic base repository. Each public method opens its own dependency scope and resolves
 * a fresh IDatabaseContext, so no context or change tracker is shared between calls. Reads are
 * untracked, and most of them log failures and return an empty list or null instead of throwing.
 * The sync-state methods load a row, change its flags and save it back with Update. CreateAll
 * saves items one by one, fixes the change-tracker states with TrackChangeEntries, and retries
 * rows that fail a foreign-key or primary-key constraint.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Data.Sqlite;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Models;
using System.Linq.Expressions;

namespace IxroTra.Entityframework.Repositories {
    public class TaskRepository : BaseRepository<WorkOrderTask, Guid>, ITaskRepository {
        private readonly IDependencyResolver _dependencyResolver;
        public TaskRepository(ILogger logger, IDependencyResolver dependencyResolver) : base(logger, dependencyResolver) {
            _dependencyResolver = dependencyResolver;
        }
        /// <summary>
        /// Returns the tasks of one work order with WorkOrder and TaskItem loaded, or an empty list
        /// if the query throws. A token that is already cancelled throws before the try block; a
        /// cancellation during the query is caught and also yields an empty list.
        /// </summary>
        public async Task<List<WorkOrderTask>> GetWorkOrderTasks(Guid workOrderId, CancellationToken token = default) {
			using var scope = _dependencyResolver.CreateScope();
			token.ThrowIfCancellationRequested();
			try {
				var dbContext = scope.Resolve<IDatabaseContext>();
				var tasks = await dbContext.WorkOrderTask
					.AsNoTracking()
					.Include(t => t.WorkOrder)
					.Include(t => t.TaskItem)
					.Where(t => t.WorkOrderId == workOrderId)
					.ToListAsync(token);
				// SiteEquipment is filled by matching SiteEquipmentCode, with one synchronous
				// query per task on the same context. A task with no matching code gets null.
				tasks.ForEach(t => t.SiteEquipment = dbContext.SiteEquipments.AsNoTracking().FirstOrDefault(s => s.SiteEquipmentCode == t.SiteEquipmentCode));
				return tasks;
			}
			catch (Exception e) {
				Logger.Log($" Error in fetching workOrder tasks 'workorderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
				return new List<WorkOrderTask>();
			}
		}

        /// <summary>
        /// Unlike the single-id overload, this one leaves out rows with IsDeleted set, and it takes
        /// no default token. If workOrderIds is empty, Contains matches nothing and the result is
        /// an empty list.
        /// </summary>
        public async Task<List<WorkOrderTask>> GetWorkOrderTasks(IEnumerable<Guid> workOrderIds, CancellationToken token) {
			using var scope = _dependencyResolver.CreateScope();
			token.ThrowIfCancellationRequested();
			try {
				var dbContext = scope.Resolve<IDatabaseContext>();
				return await dbContext.WorkOrderTask
					.AsNoTracking()
					.Include(t => t.WorkOrder)
					.Include(t => t.TaskItem)
					.Where(t => workOrderIds.Contains(t.WorkOrderId) && !t.IsDeleted)
                    .ToListAsync(token);
			}
			catch (Exception e) {
				// workOrderIds is enumerated again here to build the message, so a lazy sequence
				// runs a second time when the log line is written.
				Logger.Log($" Error in fetching workOrder tasks 'WorkOrderIds:{string.Join(",", workOrderIds)}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
				return new List<WorkOrderTask>();
			}
		}

		/// <summary>
		/// Tasks not yet billed for one work order, with TaskItem and SiteEquipment loaded but
		/// WorkOrder not included. Deleted rows are not filtered here beyond what the context's
		/// query filters do.
		/// </summary>
		public async Task<List<WorkOrderTask>> GetUnBilledTasks(Guid workOrderId, CancellationToken cancellationToken = default) {
			using var scope = _dependencyResolver.CreateScope();
            cancellationToken.ThrowIfCancellationRequested();
			try {
				var dbContext = scope.Resolve<IDatabaseContext>();
				var tasks = await dbContext.WorkOrderTask.AsNoTracking()
					.Include(t => t.TaskItem)
					.Where(t => t.WorkOrderId == workOrderId && !t.IsBilled)
					.ToListAsync(cancellationToken);
                tasks.ForEach(t => t.SiteEquipment = dbContext.SiteEquipments.AsNoTracking().FirstOrDefault(s => s.SiteEquipmentCode == t.SiteEquipmentCode));
				return tasks;
			}
			catch (Exception e) {
				Logger.Log($" Error in fetching tasks 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
				return new List<WorkOrderTask>();
			}
		}

		/// <summary>
		/// Accepts any object whose ToString parses as a Guid. For example, the string "not-a-guid"
		/// skips the query and returns null. A null id makes id.ToString() throw inside the try, so
		/// it is logged and null is returned.
		/// </summary>
		public override async Task<WorkOrderTask?> Read(object? id, CancellationToken token = default) {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try {
                if (Guid.TryParse(id.ToString(), out Guid guidID)) {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    return await dbContext.WorkOrderTask
                        .AsNoTracking()
                        .Include(t => t.WorkOrder)
                        .Include(t => t.TaskItem)
                        .FirstOrDefaultAsync(m => m.Id == guidID, token);
                }
            }
            catch (Exception e) {
                Logger.Log($" Error in fetching workOrder task 'Id:{id}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
            }
            return null;
        }

        /// <summary>
        /// Counts only rows not marked deleted. Unlike the list readers, it logs and then rethrows,
        /// so callers see the failure instead of a zero.
        /// </summary>
        public async Task<int> GetWorkOrderTasksCount(Guid workOrderId, CancellationToken token = default) {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return await dbContext.WorkOrderTask.AsNoTracking()
                    .Where(m => m.WorkOrderId == workOrderId && !m.IsDeleted)
                    .CountAsync(token);
            }
            catch (Exception e) {
                Logger.Log($" Error in fetching workOrderTasksCount 'WorkOrderId:{workOrderId}' \n Message: {e.Message} \n StackTrace:{e.StackTrace}");
                throw;
            }
        }

		/// <summary>
		/// Marks one task as sent and clears its sync error. IgnoreQueryFilters lets rows hidden by
		/// the context's filters, such as soft-deleted ones, still be found. Because the row is
		/// loaded untracked, Update attaches it and marks every column modified, so the whole row
		/// is written back. Save errors are logged, not thrown.
		/// </summary>
		public override async Task UpdateAsSent<T>(Guid id, CancellationToken token = default) {
            if (RequireTransitionLock()) {
                // RequireTransitionLock is overridden below to return false, so in this repository
                // the semaphore is never taken or released.
                await _stateTransitionLock.WaitAsync();
            }
            try {
                using var scope = _dependencyResolver.CreateScope();
                token.ThrowIfCancellationRequested();
                try {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var entity = dbContext.WorkOrderTask.AsNoTracking()
                        .IgnoreQueryFilters()
                        .FirstOrDefault(FindQueryById(id));
                    if (entity is not null) {
                        entity.MarkAsSent();
                        entity.SyncErrorCode = 0;
                        entity.SyncErrorMessage = string.Empty;
                        dbContext.WorkOrderTask.Update(entity);
                        // SaveChangesAsync is called without the token, so after the early check
                        // the save itself cannot be cancelled.
                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (Exception e) {
                    Logger.Log(e.Message);
                }
            }
            finally {
                if (RequireTransitionLock()) {
                    _stateTransitionLock.Release();
                }
            }
        }

		/// <summary>
		/// Same steps as UpdateAsSent, plus IsDeleted is reset to false. A task that was deleted
		/// locally but not yet synced comes back as an active, sent row.
		/// </summary>
		public override async Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default) {
            if (RequireTransitionLock()) {
                await _stateTransitionLock.WaitAsync();
            }
            try {
                using var scope = _dependencyResolver.CreateScope();
                token.ThrowIfCancellationRequested();
                try {
                    var dbContext = scope.Resolve<IDatabaseContext>();
                    var entity = dbContext.WorkOrderTask.AsNoTracking()
                        .IgnoreQueryFilters()
                        .FirstOrDefault(FindQueryById(id));
                    if (entity is not null) {
                        entity.MarkAsSent();
                        entity.SyncErrorCode = 0;
                        entity.SyncErrorMessage = string.Empty;
                        entity.IsDeleted = false;
                        dbContext.WorkOrderTask.Update(entity);
                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (Exception e) {
                    Logger.Log(e.Message);
                }
            }
            finally {
                if (RequireTransitionLock()) {
                    _stateTransitionLock.Release();
                }
            }
        }

		/// <summary>
		/// Returns all rows with IsPendingSend, including filtered ones, with TaskItem loaded. The
		/// `as List&lt;T&gt;` cast only succeeds when T is WorkOrderTask; for any other T the
		/// method returns null, not an empty list.
		/// </summary>
		public override async Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default) {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return (await dbContext.WorkOrderTask.IgnoreQueryFilters()
                    .AsNoTracking()
                    .Include(t => t.TaskItem)
                    .Where(e => e.IsPendingSend)
                    .ToListAsync()) as List<T>;
            }
            catch (Exception e) {
                Logger.Log(e.Message);
                return new List<T>();
            }
        }

		/// <summary>
		/// Same pattern as GetAllRecordsPendingSend, selecting rows with IsPendingDelete; the same
		/// null result applies when T is not WorkOrderTask.
		/// </summary>
		public override async Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default) {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return (await dbContext.WorkOrderTask.IgnoreQueryFilters()
                    .AsNoTracking()
                    .Include(t => t.TaskItem)
                    .Where(e => e.IsPendingDelete)
                    .ToListAsync()) as List<T>;
            }
            catch (Exception e) {
                Logger.Log(e.Message);
                return new List<T>();
            }
        }

		/// <summary>
		/// Same pattern again, selecting rows whose HasSendError is set.
		/// </summary>
		public override async Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default) {
            using var scope = _dependencyResolver.CreateScope();
            token.ThrowIfCancellationRequested();
            try {
                var dbContext = scope.Resolve<IDatabaseContext>();
                return (await dbContext.WorkOrderTask.IgnoreQueryFilters()
                    .AsNoTracking()
                    .Include(t => t.TaskItem)
                    .Where(t => t.HasSendError)
                    .ToListAsync()) as List<T>;
            }
            catch (Exception e) {
                Logger.Log(e.Message);
                return new List<T>();
            }
        }

		/// <summary>
		/// Records a failed send: MarkAsFailedSend changes the row's sync state, and the caller's
		/// error code and message are stored on the row. A missing id does nothing, and save errors
		/// are only logged.
		/// </summary>
		public override async Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default) {
            if (RequireTransitionLock()) {
                await _stateTransitionLock.WaitAsync();
            }
            try {
                using var scope = _dependencyResolver.CreateScope();
                token.ThrowIfCancellationRequested();
                try {
                    var dbContext = scope.Resolve<IDatabaseContext>();

                    var entity = dbContext.WorkOrderTask.AsNoTracking()
                        .IgnoreQueryFilters()
                        .FirstOrDefault(FindQueryById(id));

                    if (entity is not null) {
                        entity.MarkAsFailedSend();
                        entity.SyncErrorCode = syncErrorCode;
                        entity.SyncErrorMessage = syncErrorMessage;

                        dbContext.WorkOrderTask.Update(entity);
                        await dbContext.SaveChangesAsync();
                    }
                }
                catch (Exception e) {
                    Logger.Log(e.Message);
                }
            }
            finally {
                if (RequireTransitionLock()) {
                    _stateTransitionLock.Release();
                }
            }
        }

        /// <summary>
        /// Returns a compiled delegate for filtering in memory. FindQuery and FindQueryById return
        /// expression trees instead, which EF can turn into SQL; both match on Id only.
        /// </summary>
        public override Func<WorkOrderTask, bool> GetFindQuery(WorkOrderTask item) => task => task.Id == item.Id;
        protected override Expression<Func<WorkOrderTask, bool>> FindQuery(WorkOrderTask item) {
            return FindQueryById(item.Id);
        }

        protected override Expression<Func<WorkOrderTask, bool>> FindQueryById(Guid id) {
            return task => task.Id == id;
        }

		/// <summary>
		/// Returning false turns off the _stateTransitionLock handling in every override in this
		/// class.
		/// </summary>
		protected override bool RequireTransitionLock() => false;

		/// <summary>
		/// Called after AddAsync, which marks the new task and any entities reachable through it as
		/// Added. This method switches rows that already exist in the database to Modified, so that
		/// SaveChanges updates them rather than failing on a duplicate key. Entities that are
		/// neither TaskItem nor WorkOrderTask keep the state AddAsync gave them.
		/// </summary>
		protected override void TrackChangeEntries(IEnumerable<EntityEntry> entries) {

            foreach (var entry in entries) {
				if (entry.Entity is TaskItem taskItem) {
					// The lookup runs on a separate scope and context, so it reads the database
					// without touching the change tracker being adjusted.
					using var scope = _dependencyResolver.CreateScope();
					try {
						var dbContext = scope.Resolve<IDatabaseContext>();
						// A TaskItem is matched on TaskCode plus CompanyCode, not on Id. If more
						// than one row matches, SingleOrDefault throws; the error is logged and
						// the entry stays Added.
						var dbTaskItem = dbContext.TaskItem.IgnoreQueryFilters().AsNoTracking()
							.SingleOrDefault(ti => ti.TaskCode == taskItem.TaskCode && ti.CompanyCode == taskItem.CompanyCode);

						if (dbTaskItem is not null) {
							if (dbTaskItem.IsLookup) {
								// An IsLookup flag that is true in the database is kept true on
								// the incoming item. An incoming true is never set back to false.
								taskItem.IsLookup = true;
							}
							entry.State = EntityState.Modified;
						}
						else
							entry.State = EntityState.Added;
					}
					catch (Exception ex) {
						Logger.Log(ex.Message);
					}
				}
				else if (entry.Entity is WorkOrderTask task) {
                    using var scope = _dependencyResolver.CreateScope();
                    try {
                        var dbContext = scope.Resolve<IDatabaseContext>();
                        // A WorkOrderTask is matched on Id, ignoring query filters, so a
                        // soft-deleted row with the same Id still counts as existing and is
                        // updated.
                        var isRecordExist = dbContext.WorkOrderTask is not null && dbContext.WorkOrderTask.IgnoreQueryFilters().AsNoTracking().Any(t => t.Id == task.Id);
                        if (isRecordExist) entry.State = EntityState.Modified;
                        else entry.State = EntityState.Added;
                    }
                    catch (Exception ex) {
                        Logger.Log(ex.Message);
                    }
                }
			}
		}

		/// <summary>
		/// Saves each item in its own scope and context, so one failing item does not stop the
		/// others. Items with IsDeleted set and IsSoftDelete not set are skipped. The caller's list
		/// is changed: after a pass with failures it holds only the items to retry.
		/// </summary>
		public override async Task CreateAll(List<WorkOrderTask> items, CancellationToken token) {
			if (items == null) return;
			List<WorkOrderTask> itemsToRetry = new List<WorkOrderTask>();
			int retryCount = 0;
			if (RequireTransitionLock()) {
                await _stateTransitionLock.WaitAsync();
            }
            try {
                while (true) {
                    foreach (var item in items) {
                        using var scope = _dependencyResolver.CreateScope();
                        try {
                            // Only a concrete DatabaseContext is used; if the resolver returns
                            // another IDatabaseContext type, the item is silently skipped.
                            if (scope.Resolve<IDatabaseContext>() is DatabaseContext dbContext) {
                                token.ThrowIfCancellationRequested();
                                if (item != null && !item.IsSoftDelete && item.IsDeleted) {
                                    continue;
                                }
                                if (item != null) await dbContext.Set<WorkOrderTask>().AddAsync(item);
                                TrackChangeEntries(dbContext.ChangeTracker.Entries());
                                await dbContext.SaveChangesAsync();
                            }
                        }
                        catch (DbUpdateException dbUpdateException) {
                            // Only SQLite constraint errors with a foreign-key or primary-key
                            // extended code go into the retry list. Any other DbUpdateException is
                            // dropped without being logged.
                            if (dbUpdateException.InnerException is Microsoft.Data.Sqlite.SqliteException sqliteError) {
                                if (sqliteError.SqliteErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT) {
                                    if (sqliteError.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY || sqliteError.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY) {
                                        if (sqliteError.SqliteExtendedErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT_FOREIGNKEY) {
                                            //FK Constraint
                                            Logger.Log($"ForeignKey violation {item?.GetType()}");
                                            // A foreign-key failure is retried in a later pass,
                                            // after the rest of the list has been saved.
                                            if (item != null) itemsToRetry.Add(item);
                                        }
                                        else {
                                            //PK constraint because of duplicate
                                            Logger.Log($"Unique constraint failure adding item to retry {item?.GetType()}");
                                            if (item != null) itemsToRetry.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex) when (ex is not OperationCanceledException) {
                            if (ex.InnerException != null) Logger.Log($"Exception occured at CreateAll method in BaseRepository class. Type = {item?.GetType().ToString()} -> \n{ex.InnerException.Message}");
                            Logger.Log(ex.Message);
                        }
                    }

                    // retryCount starts at 0 and goes up once per retry pass, so there are at most
                    // four passes in all. For example, if an item fails every time, it fails on
                    // passes 1 to 4, and the failure message is logged once after the fourth pass.
                    if (itemsToRetry.Count > 0) {
                        items.Clear();
                        Logger.Log($"Item type to retry {items.GetType()} count {items.Count}");
                        items.AddRange(itemsToRetry);
                        itemsToRetry.Clear();
                        if (retryCount < 3) {
                            retryCount++;
                            continue;
                        }
                        else {
                            Logger.Log($"[DBOPERATIONFAILED] Unable to process {items.Count} records of type {items.GetType()},failure due to uniquekey constraint");
                        }
                    }

                    break;
                }
            }
            finally {
                if (RequireTransitionLock()) {
                    _stateTransitionLock.Release();
                }
            }
        }

        /// <summary>
        /// Loads every TaskItem row untracked. If one has the task's Id, that row is assigned to
        /// item.TaskItem; otherwise item.TaskItem is added to the local list only, and nothing is
        /// saved.
        /// </summary>
        private void CustomTrackEntities(DatabaseContext dbContext, WorkOrderTask item) {
			var list = dbContext.TaskItem.AsNoTracking().ToList();
			if (list != null) {
				bool exists = list.Any(lt => lt.Id == item?.Id);

				if (exists) {
					var existing = list?.FirstOrDefault(lt => lt.Id == item?.Id);
					if (existing != null) item.TaskItem = existing;
				}
				else {
					if (item is not null && item.Id != null)
						list?.Add(item.TaskItem);
				}
			}
		}
	}
}
