/*
 * Pulls service contracts for a set of sites and upserts them locally. With no ParentId, the sites
 * come from work orders assigned to the logged-in technician. With a ParentId, the caller supplies
 * the site list through requestBody. The site list becomes the body of a batch fetch from the
 * "serviceContracts" endpoint. If no error is reported, any results are merged.
 * ServiceContractSyncSuccessfulEvent then goes out with a SiteSyncPayload naming the parent site,
 * or an empty string for the technician-wide pull.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Services;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using EvveRelDTO;
using ServiceContract = EvveRelDTO.ServiceContract;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Threading;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    public class SiteServiceContractSyncProcessor : BaseSyncProcessor<SiteServiceContract>, ISiteServiceContractSyncProcessor
    {
        /// <summary>
        /// Public field used only to look up the technician's work order sites when no ParentId is
        /// given.
        /// </summary>
        public ICompanySiteRespository _companySiteRepository;
        /// <summary>
        /// Public field holding the repository that receives the mapped contracts.
        /// </summary>
        public ISiteServiceContractRepository _siteServiceContractRepository;

        public SiteServiceContractSyncProcessor(
            ICompanySiteRespository companySiteRepository,
            ISiteServiceContractRepository siteServiceContractRepository,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)
                : base(logger: logger,
                    syncManager: syncManager,
                    restApiServiceResolver: restApiServiceResolver,
                    connectionService: connectionService,
                    syncInfoService: syncInfoService,
                    appSettingService: appSettingService,
                    eventAggregator: eventAggregator)
        {
            _companySiteRepository = companySiteRepository;
            _siteServiceContractRepository = siteServiceContractRepository;
        }

        public override async Task Pull(
            bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var entityItemIdentifier = identifier as EntityItemIdentifier;

            // Both branches below replace this initial empty list.
            var siteIds = new List<string>();

            // The ParentId chooses the mode. Null or empty means all sites for the logged-in
            // technician, and anything else means a caller-provided list of sites.
            if (string.IsNullOrEmpty(entityItemIdentifier.ParentId))
            {
                //Fetch sites assigned to technician
                siteIds = await _companySiteRepository.GetWorkOrderSitesAssignedToTech(AppSettingService.LoggedInTechnicianCode, token);
            }
            else
            {
                // When requestBody is not a List<string>, the `as` cast leaves siteIds null, and
                // that null becomes the batch request body.
                siteIds = requestBody as List<string>;
            }

            // Fetch service contracts
            var response = await TryBatchFetchRemoteEntities<IEnumerable<ServiceContract>>(
                entityItemIdentifier: entityItemIdentifier,
                entityName: "serviceContracts",
                syncDelaySeconds: AppSettingService.SyncDelay.SiteEquipmentTypeSyncDelaySeconds,
                requestBody: siteIds,
                cancellationToken: token,
                userRequested: userRequested,
                addLastModifiedParam: false).ConfigureAwait(false);
            var result = response.Result;

            var syncError = NotifyIfErrorOccured(
                response.Key,
                entityItemIdentifier,
                userRequested: userRequested);
            if (syncError)
            {
                Logger.Log($"[SERVICE_CONTRACT.PULL] Not merging result from Service contracts fetch since exception was thrown");
                // Returning here skips the success event after a reported fetch error.
                return;
            }
            else if (result == null)
            {
                Logger.Log("[SERVICE_CONTRACT.PULL] No records to merge from Service contracts fetch");
            }
            else
            {
                // The Select is lazy, so the upsert and the Count() in the log each map every DTO
                // again.
                var remoteServiceContracts = result.Select(item => SiteServiceContract.MapFromDto(item, isFromOdata: true));

                // Merge into local DB
                using (Logger.LogTimer("[DB_SERVICE_CONTRACT_MERGE]"))
                {
                    await _siteServiceContractRepository.UpsertSiteServiceContracts(remoteServiceContracts, token);

                    Logger.Log($"[SERVICE_CONTRACT.PULL] Merged Service contracts result - Count = {remoteServiceContracts.Count()}");
                }
            }

            // For example, ParentId "S1" gives siteId "S1", while a null or empty ParentId gives
            // string.Empty. Listeners can use this to tell a single-site pull from the
            // technician-wide one.
            var siteId = string.IsNullOrEmpty(entityItemIdentifier.ParentId) ? string.Empty : entityItemIdentifier.ParentId;

            EventAggregator.GetEvent<ServiceContractSyncSuccessfulEvent>().Publish(new SiteSyncPayload(SiteSyncKey.ServiceContract, siteId));
        }
    }
}
