/*
 * Pulls site equipment for a set of sites from the remote service, merges it into local storage
 * and then announces completion. Pull chooses the site codes: every site of the current company
 * when the identifier has no ParentId, and otherwise the list passed in as requestBody.
 * FetchBatchSiteEquipment then batch-fetches those sites and returns early after reporting a fetch
 * error. Otherwise it maps and filters the records and delta-merges them against the local rows
 * for the same sites. It publishes SiteEquipmentSyncSuccessfulEvent even when the fetch returned
 * no records.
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
    using ClientSdk;

    public class SiteEquipmentSyncProcessor : BaseSyncProcessor<ISiteEquipmentRepository, SiteEquipment>, ISiteEquipmentSyncProcessor
    {
        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        [Dependency]
        public ICompanySiteRespository SiteRepository { get; set; }
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier must be an EntityItemIdentifier, because the ParentId read below
            // needs a non-null value from this cast.
            var siteEquipmentEntityIdentifier = identifier as ClientSdk.EntityItemIdentifier;
            var siteCodes = new List<string>();

            if (string.IsNullOrEmpty(siteEquipmentEntityIdentifier.ParentId))
            {
                var siteCodesResult = await SiteRepository.GetAllSiteCodesAsync(AppSettingService.CurrentCompanyCode, token);
                siteCodes = siteCodesResult;
            }
            else
            {
                // With a ParentId, requestBody is expected to be a List<string> of site codes; any
                // other type becomes null here.
                siteCodes = requestBody as List<string>;
            }
            await FetchBatchSiteEquipment(siteEquipmentEntityIdentifier, siteCodes, userRequested, lastModified, token);
        }

        private async Task FetchBatchSiteEquipment(ClientSdk.EntityItemIdentifier siteEquipmentEntityIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // The site codes travel as the request body and use the site-equipment delay setting,
            // while endpoint and both retry counters are forwarded unchanged to the base batch
            // fetch.
            var result = await this.TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.SiteEquipment>>(siteEquipmentEntityIdentifier, "siteEquipment", AppSettingService.SyncDelay.SiteEquipmentSyncDelaySeconds, requestBody, token, userRequested, true, lastSyncTime, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

            if (NotifyIfErrorOccured(result.Key, (ClientSdk.EntityItemIdentifier)siteEquipmentEntityIdentifier, userRequested))
            {
                return;
            }

            var results = result.Result;

            if (results == null)
            {
                Logger.Log("[WORKORDER.SITEEQUIPMENTPULL] No records to merge from site equipment batch fetch");
            }
            else if (results.Count() > 0)
            {
                // Records whose SiteCode equals string.Empty are dropped before mapping; a null
                // SiteCode is not equal to string.Empty and is kept.
                List<SiteEquipment> remoteSiteEquipment = results.Where(se => se.SiteCode != string.Empty).Select(s => SiteEquipment.MapFromDto(s)).ToList();
                var localSiteEquipment = await Repository.GetSiteEquipmentForSites(requestBody, token);

                // In demo mode, when local rows exist and the server returns more rows, the remote
                // set is cut down to Ids already stored; with 5 local and 8 remote rows, only
                // those of the 8 whose Id matches one of the 5 survive.
                if (AppSettingService.AppInDemoMode && localSiteEquipment.Count > 0 && remoteSiteEquipment.Count > localSiteEquipment.Count)
                {
                    remoteSiteEquipment.RemoveAll(s => !localSiteEquipment.Select(se => se.Id).Contains(s.Id));
                }

                // Merge site equipment data for all requested sites.

                using (var t = Logger.LogTimer("[DB_BATCHSITEEQUIPMENT_MERGE]"))
                {
                    var mergeMetaData = await Repository.DeltaMerge(remoteSiteEquipment, localSiteEquipment, token).ConfigureAwait(false);

                    // Write metadata to the log file.
                    Logger.Log($"[WORKORDER.SITEEQUIPMENTPULL] {mergeMetaData}");
                }
            }

            // Publish successful SyncComplete event for SiteEquipment data for all Sites
            var parentIdentifier = string.IsNullOrEmpty(siteEquipmentEntityIdentifier.ParentId) ? string.Empty : siteEquipmentEntityIdentifier.ParentId;

            EventAggregator.GetEvent<SiteEquipmentSyncSuccessfulEvent>()
                .Publish(new SiteSyncPayload(SiteSyncKey.SiteEquipment, parentIdentifier));
        }
    }
}
