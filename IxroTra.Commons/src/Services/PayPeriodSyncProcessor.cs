/*
 * Pulls the full list of pay periods and replaces the local copy with it, then publishes a
 * pay-period sync event. PullItem handles one pay period: it fetches work-order labors and
 * non-work-order pre-time-cards for that period's date window at the same time, merges each into
 * its own repository, and then publishes a timekeeping event carrying the pay period. Both
 * fetchers build the same "start~end" window string and use it for the query and as the item id.
 * The two fetchers use different item types, so their sync state is tracked under separate keys.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Prism.Events;
using System.Linq;

namespace IxroTra.Commons.Services
{
    public class PayPeriodSyncProcessor : BaseSyncProcessor<PayPeriod>, IPayPeriodSyncProcessor
    {
        readonly ILaborRepository _laborRepository; 
        readonly IPreTimeCardRepository _preTimeCardRepository;
        readonly IPayPeriodRepository _payPeriodRepository;
        public PayPeriodSyncProcessor(IPayPeriodRepository payPeriodRepository, ILaborRepository laborRepository, IPreTimeCardRepository preTimeCardRepository, ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator)
           : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _payPeriodRepository = payPeriodRepository;
            _laborRepository = laborRepository;
            _preTimeCardRepository = preTimeCardRepository;
        }

        public async override Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is cast directly, so passing anything other than an
            // EntityItemIdentifier throws InvalidCastException before any fetch.
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.PayPeriod>>((EntityItemIdentifier)identifier, "payPeriod", AppSettingService.SyncDelay.PayPeriodSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;

            // The error check comes before the null check, so a failed fetch returns without
            // touching the database and without publishing the success event.
            bool syncError = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            if (syncError) return;

            if (result == null)
            {
                Logger.Log("Not merging results from payperiod fetch since exception was thrown");
                return;
            }

            var payPeriods = result.Select(PayPeriod.MapFromDto).ToList();

            // An empty response skips the delete, so the existing local pay periods are kept; the
            // success event below is still published.
            if (payPeriods.Any())
            {
                using (Logger.LogTimer("[DB_PAYPERIOD_CREATEALL]"))
                {
                    // The delete runs before the create, so between these two awaits the store
                    // holds no pay periods at all.
                    await _payPeriodRepository.DeleteAll(token).ConfigureAwait(false);
                    await _payPeriodRepository.CreateAll(payPeriods, token).ConfigureAwait(false);
                    Logger.Log($"[PAYPERIOD.PULL] Created all PayPeriods fetched,Count:{payPeriods?.Count}");
                }
            }

            // Published whenever the fetch returned a non-null result, including an empty one.
            EventAggregator.GetEvent<PayPeriodSyncSuccessfulEvent>().Publish(SyncKey.PayPeriod);
        }

        public async Task PullItem(PayPeriod payPeriod, bool userRequested, CancellationToken token, DateTimeOffset? lastModified = null)
        {
            // Both tasks are started before anything is awaited, so the two fetches run at the
            // same time.
            Task fetchWorkOrderTimeTask = FetchWorkOrderTimeLabors(payPeriod, userRequested, token);
            Task fetchNonWorkOrderTimeTask = FetchPreTimeCards(payPeriod, userRequested, token);
            // ContinueWith runs whether the fetches succeeded, faulted or were cancelled. The
            // continuation never reads x, so an exception from either fetch does not reach the
            // caller of PullItem, and the event is published anyway.
            await Task.WhenAll([fetchWorkOrderTimeTask, fetchNonWorkOrderTimeTask]).ContinueWith(x =>
            {
                EventAggregator.GetEvent<TimekeepingSyncSuccessfulEvent>().Publish(payPeriod);
            });
        }

        private async Task FetchWorkOrderTimeLabors(PayPeriod payPeriod, bool userRequested, CancellationToken token)
        {
            // T and Z in this pattern are copied as literal characters. The value is written as it
            // is stored; no conversion to UTC happens here.
            var startDate = payPeriod.StartPayPeriodDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            var endDate = payPeriod.EndPayPeriodDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            var queryParams = $"?tkStartDate={startDate}&tkEndDate={endDate}";
            // The item id combines both formatted bounds, so each pay-period window gets its own
            // sync key.
            var timekeepingItemIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.WorkOrderTimekeeping, ItemId = $"{startDate}~{endDate}" };
            var workOrderIds = new List<string>();

            var labors_BatchResponse = await TryBatchFetchRemoteEntities<IEnumerable<EvveRelDTO.Labor>>(timekeepingItemIdentifier, "labors", AppSettingService.SyncDelay.TimekeepingSyncDelaySeconds, workOrderIds, token, userRequested, endpoint: queryParams).ConfigureAwait(false);
            var remoteLaborsBatchResult = labors_BatchResponse.Result;
            // This flag is not checked until after the null test. An error with a null result logs
            // "no records" and returns. An error with a non-null result skips the merge.
            var batchLabors_hasError = NotifyIfErrorOccured(labors_BatchResponse.Key, timekeepingItemIdentifier, userRequested);

            if (remoteLaborsBatchResult == null)
            {
                Logger.Log($"[TIMEKEEPING.WORKORDERTIME] No records to merge from timekeeping labors batch fetch");
                return;
            }

            if (!batchLabors_hasError)
            {
                // && binds tighter than ||, so a labor is kept if it has both a technician and a
                // work date, or if it is marked deleted. Deleted labors pass no matter what their
                // other fields hold.
                var remoteLabors = remoteLaborsBatchResult.Where(l => l.Technician != null && l.WorkDate.HasValue || l.Deleted).Select(Labor.MapFromDto).ToList();
                // Only labors for the logged-in technician are read, deleted ones included, so the
                // merge can compare them against deleted remote rows.
                var localLabors = await _laborRepository.GetLaborsForTimekeepingPeriodIncludingDeleted(payPeriod, AppSettingService.LoggedInTechnicianCode,  token).ConfigureAwait(false);
                // In demo mode, when local labors exist and the remote list is longer, the remote
                // list is cut down to ids already held locally. For example, with 3 local and 5
                // remote labors, where 2 remote ids are unknown, those 2 are dropped and 3 are
                // merged.
                if (AppSettingService.AppInDemoMode && localLabors.Count > 0 && remoteLabors.Count > localLabors.Count)
                {
                    remoteLabors.RemoveAll(l => !localLabors.Select(ll => ll.Id).Contains(l.Id));
                }
                using (Logger.LogTimer("[DB_TIMEKEEPING_MERGE]"))
                {
                    // Here the remote list is passed first and the local list second; keep this
                    // order when calling.
                    var mergeResultMsg = await _laborRepository.DeltaMerge(remoteLabors, localLabors, token).ConfigureAwait(false);
                    Logger.Log($"[TIMEKEEPING.WORKORDERTIME] {mergeResultMsg}");
                }
            }
        }

        private async Task FetchPreTimeCards(PayPeriod payPeriod, bool userRequested, CancellationToken token)
        {
            var startDate = payPeriod.StartPayPeriodDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            var endDate = payPeriod.EndPayPeriodDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            var queryParams = $"?tkStartDate={startDate}&tkEndDate={endDate}";
            var nonWorkOrderTimekeepingIdentifier = new EntityItemIdentifier { ItemType = EntityItemType.NonWorkOrderTimekeeping, ItemId = $"{startDate}~{endDate}" };

            // This uses the same "labors" resource as the work-order fetch, through the non-batch
            // call. The request is told apart only by the NonWorkOrderTimekeeping identifier and
            // the same date query.
            var preTimeCardBatchResponse = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.PreTimeCard>>(nonWorkOrderTimekeepingIdentifier, "labors", AppSettingService.SyncDelay.TimekeepingSyncDelaySeconds, token, userRequested, endpoint: queryParams).ConfigureAwait(false);
            var remotePreTimeCardsBatchResult = preTimeCardBatchResponse.Result;
            var batchPreTimeCards_hasError = NotifyIfErrorOccured(preTimeCardBatchResponse.Key, nonWorkOrderTimekeepingIdentifier, userRequested);

            if (remotePreTimeCardsBatchResult == null)
            {
                Logger.Log($"[TIMEKEEPING.NONWORKORDERTIME] No records to merge from PreTimeCard batch fetch");
                return;
            }

            if (!batchPreTimeCards_hasError)
            {
                // Unlike labors, pre-time-cards are mapped without any filtering.
                var remotePreTimeCards = remotePreTimeCardsBatchResult.Select(PreTimeCard.MapFromDto).ToList();
                var localPreTimeCards = await _preTimeCardRepository.GetPreTimeCardsForPayPeriod(payPeriod, token).ConfigureAwait(false);
                using (Logger.LogTimer("[DB_TIMEKEEPING_WORKORDER_NONWORKORDERTIME_MERGE]"))
                {
                    // SimpleMerge takes the local list first and the remote list second, which is
                    // the opposite of DeltaMerge above.
                    var mergeResultMsg = await _preTimeCardRepository.SimpleMerge(localPreTimeCards, remotePreTimeCards,  token).ConfigureAwait(false);
                    Logger.Log($"[WORKORDER.NONWORKORDERTIME] {mergeResultMsg}");
                }
            }
        }
    }
}
