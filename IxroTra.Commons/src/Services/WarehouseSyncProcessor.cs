/*
 * Pulls warehouses from the remote "warehouses" resource, upserts them locally, then pulls the
 * items of the configured default warehouse from the "items" resource and merges them with the
 * locally stored items. Pull drives the sequence: warehouse fetch, upsert, warehouse success
 * event, then PullItem for the default warehouse code when one is set. PullItem checks the code
 * before PullCoreDataAsync fetches, maps and merges items and publishes an item success event
 * carrying that code. A Forbidden warehouse fetch still leads to the default warehouse's items
 * being pulled, while other errors stop the whole chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class WarehouseSyncProcessor : BaseSyncProcessor<Warehouse>, IWarehouseSyncProcessor
    {
        private readonly IWarehouseRepository _warehouseRepository;

        public WarehouseSyncProcessor(IWarehouseRepository warehouseRepository, ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _warehouseRepository = warehouseRepository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The as cast yields null for an argument that is not an EntityItemIdentifier instead
            // of throwing.
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Warehouse>>(entityItemIdentifier, "warehouses", AppSettingService.SyncDelay.WarehouseSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;
            var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);
            // On any error the method returns without upserting or publishing
            // WarehouseSyncSuccessfulEvent. Only a Forbidden key with a non-empty default
            // warehouse code still pulls that warehouse's items first.
            if (syncError)
            {
                // Warehouse sync will still run and sync items even if forbidden
                if (response.Key == FailedSyncKey.Forbidden && !string.IsNullOrEmpty(AppSettingService.DefaultWarehouseCode))
                {
                    // ParentId carries the warehouse code, which PullItem checks and
                    // PullCoreDataAsync uses both for the fetch and when mapping each item.
                    var defaultWarehouseItemIdentifier = new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.WarehouseItem,
                        ParentItemType = EntityItemType.Warehouse,
                        ParentId = AppSettingService.DefaultWarehouseCode
                    };
                    await PullItem(defaultWarehouseItemIdentifier, userRequested, token).ConfigureAwait(false);
                }
                return;
            }

            if (result == null)
            {
                Logger.Log("[WAREHOUSE.PULL] Not merging result from Warehouses fetch since exception was thrown");
            }
            else if (result.Count() > 0)
            {
                // A non-null but empty result skips this block and goes straight to the success
                // event. The mapping stays lazy, so Count() in the log maps the sequence again.
                var warehouses = result.Select(w => Warehouse.MapFromDto(w, true));
                using (Logger.LogTimer("[DB_WAREHOUSES_MERGE]"))
                {
                    await _warehouseRepository.UpsertWarehouses(warehouses, token);
                    Logger.Log($"[WAREHOUSE.PULL] Merged warehouses result - Count = {warehouses.Count()}");
                }
            }

            EventAggregator.GetEvent<WarehouseSyncSuccessfulEvent>().Publish(SyncKey.Warehouse);

            // After warehouses are synced, sync items for default warehouse
            if (!string.IsNullOrEmpty(AppSettingService.DefaultWarehouseCode))
            {
                // Items are pulled after the warehouse success event is published, so that event
                // has already fired even if the item pull later fails or throws.
                var defaultWarehouseItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.WarehouseItem,
                    ParentItemType = EntityItemType.Warehouse,
                    ParentId = AppSettingService.DefaultWarehouseCode
                };
                await PullItem(defaultWarehouseItemIdentifier, userRequested, token).ConfigureAwait(false);
            }
        }

        public async Task PullItem(EntityItemIdentifier entityItemIdentifier, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = null)
        {
            // A code that is empty or equal to Guid.Empty's string form is rejected.
            // NotSyncingEvent is published before the ArgumentException propagates to the caller.
            if (string.IsNullOrEmpty(entityItemIdentifier.ParentId) || entityItemIdentifier.ParentId.Equals(Guid.Empty.ToString()))
            {
                EventAggregator.GetEvent<NotSyncingEvent>().Publish();
                throw new ArgumentException("[WAREHOUSE.PULLITEM] WarehouseCode is invalid");
            }

            await PullCoreDataAsync(entityItemIdentifier, userRequested, token, lastModified).ConfigureAwait(false);
        }

        private async Task PullCoreDataAsync(EntityItemIdentifier entityItemIdentifier, bool userRequested, CancellationToken token, DateTimeOffset? lastModified)
        {
            // Items use their own delay setting. The identifier built by Pull has ItemType
            // WarehouseItem, with the warehouse as parent.
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Item>>(entityItemIdentifier, $"items", AppSettingService.SyncDelay.WarehouseItemsSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;
            var hasError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);

            // An error stops here, so WarehouseItemSyncSuccessfulEvent is not published.
            if (hasError)
                return;

            if (result == null)
            {
                Logger.Log("[WAREHOUSE.PULLITEM] No records to merge from Warehouse Items fetch");
            }
            else
            {
                // Each DTO is mapped with the warehouse code from ParentId, and ToList fixes the
                // list before merging.
                var warehouseItems = result.Select(i => Item.MapFromDto(i, entityItemIdentifier.ParentId)).ToList();
                using (Logger.LogTimer("[DB_WAREHOUSEITEMS_MERGE]"))
                {
                    // Local items are read for the current company and this warehouse. The merge
                    // compares the fetched list with them and returns a result whose MergeMessage
                    // is logged.
                    var localWarehouseItems = await _warehouseRepository.GetWarehouseItems(AppSettingService.CurrentCompanyCode, entityItemIdentifier.ParentId, token);
                    var mergeResult = await _warehouseRepository.MergeWarehouseItems(warehouseItems, localWarehouseItems, token).ConfigureAwait(false);
                    Logger.Log($"[WAREHOUSE.PULLITEM] {mergeResult.MergeMessage}");
                }
            }
            // Published with the warehouse code both after a merge and when the result is null.
            EventAggregator.GetEvent<WarehouseItemSyncSuccessfulEvent>().Publish(entityItemIdentifier.ParentId);
        }

        public async Task Retry(EntityItemIdentifier entityItemIdentifier,
                                List<string> responseBody,
                                int retryCount,
                                int partialRetryCount,
                                bool userRequested = true,
                                DateTimeOffset? lastSyncTime = null,
                                string endpoint = null,
                                CancellationToken token = default)
        {
            // Retry only hands an exception to LogException; no fetch or merge is attempted.
            LogException(new Exception("Retry is not supported for Warehouse Sync"));
        }
    }
}
