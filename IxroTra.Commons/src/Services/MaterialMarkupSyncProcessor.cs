/*
 * Pulls material markups from a remote endpoint and merges them into the local repository. Pull
 * asks the base class to fetch the "materialMarkups" collection using the configured
 * material-markup sync delay. If the fetch reports an error, it stops without merging. Otherwise
 * it maps each DTO to the local model and upserts the batch inside a timed log scope. The
 * repository comes in through the constructor, and every other service is passed on to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Interface;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Models;
using IxroTra.Commons.Models;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    public class MaterialMarkupSyncProcessor :
    BaseSyncProcessor<MaterialMarkup>, IMaterialMarkupSyncProcessor
    {
        private IMaterialMarkupRepository _materialMarkupRepository;

        public MaterialMarkupSyncProcessor(IMaterialMarkupRepository materialMarkupRepository, ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _materialMarkupRepository = materialMarkupRepository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The as cast gives null when identifier is not an EntityItemIdentifier, and that null
            // is passed on unchanged to the fetch and the error helper.
            var materialMarkupIdentifier = identifier as EntityItemIdentifier;

            var response = await this.TryFetchRemoteEntities<IEnumerable<EvveRelDTO.MaterialMarkup>>(
              materialMarkupIdentifier,
              "materialMarkups",
              syncDelaySeconds: AppSettingService.SyncDelay.MaterialMarkupSyncDelaySeconds,
              token,
              userRequested: userRequested
            ).ConfigureAwait(false);

            var materialMarkupResponse = response.Result;
            // NotifyIfErrorOccured gets response.Key and decides whether an error is reported;
            // when it returns true, the result is not merged.
            var syncError = NotifyIfErrorOccured(response.Key, materialMarkupIdentifier, userRequested);

            if (syncError)
            {
                Logger.Log($"[MATERIALMARKUP.PULL] Not merging result from MaterialMarkup fetch since exception was thrown");
                return;
            }

            // A null result is only logged, and nothing is written to the repository.
            if (materialMarkupResponse == null)
            {
                Logger.Log("[MATERIALMARKUP.PULLITEM] No records to merge from materialmarkup fetch");
            }
            else
            {
                // Select is lazy, so mapping runs when the repository enumerates the sequence, and
                // the Count() call in the log message maps every item again.
                var materialMakups = materialMarkupResponse.Select(MaterialMarkup.MapFromDto);
                using (Logger.LogTimer("[DB_MATERIALMARKUP_MERGE]"))
                {
                    await _materialMarkupRepository.UpsertMaterialMarkups(materialMakups, token);
                    Logger.Log($"[MATERIALMARKUP.PULL] Merged MaterialMarkup result - Count = {materialMakups.Count()}");
                }
            }
        }
    }
}
