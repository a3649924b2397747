/*
 * Pulls company sites from the remote "sites" endpoint and merges them into the local site store.
 * Pull chooses the path from the stored sync info for the identifier's sync key. With none stored,
 * it runs a full paginated download; otherwise it makes a single delta fetch bounded by the
 * last-modified time. Both paths drop remote sites whose SiteCode is null or empty, map the rest
 * to Site, and delta-merge them against all locally stored sites. Both stop silently after a
 * reported error, and on success they publish SiteSyncSuccessfulEvent with SyncKey.Site.
 */
namespace IxroTra.Mobile.WorkOrderModule.Sync
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.ClientSdk;
    using IxroTra.Mobile.Common.Events;
    using IxroTra.Mobile.Common.Extensions;
    using IxroTra.Mobile.Common.Repositories;
    using IxroTra.Mobile.Common.Sync.Processors;
    using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;
    using IxroTra.Models;
    using Unity.Attributes;

    public class CompanySiteSyncProcessor : BaseSyncProcessor<ICompanySiteRespository, Site>, ICompanySiteSyncProcessor
    {
        [Dependency]
        public ICompanySiteRespository CompanySiteRespository { get; set; }

        [Dependency]
        public ISyncInfoRepository SyncInfoRepository { get; set; }

        /// <summary>
        /// The identifier is expected to be an EntityItemIdentifier, whose sync key selects the
        /// stored sync info that decides between a full download and a delta pull.
        /// </summary>
        public async override Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var siteEntityIdentifier = identifier as EntityItemIdentifier;
            var synkey = siteEntityIdentifier.GetSyncKey();

            var existingSiteSyncInfo = await SyncInfoRepository.Read(synkey, token);

            if (existingSiteSyncInfo == null)
            {
                // No sync info means this key has not yet recorded a full download, so every page
                // is fetched at 1000 per page.
                await FetchPaginatedBatchCompanySite(siteEntityIdentifier, userRequested, token, 1000);
            }
            else
            {
                await FetchBatchCompanySite(siteEntityIdentifier, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Keeps requesting pages while a page comes back exactly full. For 2500 sites at 1000 per
        /// page, the pages return 1000, 1000 and 500, so the loop stops after page 3. For exactly
        /// 2000, a third request returns zero items and ends it.
        /// </summary>
        private async Task FetchPaginatedBatchCompanySite(EntityItemIdentifier siteEntityIdentifier, bool userRequested, CancellationToken token = default, int pageSize = 1000, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // A default DateTimeOffset equals DateTimeOffset.MinValue, which the check after the
            // loop treats as no sync time received.
            DateTimeOffset syncDateTime = new DateTimeOffset();
            var pageNumber = 1;
            var resultCount = 0;
            do
            {
                var siteResponse = await TryFetchPaginatedRemoteEntities<IEnumerable<EvveRelDTO.Site>>(siteEntityIdentifier, "sites", AppSettingService.SyncDelay.SiteSyncDelaySeconds, token, userRequested: userRequested, pageNumber: pageNumber, pageSize: pageSize, usePaginatedMethod: false, endpoint: endpoint, retryCount: retryCount);
                var remoteSiteBatchResult = siteResponse.Result;
                // A null batch counts as zero, which ends the loop.
                resultCount = remoteSiteBatchResult?.Count() ?? 0;
                var hasError = NotifyIfErrorOccured(siteResponse.Key, siteEntityIdentifier, userRequested);

                if (!hasError)
                {
                    if (remoteSiteBatchResult != null)
                    {
                        var remoteSite = remoteSiteBatchResult.Where(s => !string.IsNullOrEmpty(s.SiteCode)).Select(Site.MapFromDto).ToList();
                        var localSites = await CompanySiteRespository.ReadAll(token);
                        using (Logger.LogTimer("[DB_PAGINATED_BATCH_SITE_MERGE]"))
                        {
                            var mergeResultMsg = await Repository.DeltaMerge(remoteSite, localSites, token).ConfigureAwait(false);
                            Logger.Log("[PAGINATED_COMPANY_SITE_MERGE] " + mergeResultMsg);
                        }
                        // Only the first page's server time is kept, so the recorded sync point
                        // comes from before the later pages were fetched.
                        if (pageNumber == 1)
                        {
                            syncDateTime = siteResponse.SyncDateTime;
                        }
                    }
                }
                else
                {
                    // Returning here skips both the sync info update and the success event, so the
                    // next Pull again finds no sync info and repeats the full download.
                    return;
                }
                pageNumber += 1;
            } while (resultCount == pageSize);

            // If the first page brought no result, no sync time is recorded and the next Pull
            // repeats the full download.
            if (syncDateTime != DateTimeOffset.MinValue)
            {
                var syncKey = siteEntityIdentifier.GetSyncKey();
                await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncDateTime, token).ConfigureAwait(false);
            }

            EventAggregator.GetEvent<SiteSyncSuccessfulEvent>().Publish(SyncKey.Site);
        }

        /// <summary>
        /// Fetches, in one request, only the entries changed since lastSyncTime.
        /// </summary>
        private async Task FetchBatchCompanySite(EntityItemIdentifier siteEntityIdentifier, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var siteResponse = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Site>>(siteEntityIdentifier, "sites", AppSettingService.SyncDelay.SiteSyncDelaySeconds, token, userRequested: userRequested, isDeltaSync: true, lastSyncTime: lastSyncTime, endpoint: endpoint, retryCount: retryCount);
            var remoteSiteBatchResult = siteResponse.Result;
            var hasError = NotifyIfErrorOccured(siteResponse.Key, siteEntityIdentifier, userRequested);

            if (hasError) return;

            // A null or empty delta still counts as success, so the event below is published
            // without a merge.
            if (remoteSiteBatchResult == null)
            {
                Logger.Log($"[WORKORDER.SITE_PULL] No records to merge from site batch fetch");
            }
            else
            {
                if (remoteSiteBatchResult.Count() > 0)
                {
                    var remoteSite = remoteSiteBatchResult.Where(s => !string.IsNullOrEmpty(s.SiteCode)).Select(Site.MapFromDto).ToList();
                    var localSites = await CompanySiteRespository.ReadAll(token);
                    using (Logger.LogTimer("[DB_BATCH_SITE_MERGE]"))
                    {
                        var mergeResultMsg = await Repository.DeltaMerge(remoteSite, localSites, token).ConfigureAwait(false);
                        Logger.Log("[COMPANY_SITE_MERGE] " + mergeResultMsg);
                    }
                }
            }

            EventAggregator.GetEvent<SiteSyncSuccessfulEvent>().Publish(SyncKey.Site);
        }
    }
}
