/*
 * Pulls pay types from the remote "payTypes" resource and merges them into the local store with
 * SimpleMerge. A faulted fetch logs and returns without the success event. A null or empty payload
 * skips the merge but still publishes PayTypeSyncSuccessfulEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;
using Unity.Attributes;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class PayTypeSyncProcessor : BaseSyncProcessor<IPayTypeRepository, PayType>, IPayTypeSyncProcessor
    {
        [Dependency]
        public IPayTypeRepository PayTypeRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, System.Threading.CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is cast directly, so a non-EntityItemIdentifier argument throws
            // before the fetch.
            var payTypeListIdentifier =
                await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.PayType>>(
                    (EntityItemIdentifier)identifier,
                    "payTypes",
                    AppSettingService.SyncDelay.PayTypeSyncDelaySeconds,
                    token,
                    userRequested
                ).ConfigureAwait(false);

            var payTypes = payTypeListIdentifier.Result;
            bool isFaulted = NotifyIfErrorOccured(payTypeListIdentifier.Key, (EntityItemIdentifier)identifier, userRequested);
            // Returning here is the only path that skips PayTypeSyncSuccessfulEvent.
            if (isFaulted)
            {
                Logger.Log("[PAYTYPE.PULL] Not merging results from paytype fetch since exception was thrown");
                return;
            }
            else if (payTypes == null)
            {
                Logger.Log("[PAYTYPE.PULL] No records to merge from pay type fetch");
            }
            else if (payTypes.Count() > 0)
            {
                var payTypeList = payTypes.Select(payType => PayType.MapFromDto(payType)).ToList();

                using (Logger.LogTimer("[DB_PAYTYPE_MERGE]"))
                {
                    // Unlike billing codes, pay types are merged instead of deleted and recreated.
                    // The returned summary string is logged as is.
                    string mergeResult = await PayTypeRepository.SimpleMerge(payTypeList, token).ConfigureAwait(false);
                    Logger.Log($"[PAYTYPE.PULL] {mergeResult}");
                }
            }
            EventAggregator.GetEvent<PayTypeSyncSuccessfulEvent>().Publish(SyncKey.PayType);
        }
    }
}
