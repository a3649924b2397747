/*
 * Fetches pay types from the "payTypes" resource, merges them into the local repository, and
 * publishes a pay-type sync event. The event is skipped only when the fetch reports an error.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Prism.Events;
using IxroTra.Commons.Extensions;

namespace IxroTra.Commons.Services
{
    public class PayTypeSyncProcessor : BaseSyncProcessor<PayType>, IPayTypeSyncProcessor
    {
        readonly IPayTypeRepository _payTypeRepository;

        public PayTypeSyncProcessor(ILogger logger, ISyncManager syncManager, IConnectionService connectionService, IPayTypeRepository repository, ISyncInfoService syncInfoService, IAppSettingService appSettingService, RestApiServiceResolver restApiServiceResolver, IEventAggregator eventAggregator)
          : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _payTypeRepository = repository;
        }

        public async override Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.PayType>>((EntityItemIdentifier)identifier, "payTypes", AppSettingService.SyncDelay.PayTypeSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;

            // On error the method logs and returns before any merge and without the success event.
            bool syncError = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            if (syncError)
            {
                Logger.Log("[PAYTYPE.PULL] Not merging results from paytype fetch since exception was thrown");
                return;
            }
            // A null result without an error is only logged. The success event below still fires,
            // unlike the pay-period pull, which returns early in that case.
            if (result == null)
            {
                Logger.Log("[PAYTYPE.PULL] No records to merge from pay type fetch");
            }
            else
            {
                var payTypes = result.Select(PayType.MapFromDto).ToList();

                using (Logger.LogTimer("[DB_PAYTYPE_MERGE]"))
                {
                    // Only the remote list is passed; the repository does the comparison with what
                    // is stored locally and returns a message that is logged.
                    var mergeResultMsg = await _payTypeRepository.SimpleMerge(payTypes, token).ConfigureAwait(false);
                    Logger.Log($"[PAYTYPE.PULL] {mergeResultMsg}");
                }
            }
            EventAggregator.GetEvent<PayTypeSyncSuccessfulEvent>().Publish(SyncKey.PayType);
        }
    }
}
