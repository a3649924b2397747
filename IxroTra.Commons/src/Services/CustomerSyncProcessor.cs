/*
 * Pulls customers from the remote "customers" resource and reconciles them with the customers
 * already stored locally. Pull fetches through the base class and returns if the base reports an
 * error. Otherwise it maps each DTO to a Customer, reads all local customers and passes both lists
 * to the repository's delta merge. The merge's result message is logged under a timer. A
 * CustomerSyncSuccessfulEvent follows unless the fetch failed.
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
using Customer = IxroTra.Models.Customer;
using IxroTra.Commons.Extensions;

namespace IxroTra.Commons.Services
{
    public class CustomerSyncProcessor : BaseSyncProcessor<Customer>, ICustomerSyncProcessor
    {
        private readonly ICustomerRepository _customerRepository;

        public CustomerSyncProcessor(ILogger logger, ISyncManager syncManager, IConnectionService connectionService,
            ICustomerRepository repository, ISyncInfoService syncInfoService, IAppSettingService appSettingService,
            RestApiServiceResolver restApiServiceResolver, IEventAggregator eventAggregator) : base(
            logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService,
            eventAggregator)
        {
            _customerRepository = repository;           
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, 
            object requestBody = null, System.DateTimeOffset? lastModified = default)
        {
            // The identifier is cast directly here and again for the error check, so an identifier
            // of another type throws rather than flowing on as null.
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.CustomerCostCenter>>((EntityItemIdentifier)identifier, "customers",
                    AppSettingService.SyncDelay.CustomerSyncDelaySeconds, token, userRequested, true)
                .ConfigureAwait(false);
            var remoteCustomers = response.Result;
            var wasSyncErrored = NotifyIfErrorOccured(response.Key, (EntityItemIdentifier)identifier, userRequested);
            if (wasSyncErrored)
            {
                // This return logs nothing itself; any report of the error comes from
                // NotifyIfErrorOccured.
                return;
            }
            if (remoteCustomers is null)
            {
                Logger.Log($"[CUSTOMER.PULL] Not merging results from customer entity fetch since exception was thrown");

            }
            else
            {
                var customers = remoteCustomers.Select(Customer.MapFromDto).ToList();

                // All local customers are loaded before the timer starts, so the logged time
                // covers only DeltaMerge. DeltaMerge receives the full local list to compare the
                // mapped remote customers against.
                var localCustomers = await _customerRepository.ReadAll(token);
                using (Logger.LogTimer("[DB_CUSTOMER_MERGE]"))
                {
                    var mergeResultMsg = await _customerRepository
                        .DeltaMerge(customers, localCustomers, token).ConfigureAwait(false);
                    Logger.Log($"[CUSTOMER.PULL] {mergeResultMsg}");
                }
            }
            EventAggregator.GetEvent<CustomerSyncSuccessfulEvent>().Publish(SyncKey.Customer);
        }
    }
}
