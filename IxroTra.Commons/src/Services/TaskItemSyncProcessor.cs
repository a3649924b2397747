/*
 * Pulls task items from the remote "taskItems" source and upserts them into the local repository
 * as lookup records. The base processor fetches the data with the task item sync delay and reports
 * errors. If the fetch reported an error, nothing is merged and no event is published. Otherwise
 * `TaskItemSyncSuccessfulEvent` is raised, even when there was nothing to merge.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using EvveRelDTO;

namespace IxroTra.Commons.Services
{
    public class TaskItemSyncProcessor : BaseSyncProcessor<IxroTra.Models.TaskItem>, ITaskItemSyncProcessor
    {
        private ITaskItemRepository Repository { get; }

        public TaskItemSyncProcessor(ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService,
            ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator, ITaskItemRepository repository)
            : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            Repository = repository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, System.DateTimeOffset? lastModified = null)
        {
            // The `as` cast gives null when the identifier is not an `EntityItemIdentifier`, and
            // that null is still passed on to the fetch.
            var entityItem = identifier as EntityItemIdentifier;

            SyncIdentifier<System.Collections.Generic.IEnumerable<EvveRelDTO.TaskItem>> result = await TryFetchRemoteEntities<System.Collections.Generic.IEnumerable<EvveRelDTO.TaskItem>>(entityItem, "taskItems", AppSettingService.SyncDelay.TaskItemSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            System.Collections.Generic.IEnumerable<EvveRelDTO.TaskItem> remoteTaskItemDtos = result.Result;
            //status update notify user if the pull didnt work
            if (NotifyIfErrorOccured(result.Key, entityItem, userRequested))
            {
                Logger.Log("[TASK_ITEM.PULL] Not merging result from Task Items fetch since exception was thrown");
                // Returning here also skips the success event at the end.
                return;
            }

            // A null result only logs, and an empty list skips the merge, but in both cases
            // control falls through to the success event.
            if (remoteTaskItemDtos == null)
            { 
                Logger.Log("[TASK_ITEM.PULLITEM] No records to merge from task items fetch");
            }
            else if (remoteTaskItemDtos.Count() > 0)
            {
                // `Select` is deferred, so the mapping runs during the upsert and again when
                // `Count()` is logged.
                var remoteTaskItems = remoteTaskItemDtos.Select(item => IxroTra.Models.TaskItem.MapFromDto(item, isLookup: true)); // the pulled list is the lookup the task item pick-list reads

                using (Logger.LogTimer("[DB_TASK_ITEMS_MERGE]"))
                {
                    await Repository.UpsertTaskItems(remoteTaskItems, token);
                    Logger.Log($"[TASK_ITEM.PULL] Merged Task Items result - Count = {remoteTaskItems.Count()}");
                }
            }
            
            // Published after any pull that did not report an error, whether or not records were
            // merged.
            EventAggregator.GetEvent<TaskItemSyncSuccessfulEvent>().Publish(SyncKey.TaskItemPulled);
        }
    }
}
