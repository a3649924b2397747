/*
 * Pulls custom item templates from the remote "customItemTemplates" endpoint, maps each returned
 * DTO to the mobile model and upserts them into the local template repository. Pull casts the
 * identifier and request body and hands off to the private fetch routine, which first checks for a
 * fetch error and stops without merging or publishing if one was reported. Otherwise it merges any
 * non-empty result and then publishes a sync-success event keyed by the custom item template sync
 * key, including when no records came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.CustomItemModule.Sync.Interfaces;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Interfaces;
using Unity.Attributes;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Extensions;
using EvveRelDTO;
using MobileModel = IxroTra.Models.CustomItemTemplate;
using IxroTra.Mobile.WorkOrderModule.Models;

namespace IxroTra.Mobile.CustomItemModule.Sync
{
    public class CustomItemTemplateSyncProcessor : BaseSyncProcessor<ICustomItemTemplateRepository, MobileModel>, ICustomItemTemplateSyncProcessor
    {

        [Dependency]
        public ICustomItemTemplateRepository CustomItemTemplateRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // An identifier that is not an EntityItemIdentifier becomes null through the as cast,
            // as does a request body that is not a List<string>.
            var timeStamp = identifier as EntityItemIdentifier;
            await FetchBatchCustomItemTemplates(timeStamp, requestBody as List<String>, userRequested, lastModified, token);
        }

        private async Task FetchBatchCustomItemTemplates(EntityItemIdentifier entityItemIdentifier, List<string> requestBody, bool userRequested, DateTimeOffset? lastSyncTime = null, CancellationToken token = default(CancellationToken), string endpoint = null, int retryCount = 0, int partialRetryCount = 0)
        {
            // The template-specific sync delay setting and the retry count are forwarded; endpoint
            // and retry counts keep their defaults when called from Pull.
            var results = 
                await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomItemTemplate>>(entityItemIdentifier,
                    "customItemTemplates", AppSettingService.SyncDelay.CustomItemTemplateSyncDelaySeconds, token,
                    userRequested, true, lastSyncTime, endpoint, retryCount);
           
            var data = results.Result;
            if (NotifyIfErrorOccured(results.Key, entityItemIdentifier, userRequested))
            {
                Logger.Log("[CUSTOMITEMTEMPLATE.PULL] Not merging result from Custom item template fetch since exception was thrown");
                return;
            }
            if (data == null)
            {
                Logger.Log("[CUSTOMITEMTEMPLATE.PULL] No records to merge from Custom item template fetch");
            }
            else if (data.Count() > 0)
            {
                // Select is deferred, so MapFromDto runs each time mobileModels is enumerated,
                // including for the Count logged below.
                var mobileModels = data.Select(mdl => MobileModel.MapFromDto(mdl));     
                using (Logger.LogTimer("[DB_CUSTOMITEMTEMPLATE_MERGE]"))
                {
                    await CustomItemTemplateRepository.UpsertCustomItemTemplates(mobileModels, token);
                    Logger.Log($"[CUSTOMITEMTEMPLATE.PULL] Merged Custom item template result - Count = {mobileModels.Count()}");
                }
            }
            EventAggregator.GetEvent<CustomItemTemplateSyncSuccessfulEvent>().Publish(SyncKey.CustomItemTemplate);
        }
    }
}
