/*
 * Moves work order tasks between the local store and the server. It pulls batches of tasks per
 * work order and merges them locally, pushes tasks that are changed, deleted or errored locally,
 * and lists what is pending or failed for display. Every path first drops tasks whose work order
 * is returned by GetNewWorkOrdersYetToSync, so those tasks are neither fetched nor posted. Pulls
 * go through TryBatchFetchRemoteEntities and Repository.DeltaMerge and announce completion over
 * the EventAggregator, and Retry re-enters the same fetch methods. Push takes TryGetPushLock,
 * posts one batch per work order, and hands the response to ProcessPushSuccess or
 * ProcessPushError, which set each record's sync state and may start work order pulls, task pulls
 * or an immediate re-post.
 */
using Prism.Events;
using Xamarin.Essentials;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.WorkOrderModule.Sync;
using IxroTra.Mobile.TaskModule.Sync.Interfaces;
using IxroTra.Models;
using WorkOrderTaskDto = EvveRelDTO.WorkOrderTask;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Unity.Attributes;
using IxroTra.Strings;

namespace IxroTra.Mobile.TaskModule.Sync {
	public class TaskSyncProcessor : BaseSyncProcessor<ITaskRepository, WorkOrderTask>, ITaskSyncProcessor {
		/// <summary>
		/// Injected by Unity as a property, so it is set only after construction; the methods below
		/// read it to exclude unsynced new work orders and to build display labels.
		/// </summary>
		[Dependency]
		public IWorkOrderRepository WorkOrderRepository { get; set; }

		/// <summary>
		/// Builds the list of tasks awaiting or failing sync in three blocks: pending send, then
		/// pending delete, then send error. Within each block, tasks whose work order is still new
		/// and unsynced are left out.
		/// </summary>
		public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default) {
			var pendingTasks = await Repository.GetAllRecordsPendingSend<WorkOrderTask>(token).ConfigureAwait(false);
			var deletedTasks = await Repository.GetAllRecordsPendingDelete<WorkOrderTask>(token).ConfigureAwait(false);
			var erroredTasks = await Repository.GetAllRecordsWithSendError<WorkOrderTask>(token).ConfigureAwait(false);
			List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
			var syncingEntities = pendingTasks
				.Where((m) => {
					return !newWorkOrderIds.Contains(m.WorkOrderId);
				})
				.Select((m) => {
					// Each conversion blocks on a work order read inside
					// CreateSyncingEntityFromTask, so the cost grows with the number of tasks
					// listed.
					return CreateSyncingEntityFromTask(m, token);
				})
				.ToList();

			syncingEntities.AddRange(
				deletedTasks
					.Where((m) => {
						return !newWorkOrderIds.Contains(m.WorkOrderId);
					})
					.Select((m) => {
						return CreateSyncingEntityFromTask(m, token);
					})
			);
			syncingEntities.AddRange(
				erroredTasks
					.Where((m) => {
						return !newWorkOrderIds.Contains(m.WorkOrderId);
					})
					.Select((m) => {
						return CreateSyncingEntityFromTask(m, token);
					})
			);

			return syncingEntities;
		}

		private SyncingEntity CreateSyncingEntityFromTask(WorkOrderTask task, CancellationToken token) {
			var workOrder = WorkOrderRepository.Read(task.WorkOrderId, token).GetAwaiter().GetResult();
			var desciptionWithCode = string.Empty;
			if (workOrder != null) {
				// The label is the job description when JobWorkOrder is true, otherwise the site
				// name, then " - " and the code; for example, site "Depot" and code "42" give
				// "Depot - 42". A null name still leaves " - 42".
				desciptionWithCode = (workOrder.JobWorkOrder == true ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName) + " - " + workOrder.WorkOrderCode;
			}
			// The server timestamp is shown in local time, and DateTimeOffset.MinValue marks a
			// task the server has never stamped.
			var lastModified = task.ServerLastModified.HasValue ? new DateTimeOffset(task.ServerLastModified.Value.ToLocalTime()) : DateTimeOffset.MinValue;
			var syncingEntity = new SyncingEntity(task, task.Id, task.WorkOrderId, task.TaskItem?.TaskCode, task.TaskItem?.TaskDescription,
				desciptionWithCode, task.IsSynced, SyncableEntityType.WorkOrderTask, lastModified);
			return syncingEntity;
		}

