using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Interface;
using IxroTra.Commons.ServicesResolver;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using Site = IxroTra.Models.Site;
using IxroTra.Commons.Extensions;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Syncs job sites: a paged full pull when no sync info exists for the key, otherwise a single
    /// pull of sites changed since lastModified.
    /// </summary>
    public class CompanySiteSyncProcessor : BaseSyncProcessor<Site>, ICompanySiteSyncProcessor
    {
        private readonly ICompanySiteRespository _companySiteRespository;
        private readonly ISyncInfoRepository _syncInfoRepository;

        public CompanySiteSyncProcessor(ICompanySiteRespository companySiteRespository, ISyncInfoRepository syncInfoRepository,
            ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService,
            IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService,
            syncInfoService, appSettingService, eventAggregator)
        {
            _companySiteRespository = companySiteRespository;
            _syncInfoRepository = syncInfoRepository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null,
            DateTimeOffset? lastModified = null)
        {
            var siteEntityIdentifier = identifier as EntityItemIdentifier;
            var synkey = siteEntityIdentifier.GetSyncKey();
            // The presence of a stored sync info record is the only switch between the full paged
            // pull and the delta pull.
            var existingSiteSyncInfo = await _syncInfoRepository.Read(synkey, token);
            // Site got from CostCenterDto endpoint has only id and name fields. We can't use Site model to get entire
            // details about Site. Hence, we are making a call to "sites" endpoint to get site details.
            if (existingSiteSyncInfo is null)
            {
                // First call - get all sites in pages of 10000
                // Subsequent calls - get sites changed since the last sync
                await FetchPaginatedBatchCompanySite(siteEntityIdentifier, userRequested,
                          token, pageSize: 10000);
            }
            else
            {
                // lastModified comes from the caller, not from the stored sync info read above.
                await FetchBatchCompanySite(siteEntityIdentifier, userRequested, lastModified, token);
            }
        }

        /// <summary>
        /// Fetches sites page by page until a page comes back shorter than pageSize, creating
        /// unseen sites and merging known ones by SiteCode.
        /// </summary>
        private async Task FetchPaginatedBatchCompanySite(EntityItemIdentifier siteEntityIdentifier, bool userRequested,
            CancellationToken token = default, int pageSize = 10000, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            var pageNumber = 1;
            var resultCount = 0;
            // Stays MinValue unless page 1 succeeds, and MinValue means the sync info is not
            // written at the end.
            var syncDateTime = DateTimeOffset.MinValue;
            do
            {
                var synkey = siteEntityIdentifier.GetSyncKey();
                var existingSiteSyncInfo = await _syncInfoRepository.Read(synkey, token);

                // Get batch sites page by page
                var siteResponse = await TryFetchPaginatedRemoteEntities<IEnumerable<EvveRelDTO.Site>>(siteEntityIdentifier, "sites", AppSettingService.SyncDelay.SiteSyncDelaySeconds, token, userRequested, pageNumber, pageSize, false, null, endpoint, retryCount);
                var remoteSiteBatchResult = siteResponse.Result;
                // A null page counts as 0 results, which ends the loop after this pass.
                resultCount = remoteSiteBatchResult?.Count() ?? 0;
                var batchSite_hasError = NotifyIfErrorOccured(siteResponse.Key, siteEntityIdentifier, userRequested);
                // An error on any page returns at once, skipping the sync info update and the
                // success event, so pages merged before it stay merged but the next Pull starts
                // the full pull again.
                if (batchSite_hasError) return;

                if (remoteSiteBatchResult is null)
                {
                    Logger.Log($"[WORKORDER.SITE_PULL] No records to merge from site batch fetch");
                }
                else
                {
                    // Sites without a SiteCode are dropped because SiteCode is the only key used
                    // to match remote sites to local ones.
                    var remoteSite = remoteSiteBatchResult
                        .Where(s => !string.IsNullOrEmpty(s.SiteCode))
                        .Select(si => Site.MapFromDto(si, true)).ToList();
                    // Local sites are re-read for each page so sites created from earlier pages
                    // are classed as existing, not new.
                    var localSites = await _companySiteRespository.ReadAll(token);

                    // Each remote site scans the whole local list, so the cost is remote count
                    // times local count per page.
                    var sitesNewToLocal = remoteSite
                        .Where(s => !localSites.Any(l => l.SiteCode == s.SiteCode))
                        .ToList();
                    var sitesExistsInLocal = remoteSite
                        .Where(s => localSites.Any(l => l.SiteCode == s.SiteCode))
                        .ToList();
                    Logger.Log($"[WORKORDER.SITE_PULL] Count Info: {sitesNewToLocal.Count} new sites, {sitesExistsInLocal.Count} existing sites ");
                    if (sitesNewToLocal.Count > 0)
                    {
                        using (Logger.LogTimer("[DB_BATCHSITES_CREATEALL_MERGE]"))
                        {
                            // If no sites are existing in local database, just do createall since it is faster than db merge
                            var result = await _companySiteRespository.CreateAllSites(sitesNewToLocal, token).ConfigureAwait(false);

                            // If result of createall is false, either one of the site creation did not happen or entire createall failed
                            // Since individual site creation will not fail, createall failure usually means table schema got changed
                            // In such cases, we should optimally revert the sync info by giving time as MinValue
                            if (!result)
                            {
                                // Resetting to MinValue stops the sync info from being saved, so
                                // the next Pull does the full paged pull again.
                                syncDateTime = DateTimeOffset.MinValue;
                                Logger.Log($"[WORKORDER.SITE_PULL] Error in inserting sites. Page number: {pageNumber}");
                                // This break skips the remaining pages but still reaches the
                                // success event after the loop.
                                break;
                            }
                            else
                            {
                                Logger.Log($"[WORKORDER.SITE_PULL] Created {sitesNewToLocal.Count} sites");
                            }
                        }
                    }

                    if (sitesExistsInLocal.Count > 0)
                    {
                        // delete the case when sites has values with IsDeleted = true
                        var sitesToBeDeleted = sitesExistsInLocal.Where(n => n.IsDeleted).ToList();
                        // Sites flagged IsDeleted are removed here and are still passed to
                        // DeltaMerge below.
                        if (sitesToBeDeleted.Any())
                        {
                            await _companySiteRespository.DeleteSites(sitesToBeDeleted, token);
                        }
                        using (Logger.LogTimer("[DB_BATCH_SITE_MERGE]"))
                        {
                            var mergeResultMsg = await _companySiteRespository
                                .DeltaMerge(sitesExistsInLocal, localSites, token).ConfigureAwait(false);
                            Logger.Log($"[COMPANY_SITE_MERGE] {mergeResultMsg}");
                        }
                    }

                    //Updating the sync time info with first page sync time so that if the syncinfo is reverted due
                    // to crasha or any other unexpected issues, we dont miss the time gap that has not been synced
                    // and process it during the next sync attempt
                    if (pageNumber == 1)
                        syncDateTime = siteResponse.SyncDateTime;
                }
                // Example: with pageSize 10000, pages of 10000 and 10000 then 3500 stop after page
                // 3; a final page of exactly 10000 costs one extra request that returns an empty
                // page.
                pageNumber++;
            } while (resultCount == pageSize);


            // Only the first page's server time is stored, so anything changed while later pages
            // were being read is fetched again by the next delta pull.
            if (syncDateTime != DateTimeOffset.MinValue)
            {
                var syncKey = siteEntityIdentifier.GetSyncKey();
                // Updating Sync Info with first page sync time so that sync will happen fully next time
                await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncDateTime, token).ConfigureAwait(false);
            }
            EventAggregator.GetEvent<SiteSyncSuccessfulEvent>().Publish(SyncKey.Sites);
        }

        /// <summary>
        /// Fetches sites changed since lastSyncTime in one request and applies the same create,
        /// delete and merge steps as the paged pull.
        /// </summary>
        private async Task FetchBatchCompanySite(EntityItemIdentifier siteEntityIdentifier, bool userRequested,
            DateTimeOffset? lastSyncTime = null, CancellationToken token = default, string endpoint = null, int retryCount = 0, int partialRetryCount = 0
            )
        {
            // Batch Site - get with lastSyncTime
            var synkey = siteEntityIdentifier.GetSyncKey();
            // Captured before the fetch so that a failed insert can restore the sync info as it
            // was before this sync.
            var existingSiteSyncInfo = await _syncInfoRepository.Read(synkey, token);

            // Get sites changed since the last sync time
            var siteResponse =
                 await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Site>>(siteEntityIdentifier, "sites",
                AppSettingService.SyncDelay.SiteSyncDelaySeconds, token, userRequested,
                true, lastSyncTime, endpoint, retryCount);
            var remoteSiteBatchResult = siteResponse.Result;
            var batchSite_hasError = NotifyIfErrorOccured(siteResponse.Key, siteEntityIdentifier, userRequested);
            if (batchSite_hasError) return;
            if (remoteSiteBatchResult is null)
            {
                Logger.Log($"[WORKORDER.SITE_PULL] No records to merge from site batch fetch");
            }
            else
            {
                var remoteSite = remoteSiteBatchResult
                    .Where(s => !string.IsNullOrEmpty(s.SiteCode))
                    .Select(si => Site.MapFromDto(si, true)).ToList();
                var localSites = await _companySiteRespository.ReadAll(token);

                var sitesNewToLocal = remoteSite
                    .Where(s => !localSites.Any(l => l.SiteCode == s.SiteCode))
                    .ToList();
                var sitesExistsInLocal = remoteSite
                    .Where(s => localSites.Any(l => l.SiteCode == s.SiteCode))
                    .ToList();
                Logger.Log($"[WORKORDER.SITE_PULL] Count Info: {sitesNewToLocal.Count} new sites, {sitesExistsInLocal.Count} existing sites ");
                if (sitesNewToLocal.Count > 0)
                {
                    using (Logger.LogTimer("[DB_BATCHSITES_CREATEALL_MERGE]"))
                    {
                        // If no sites are existing in local database, just do createall since it is faster than db merge
                        var result = await _companySiteRespository.CreateAllSites(sitesNewToLocal, token).ConfigureAwait(false);

                        // If result of createall is false, either one of the site creation did not happen or entire createall failed
                        // Since individual site creation will not fail, createall failure usually means table schema got changed
                        // In such cases, we should optimally revert the sync info
                        if (!result)
                        {
                            // Re-read because the fetch may have written a new sync info for this
                            // key; restoring applies only if one now exists.
                            var syncInfo = await _syncInfoRepository.Read(synkey, token);
                            if (syncInfo != null)
                            {
                                // With no prior record, deleting the new one sends the next Pull
                                // back to the full paged pull.
                                if (existingSiteSyncInfo is null)
                                {
                                    // If there is a failure during the first ever sites fetch (entire site sync)., dont keep the sync info
                                    await _syncInfoRepository.Delete(syncInfo, token);
                                }
                                else
                                {
                                    // Else, revert it back to the sync info we captured prior this sync 
                                    await _syncInfoRepository.Upsert(existingSiteSyncInfo, token);
                                }

                                Logger.Log($"[WORKORDER.SITE_PULL] Error in inserting sites. Reverted the sync info for {synkey}");
                            }
                        }
                        else
                        {
                            Logger.Log($"[WORKORDER.SITE_PULL] Created {sitesNewToLocal.Count} sites");
                        }
                    }
                }

                // Existing sites are still merged and the success event still fires even when the
                // insert above failed.
                if (sitesExistsInLocal.Count > 0)
                {
                    // delete the case when sites has values with IsDeleted = true
                    var sitesToBeDeleted = sitesExistsInLocal.Where(n => n.IsDeleted).ToList();
                    if (sitesToBeDeleted.Any())
                    {
                        await _companySiteRespository.DeleteSites(sitesToBeDeleted, token);
                    }
                    using (Logger.LogTimer("[DB_BATCH_SITE_MERGE]"))
                    {
                        var mergeResultMsg = await _companySiteRespository
                            .DeltaMerge(sitesExistsInLocal, localSites, token).ConfigureAwait(false);
                        Logger.Log($"[COMPANY_SITE_MERGE] {mergeResultMsg}");
                    }
                }
            }

            EventAggregator.GetEvent<SiteSyncSuccessfulEvent>().Publish(SyncKey.Sites);
        }
    }
}
