/*
 * Pulls work order statuses from the remote workOrderStatus endpoint, merges them into local
 * storage and then signals completion. When NotifyIfErrorOccured reports a fetch error, the pull
 * logs and returns without merging or publishing. Otherwise any returned statuses are mapped and
 * simple-merged, and StatusSyncSuccessfulEvent is published whether or not records came back.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class StatusSyncProcessor : BaseSyncProcessor<IStatusRepository, Status>, IStatusSyncProcessor
    {
        /// <summary>
        /// Merges go through this injected property, not through the base class Repository.
        /// </summary>
        [Dependency]
        public IStatusRepository StatusRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // Status pulls use the work order sync delay setting, and requestBody and lastModified
            // are not passed to this fetch.
            var statuses = await this.TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Status>>((ClientSdk.EntityItemIdentifier)identifier, "workOrderStatus", AppSettingService.SyncDelay.WorkOrderSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            if (NotifyIfErrorOccured(statuses.Key, (ClientSdk.EntityItemIdentifier)identifier, userRequested))
            {
                Logger.Log($"[STATUS.PULL] Not merging results from Status fetch since exception was thrown");
                return;
            }

            var results = statuses.Result;

            if (results == null)
            {
                Logger.Log("[STATUS.PULL] No records to merge from status fetch");
            }
            else if (results.Count() > 0)
            {
                // A result that is empty but not null skips the merge and still reaches the
                // publish below.
                List<Status> remoteStatuses = results.Select(s => Status.MapFromDto(s, true)).ToList();

                using (var t = Logger.LogTimer("[DB_STATUS_MERGE]"))
                {
                    var mergeMetaData = await StatusRepository.SimpleMerge(remoteStatuses, token).ConfigureAwait(false);

                    // Write metadata to the log file.
                    Logger.Log($"[STATUS.PULL] {mergeMetaData}");
                }
            }


            // Publish successful SyncComplete event for Status data
            EventAggregator.GetEvent<StatusSyncSuccessfulEvent>().Publish(SyncKey.Status);

        }

    }
}
