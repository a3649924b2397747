/*
 * Pulls customer cost-center records from the remote "customers" resource, maps each one to a
 * Customer and delta-merges them into the local cache. The merge is given both the fresh list and
 * the full cached list read just before it. A faulted fetch returns silently. A null or empty
 * payload still ends with the success event.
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

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class CustomerSyncProcessor : BaseSyncProcessor<ICustomerRepository, Customer>, ICustomerSyncProcessor
    {
        [Dependency]
        public ICustomerRepository CustomerRepository { get; set; }

        public override async Task Pull(bool userRequested, object identifier, System.Threading.CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The fetch is paced by the work-order sync delay setting. The extra trailing true is
            // passed straight through to the base class.
            var customerSyncIdentifier =
                await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomerCostCenter>>(
                        (EntityItemIdentifier)identifier,
                        "customers",
                        AppSettingService.SyncDelay.WorkOrderSyncDelaySeconds,
                        token,
                        userRequested,
                        true
                    ).ConfigureAwait(false);

            var remoteCustomers = customerSyncIdentifier.Result;
            var isFaulted = NotifyIfErrorOccured(customerSyncIdentifier.Key, (EntityItemIdentifier)identifier, userRequested);
            // Returning on a fault means neither the merge nor CustomerSyncSuccessfulEvent
            // happens.
            if (isFaulted)
                return;

            // Reaching this branch means the fetch did not fault but returned no payload; it only
            // logs and then falls through to the success event.
            if (remoteCustomers == null)
            {
                Logger.Log("[CUSTOMER.PULL] Not merging results from customer entity fetch since exception was thrown");
            }
            else if (remoteCustomers.Count() > 0)
            {
                List<Customer> customers = remoteCustomers.Select(costCenter => Customer.MapFromDto(costCenter)).ToList();
                // The cached list is read before the merge timer starts, so the logged timing
                // covers only DeltaMerge and not this read.
                List<Customer> cachedCustomers = await CustomerRepository.ReadAll(token);
                using (Logger.LogTimer("[DB_CUSTOMER_MERGE]"))
                {
                    // DeltaMerge returns a summary string, which is logged as is under the
                    // CUSTOMER.PULL tag.
                    string mergeResult = await CustomerRepository.DeltaMerge(customers, cachedCustomers, token).ConfigureAwait(false);
                    Logger.Log($"[CUSTOMER.PULL] {mergeResult}");
                }
            }
            EventAggregator.GetEvent<CustomerSyncSuccessfulEvent>().Publish(SyncKey.Customer);
        }
    }
}
