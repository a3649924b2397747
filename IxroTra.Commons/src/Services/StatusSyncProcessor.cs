/*
 * Pulls the full list of work order statuses from the "workOrderStatus" endpoint and merges it
 * into the local status repository. Pull uses the work order sync delay and does not send a
 * last-modified filter. It checks the fetch outcome through NotifyIfErrorOccured and stops on
 * error without publishing. Otherwise it merges any results, logs the merge message, and publishes
 * StatusSyncSuccessfulEvent with SyncKey.Status.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
namespace IxroTra.Commons.Services
{
    public class StatusSyncProcessor : BaseSyncProcessor<Status>, IStatusSyncProcessor
    {
        /// <summary>
        /// Read-only repository that performs the merge and reports a summary message.
        /// </summary>
        private readonly IStatusRepository _statusRepository;

        public StatusSyncProcessor(ILogger logger,
            ISyncManager syncManager,
            IConnectionService connectionService,
            IStatusRepository repository,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            RestApiServiceResolver restApiServiceResolver,
            IEventAggregator eventAggregator)
                : base(logger: logger,
                    syncManager: syncManager,
                    restApiServiceResolver: restApiServiceResolver,
                    connectionService: connectionService,
                    syncInfoService: syncInfoService,
                    appSettingService: appSettingService,
					eventAggregator: eventAggregator)
        {
            _statusRepository = repository;
        }

        public override async Task Pull(
            bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The direct cast throws InvalidCastException when identifier is not an
            // EntityItemIdentifier, while a null identifier passes through as null. The same cast
            // is repeated for the error check.
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Status>>(
                entityItemIdentifier: (EntityItemIdentifier)identifier,
                entityName: "workOrderStatus",
                syncDelaySeconds: AppSettingService.SyncDelay.WorkOrderSyncDelaySeconds,
                cancellationToken: token,
                userRequested: userRequested,
                addLastModifiedParam: false).ConfigureAwait(false);
            var result = response.Result;

            var syncError = NotifyIfErrorOccured(
                response.Key,
                (EntityItemIdentifier)identifier,
                userRequested: userRequested);
            if (syncError)
            {
                Logger.Log("[STATUS.PULL] Not merging results from Status fetch since exception was thrown");
                // Returning here skips the success event, so a failed fetch never looks like a
                // completed sync.
                return;
            }
            else if (result == null)
            {
                Logger.Log("[STATUS.PULL] No records to merge from status fetch");
            }
            else
            {
                // ToList materializes the mapped statuses once, so the merge works on a fixed
                // list. The second argument passes true to MapFromDto for the remote-source flag.
                var remoteStatuses = result.Select(s => Status.MapFromDto(s, true)).ToList();

                // Merge into local DB
                using (Logger.LogTimer("[DB_STATUS_MERGE]"))
                {
                    // SimpleMerge returns the text that is logged next, so the merge outcome shows
                    // up only in the log.
                    var mergeResultMsg = await _statusRepository.SimpleMerge(remoteStatuses, token).ConfigureAwait(false);

                    Logger.Log($"[STATUS.PULL] {mergeResultMsg}");
                }
            }

            // The event is also published when the fetch returned null and nothing was merged.
            EventAggregator.GetEvent<StatusSyncSuccessfulEvent>().Publish(SyncKey.Status);
        }
    }
}
