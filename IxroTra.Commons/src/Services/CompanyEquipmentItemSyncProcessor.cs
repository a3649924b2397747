/*
 * Pulls company equipment items from the remote "companyEquipmentItems" resource and merges them
 * into local storage. Pull casts the identifier and fetches the DTOs using the configured sync
 * delay. It lets the base class report any fetch error and stops if there was one. Otherwise it
 * maps each DTO and hands the sequence to the repository's upsert inside a timed log block. It
 * finishes by publishing CompanyEquipmentItemSyncSuccessfulEvent.
 */
using System;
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

namespace IxroTra.Commons.Services
{
    public class CompanyEquipmentItemSyncProcessor : BaseSyncProcessor<CompanyEquipmentItem>, ICompanyEquipmentItemSyncProcessor
    {
        private readonly ICompanyEquipmentItemRepository _companyEquipmentItemRepository;

        public CompanyEquipmentItemSyncProcessor(ICompanyEquipmentItemRepository companyEquipmentItemRepository,
            ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService,
            IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver,
            connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _companyEquipmentItemRepository = companyEquipmentItemRepository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token,
            object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The as-cast yields null instead of throwing when the identifier is of another type.
            // That value is what both the fetch and the error notification receive.
            var companyEquipmentItemEntityItemIdentifier = identifier as EntityItemIdentifier;
           
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.CompanyEquipmentItem>>(companyEquipmentItemEntityItemIdentifier, "companyEquipmentItems",
                AppSettingService.SyncDelay.CompanyEquipmentItemSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            var remoteCompanyEquipmentItems = response.Result;

            // The error check runs before the null check, so a failed fetch returns without
            // merging, logging a count or publishing success.
            var wasSyncErrored = NotifyIfErrorOccured(response.Key, companyEquipmentItemEntityItemIdentifier, userRequested);
            if (wasSyncErrored)
            {
                Logger.Log("[COMPANY_EQUIPMENT_ITEM.PULL] Not merging result from Company Equipment Items fetch since exception was thrown");
                return;
            }

            if (remoteCompanyEquipmentItems is null)
            {
                Logger.Log("[COMPANY_EQUIPMENT_ITEM.PULLITEM] No records to merge from Company Equipment Items fetch");
            }
            else
            {
                // The projection is deferred, so each DTO is mapped as it is enumerated: once by
                // the repository and again when Count() runs for the log line.
                var companyEquipmentItems = remoteCompanyEquipmentItems.Select(item=> CompanyEquipmentItem.MapFromDto(item,true));
                using (Logger.LogTimer("[DB_COMPANY_EQUIPMENT_ITEMS_MERGE]"))
                {
                    // No local rows are deleted first, unlike the billing code pull; the upsert is
                    // the only write to the table here.
                    await _companyEquipmentItemRepository.UpsertCompanyEquipmentItems(companyEquipmentItems, token);
                    Logger.Log($"[COMPANY_EQUIPMENT_ITEM.PULL] Merged Company Equipment Items result - Count = {companyEquipmentItems.Count()}");
                }
            }
            // This is also published when the result was null, since only the error path returns
            // early.
            EventAggregator.GetEvent<CompanyEquipmentItemSyncSuccessfulEvent>().Publish(SyncKey.CompanyEquipmentItems);
        }
    }
}
