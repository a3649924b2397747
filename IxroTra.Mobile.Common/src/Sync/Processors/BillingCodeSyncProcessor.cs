/*
 * Pulls the billing code list from the remote "laborBilling" resource and replaces the whole local
 * billing code table with it. TryFetchRemoteEntities returns a pair: Key is the failure status and
 * Result is the payload. NotifyIfErrorOccured turns that status into a single faulted flag. A
 * faulted fetch returns before anything is published. A null or empty payload still publishes the
 * success event without changing the local table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class BillingCodeSyncProcessor : BaseSyncProcessor<IBillingCodeRepository, BillingCode>, IBillingCodeSyncProcessor
    {
        [Dependency]
        public IBillingCodeRepository BillingCodeRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, System.Threading.CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The identifier is cast directly, so any argument that is not an EntityItemIdentifier
            // throws InvalidCastException here, before any fetch starts.
            var billingCodeDtoListResult =
                await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.BillingCode>>(
                    (EntityItemIdentifier)identifier,
                    "laborBilling",
                    AppSettingService.SyncDelay.BillingCodeSyncDelaySeconds,
                    token,
                    userRequested
                ).ConfigureAwait(false);

            var billingCodeDtos = billingCodeDtoListResult.Result;
            // The merge decision rests only on this flag, never on Key alone, so every failure
            // status the base class recognises stops the merge the same way.
            var isFaulted = NotifyIfErrorOccured(billingCodeDtoListResult.Key, (EntityItemIdentifier)identifier, userRequested);

            // Returning here skips the success event, so subscribers to
            // BillingCodeSyncSuccessfulEvent only hear about fetches that did not fault.
            if (isFaulted)
            {
                Logger.Log("Not merging results from billingCode fetch since exception was thrown");
                return;
            }
            else if (billingCodeDtos == null)
            {
                // No return follows, so a null payload still reaches the success event below while
                // the local codes stay untouched.
                Logger.Log("[BILLINGCODE.PULL] No records to merge from billing code fetch");
            }
            else if (billingCodeDtos.Count() > 0)
            {
                List<BillingCode> billingCode = billingCodeDtos.Select(LaborBilling => BillingCode.MapFromDto(LaborBilling)).ToList();
                using (Logger.LogTimer("[DB_BILLINGCODE_CREATEALL]"))
                {
                    // Delete then create makes the remote list the full truth: codes missing
                    // remotely vanish locally. If CreateAll throws after DeleteAll has run, the
                    // table is left empty.
                    if (billingCode.Any())
                        await BillingCodeRepository.DeleteAll(token);

                    await BillingCodeRepository.CreateAll(billingCode, token).ConfigureAwait(false);
                }
                // The logged count is the number of mapped DTOs, since Select maps one entity per
                // DTO.
                Logger.Log($"[BILLINGCODE.PULL] Upserted all BillingCode finished,Count:{billingCode?.Count()}");
            }
            EventAggregator.GetEvent<BillingCodeSyncSuccessfulEvent>().Publish(SyncKey.BillingCode);
        }
    }
}