		/// <summary>
		/// Only records pending send count here; records pending delete do not make this true.
		/// </summary>
		public async Task<bool> HasPendingPush(CancellationToken token = default) {
			return (await Repository.GetAllRecordsPendingSend<WorkOrderTask>(token)).Any();
		}

		public async Task<bool> HasSyncError(CancellationToken token = default) {
			return (await Repository.GetAllRecordsWithSendError<WorkOrderTask>(token)).Any();
		}

		/// <summary>
		/// requestBody is expected to be a List of work order ID strings. Each ID is parsed with
		/// Guid.Parse when new work orders exist, so a non-GUID string throws here.
		/// </summary>
		public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null) {
			var tasksEntityIdentifier = identifier as EntityItemIdentifier;
			var workOrderIds = requestBody as List<string>;
			List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
			if (newWorkOrderIds.Any()) {
				workOrderIds = workOrderIds
					.Where((id) => {
						return !newWorkOrderIds.Contains(Guid.Parse(id));
					})
					.ToList();
			}
			// A fetch happens only if at least one work order ID survives the filter.
			if (workOrderIds.Any()) {
				await FetchBatchTasks(tasksEntityIdentifier, workOrderIds, userRequested, lastModified, token);
			}
		}

		private async Task FetchBatchTasks(EntityItemIdentifier taskEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0) {
			// Uses the "tasks" endpoint key and the task sync delay setting, and passes any retry
			// counters and endpoint through from Retry.
			var result = await TryBatchFetchRemoteEntities<IEnumerable<WorkOrderTaskDto>>(taskEntityIdentifier, "tasks", AppSettingService.SyncDelay.TaskSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);
			var tasksDto = result.Result;
			var hasError = NotifyIfErrorOccured(result.Key, taskEntityIdentifier, userRequested);

			// A Gone code on any returned task, or PreconditionFailed on a task of the parent work
			// order, starts a background pull of that work order. This check runs before the error
			// return below, so it also acts on a failed fetch that still carried records.
			if (tasksDto != null && taskEntityIdentifier.ParentId != null && tasksDto.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || (l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == taskEntityIdentifier.ParentId))) {
				var workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = taskEntityIdentifier.ParentId };
				SyncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>(workOrderEntity, true);
			}

			if (hasError) {
				return;
			}

			if (tasksDto == null) {
				Logger.Log($"[WORKORDER.TASKPULL] No records to merge from tasks batch fetch");
			} else {
				//Means we received data
				if (tasksDto.Count() > 0) {
					// Records with an empty Id are dropped before mapping. Local tasks are loaded
					// for every requested work order, so the merge compares the full requested
					// set.
					var remoteTasks = tasksDto.Where(t => t.Id != Guid.Empty).Select(t => WorkOrderTask.MapFromDto(t)).ToList();
					var localTasks = await Repository.GetWorkOrderTasks(requestBody.ConvertAll(new Converter<string, Guid>(Guid.Parse)), token);
					// In demo mode, when remote has more records than a non-empty local set,
					// remote is cut to IDs already stored locally; for example, 5 remote and 3
					// local leave at most those 3 IDs.
					if (AppSettingService.AppInDemoMode && localTasks.Count > 0 && remoteTasks.Count > localTasks.Count) {
						remoteTasks.RemoveAll(m => !localTasks.Select(lm => lm.Id).Contains(m.Id));
					}
					string message;
					using (Logger.LogTimer("[DB_BATCHTASKS_MERGE]")) {
						message = await Repository.DeltaMerge(remoteTasks, localTasks, token).ConfigureAwait(false);
						Logger.Log($"[WORKORDER.TASKPULL] {message}");
					}
				}
			}
			// The success event is published after any non-error fetch, even when nothing was
			// merged. An empty or missing ParentId is sent as Guid.Empty.
			var parentId = string.IsNullOrEmpty(taskEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(taskEntityIdentifier.ParentId);
			EventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.WorkOrderTasks, parentId));
		}

		/// <summary>
		/// base.Retry runs first, then the batch is fetched again from the history or the normal
		/// endpoint, depending on the item type.
		/// </summary>
		public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default) {
			await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);
			if (entityItemIdentifier.ItemType == EntityItemType.WorkOrderHistoryTask) {
				await FetchBatchHistoryTasks(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
			} else {
				await FetchBatchTasks(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
			}
		}

		#region History

		/// <summary>
		/// Mirrors Pull, but for history tasks, and shares the same filtering of new work orders
		/// and the same Guid.Parse requirement.
		/// </summary>
		public async Task PullHistory(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null) {
			var tasksEntityIdentifier = identifier as EntityItemIdentifier;
			var workOrderIds = requestBody as List<string>;
			List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
			if (newWorkOrderIds.Any()) {
				workOrderIds = workOrderIds
					.Where((id) => {
						return !newWorkOrderIds.Contains(Guid.Parse(id));
					})
					.ToList();
			}
			if (workOrderIds.Any()) {
				await FetchBatchHistoryTasks(tasksEntityIdentifier, workOrderIds, userRequested, lastModified, token);
			}
		}

		private async Task FetchBatchHistoryTasks(EntityItemIdentifier taskEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0) {
			// Same fetch as FetchBatchTasks but with the "historyTasks" key. There is no follow-up
			// work order pull here.
			var result = await TryBatchFetchRemoteEntities<IEnumerable<WorkOrderTaskDto>>(taskEntityIdentifier, "historyTasks", AppSettingService.SyncDelay.TaskSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);
			var tasksDto = result.Result;
			var hasError = NotifyIfErrorOccured(result.Key, taskEntityIdentifier, userRequested);

			if (hasError) {
				return;
			}

			if (tasksDto == null) {
				Logger.Log($"[WORKORDER.HISTORYTASKPULL] No records to merge from history task batch fetch");
			} else {
				//Means we received data
				if (tasksDto.Count() > 0) {
					var remoteTasks = tasksDto.Where(t => t.Id != Guid.Empty).Select(t => WorkOrderTask.MapFromDto(t)).ToList();
					var localTasks = await Repository.GetWorkOrderTasks(requestBody.ConvertAll(new Converter<string, Guid>(Guid.Parse)), token);
					string message;
					using (Logger.LogTimer("[DB_BATCHHISTORYTASKS_MERGE]")) {
						message = await Repository.DeltaMerge(remoteTasks, localTasks, token).ConfigureAwait(false);
						Logger.Log($"[WORKORDER.HISTORYTASKPULL] {message}");
					}
					// Unlike FetchBatchTasks, the history event is published only when at least
					// one record was received, and it carries the raw ParentId string.
					EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.WorkOrderHistoryTasks, taskEntityIdentifier.ParentId));
				}
			}
		}
		#endregion

		#region Push
		/// <summary>
		/// When the lock is already held, this returns NoAction at once and leaves all records
		/// unchanged.
		/// </summary>
		public async Task<PushResult> Push(CancellationToken token = default) {
			if (TryGetPushLock()) {
				return await StartPushAsync(token);
			}
			return FinishPush(PushResultType.NoAction, "[TASK.PUSH] Push already running. Ignoring new push request.");
		}

		private async Task<List<WorkOrderTask>> GetPendingAndErroredRecordsToSync(CancellationToken token) {
			List<WorkOrderTask> dirtyTasks = await Repository.GetAllRecordsPendingSend<WorkOrderTask>(token).ConfigureAwait(false);
			List<WorkOrderTask> deletedTasks = await Repository.GetAllRecordsPendingDelete<WorkOrderTask>(token).ConfigureAwait(false);
			List<WorkOrderTask> erroredTasks = await Repository.GetAllRecordsWithSendError<WorkOrderTask>(token).ConfigureAwait(false);
			// The merged list keeps the order pending send, pending delete, errored.
			dirtyTasks.AddRange(deletedTasks);
			dirtyTasks.AddRange(erroredTasks);
			return dirtyTasks;
		}

		private async Task<PushResult> StartPushAsync(CancellationToken token) {
			Logger.Log("[TASK.PUSH] PUSH STARTING");
			try {
				var dirtyTasks = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
				List<Guid> newWorkOrderIds = await WorkOrderRepository.GetNewWorkOrdersYetToSync(token);
				// Grouping by WorkOrderId makes each post carry the tasks of a single work order,
				// matching the ParentId set on its identifier.
				var dirtyTasksGroup = dirtyTasks.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);
				if (!dirtyTasksGroup.Any()) {
					return FinishPush(PushResultType.NoAction, "[TASK.PUSH] No dirty records to push");
				}

				// Check for online connection.
				if (!await TeamConnectionService.CheckConnectionForPortal(token).ConfigureAwait(false)) {
					return FinishPush(PushResultType.NoAction, "[TASK.PUSH] Offline. Push aborted.");
				}

				foreach (var taskList in dirtyTasksGroup) {
					// FirstOrDefault cannot be null here, because GroupBy never yields an empty
					// group.
					var entityItemIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTask, ParentId = taskList.FirstOrDefault().WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder };
					await UpdateTaskAsync(taskList.ToList(), entityItemIdentifier, token);
				}
				return FinishPush(PushResultType.Success, "[TASK.PUSH] Push Complete!");
			} catch (OperationCanceledException ct) {
				EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTask });
				return FinishPush(PushResultType.Error, ct.Message);
			} catch (Exception ex) {
				LogException(ex);
				EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTask });
				return FinishPush(PushResultType.Error, ex.Message);
			}
		}

		private async Task UpdateTaskAsync(IEnumerable<WorkOrderTask> taskList, EntityItemIdentifier entityItemIdentifier, CancellationToken token) {
			// Once we find a dirty record
			// We grab all of them
			List<WorkOrderTaskDto> tasksDto = taskList
				.Select(m => WorkOrderTask.MapToDto(m)).ToList();

			// Post task records in bulk.
			var mobileResponse = await RestApiService.Post<IEnumerable<WorkOrderTaskDto>, IEnumerable<WorkOrderTaskDto>>(
				entityItemIdentifier, tasksDto, token
			).ConfigureAwait(false);

			// The HTTP status alone decides between the error path and the success path.
			// Per-record codes inside an OK response are handled in ProcessPushSuccess.
			FailedSyncKey failedKey = GetFailedSyncKey(mobileResponse.HttpStatusCode);
			//This notification is handled here so it doesn't restart sync on errors
			if (NotifyIfErrorOccured(failedKey, entityItemIdentifier)) {
				await ProcessPushError(taskList, mobileResponse, entityItemIdentifier, token);
			} else {
				await ProcessPushSuccess(mobileResponse.Result, taskList, entityItemIdentifier, token);
			}
		}

		private async Task ProcessPushSuccess(IEnumerable<WorkOrderTaskDto> tasksDto, IEnumerable<WorkOrderTask> dirtyLocalTasks, EntityItemIdentifier entityItemIdentifier, CancellationToken token) {
			Logger.Log("[TASK.PUSH] Updating Tasks as sent");
						
			// Only records the server accepted (SyncErrorCode 0) are mapped for the local upsert.
			List<WorkOrderTask> tasksMobile = tasksDto
				.Where(t => t.SyncErrorCode == 0)
				.Select(t => WorkOrderTask.MapFromDto(t)).ToList();

			var pendingRecords = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
			// Re-reads dirty records after the post. Any record with the same Id and a later
			// LastModified than the copy sent was edited during the push, so it is kept out of the
			// upsert and posted again.
			List<WorkOrderTask> pendingTasksChangedAfterPush = pendingRecords.Where(currentTask => dirtyLocalTasks.Any(sentTask => {
				if (currentTask.Id == sentTask.Id) {
					return currentTask.LastModified > sentTask.LastModified;
				}
				return false;
			})).ToList();

			// Codes 410, 400 and 412 send the task through a work order pull, and 410 also deletes
			// the local task.
			var deletedTasks = tasksDto
				.Where(t => t.SyncErrorCode == 410 || t.SyncErrorCode == 400 || t.SyncErrorCode == 412)
				.Select(t => WorkOrderTask.MapFromDto(t)).ToList();

			// Process the 410, 400 and 412 records
			foreach (WorkOrderTask task in deletedTasks) {
				var deletedTask = dirtyLocalTasks.FirstOrDefault(t => t.Id == task.Id);
				if (task.SyncErrorCode == 410 || task.SyncErrorCode == 400 || task.SyncErrorCode == 412) {
					// Pull down the work order of the deleted record
					if (deletedTask != null) {
						var workOrderEntity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder, ItemId = deletedTask.WorkOrderId.ToString() };
						// Leave the await here to fix PUSH error. On DB syncing, get work order not null.
						await Task.Run(async () => {
							await (SyncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor).PullItem(workOrderEntity).ConfigureAwait(false);
						}).ContinueWith(async (t) => {
							if (task.SyncErrorCode == 412) {
								//If the edits failed to sync, maybe the user skipped a sync or sync was not complete.
								var workOrder = await WorkOrderRepository.Read(deletedTask.WorkOrderId, token);
								if (workOrder != null && !workOrder.Complete && !workOrder.Excluded) {
									// task is mapped from the server's returned record, so these
									// flags are the server's values. When it is synced and billed,
									// the local copy is marked sent and that work order's tasks
									// are pulled from one minute before the local
									// ServerLastModified.
									if (task.IsSynced && task.IsBilled) {
										await Repository.UpdateAsSent<WorkOrderTask>(task.Id, default(CancellationToken)).ConfigureAwait(false);
										if (deletedTask != null) {
											var entity = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTask, ParentId = task.WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder };
											var workOrderIds = new List<string> { task.WorkOrderId.ToString() };
											await Pull(true, entity, default(CancellationToken), workOrderIds, deletedTask.ServerLastModified.Value.AddMinutes(-1)).ConfigureAwait(false);
										}
									} else {
										// Otherwise the server's 412 code and message are stored,
										// so the task shows as failed.
										await Repository.UpdateFailedToSend<WorkOrderTask>(task.Id, task.SyncErrorCode,
											task.SyncErrorMessage, token).ConfigureAwait(false);
									}
									// Runs only when the work order exists and is neither complete
									// nor excluded.
									EventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.WorkOrderTasks, workOrder.Id));
								}
							}
						}).Unwrap();
					}

				}

				// A 410 task is removed locally only after the work order pull and continuation
				// for it have finished.
				if (task.SyncErrorCode == 410) {
					await Repository.Delete(task, token).ConfigureAwait(false);
				}
			}
			// One notification per distinct code; for example, three 410 records and one 412 give
			// two codes.
			var deletedTasksCodes = deletedTasks.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
			NotifySyncErrors(deletedTasksCodes, entityItemIdentifier);

			// Any code other than 0, 410 and 412 is stored as a send failure. A 400 record lands
			// here as well as in the loop above.
			var badRequestAndForbiddenTasks = tasksDto
				.Where(t => t.SyncErrorCode != 0 && t.SyncErrorCode != 410 && t.SyncErrorCode != 412)
				.Select(t => WorkOrderTask.MapFromDto(t)).ToList();

			if (!badRequestAndForbiddenTasks.IsNullOrEmpty()) {
				foreach (var task in badRequestAndForbiddenTasks) {
					await Repository.UpdateFailedToSend<WorkOrderTask>(task.Id, task.SyncErrorCode,
						task.SyncErrorMessage, token).ConfigureAwait(false);
				}
				var codes = badRequestAndForbiddenTasks.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
				NotifySyncErrors(codes, entityItemIdentifier);
			}

			using (Logger.LogTimer("[DB_TASK_UPDATE]")) {
				// Accepted records are saved except those edited during the push. Saving those
				// would overwrite the newer local edits.
				await Repository.UpsertAll(tasksMobile.Where(t => !pendingTasksChangedAfterPush.Any(p => p.Id == t.Id)).ToList(), token);
			}

			// The re-post bypasses TryGetPushLock. It relies on the lock taken by the outer Push
			// call still being held, and posts only this work order's changed tasks.
			if (pendingTasksChangedAfterPush.Any()) {
				// if tasks changed after the push, immediately push again.
				await UpdateTaskAsync(pendingTasksChangedAfterPush, entityItemIdentifier, token);
			}

			// Reports the post as finished without error. ProcessPushError sends the same event
			// with the error flag set.
			EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
		}

		private async Task ProcessPushError(IEnumerable<WorkOrderTask> changedTasks, EvveRelDTO.MobileResponse<IEnumerable<WorkOrderTaskDto>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token) {
			Logger.Log("[TASK.PUSH] Errors from Update task");
			foreach (var changedtask in changedTasks) {
				// With an OK status, each task keeps its own SyncErrorCode and message. Otherwise
				// every task gets the response status and error message; for example, a 503 marks
				// all tasks in the batch with 503.
				await Repository.UpdateFailedToSend<WorkOrderTask>(changedtask.Id, (int)(mobileResponse.HttpStatusCode == HttpStatusCode.OK ? (HttpStatusCode)changedtask.SyncErrorCode : mobileResponse.HttpStatusCode),
					mobileResponse.HttpStatusCode == HttpStatusCode.OK ? changedtask.SyncErrorMessage : mobileResponse.ErrorMessage, token).ConfigureAwait(false);
			}
			// Records one telemetry event per failed batch, not one per task.
			Viewpoint.Mobile.Telemetry.Telemetry.TrackEvent("TaskModule", "TaskSyncProcessor", "PushError");
			EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
		}
		#endregion
	}
}
