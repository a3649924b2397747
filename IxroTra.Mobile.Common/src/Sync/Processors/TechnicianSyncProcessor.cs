/*
 * Pulls technician details from the remote technicians endpoint, maps them to Technician models,
 * merges them into local storage and publishes TechnicianSyncSuccessfulEvent. When
 * NotifyIfErrorOccured reports a fetch error, the method logs and returns before merging or
 * publishing. Subscribers therefore hear only of pulls whose fetch raised no error.
 */
using Prism.Events;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class TechnicianSyncProcessor : BaseSyncProcessor<ITechnicianRepository, Technician>, ITechnicianSyncProcessor
    {
        /// <summary>
        /// Merges use this injected repository rather than the base class Repository.
        /// </summary>
        [Dependency]
        public ITechnicianRepository TechnicianRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // Only the identifier, the technician delay setting, the token and userRequested reach
            // the fetch; requestBody and lastModified are not passed on.
            var technicians = await this.TryFetchRemoteEntities<IEnumerable<EvveRelDTO.TechnicianDetail>>((ClientSdk.EntityItemIdentifier)identifier, "technicians", AppSettingService.SyncDelay.TechnicianSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            if (NotifyIfErrorOccured(technicians.Key, (ClientSdk.EntityItemIdentifier)identifier, userRequested))
            {
                Logger.Log($"[TECHNICIAN.PULL] Not merging results from technician fetch since exception was thrown");
                return;
            }

            var results = technicians.Result;

            if (results == null)
            {
                Logger.Log("[TECHNICIAN.PULL] No records to merge from technician fetch");
            }
            else if (results.Count() > 0)
            {
                // A null result and an empty one both skip this merge, but each still reaches the
                // completion event published below.
                List<Technician> remoteTechnicians = results.Select(Technician.MapFromDto).ToList();

                using (var t = Logger.LogTimer("[DB_TECHNICIAN_MERGE]"))
                {
                    var mergeMetaData = await TechnicianRepository.SimpleMerge(remoteTechnicians, token).ConfigureAwait(false);

                    // Write metadata to the log file.
                    Logger.Log($"[TECHNICIAN.PULL] {mergeMetaData}");
                }
            }


            // Publish successful SyncComplete event for technician data
            EventAggregator.GetEvent<TechnicianSyncSuccessfulEvent>().Publish(Events.SyncKey.Technician);

        }
    }
}
