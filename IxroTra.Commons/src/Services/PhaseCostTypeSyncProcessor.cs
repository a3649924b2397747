/*
 * Fetches phase and cost-type rows for a batch of job codes and maps each job's rows using its job
 * code. It then splits the rows into ones new to the local store and ones already there, matched
 * on job, phase and cost-type code together. New rows are created in bulk and the whole remote set
 * is upserted. Before fetching, it saves the current sync info for the key. If the bulk create
 * fails, that sync info is put back, or deleted if none existed before, so the recorded sync state
 * matches what it was before this pull.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    public class PhaseCostTypeSyncProcessor : BaseSyncProcessor<Phase>, IPhaseCostTypeSyncProcessor
    {
        readonly IPhaseRepository _phaseRepository;
        readonly IWorkOrderRepository _workOrderRepository;
        readonly ISyncInfoRepository _syncInfoRepository;
        public PhaseCostTypeSyncProcessor(ILogger logger, ISyncManager syncManager, IConnectionService connectionService, IPhaseRepository repository, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IWorkOrderRepository workOrderRepository , ISyncInfoRepository syncInfoRepository, RestApiServiceResolver restApiServiceResolver, IEventAggregator eventAggregator)
           : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _phaseRepository = repository;
            _workOrderRepository = workOrderRepository;
            _syncInfoRepository = syncInfoRepository;
        }
        public async override Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {

            var phaseEntityIdentifier = identifier as EntityItemIdentifier;
            var synkey = phaseEntityIdentifier.GetSyncKey();

            // This is read before the fetch so it can be restored if creating phases fails; the
            // fetch may record sync info under the same key.
            var existingPhaseSyncInfo = await _syncInfoRepository.Read(synkey, token);


            // The caller must pass the job codes as a List<string> in requestBody; any other type
            // yields null here.
            var jobcodes = requestBody as List<string>;
            // The response is a dictionary keyed by job code, each entry holding that job's
            // phases.
            var response = await TryBatchFetchRemoteEntities<Dictionary<string, IEnumerable<EvveRelDTO.Phase>>>((EntityItemIdentifier)identifier, "jobPhaseCostType", AppSettingService.SyncDelay.PhaseSyncDelaySeconds, jobcodes, token, userRequested).ConfigureAwait(false);

            var result = response.Result;

            bool syncError = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            if (syncError)
            {
                return;
            }
            if (result == null)
            {
                Logger.Log("[PHASE.COSTTYPE.PULL] Not merging results from Job PhaseCostType fetch since exception was thrown");
                return;
            }

            // Each job's DTOs are mapped together with their dictionary key, then flattened into
            // one list.
            var remotePhaseList = result.Select(m => Phase.MapFromDto(m.Value.ToList(), m.Key, true)).SelectMany(p => p).ToList();
            var localPhaseList = await _phaseRepository.GetPhasesForJob(jobcodes, token);
            // When nothing is stored locally, every remote row counts as new without comparison.
            // For example, if the remote rows are (J1,P1,C1) and (J1,P1,C2) and the local store
            // has (J1,P1,C1), then C2 is new and C1 is existing.
            var phasesNewToLocal = localPhaseList.Count > 0 ? remotePhaseList.Where(p => !localPhaseList.Any(r => r.JobCode == p.JobCode && r.PhaseCode == p.PhaseCode && r.CostTypeCode == p.CostTypeCode)).ToList() : remotePhaseList;
            // Each remote row is compared with every local row, so the cost grows with the product
            // of the two counts.
            var phasesExistsInLocal = remotePhaseList.Where(p => localPhaseList.Any(r => r.JobCode == p.JobCode && r.PhaseCode == p.PhaseCode && r.CostTypeCode == p.CostTypeCode)).ToList();
           
            Logger.Log($"[PHASE.COSTTYPE.PULL] Count Info: {phasesNewToLocal.Count} new phases, {phasesExistsInLocal.Count} existing phases ");
            //Creating new phases
            if (phasesNewToLocal.Count > 0)
            {
                using (Logger.LogTimer("[DB_BATCHPHASES_CREATEALL_MERGE]"))
                {
                    var newPhasesresult= await _phaseRepository.CreateAllPhases(phasesNewToLocal, token).ConfigureAwait(false);


                    // A failed create leaves sync info reverted, but the upsert and the success
                    // event below still run.
                    if (!newPhasesresult)
                    {
                        // This is read again because the value may have changed since the snapshot
                        // was taken.
                        var syncInfo = await _syncInfoRepository.Read(synkey, token);

                        if (syncInfo != null)
                        {
                            if (existingPhaseSyncInfo == null)
                            {
                                await _syncInfoRepository.Delete(syncInfo, token);
                            }
                            else
                            {
                                await _syncInfoRepository.Upsert(existingPhaseSyncInfo, token);
                            }
                            this.Logger.Log("[PHASE.COSTTYPE.PULL] Error in inserting phases. Reverted the sync info for "+synkey);
                        }

                    }else
                    {
                        Logger.Log($"[PHASE.COSTTYPE.PULL] Created {phasesNewToLocal.Count} phases");
                    }
                }
            }

            using (Logger.LogTimer("[DB_BATCHPHASES_MERGE]"))
            {
                // The token is not passed here, so cancellation does not stop the upsert once it
                // starts.
                await _phaseRepository.UpsertPhases(remotePhaseList, phasesExistsInLocal, jobcodes, CancellationToken.None);
            }

            EventAggregator.GetEvent<PhaseCostTypeSyncSuccessfulEvent>().Publish(SyncKey.PhaseCostType);
        }
    }
}
