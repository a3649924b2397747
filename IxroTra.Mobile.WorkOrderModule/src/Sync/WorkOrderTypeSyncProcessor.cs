/*
 * Pulls work order types from the remote service and stores them locally. Pull fetches the "types"
 * entities using the configured work-order-type sync delay. If NotifyIfErrorOccured reports an
 * error, it stops without merging or publishing. Otherwise it maps each returned item with
 * WorkOrderType.MapFromDto and merges the list through the repository. The
 * WorkOrderTypeSyncSuccessfulEvent is published after every fetch that reports no error, even when
 * nothing came back.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;
using IxroTra.Models;
using EvveRelDTO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.WorkOrderModule.Sync
{
    public class WorkOrderTypeSyncProcessor : BaseSyncProcessor<IWorkOrderTypeRepository, WorkOrderType>, IWorkOrderTypeSyncProcessor
    {
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, System.DateTimeOffset? lastModified = null)
        {
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            
            SyncIdentifier<IEnumerable<Type>> response = await TryFetchRemoteEntities<IEnumerable<Type>>(
                    entityItemIdentifier,
                    "types",
                    AppSettingService.SyncDelay.WorkOrderTypeSyncDelaySeconds,
                    token,
                    userRequested
                ).ConfigureAwait(false);

            var results = response.Result;

            var syncError = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            if (syncError)
            {
                Logger.Log("[WORKORDERTYPE.PULL] Not merging results from workorder type fetch since exception was thrown");
                return;
            }

            // A null result and an empty sequence both skip the merge, but only a null result is
            // logged.
            if (results == null)
            {
                Logger.Log("[WORKORDERTYPE.PULL] No records to merge from workorder type fetch");
            }
            else if (results.Count() > 0)
            {
                List<WorkOrderType> woTypes = results.Select(WorkOrderType.MapFromDto).ToList();
                // Times only the database merge, not the fetch or the mapping.
                using (Logger.LogTimer($"[DB_WORKORDERTYPE_MERGE]"))
                {
                    var mergeResultMsg = await Repository.SimpleMerge(woTypes, token).ConfigureAwait(false);
                    Logger.Log("[WORKORDERTYPE.PULL] " + mergeResultMsg);
                }
            }
            // Reached for null, empty and merged results alike, so subscribers are told of success
            // even when no records changed.
            EventAggregator.GetEvent<WorkOrderTypeSyncSuccessfulEvent>().Publish(SyncKey.WorkOrderType);
        }
    }
}
