/*
 * Pulls site contacts from the server page by page and saves them in the local repository. Pull
 * chooses the site codes to request: all site codes of the current company when the identifier has
 * no parent id, otherwise the list passed as the request body. FetchBatchSiteContact then fetches
 * pages, maps each page to models and upserts them. It stops early on an API error, records the
 * first page's sync time and publishes a success event tagged with the site id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;
using EvveRelDTO;
using SiteContacts = IxroTra.Models.SiteContacts;
using Unity;

namespace IxroTra.Mobile.WorkOrderModule.Sync
{
    public class SiteContactsSyncProcessor : BaseSyncProcessor<ISiteContactsRepository, Models.SiteContacts>,
        ISiteContactsSyncProcessor
    {
        /// <summary>
        /// Filled by Unity property injection; Pull reads it only when the identifier carries no
        /// parent id.
        /// </summary>
        [Dependency] public ICompanySiteRespository SiteRepository { get; set; }
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier must be an EntityItemIdentifier: the as-cast gives null for anything
            // else, and ParentId is then read from it.
            var siteContactEntityIdentifier = identifier as EntityItemIdentifier;
            List<string> siteIds = new List<string>();
            if (string.IsNullOrEmpty(siteContactEntityIdentifier.ParentId))
            {
               siteIds  = await SiteRepository.GetAllSiteCodesAsync(AppSettingService.CurrentCompanyCode,token);
            }
            else
            {
                // With a parent id set, the caller supplies the site codes; a body that is not a
                // List<string> becomes null here.
                siteIds = requestBody as List<string>;
            }

            await FetchBatchSiteContact(siteContactEntityIdentifier, siteIds, userRequested , token);
        }

        private async Task FetchBatchSiteContact(EntityItemIdentifier siteContactEntityIdentifier , List<string> requestBody, bool userRequested, CancellationToken token = default, int pageSize = 1000,
             string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            DateTimeOffset syncDateTime = DateTimeOffset.MinValue;
            var pageNumber = 1;
            int resultCount;
            do
            {
                //fetch batch reponse
                var siteContactBatchResponse = await TryBatchFetchPaginatedRemoteEntities<IEnumerable<EvveRelDTO.SiteContacts>>(
                    siteContactEntityIdentifier, "siteContacts", AppSettingService.SyncDelay.SiteContactsSyncDelaySeconds,
                    pageNumber, pageSize, requestBody, token, userRequested, false,
                    null, endpoint, retryCount, partialRetryCount).ConfigureAwait(false);

                //get the result
                var remoteSiteContactBatchResult = siteContactBatchResponse.Result;


                // A null result counts as 0 and ends the loop. With the default pageSize of 1000,
                // a page of 1000 fetches page 2, while a page of 340 stops.
                resultCount = remoteSiteContactBatchResult?.Count() ?? 0;

                var batchSiteContact_hasError = NotifyIfErrorOccured(siteContactBatchResponse.Key,
                    siteContactEntityIdentifier, userRequested);  
                
                // Returning here skips both the sync-info write and the success event.
                if (batchSiteContact_hasError)
                {
                    //We have a an API level error
                    return;
                }

                if (!batchSiteContact_hasError && remoteSiteContactBatchResult != null)
                {
                    var siteContacts = remoteSiteContactBatchResult.Select(SiteContacts.MapFromDto).ToList();

                    using (Logger.LogTimer("[DB_SITECONTACTS_CREATEALL]"))
                    {
                        await Repository.UpsertSiteContacts(siteContacts, token);
                        Logger.Log($"[SITECONTACTS.PULL] Upserted all SiteContacts finished,Count:{siteContacts?.Count}");
                    }
                    
                    // Only page 1's SyncDateTime is kept; later pages do not overwrite it.
                    if (pageNumber == 1)
                        syncDateTime = siteContactBatchResponse.SyncDateTime;
                }

                pageNumber++;
            } while (resultCount == pageSize);

            //write back batch sync info
            if (syncDateTime != DateTimeOffset.MinValue)
            {
                // Reached only when page 1 returned data, since otherwise syncDateTime is still
                // MinValue.
                var syncKey = siteContactEntityIdentifier.GetSyncKey();
                await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncDateTime, token).ConfigureAwait(false);
            }
            //publish success event with correct site code 
            string siteId = string.IsNullOrEmpty(siteContactEntityIdentifier.ParentId)
                ? string.Empty
                : siteContactEntityIdentifier.ParentId;

            // Published even when every page was empty, with an empty site id when all sites were
            // pulled.
            EventAggregator.GetEvent<SiteContactsSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.SiteContacts, siteId));
        }
    }
}
