/*
 * Pulls company equipment items from the remote "companyEquipmentItems" source and merges them
 * into the local repository. TryFetchRemoteEntities applies the configured sync delay and
 * cancellation token. NotifyIfErrorOccured then decides whether the fetch failed. On success, the
 * DTOs are mapped to models and upserted, and a success event keyed by
 * SyncKey.CompanyEquipmentItem is published for listeners to refresh.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Sync.Requests;
using IxroTra.Mobile.Common.Sync.Interfaces;
using EvveRelDTO;
using Unity;
using IxroTra.Mobile.WorkOrderModule.Sync.Interfaces;

namespace IxroTra.Mobile.WorkOrderModule.Sync
{
    public class CompanyEquipmentItemSyncProcessor : BaseSyncProcessor<ICompanyEquipmentItemRepository, Models.CompanyEquipmentItem>, ICompanyEquipmentItemSyncProcessor
    {
        public async override Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var entityItemIdentifier = identifier as Common.ClientSdk.EntityItemIdentifier;

            var response = await TryFetchRemoteEntities<IEnumerable<CompanyEquipmentItem>>
                    (entityItemIdentifier, "companyEquipmentItems",
                    AppSettingService.SyncDelay.CompanyEquipmentItemSyncDelaySeconds, token, userRequested)
                    .ConfigureAwait(false);

            var result = response.Result;

            // When an error is reported, the method returns early: nothing is merged and the
            // success event below is not published.
            var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);

            if (syncError)
            {
                Logger.Log("[COMPANY_EQUIPMENT_ITEM.PULL] Not merging result from Company Equipment Items fetch since exception was thrown");
                return;
            }
           
            // A null result is treated as nothing to merge rather than as an error, so the success
            // event still fires.
            if (result == null)
            {
                Logger.Log("[COMPANY_EQUIPMENT_ITEM.PULLITEM] No records to merge from Company Equipment Items fetch");
            }
            else if (result.Count() > 0)
            {
                // Select is deferred, so the mapping to models runs when the upsert enumerates it
                // and again when Count() enumerates it for the log.
                var remoteCompanyEquipmentItems = result.Select(item => Models.CompanyEquipmentItem.MapFromDto(item, true));               
                using (Logger.LogTimer("[DB_COMPANY_EQUIPMENT_ITEMS_MERGE]"))
                {
                    await Repository.UpsertCompanyEquipmentItems(remoteCompanyEquipmentItems, token);
                    Logger.Log($"[COMPANY_EQUIPMENT_ITEM.PULL] Merged Company Equipment Items result - Count = {remoteCompanyEquipmentItems.Count()}");
                }
            }
            // Reached for a null, empty or merged result; only the error path above skips this
            // publish.
            EventAggregator.GetEvent<Common.Events.CompanyEquipmentItemSyncSuccessfulEvent>().Publish(Common.Events.SyncKey.CompanyEquipmentItem);
        }
    }
}
