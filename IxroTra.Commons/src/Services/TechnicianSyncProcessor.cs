/*
 * Pulls technician records from the remote "technicians" resource, maps each DTO to the local
 * Technician model and merges them into the technician repository. The base class fetches with the
 * technician delay setting and reports errors. This class only decides what happens once a
 * response arrives. A success event keyed by SyncKey.Technician is published unless the fetch
 * reported an error.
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
using EvveRelDTO;
using Technician = IxroTra.Models.Technician;
using TechnicianDetail = EvveRelDTO.TechnicianDetail;

namespace IxroTra.Commons.Services
{
    public class TechnicianSyncProcessor : BaseSyncProcessor<Technician>, ITechnicianSyncProcessor
    {
        private readonly ITechnicianRepository _technicianRepository;

        public TechnicianSyncProcessor(ILogger logger, ISyncManager syncManager, IConnectionService connectionService, ITechnicianRepository repository, ISyncInfoService syncInfoService, IAppSettingService appSettingService, RestApiServiceResolver restApiServiceResolver, IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _technicianRepository = repository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is cast directly, so an argument that is not an EntityItemIdentifier
            // throws here. The per-entity delay setting and the user-requested flag go to the
            // fetch helper.
            var response = await TryFetchRemoteEntities<IEnumerable<TechnicianDetail>>((EntityItemIdentifier)identifier, "technicians", AppSettingService.SyncDelay.TechnicianSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;
            // Key carries the failure kind. When the helper reports an error, the method returns
            // before merging and without publishing the success event.
            var syncError = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            if (syncError)
            {
                Logger.Log("[TECHNICIAN.PULL] Not merging results from technician fetch since exception was thrown");
                return;
            }

            if (result == null)
            {
                Logger.Log("[TECHNICIAN.PULL] No records to merge from technician fetch");
            }
            else
            {
                // ToList materialises the mapped models once, so the merge works on a fixed list.
                var technicians = result.Select(Technician.MapFromDto).ToList();
                using (Logger.LogTimer("[DB_TECHNICIAN_MERGE]"))
                {
                    var mergeResultMsg = await _technicianRepository.SimpleMerge(technicians, token).ConfigureAwait(false);
                    Logger.Log($"[TECHNICIAN.PULL] {mergeResultMsg}");
                }
            }

            // Reached both for a null result and after a completed merge, so listeners get the
            // success event even when nothing was merged.
            EventAggregator.GetEvent<TechnicianSyncSuccessfulEvent>().Publish(SyncKey.Technician);
        }
    }
}
