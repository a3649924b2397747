/*
 * Pulls the enterprise list from the remote "enterprises" endpoint, maps each DTO to an Enterprise
 * and merges the list into the local enterprise repository. The base sync processor does the
 * fetch, applies the sync delay and reports errors. This class only decides whether the result
 * gets merged. Each path ends by publishing an event on the shared event aggregator. A failed pull
 * publishes EnterpriseSyncFailedEvent with the failing key, and a successful merge publishes
 * EnterpriseSyncSuccessfulEvent with SyncKey.Enterprises.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prism.Events;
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
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Commons.Services
{
    public class EnterpriseSyncProcessor : BaseSyncProcessor<Enterprise>, IEnterpriseSyncProcessor
    {
        private readonly IEnterpriseRepository _enterpriseRepository;

        public EnterpriseSyncProcessor(
            ILogger logger, ISyncManager syncManager,
            IConnectionService connectionService, IEnterpriseRepository repository, ISyncInfoService syncInfoService,
            IAppSettingService appSettingService, RestApiServiceResolver restApiServiceResolver,
            IEventAggregator eventAggregator)
            : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _enterpriseRepository = repository;
        }

        public override async Task Pull(
            bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            // The enterprise delay setting and the user-requested flag go to the base fetch. The
            // response pairs a FailedSyncKey in Key with the deserialized list in Result, and both
            // are checked below.
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Enterprise>>(entityItemIdentifier, "enterprises", AppSettingService.SyncDelay.EnterpriseSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;

            // Upgrade-required is handled before NotifyIfErrorOccured, so this case publishes the
            // failure event but never goes through the base error notification.
            if (response.Key == FailedSyncKey.UpgradeRequired)
            {
                EventAggregator.GetEvent<EnterpriseSyncFailedEvent>().Publish(response.Key);
                Logger.Log($"[ENTERPRISE.PULL] Not merging results from Enterprise fetch since exception was thrown");
                return;
            }

            bool hasError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested, "");

            // A null or empty list is handled like an error. Nothing is merged, the local
            // enterprises are left as they are, and the failure event carries whatever key the
            // fetch returned.
            if (result.IsNullOrEmpty() || hasError)
            {
                EventAggregator.GetEvent<EnterpriseSyncFailedEvent>().Publish(response.Key);
                Logger.Log($"[ENTERPRISE.PULL] Not merging results from Enterprise fetch since exception was thrown");
                return;
            }
            var enterprises = result.Select(Enterprise.MapFromDto).ToList();
            Logger.Log($"[ENTERPRISE.PULL] Enterprises count: {enterprises.Count()}");

            // The timer scope covers only the repository merge, so the logged duration leaves out
            // fetching and mapping.
            using (Logger.LogTimer($"[DB_ENTERPRISE_MERGE]"))
            {
                var mergeResultMsg = await _enterpriseRepository.SimpleMerge(enterprises, token).ConfigureAwait(false);
                Logger.Log($"[ENTERPRISE.PULL] {mergeResultMsg}");
            }
            // The success event fires only after SimpleMerge has completed without throwing.
            EventAggregator.GetEvent<EnterpriseSyncSuccessfulEvent>().Publish(SyncKey.Enterprises);
        }
    }
}
