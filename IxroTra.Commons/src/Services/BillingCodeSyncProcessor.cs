/*
 * Pulls billing codes from the remote "laborBilling" resource and replaces the stored billing
 * codes with them. Pull fetches the DTOs through the base class and returns early if the base
 * reports a fetch error. Otherwise it maps each DTO to a BillingCode, clears the table only when
 * the new list has items, and inserts the new rows. It then publishes
 * BillingCodeSyncSuccessfulEvent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Interface;
using IxroTra.Commons.ServicesResolver;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Exceptions;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Models;
using System;

namespace IxroTra.Commons.Services
{
    public class BillingCodeSyncProcessor : BaseSyncProcessor<BillingCode>, IBillingCodeSyncProcessor
    {
        private readonly IBillingCodeRepository _billingCodeRepository;

        public BillingCodeSyncProcessor(ILogger logger, ISyncManager syncManager, IConnectionService connectionService,
            IBillingCodeRepository repository, ISyncInfoService syncInfoService, IAppSettingService appSettingService,
            RestApiServiceResolver restApiServiceResolver, IEventAggregator eventAggregator) : base(
            logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService,
            eventAggregator)
        {
            _billingCodeRepository = repository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {           
            // The direct cast throws if the identifier is not an EntityItemIdentifier. The delay
            // setting and userRequested are passed on to the base fetch.
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.BillingCode>>((EntityItemIdentifier)identifier, "laborBilling",
                    AppSettingService.SyncDelay.BillingCodeSyncDelaySeconds, token, userRequested)
                .ConfigureAwait(false);

            var remoteBillingCodes = response.Result;
            var wasSyncErrored = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            // A reported error returns before the table is touched, so no success event is raised
            // for a failed fetch.
            if (wasSyncErrored)
            {
                Logger.Log($"Not merging results from billingCode fetch since exception was thrown");
                return;
            }

            if (remoteBillingCodes is null)
            {
                Logger.Log("[BILLINGCODE.PULL] No records to merge from billing code fetch");
            }
            else
            {

                var billingCode = remoteBillingCodes.Select(BillingCode.MapFromDto).ToList();
                using (Logger.LogTimer($"[DB_BILLINGCODE_CREATEALL]"))
                {
                    // Deleting only for a non-empty list keeps the stored codes when the server
                    // sends none. For example, 0 remote codes leave the existing rows in place,
                    // while 5 remote codes replace the whole table with those 5.
                    if (billingCode.Any())
                    {
                        await _billingCodeRepository.DeleteAll(token);
                    }

                    await _billingCodeRepository.CreateAll(billingCode, token).ConfigureAwait(false);
                }
                Logger.Log($"[BILLINGCODE.PULL] Upserted all BillingCode finished,Count:{billingCode?.Count}");
            }
            // This is reached after a replace and also when the result was null, so a null result
            // still counts as a successful sync.
            EventAggregator.GetEvent<BillingCodeSyncSuccessfulEvent>().Publish(SyncKey.BillingCode);
        }
    }
}
