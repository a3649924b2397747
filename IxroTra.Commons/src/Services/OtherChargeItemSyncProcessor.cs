/*
 * Pulls other charge items from the remote API and stores them locally. The class builds on
 * BaseSyncProcessor, which supplies the logger, settings, event aggregator and fetch helpers. Pull
 * fetches the "otherChargeItems" endpoint through the base class's fetch helper, passing the
 * configured sync delay for other charge items, and then checks the response for errors. On an
 * error it logs and stops. Otherwise it maps any returned DTOs to local models, upserts them
 * through the repository inside a timed log block, and publishes a success event.
 */
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using EvveRelDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class OtherChargeItemSyncProcessor : BaseSyncProcessor<IxroTra.Models.OtherChargeItem>, IOtherChargeItemSyncProcessor
    {
        private readonly IOtherChargeItemRepository _otherChargeItemRepository;

        public OtherChargeItemSyncProcessor(
            IOtherChargeItemRepository otherChargeItemRepository
            , ILogger logger
            , ISyncManager syncManager
            , RestApiServiceResolver restApiServiceResolver
            , IConnectionService connectionService
            , ISyncInfoService syncInfoService
            , IAppSettingService appSettingService
            , IEventAggregator eventAggregator
            ) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _otherChargeItemRepository = otherChargeItemRepository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is cast with as, so a value of any other type reaches the fetch and
            // error helpers as null.
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.OtherChargeItem>>(entityItemIdentifier, "otherChargeItems", AppSettingService.SyncDelay.OtherChargeItemSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var dtos = response.Result;
            // response.Key carries the fetch outcome; when the helper reports an error, the method
            // returns early and the success event at the end is not published.
            var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested, Strings.CommonStrings.SyncSchedule);
            if (syncError)
            {
                Logger.Log("[OTHERCHARGEITEM.PULL] Not merging result from Other Charge Items fetch since exception was thrown");
                return;
            }

            if (dtos == null)
            {
                Logger.Log("[OTHERCHARGEITEM.PULL] No records to merge from other charge item fetch");
                //still fire event if no record is fetched so that ref data can be initialized
            }
            else
            {
                // Select is lazy, so each DTO is mapped only when the sequence is enumerated,
                // first by the repository upsert.
                var otherChargeItems = dtos.Select(item => IxroTra.Models.OtherChargeItem.MapFromDto(item, true));
                using (Logger.LogTimer("[DB_OTHERCHARGEITEMS_MERGE]"))
                {
                    await _otherChargeItemRepository.UpsertOtherChargeItems(otherChargeItems, token);
                    Logger.Log($"[OTHERCHARGEITEM.PULL] Merged Other Charge Items result - Count = {otherChargeItems.Count()}");
                }
            }
            // Reached both after a merge and when no records came back, so subscribers hear of
            // every fetch that did not report an error.
            EventAggregator.GetEvent<OtherChargesItemSyncSuccessfulEvent>().Publish(SyncKey.OtherChargeItems);

        }
    }
}
