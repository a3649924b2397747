/*
 * Pulls work order tasks from the server into the local task repository, and pushes locally
 * changed tasks back. A pull takes a list of work order id strings, drops the work orders still
 * waiting for their first sync, fetches their tasks in one batch, merges them with the local
 * copies through DeltaMerge, then publishes a success event. A push takes the shared push lock,
 * groups pending, deleted and errored tasks by work order, and posts each group in turn.
 * ProcessPushSuccess and ProcessPushError then record the per-task outcome. Tasks whose work order
 * is not yet on the server are left out of every push, pull and status list.
 */
using System.Net;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    public class TaskSyncProcessor : BaseSyncProcessor<WorkOrderTask>, ITaskSyncProcessor
    {
        private readonly IWorkOrderRepository _workOrderRepository;
        private readonly ITaskRepository _taskRepository;
        private readonly ISyncManager _syncManager;
        private readonly IAppSettingService _appSettingService;

        public TaskSyncProcessor(ITaskRepository taskRepository,IWorkOrderRepository workOrderRepository, ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _workOrderRepository = workOrderRepository;
            _taskRepository = taskRepository;
            _syncManager = syncManager;
            _appSettingService = appSettingService;
            // The REST service is chosen once, from the demo-mode setting at construction time, so
            // a later change to AppInDemoMode does not switch this instance between the demo and
            // real APIs.
            _restApiService = restApiServiceResolver.Resolve(_appSettingService.AppInDemoMode ? RestApiType.Demo : RestApiType.Real);
        }

        /// <summary>
        /// Builds the list of tasks shown as syncing or failed. It concatenates pending-send,
        /// pending-delete and send-error tasks, in that order, and skips any task whose work order
        /// is still new and unsynced.
        /// </summary>
        public async Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = new CancellationToken())
        {
            var pendingTasks = await _taskRepository.GetAllRecordsPendingSend<WorkOrderTask>(token)
                                                    .ConfigureAwait(false);
            var deletedTasks = await _taskRepository.GetAllRecordsPendingDelete<WorkOrderTask>(token)
                                                    .ConfigureAwait(false);
            var erroredTasks = await _taskRepository.GetAllRecordsWithSendError<WorkOrderTask>(token)
                                                    .ConfigureAwait(false);
            // Ids of work orders created locally and not yet sent. Their tasks are held back
            // because the server has no parent to attach them to.
            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);

            var syncingTasks = pendingTasks.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                                            .Select(m => CreateSyncingEntityFromTask(m, token)).ToList();

            syncingTasks.AddRange(deletedTasks.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                                            .Select(m => CreateSyncingEntityFromTask(m, token)));

            syncingTasks.AddRange(erroredTasks.Where(m => !newWorkOrderIds.Contains(m.WorkOrderId))
                                            .Select(m => CreateSyncingEntityFromTask(m, token)));

            return syncingTasks;
        }

        /// <summary>
        /// Runs once per listed task, and each call reads the task's work order synchronously, so
        /// building the list costs one repository read per task.
        /// </summary>
        private SyncingEntity CreateSyncingEntityFromTask(WorkOrderTask task, CancellationToken token)
        {
            var workOrder = _workOrderRepository.Read(task.WorkOrderId, token).GetAwaiter().GetResult();
            string parentName = string.Empty;
            if (workOrder is not null)
            {
                // For example, a job work order with job description "Pump repair" and code
                // "WO-12" gives "Pump repair - WO-12"; a site work order uses the site name
                // instead. A null job or site leaves only " - WO-12", and a missing work order
                // leaves an empty string.
                parentName = (workOrder.JobWorkOrder ? workOrder.Job?.JobDescription : workOrder.Site?.SiteName) + " - " + workOrder.WorkOrderCode;
            }
            // The server timestamp is shown in local time; a task never stamped by the server gets
            // DateTimeOffset.MinValue.
            var lastUpdate = task is not null && task.ServerLastModified is not null ? task.ServerLastModified.Value.ToLocalTime() : DateTimeOffset.MinValue;
            return new SyncingEntity(task, task.Id, task.WorkOrderId, task.TaskItem?.TaskCode, task.TaskItem?.TaskDescription, parentName, task.IsSynced, SyncableEntityType.Task, lastUpdate);
        }

        /// <summary>
        /// Checks only tasks pending send. Deleted and errored tasks, and tasks of new work orders,
        /// are not looked at here.
        /// </summary>
        public async Task<bool> HasPendingPush(CancellationToken token = new CancellationToken())
        {
            return (await _taskRepository.GetAllRecordsPendingSend<WorkOrderTask>(token)).Any();
        }

        public async Task<bool> HasSyncError(CancellationToken token = new CancellationToken())
        {
            return (await _taskRepository.GetAllRecordsWithSendError<WorkOrderTask>(token)).Any();
        }

        /// <summary>
        /// The requestBody is taken as a list of work order id strings; every id must parse as a
        /// GUID, or Guid.Parse throws a FormatException.
        /// </summary>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var tasksEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            // When every requested work order turns out to be new, nothing is fetched, but the
            // success event is still published so that listeners waiting on this work order are
            // released.
            if (workOrderIds.Any())
            {
                await FetchBatchTasks(tasksEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
            else
            {
                // An empty or missing ParentId is published as Guid.Empty.
                var workOrderId = string.IsNullOrEmpty(tasksEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(tasksEntityIdentifier.ParentId);
                EventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Task, workOrderId));
            }
        }

        /// <summary>
        /// Shared by Pull and Retry. Retry passes its endpoint and retry counters through, so the
        /// base fetch can resume a partly failed batch.
        /// </summary>
        private async Task FetchBatchTasks(EntityItemIdentifier taskEntityIdentifier,
            List<string> requestBody, bool userRequested,
            DateTimeOffset? lastSyncTime = null, CancellationToken token = new CancellationToken(), 
            string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var tasksBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrderTask>>(taskEntityIdentifier,
                "tasks",
                AppSettingService.SyncDelay.TaskSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime,
                endpoint,
                retryCount,
                partialRetryCount)
                .ConfigureAwait(false);

            // Result holds the fetched DTOs, and Key holds the failure key that
            // NotifyIfErrorOccured turns into the error flag.
            var remoteTasksBatchResult = tasksBatchResponse.Result;
            var batchTasks_hasError = NotifyIfErrorOccured(tasksBatchResponse.Key, taskEntityIdentifier, userRequested);

            // Because && binds tighter than ||, this starts a background work order pull when any
            // returned task has code Gone, or when a task has code PreconditionFailed and belongs
            // to the parent work order. It runs before the error check, so it also happens on a
            // failed fetch.
            if (remoteTasksBatchResult is not null && taskEntityIdentifier.ParentId is not null && remoteTasksBatchResult.Any(l => l.SyncErrorCode == (int)HttpStatusCode.Gone || l.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed && l.WorkOrderId.ToString() == taskEntityIdentifier.ParentId))
            {
                var workOrderEntity = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WorkOrder,
                    ItemId = taskEntityIdentifier.ParentId
                };
                _syncManager.StartBackgroundPull<WorkOrder, EntityItemIdentifier>( workOrderEntity, true, false);
            }

            // On error the method stops before merging and before publishing the success event.
            if (batchTasks_hasError)
                return;

            if (remoteTasksBatchResult is null)
            {
                Logger.Log("[WORKORDER.TASKPULL] No records to merge from tasks batch fetch");
            }
            else
            {
                // Entries with an empty Guid id are dropped before mapping, so they never reach
                // the merge.
                var remoteTasks = remoteTasksBatchResult.Where(t => t.Id != Guid.Empty)
                                                    .Select(t => WorkOrderTask.MapFromDto(t)).ToList();
                // Local tasks are loaded for every requested work order, and the merge compares
                // them against the remote set.
                var localTasks = await _taskRepository.GetWorkOrderTasks(requestBody.ConvertAll(Guid.Parse), token);

                // In demo mode the server can return more tasks than exist locally. For example,
                // with 3 local and 5 remote tasks, the 2 remote tasks whose ids are not local are
                // removed, so only existing tasks get updated. This filter does not run when there
                // are no local tasks.
                if(_appSettingService.AppInDemoMode && localTasks.Count > 0 && remoteTasks.Count > localTasks.Count)
                {
                    remoteTasks.RemoveAll(m => !localTasks.Select(lm => lm.Id).Contains(m.Id));
                }
                                                    
                using (Logger.LogTimer("[DB_BATCHTASKS_MERGE]"))
                {
                    // DeltaMerge reconciles the remote and local lists and returns a summary
                    // message, which is logged.
                    string mergeResultMsg = await _taskRepository.DeltaMerge(remoteTasks, localTasks, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDER.TASKPULL] " + mergeResultMsg);
                }
            }

            var workOrderId = string.IsNullOrEmpty(taskEntityIdentifier.ParentId) ? Guid.Empty : Guid.Parse(taskEntityIdentifier.ParentId);
            EventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Task, workOrderId));
        }

        /// <summary>
        /// The base retry runs first, and then the batch is fetched again. The item type decides
        /// whether it goes to the history endpoint or the normal task endpoint.
        /// </summary>
        public override async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string>? requestBody,  int retryCount, int partialRetryCount, bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null,  CancellationToken token = new CancellationToken())
        {
            await base.Retry(entityItemIdentifier, requestBody, retryCount, partialRetryCount, userRequested, lastSyncTime, endpoint, token);

            if (entityItemIdentifier.ItemType == EntityItemType.HistoryTasks)
            {
                await FetchBatchHistoryTasks(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
            else
            {
                await FetchBatchTasks(entityItemIdentifier, requestBody, userRequested, lastSyncTime, token, endpoint, retryCount, partialRetryCount);
            }
        }

        /// <summary>
        /// Filters new work orders the same way Pull does. Unlike Pull, no event is published when
        /// nothing is left to fetch.
        /// </summary>
        public async Task PullHistory(bool userRequested, object identifier, CancellationToken token,
            object? requestBody = null, DateTimeOffset? lastModified = null)
        {
            var tasksEntityIdentifier = identifier as EntityItemIdentifier;
            var workOrderIds = requestBody as List<string>;

            var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
            if (newWorkOrderIds.Any())
            {
                workOrderIds = workOrderIds.Where(id => !newWorkOrderIds.Contains(Guid.Parse(id))).ToList();
            }

            if (workOrderIds.Any())
            {
                await FetchBatchHistoryTasks(tasksEntityIdentifier, workOrderIds, userRequested, lastModified, token);
            }
        }

        private async Task FetchBatchHistoryTasks(EntityItemIdentifier taskEntityIdentifier,
            List<string> requestBody, bool userRequested,
            DateTimeOffset? lastSyncTime = null, CancellationToken token = new CancellationToken(), 
            string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // Uses the "historyTasks" endpoint with the child-history delay, rather than the task
            // delay used by FetchBatchTasks.
            var tasksBatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.WorkOrderTask>>(taskEntityIdentifier,
                "historyTasks",
                AppSettingService.SyncDelay.ChildHistorySyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime,
                endpoint,
                retryCount,
                partialRetryCount)
                .ConfigureAwait(false);

            var remoteTasksBatchResult = tasksBatchResponse.Result;
            var batchTasks_hasError = NotifyIfErrorOccured(tasksBatchResponse.Key, taskEntityIdentifier, userRequested);

            // Unlike the normal task fetch, no work order pull is started here for Gone or
            // PreconditionFailed codes.
            if (batchTasks_hasError)
                return;

            if (remoteTasksBatchResult is null)
            {
                Logger.Log("[WORKORDER.HISTORYTASKPULL] No records to merge from history task batch fetch");
                return;
            }

            var remoteTasks = remoteTasksBatchResult.Where(t => t.Id != Guid.Empty)
                                                .Select(t => WorkOrderTask.MapFromDto(t)).ToList();
            var localTasks = await _taskRepository.GetWorkOrderTasks(requestBody.ConvertAll(Guid.Parse), token);

            using (Logger.LogTimer("[DB_BATCHHISTORYTASKS_MERGE]"))
            {
                string mergeResultMsg = await _taskRepository.DeltaMerge(remoteTasks, localTasks, token).ConfigureAwait(false);
                Logger.Log("[WORKORDER.HISTORYTASKPULL] " + mergeResultMsg);
            }
            // The success event carries a site payload keyed by the raw ParentId string, while the
            // normal task pull publishes a work order payload.
            EventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.HistoryTasks, taskEntityIdentifier.ParentId));
        }

        /// <summary>
        /// Only one push runs at a time. A call made while the lock is held returns NotAttempted
        /// straight away instead of waiting.
        /// </summary>
        public async Task<PushResult> Push(CancellationToken token = new CancellationToken())
        {
            bool pushLockObtained = TryGetPushLock();

            if (pushLockObtained)
                return await StartPushAsync(token);
            else
                return FinishPush(PushResultType.NotAttempted, $"[TASK.PUSH] Push already running. Ignoring new push request.");
        }

        /// <summary>
        /// The list returned by the pending-send query gets the deleted and errored tasks appended,
        /// so a single list holds all three kinds.
        /// </summary>
        private async Task<List<WorkOrderTask>> GetPendingAndErroredRecordsToSync(CancellationToken token)
        {
            var dirtyTasks = await _taskRepository.GetAllRecordsPendingSend<WorkOrderTask>(token).ConfigureAwait(false);
            var deletedTasks = await _taskRepository.GetAllRecordsPendingDelete<WorkOrderTask>(token).ConfigureAwait(false);
            var erroredTasks = await _taskRepository.GetAllRecordsWithSendError<WorkOrderTask>(token).ConfigureAwait(false);
            dirtyTasks.AddRange(deletedTasks);
            dirtyTasks.AddRange(erroredTasks);
            return dirtyTasks;
        }

        private async Task<PushResult> StartPushAsync(CancellationToken token)
        {
            Logger.Log("[TASK.PUSH] PUSH STARTING");
            try
            {
                List<WorkOrderTask> dirtyTasks = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
                var newWorkOrderIds = await _workOrderRepository.GetNewWorkOrdersYetToSync(token);
                // Groups are keyed by work order id, so each work order's tasks go out in one
                // POST.
                var dirtyTasksGroup = dirtyTasks.Where(l => !newWorkOrderIds.Contains(l.WorkOrderId)).GroupBy(d => d.WorkOrderId);

                if (!dirtyTasksGroup.Any())
                {
                    return FinishPush(PushResultType.NotAttempted, "[TASK.PUSH] No dirty records to push");
                }

                // Connectivity is checked only after confirming there is work to do, so an idle
                // push makes no network call.
                var isOnline = await TeamConnectionService.CheckConnectionForPortal(token)
                                                        .ConfigureAwait(false);
                if (!isOnline)
                {
                    return FinishPush(PushResultType.NotAttempted, "[TASK.PUSH] Offline. Push aborted.");
                }

                foreach (var tasks in dirtyTasksGroup)
                {
                    var entityItemIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.Tasks,
                        ParentId = tasks.FirstOrDefault().WorkOrderId.ToString(),
                        ParentItemType = EntityItemType.WorkOrder
                    };

                    await UpdateTaskAsync(tasks.ToList(), entityItemIdentifier, token);
                }

                // The push reports Succeeded once every group has been posted. Per-task server
                // errors are recorded inside UpdateTaskAsync and do not change this result.
                return FinishPush(PushResultType.Succeeded, "[TASK.PUSH] Push Complete!");
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is not logged as an exception, but listeners still get a post
                // response for tasks so they can leave their busy state.
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.Tasks});
                return FinishPush(PushResultType.Failed, e.Message);
            }
            catch (Exception e)
            {
                LogException(e);
                EventAggregator.GetEvent<PostResponseEvent>().Publish(new EntityItemIdentifier { ItemType = EntityItemType.Tasks });
                return FinishPush(PushResultType.Failed, e.Message);
            }
        }

        /// <summary>
        /// Called by StartPushAsync for each work order group, and again by ProcessPushSuccess for
        /// tasks edited while the POST was in flight.
        /// </summary>
        private async Task UpdateTaskAsync(IEnumerable<WorkOrderTask> taskList, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            var dirtyTasksDto = taskList.Select(m => WorkOrderTask.MapToDto(m)).ToList();

            var response = await _restApiService.Post<IEnumerable<EvveRelDTO.WorkOrderTask>, IEnumerable<EvveRelDTO.WorkOrderTask>>(entityItemIdentifier, dirtyTasksDto, token, null, BaseUriType.MobileApi).ConfigureAwait(false);
            // The HTTP status is turned into a failure key, and NotifyIfErrorOccured decides from
            // it whether the whole request failed.
            var syncKey = GetFailedSyncKey(response.HttpStatusCode);
            var hasError = NotifyIfErrorOccured(syncKey, entityItemIdentifier, false);

            if (hasError)
            {
                await ProcessPushError(taskList, response, entityItemIdentifier, token);
            }
            else
            {
                await ProcessPushSuccess(response.Result, taskList, entityItemIdentifier, token);
            }
        }

        /// <summary>
        /// Receives the server's per-task results. A request can succeed as a whole while single
        /// tasks still carry a SyncErrorCode.
        /// </summary>
        private async Task ProcessPushSuccess(IEnumerable<EvveRelDTO.WorkOrderTask> tasksDto, IEnumerable<WorkOrderTask> dirtyLocalTasks, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[TASK.PUSH] Updating Tasks as sent");

            // Don't save tasks that returned an error from the response to local db, only the SyncErrorCode and SyncErrorMessage will be saved
            var tasksMobile = tasksDto.Where(t => t.SyncErrorCode == 0).Select(t => WorkOrderTask.MapFromDto(t)).ToList();

            var dirtyTasksCurrentlyInDb = await GetPendingAndErroredRecordsToSync(token).ConfigureAwait(false);
            // These are tasks edited locally while the push was in flight: same Id, but a
            // LastModified later than the copy that was sent. If any exist, they are posted again
            // at the end.
            var pendingTasksChangedAfterPush = dirtyTasksCurrentlyInDb
            .Where(currentTask =>
                dirtyLocalTasks.Any(sentTask =>
                    currentTask.Id == sentTask.Id && currentTask.LastModified > sentTask.LastModified
                )
            ).ToList();

            // Tasks answered with Gone, BadRequest or PreconditionFailed are handled here.
            // BadRequest tasks also match the failed-to-send filter further down, so they are
            // marked as failed there as well.
            var deletedTasks = tasksDto.Where(t => t.SyncErrorCode == (int)HttpStatusCode.Gone || t.SyncErrorCode == (int)HttpStatusCode.BadRequest || t.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                .Select(t => WorkOrderTask.MapFromDto(t)).ToList();
            foreach (var task in deletedTasks)
            {
                // Finds the local copy that was sent, which supplies the work order id. Without
                // it, no work order pull is started.
                var deletedTask = dirtyLocalTasks.FirstOrDefault(t => t.Id == task.Id);
                if (task.SyncErrorCode == (int)HttpStatusCode.Gone || task.SyncErrorCode == (int)HttpStatusCode.BadRequest || task.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                {
                    //pull work order for deleted task
                    if (deletedTask is not null)
                    {
                        var workOrderEntity = new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.WorkOrder,
                            ItemId = deletedTask.WorkOrderId.ToString()
                        };
                        // The pull, and then the continuation, are awaited through Unwrap, so the
                        // loop waits for both. ContinueWith runs the continuation even if the pull
                        // throws.
                        await Task.Run(async () =>
                        {
                            var workOrderSyncProcessor =
                                _syncManager.GetSyncProcessorByModel<WorkOrder>() as WorkOrderSyncProcessor;

                            await workOrderSyncProcessor.PullItem(workOrderEntity, true);

                        }).ContinueWith(async t =>
                        {
                            // After the work order is refreshed, a PreconditionFailed task is
                            // re-examined only while its work order is neither complete nor
                            // excluded.
                            if (task.SyncErrorCode == (int)HttpStatusCode.PreconditionFailed)
                            {
                                var workOrder = await _workOrderRepository.Read(deletedTask.WorkOrderId, token);
                                if (workOrder is not null)
                                {
                                    if (!workOrder.Complete && !workOrder.Excluded)
                                    {
                                        // A task the server reports as synced and billed is marked
                                        // as sent, and its tasks are pulled again. Any other task
                                        // keeps the server's error code and message.
                                        if (task.IsSynced && task.IsBilled)
                                        {
                                            await _taskRepository.UpdateAsSent<WorkOrderTask>(task.Id, default);
                                            if (deletedTask is not null)
                                            {

                                                // Pull tasks to get work order tasks with options
                                                var taskItemidentifier = new EntityItemIdentifier
                                                {
                                                    ItemType = EntityItemType.Tasks,
                                                    ParentId = task.WorkOrderId.ToString(),
                                                    ParentItemType = EntityItemType.WorkOrder,
                                                };
                                                var taskRequestBody = new List<string>{
                                                    task.WorkOrderId.ToString()
                                                };
                                                // Pulls changes from one minute before the sent
                                                // copy's server timestamp. ServerLastModified must
                                                // have a value here, or .Value throws
                                                // InvalidOperationException.
                                                await Pull(true, taskItemidentifier, default, taskRequestBody,
                                                    deletedTask.ServerLastModified.Value.AddMinutes(-1)
                                                );
                                            }
                                        }
                                        else
                                        {
                                            await _taskRepository.UpdateFailedToSend<WorkOrderTask>(task.Id, task.SyncErrorCode,
                                                    task.SyncErrorMessage, token)
                                                .ConfigureAwait(false);
                                        }
                                        EventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Publish(new WorkOrderSyncPayload(WorkOrderSyncKey.Task, workOrder.Id));
                                    }
                                }
                            }
                        }).Unwrap();
                    }
                }

                // Only Gone removes the task from the local database. BadRequest and
                // PreconditionFailed tasks stay in it.
                if (task.SyncErrorCode == (int)HttpStatusCode.Gone)
                {
                    await _taskRepository.Delete(task, token);
                }
            }

            // Each distinct code is reported once. For example, codes Gone, Gone and
            // PreconditionFailed give two notifications.
            var distinctDeletedSyncErros = deletedTasks.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
            NotifySyncErrors(distinctDeletedSyncErros, entityItemIdentifier);

            // Catches every remaining nonzero code except Gone and PreconditionFailed, and records
            // it on the task so that the task shows up among the errored records.
            var badRequestAndForbiddenTasks = tasksDto.Where(t => t.SyncErrorCode != 0 && t.SyncErrorCode != (int)HttpStatusCode.Gone && t.SyncErrorCode != (int)HttpStatusCode.PreconditionFailed)
                .Select(t => WorkOrderTask.MapFromDto(t)).ToList();
            if (!badRequestAndForbiddenTasks.IsNullOrEmpty())
            {
                foreach (var badRequestTask in badRequestAndForbiddenTasks)
                {
                    await _taskRepository.UpdateFailedToSend<WorkOrderTask>(badRequestTask.Id, badRequestTask.SyncErrorCode, badRequestTask.SyncErrorMessage, token)
                        .ConfigureAwait(false);
                }

                var distinctSyncErrors = badRequestAndForbiddenTasks.Select(d => (HttpStatusCode)d.SyncErrorCode).Distinct();
                NotifySyncErrors(distinctSyncErrors, entityItemIdentifier);
            }

            // Tasks edited locally while the request was in flight keep their newer local copy.
            tasksMobile.RemoveAll(t => pendingTasksChangedAfterPush.Any(p => p.Id == t.Id));

            using (Logger.LogTimer("[DB_TASK_UPDATE]"))
            {
                // Only tasks the server accepted without error are upserted. Tasks that failed
                // keep their local data, changed only by the error fields written above.
                await _taskRepository.UpsertAll(tasksMobile, token);
            }

            if (pendingTasksChangedAfterPush.Any())
            {
                // Only the changed tasks of this work order are posted again, while the push lock
                // is still held, so the outer loop's other work orders are not posted twice.
                await UpdateTaskAsync(pendingTasksChangedAfterPush, entityItemIdentifier, token);
            }

            // The second argument is false here, while ProcessPushError publishes true, so
            // listeners can tell a clean post from a failed one.
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, false, entityItemIdentifier));
        }

        /// <summary>
        /// Runs when the whole request failed. Every task in the group is marked as failed to send.
        /// </summary>
        private async Task ProcessPushError(IEnumerable<WorkOrderTask> changdTasks, EvveRelDTO.MobileResponse<IEnumerable<EvveRelDTO.WorkOrderTask>> mobileResponse, EntityItemIdentifier entityItemIdentifier, CancellationToken token)
        {
            Logger.Log("[TASK.PUSH] Errors from Update task");

            foreach (var changedTask in changdTasks)
            {
                // When the HTTP status is OK, each task keeps its own SyncErrorCode and message.
                // Otherwise every task gets the response status as its code and the response error
                // message.
                await _taskRepository.UpdateFailedToSend<WorkOrderTask>(changedTask.Id,
                        mobileResponse.HttpStatusCode == HttpStatusCode.OK
                            ? changedTask.SyncErrorCode
                            : (int)mobileResponse.HttpStatusCode,
                        mobileResponse.HttpStatusCode == HttpStatusCode.OK
                            ? changedTask.SyncErrorMessage
                            : mobileResponse.ErrorMessage, token)
                    .ConfigureAwait(false);
            }
            // Records a crash-analytics event for the push error. The null-conditional skips the
            // call when no analytics instance exists.
            Trimble.Firebase.CrashAnalytics.Instance?.LogEvent("TaskSyncProcessor.PushError", null);
            EventAggregator.GetEvent<EntityPostResponseEvent>().Publish(new EntityPostStateChanged(false, true, entityItemIdentifier));
        }
    }
}
