/*
 * Pulls the site equipment make list from the server's "makeModel" resource in one request and
 * upserts it into the local repository. Pull maps each DTO to the local model, writes the batch
 * and publishes SiteEquipmentMakeSyncSuccessfulEvent. The request uses the SyncDelay setting named
 * for site equipment types.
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

public class SiteEquipmentMakeSyncProcessor : BaseSyncProcessor<IxroTra.Models.SiteEquipmentMake>, ISiteEquipmentMakeSyncProcessor
{
    private ISiteEquipmentMakeRepository _siteEquipmentMakeRepository;

    public SiteEquipmentMakeSyncProcessor(
        ISiteEquipmentMakeRepository siteEquipmentMakeRepository,
        ILogger logger,
        ISyncManager syncManager,
        RestApiServiceResolver restApiServiceResolver,
        IConnectionService connectionService,
        ISyncInfoService syncInfoService,
        IAppSettingService appSettingService,
        IEventAggregator eventAggregator
    ) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService,
        appSettingService, eventAggregator)
    {
        _siteEquipmentMakeRepository = siteEquipmentMakeRepository;
    }

    public override async Task Pull(bool userRequested, object identifier, 
        CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
    {
        var entityItemIdentifier = identifier as EntityItemIdentifier;

        var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.SiteEquipmentMake>>(entityItemIdentifier,
                     "makeModel", AppSettingService.SyncDelay.SiteEquipmentTypeSyncDelaySeconds, token, userRequested
                 ).ConfigureAwait(false);
        var result = response.Result;

        var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);
        // A sync error stops the pull here, before the upsert and before the success event.
        if (syncError)
        {
            Logger.Log($"[SITE_EQUIPMENT_MAKE.PULL] Not merging result from Site Equipment Make fetch since exception was thrown");
            return;
        }

        // A null result is only logged, and the success event below is still published.
        if (result == null)
        {
            Logger.Log("[SITE_EQUIPMENT_MAKE.PULL] No records to merge from Site Equipment Make fetch");
        }
        else
        {
            // Select is lazy, so Count() in the log line enumerates the sequence again and calls
            // MapFromDto once more for each item.
            var remoteSiteEquipmentMakes = result.Select(item => IxroTra.Models.SiteEquipmentMake.MapFromDto(item));
            using (Logger.LogTimer("[DB_SITE_EQUIPMENT_MAKE_MERGE]"))
            {
                await _siteEquipmentMakeRepository.UpsertSiteEquipmentMakes(remoteSiteEquipmentMakes, token);
                Logger.Log($"[SITE_EQUIPMENT_MAKE.PULL] Merged Site Equipment Make result - Count = {remoteSiteEquipmentMakes.Count()}");
            }
        }
        EventAggregator.GetEvent<SiteEquipmentMakeSyncSuccessfulEvent>().Publish(SyncKey.SiteEquipmentMake);
    }
}
