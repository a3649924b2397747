/*
 * Pulls site contacts in pages for a set of site ids and upserts them into the local site-contacts
 * repository. Pull chooses the site ids: either every work-order site assigned to the logged-in
 * technician, or the list passed as the request body. FetchBatchSiteContact then pages through the
 * server with those ids until a page comes back short. The server time from the first page is
 * saved as sync info for the identifier's key, and a SiteContactsSyncSuccessfulEvent is published
 * once paging ends without an error.
 */
using System.Collections.Concurrent;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using EvveRelDTO;

namespace IxroTra.Commons.Services;

public class SiteContactsSyncProcessor : BaseSyncProcessor<IxroTra.Models.SiteContacts>, ISiteContactsSyncProcessor
{
    private readonly ICompanySiteRespository _companySiteRespository;
    private readonly ISiteContactsRepository _siteContactsRepository;
    
    public SiteContactsSyncProcessor(
        ISiteContactsRepository siteContactsRepository,
        ICompanySiteRespository companySiteRespository,
        ILogger logger,
        ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver,
        IConnectionService connectionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSettingService,
        IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
    {
        _siteContactsRepository = siteContactsRepository;
        _companySiteRespository = companySiteRespository;
    }

    public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var siteContactEntityIdentifier = identifier as EntityItemIdentifier;

        // if site id is not provided then get all sites assigned to the tech
        var siteIds = new List<string>();
        // When a ParentId is given, the site ids come only from requestBody; anything other than a
        // List<string> becomes null and is sent as the request body unchanged.
        if (string.IsNullOrEmpty(siteContactEntityIdentifier.ParentId))
        {
            siteIds = await _companySiteRespository.GetWorkOrderSitesAssignedToTech(AppSettingService.LoggedInTechnicianCode, token);
        }
        else
        {
            siteIds = requestBody as List<string>;
        }
        
        await FetchBatchSiteContact(siteContactEntityIdentifier, siteIds, userRequested, token,
            pageSize: 1000);
    }

    private async Task FetchBatchSiteContact(EntityItemIdentifier siteContactEntityIdentifier,
        List<string> requestBody, bool userRequested, CancellationToken token = default,
        int pageSize = 1000, string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
    {
        // With pageSize 1000, pages of 1000, 1000 and 250 contacts make three requests, and
        // exactly 2000 contacts make a third request that returns nothing and ends the loop. A
        // null page counts as zero.
        var pageNumber = 1;
        int resultCount;
        var syncDateTime = DateTimeOffset.MinValue;
        do
        {
            var siteContactBatchResponse =
                await TryBatchFetchPaginatedRemoteEntities<IEnumerable<EvveRelDTO.SiteContacts>>(
                    siteContactEntityIdentifier,
                    "siteContacts",
                    AppSettingService.SyncDelay.SiteContactsSyncDelaySeconds,
                    pageNumber, pageSize, requestBody,
                    token, userRequested, endpoint: endpoint, numberOfRetry: retryCount,
                    numberOfPartialRetry: partialRetryCount
                ).ConfigureAwait(false);

            var remoteSiteContactBatchResult = siteContactBatchResponse.Result;
            resultCount = remoteSiteContactBatchResult?.Count() ?? 0;

            var batchSiteContact_hasError = NotifyIfErrorOccured(siteContactBatchResponse.Key,
                siteContactEntityIdentifier, userRequested);
            // An error on any page returns at once: pages already upserted stay stored, but sync
            // info is not updated and no success event is published.
            if (batchSiteContact_hasError) return;

            if (!batchSiteContact_hasError && remoteSiteContactBatchResult != null)
            {
                var siteContacts = remoteSiteContactBatchResult.Select(IxroTra.Models.SiteContacts.MapFromDto).ToList();
                
                using (Logger.LogTimer("[DB_SITECONTACTS_CREATEALL]"))
                {       
                    await _siteContactsRepository.UpsertSiteContacts(siteContacts, token);
                    Logger.Log($"[SITECONTACTS.PULL] Upserted all SiteContacts finished,Count:{siteContacts?.Count}");
                }

                // Only the first page's time is kept. If page one had a null result, syncDateTime
                // stays MinValue and the sync info below is left unchanged.
                if (pageNumber == 1) syncDateTime = siteContactBatchResponse.SyncDateTime;
            }

            pageNumber += 1;
        } while (resultCount == pageSize);

        if (syncDateTime != DateTimeOffset.MinValue)
        {
            var syncKey = siteContactEntityIdentifier.GetSyncKey();
            await SyncInfoService.UpdateSyncInfoForSyncKey(syncKey, syncDateTime, token).ConfigureAwait(false);
        }

        // A null or empty ParentId is published as string.Empty, which covers the
        // all-assigned-sites case.
        var siteId = string.IsNullOrEmpty(siteContactEntityIdentifier.ParentId) ? string.Empty : siteContactEntityIdentifier.ParentId;
        EventAggregator.GetEvent<SiteContactsSyncSuccessfulEvent>()
            .Publish(new SiteSyncPayload(SiteSyncKey.SiteContacts, siteId));
    }
}
