/*
 * Pulls every site equipment type from the remote "types" endpoint and upserts the mapped records
 * into the local repository. Pull reads the identifier, fetches without a last-modified filter,
 * and asks the base class whether the fetch failed. After a failure it logs and returns without
 * raising anything. Otherwise it merges any records and publishes
 * SiteEquipmentTypeSyncSuccessfulEvent with SyncKey.SiteEquipmentType.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Threading;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    public class SiteEquipmentTypeSyncProcessor : BaseSyncProcessor<SiteEquipmentType>, ISiteEquipmentTypeSyncProcessor
    {
        /// <summary>
        /// Local store that receives the upserted equipment types. It is set once in the
        /// constructor.
        /// </summary>
        private ISiteEquipmentTypeRepository _siteEquipmentTypeRepository;

        public SiteEquipmentTypeSyncProcessor(
            ISiteEquipmentTypeRepository siteEquipmentTypeRepository,
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)
            : base(
                logger: logger,
                syncManager: syncManager,
                restApiServiceResolver: restApiServiceResolver,
                connectionService: connectionService,
                syncInfoService: syncInfoService,
                appSettingService: appSettingService,
                eventAggregator: eventAggregator)
        {
            _siteEquipmentTypeRepository = siteEquipmentTypeRepository;
        }

        public override async Task Pull(
            bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The `as` cast yields null when the identifier is of another type. That null is then
            // handed unchanged to both the fetch and the error check.
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            // Fetch all equipment types
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.SiteEquipmentType>>(
                entityItemIdentifier: entityItemIdentifier,
                entityName: "types",
                syncDelaySeconds: AppSettingService.SyncDelay.SiteEquipmentTypeSyncDelaySeconds,
                cancellationToken: token,
                userRequested: userRequested,
                addLastModifiedParam: false).ConfigureAwait(false);
            // Result carries the fetched payload, and Key carries the fetch outcome that
            // NotifyIfErrorOccured inspects.
            var result = response.Result;

            // Log fetch errors
            var syncError = NotifyIfErrorOccured(
                 response.Key,
                 entityItemIdentifier,
                 userRequested: userRequested);
            if (syncError)
            {
                Logger.Log($"[SITE_EQUIPMENT_TYPE.PULL] Not merging result from Site Equipment Types fetch since exception was thrown");
                // Returning here skips the success event, so subscribers only hear about pulls
                // that did not report an error.
                return;
            }
            else if (result == null)
            {
                Logger.Log("[SITE_EQUIPMENT_TYPE.PULL] No records to merge from Site Equipment Types fetch");
            }
            else
            {
                // The projection is lazy. Both the upsert and the Count() in the log enumerate
                // result, and each pass runs MapFromDto for every item.
                var remoteSiteEquipmentTypes = result.Select(item => SiteEquipmentType.MapFromDto(item, isFromOdata: true));

                // Upsert into local DB
                using (Logger.LogTimer("[DB_SITE_EQUIPMENT_TYPE_MERGE]"))
                {
                    await _siteEquipmentTypeRepository.UpsertSiteEquipmentTypes(remoteSiteEquipmentTypes, token);

                    Logger.Log($"[SITE_EQUIPMENT_TYPE.PULL] Merged Site Equipment Types result - Count = {remoteSiteEquipmentTypes.Count()}");
                }
            }

            // This line is reached both when the result was null and when records were merged.
            EventAggregator.GetEvent<SiteEquipmentTypeSyncSuccessfulEvent>().Publish(SyncKey.SiteEquipmentType);
        }
    }
}
