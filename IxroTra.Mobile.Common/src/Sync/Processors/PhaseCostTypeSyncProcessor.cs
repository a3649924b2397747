/*
 * Pulls phase and cost-type data for a set of job codes from the remote "jobPhaseCostType"
 * resource in one batch and upserts the resulting phases locally. The job codes come in through
 * requestBody. The payload is a dictionary from job code to that job's phase DTOs, which is
 * flattened into one list. A fault or a missing payload returns without publishing the success
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;
using Unity.Attributes;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class PhaseCostTypeSyncProcessor : BaseSyncProcessor<IPhaseRepository, Phase>, IPhaseCostTypeSyncProcessor
    {
        [Dependency]
        public IPhaseRepository PhaseRepository { get; set; }

        [Dependency]
        public IWorkOrderRepository WorkOrderRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, System.Threading.CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // Converted with "as", so a requestBody that is not a List<string> gives null job
            // codes. That null is passed to both the batch fetch and GetPhasesForJob.
            List<string> jobcodes = requestBody as List<string>;
            var phasePayloadIdentifier =
                await TryBatchFetchRemoteEntities<Dictionary<string, IEnumerable<EvveRelDTO.Phase>>>(
                    (EntityItemIdentifier)identifier,
                    "jobPhaseCostType",
                    AppSettingService.SyncDelay.PhaseSyncDelaySeconds,
                    jobcodes,
                    token,
                    userRequested
                ).ConfigureAwait(false);

            // The "as" conversion yields null if the result is not exactly this dictionary type.
            // That case is then handled as a missing payload below.
            var phasePayload = phasePayloadIdentifier.Result as Dictionary<string, IEnumerable<EvveRelDTO.Phase>>;
            var isFaulted = NotifyIfErrorOccured(phasePayloadIdentifier.Key, (EntityItemIdentifier)identifier, userRequested);

            if (isFaulted)
            {
                return;
            }
            else if (phasePayload == null)
            {
                Logger.Log("[PAHSE.COSTTYPE.PULL] Not merging results from Job PhaseCostType fetch since exception was thrown");
                return;
            }
            else
            {
                // Each dictionary entry's DTO list and its job code key go to Phase.MapFromDto,
                // which returns that job's phases, and SelectMany concatenates them. For example,
                // entries for "J1" and "J2" give J1's phases followed by J2's in one list.
                List<Phase> remotePhaseList = phasePayload.Select(entry => Phase.MapFromDto(entry.Value.ToList(), entry.Key, true)).SelectMany(p => p).ToList();
                List<Phase> localPhaseList = await PhaseRepository.GetPhasesForJob(jobcodes, token);
                using (Logger.LogTimer("[DB_PHASECOSTTYPE_MERGE]"))
                {
                    await PhaseRepository.UpsertPhases(remotePhaseList, token).ConfigureAwait(false);
                    // The logged count is the number of remote phases handed to UpsertPhases, not
                    // the number of rows changed.
                    Logger.Log($"[PHASE.PULL] Merged phases result - Count = {remotePhaseList.Count()}");
                }
            }
            EventAggregator.GetEvent<PhaseCostTypeSyncSuccessfulEvent>().Publish(SyncKey.PhaseCostType);
        }
    }
}
