/*
 * Pulls vendor DTOs from the remote "vendors" resource, maps them to local Vendor models and
 * upserts them through the vendor repository. The base class fetches with the vendor delay setting
 * and reports errors. On error the method stops without merging or publishing. Otherwise, with or
 * without records, it publishes a success event keyed by SyncKey.Vendor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;

namespace IxroTra.Commons.Services
{
    public class VendorSyncProcessor : BaseSyncProcessor<Vendor>, IVendorSyncProcessor
    {
        private readonly IVendorRepository _vendorRepository;

        public VendorSyncProcessor(IVendorRepository vendorRepository, ILogger logger, ISyncManager syncManager, RestApiServiceResolver restApiServiceResolver, IConnectionService connectionService, ISyncInfoService syncInfoService, IAppSettingService appSettingService, IEventAggregator eventAggregator) : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _vendorRepository = vendorRepository;
        }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // The as cast yields null instead of throwing when identifier is not an
            // EntityItemIdentifier, and that null is passed on to the fetch and error helpers.
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            var response = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Vendor>>(entityItemIdentifier, "vendors", AppSettingService.SyncDelay.VendorSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;
            var syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);
            if (syncError)
            {
                Logger.Log("[VENDOR.PULL] Not merging result from Vendors fetch since exception was thrown");
                return;
            }

            if (result == null)
            {
                Logger.Log("[VENDOR.PULLITEM] No records to merge from vendor fetch");
            }
            else
            {
                // The Select is lazy: mapping happens when the upsert enumerates it, and Count()
                // in the log line enumerates the result and maps it again.
                var vendors = result.Select(Vendor.MapFromDto);
                using (Logger.LogTimer("[DB_VENDORS_MERGE]"))
                {
                    await _vendorRepository.UpsertVendors(vendors, token);
                    Logger.Log($"[VENDOR.PULL] Merged Vendors result - Count = {vendors.Count()}");
                }
            }

            // Published after a null result as well as after an upsert.
            EventAggregator.GetEvent<VendorSyncSuccessfulEvent>().Publish(SyncKey.Vendor);
        }
    }
}
