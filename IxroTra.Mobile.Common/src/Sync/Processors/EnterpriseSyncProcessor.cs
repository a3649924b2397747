/*
 * Pulls the enterprise list from the remote "enterprises" resource and merges it into the local
 * store through the base Repository. Unlike the sibling processors, it publishes a failed event
 * carrying the failure key whenever nothing is merged. It publishes the success event only after a
 * merge. An UpgradeRequired status is handled before the general error notification and ends the
 * pull at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class EnterpriseSyncProcessor : BaseSyncProcessor<IEnterpriseRepository, Enterprise>, IEnterpriseSyncProcessor
    {
        [Dependency]
        public ITeamNavigationService TeamNavigationService { get; set; }

        public override async Task Pull(bool userRequested, object identifier, System.Threading.CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is converted with "as", so a wrong argument type becomes null and is
            // passed on rather than throwing here.
            var enterprisePayloadIdentifier =
                await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Enterprise>>(
                    identifier as EntityItemIdentifier,
                    "enterprises",
                    AppSettingService.SyncDelay.EnterpriseSyncDelaySeconds,
                    token,
                    userRequested
                ).ConfigureAwait(false);
            var enterprisePayload = enterprisePayloadIdentifier.Result;
            // UpgradeRequired is checked first, so it never reaches NotifyIfErrorOccured. Its only
            // signal is EnterpriseSyncFailedEvent carrying that key.
            if (enterprisePayloadIdentifier.Key == FailedSyncKey.UpgradeRequired)
            {
                EventAggregator.GetEvent<EnterpriseSyncFailedEvent>().Publish(enterprisePayloadIdentifier.Key);
                Logger.Log("[ENTERPRISE.PULL] Not merging results from Enterprise fetch since exception was thrown");
                return;
            }
            bool isFaulted = NotifyIfErrorOccured(enterprisePayloadIdentifier.Key, identifier as EntityItemIdentifier, userRequested);

            // A null or empty list counts as a failure here, unlike the other processors. In that
            // case the published key can be a non-failure status, because the fetch itself
            // succeeded.
            if (enterprisePayload.IsNullOrEmpty() || isFaulted)
            {
                EventAggregator.GetEvent<EnterpriseSyncFailedEvent>().Publish(enterprisePayloadIdentifier.Key);
                Logger.Log("[ENTERPRISE.PULL] Not merging results from Enterprise fetch since exception was thrown");
            }
            else
            {
                var enterpriseList = enterprisePayload.Select(assignment => Enterprise.MapFromDto(assignment)).ToList();
                using (Logger.LogTimer("[DB_ENTERPRISE_MERGE]"))
                {
                    // SimpleMerge runs on the base class Repository, typed as
                    // IEnterpriseRepository by the generic argument. It returns a summary string
                    // that is logged as is.
                    string mergeResult = await Repository.SimpleMerge(enterpriseList, token).ConfigureAwait(false);
                    Logger.Log($"[ENTERPRISE.PULL] {mergeResult}");
                }
                // Success is published only inside this branch, so exactly one of the failed or
                // successful events fires on each pass that gets past the upgrade check.
                EventAggregator.GetEvent<EnterpriseSyncSuccessfulEvent>().Publish(SyncKey.Enterprises);
            }
        }
    }
}
