/*
 * Pulls warehouses and warehouse items from the remote service into the local repository. Pull
 * fetches the warehouses, upserts them, publishes a success event and then, when a default
 * warehouse code is configured, pulls that warehouse's items through PullItem. PullItem rejects a
 * missing or empty-Guid warehouse code. PullCoreDataAsync then fetches the items, merges them with
 * the stored items of the current company and publishes which warehouse was refreshed. A fetch
 * error reported through NotifyIfErrorOccured ends either step early, with no success event.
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
using IxroTra.Mobile.MaterialModule.Sync.Interfaces;
using IxroTra.Models;
using WarehouseDto = EvveRelDTO.Warehouse;
using ItemDto = EvveRelDTO.Item;

namespace IxroTra.Mobile.MaterialModule.Sync
{
    /// <summary>
    /// Its Repository holds both warehouses and warehouse items, so one processor handles both
    /// levels.
    /// </summary>
    public class WarehouseSyncProcessor : BaseSyncProcessor<IWarehouseRepository, Warehouse>, IWarehouseSyncProcessor
    {
        /// <summary>
        ///     Called by the sync engine to pull the latest entities given by the syncIdentifier
        /// </summary>
        /// <param name="userRequested">True if the user called sync directly, false it invoked by a background sync</param>
        /// <param name="identifier">The type of entity to grab and the desired id</param>
        /// <param name="token">A cancellation token in case a shutdown is issued</param>
        /// <param name="requestBody">An optional body for request</param>
        /// <param name="lastModified">The time from which to sync from</param>
        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null,
            DateTimeOffset? lastModified = null)
        {
            // The as cast yields null when the identifier is of another type, and that null is
            // still passed to the fetch and error helpers.
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            // The fetch is given the configured warehouse sync delay in seconds; its Key is what
            // NotifyIfErrorOccured inspects and its Result holds the fetched DTOs.
            var taskOfRemoteData =
                await TryFetchRemoteEntities<IEnumerable<WarehouseDto
                >>(entityItemIdentifier, "warehouses", AppSettingService.SyncDelay.WarehouseSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            var warehouseDtos = taskOfRemoteData.Result;

            // When an error is reported, the method stops here, so neither the success event nor
            // the default warehouse item pull happens.
            if (NotifyIfErrorOccured(taskOfRemoteData.Key, entityItemIdentifier, userRequested))
                return;

            // A null result is only logged and an empty one merges nothing; both still fall
            // through to the success event and the item pull.
            if (warehouseDtos == null)
            {
                Logger.Log("[WAREHOUSE.PULL] Not merging result from Warehouses fetch since exception was thrown");
            }
            else if (warehouseDtos.Count() > 0)
            {
                // Select is deferred, so the Count in the log line enumerates it again and repeats
                // the mapping.
                var warehousesResult = warehouseDtos.Select(w => Warehouse.MapFromDto(w, true));

                using (Logger.LogTimer("[DB_WAREHOUSEITEMS_MERGE]"))
                {
                    await Repository.UpsertWarehouses(warehousesResult, token);
                    Logger.Log("[WAREHOUSE.PULL] Merged warehouses result - Count = " + warehousesResult.Count());
                }
            }
            
            EventAggregator.GetEvent<WarehouseSyncSuccessfulEvent>().Publish(SyncKey.GeoCodes);
            // A null or empty default warehouse code skips the item pull, leaving only the
            // warehouses refreshed.
            if (!string.IsNullOrEmpty(AppSettingService.DefaultWarehouseCode))
            {
                var entityItemBody = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WarehouseItem,
                    ParentItemType = EntityItemType.Warehouse,
                    ParentId = AppSettingService.DefaultWarehouseCode
                };
                // Pull finishes only after the item sync does, and its exceptions reach this caller.
                await PullItem(entityItemBody, userRequested, token).ConfigureAwait(false);
            }
        }

        public async Task PullItem(EntityItemIdentifier entityItemIdentifier, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = null)
        {
            // The argument exception is thrown when either part of this condition holds. Before
            // the throw, NotSyncingEvent is published so listeners stop waiting.
            if (string.IsNullOrEmpty(entityItemIdentifier.ParentId) || entityItemIdentifier.ParentId.Equals(Guid.Empty.ToString()))
            {
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                throw new ArgumentException("[WAREHOUSE.PULLITEM] WarehouseCode is invalid");
            }
            // Reached only with a non-empty warehouse code that is not the empty Guid string.
            await PullCoreDataAsync(entityItemIdentifier, userRequested, token, lastModified).ConfigureAwait(false);
        }

        private async Task PullCoreDataAsync(EntityItemIdentifier entityItemIdentifier, bool userRequested, CancellationToken token,
         DateTimeOffset? lastModified)
        {
            // Items use the "items" endpoint and their own delay setting, with the same identifier
            // whose ParentId names the warehouse.
            var taskOfRemoteData =
                  await TryFetchRemoteEntities<IEnumerable<ItemDto
                  >>(entityItemIdentifier, "items", AppSettingService.SyncDelay.WarehouseItemsSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            var warehouseDtos = taskOfRemoteData.Result;

            if (NotifyIfErrorOccured(taskOfRemoteData.Key, entityItemIdentifier, userRequested))
                return;

            // As in Pull, null and empty results skip the merge but still reach the success event.
            if (warehouseDtos == null)
            {
                Logger.Log("[WAREHOUSE.PULLITEM] No records to merge from Warehouse Items fetch");
            }
            else if (warehouseDtos.Count() > 0)
            {
                // Each DTO is tagged with the warehouse code from ParentId, and ToList builds the
                // mapped list once before the merge compares it with the stored items.
                var warehouseItems = warehouseDtos.Select(i => Item.MapFromDto(i, entityItemIdentifier.ParentId)).ToList();

                using (Logger.LogTimer("[DB_WAREHOUSEITEMS_MERGE]"))
                {
                    // Stored items are read for the current company and this warehouse only, so
                    // the merge compares against that warehouse's rows; the timer covers both the
                    // read and the merge.
                    var warehouseItemsFromDb = await Repository.GetWarehouseItems(AppSettingService.CurrentCompanyCode, entityItemIdentifier.ParentId, token);
                    var mergeResult = await Repository.MergeWarehouseItems(warehouseItems, warehouseItemsFromDb, token).ConfigureAwait(false);
                    Logger.Log("[WAREHOUSE.PULLITEM] " + mergeResult.MergeMessage);
                }
            }

            // The payload is the warehouse code, letting listeners tell which warehouse's items
            // were refreshed.
            EventAggregator.GetEvent<WarehouseItemSyncSuccessfulEvent>().Publish(entityItemIdentifier.ParentId);
        }


        /// <summary>
        /// Does no work beyond logging an exception that says retry is unsupported, so no failed
        /// warehouse request is retried here.
        /// </summary>
        public async Task Retry(EntityItemIdentifier entityItemIdentifier, List<string> responseBody, int retryCount, int partialRetryCount,
            bool userRequested = true, DateTimeOffset? lastSyncTime = null, string endpoint = null, CancellationToken token = default(CancellationToken))
        {
            LogException(new Exception("Retry is not supported for Warehouse Sync"));
        }
    }

}
