/*
 * Pulls vendors from the remote "vendors" endpoint and merges them into the local vendor
 * repository. The fetch goes through the base processor's TryFetchRemoteEntities using the
 * configured vendor sync delay. If that fetch reports an error, nothing is merged and no success
 * event is raised. Otherwise any vendors received are mapped from DTOs and upserted, and
 * VendorSyncSuccessfulEvent is published with the purchase-order sync key, even when no vendors
 * came back.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Sync.Processors;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.PurchaseOrderModule.Sync.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Models;
namespace IxroTra.Mobile.PurchaseOrderModule.Sync.Processors
{
    public  class VendorSyncProcessor : BaseSyncProcessor<IVendorRepository, Vendor>, IVendorSyncProcessor
    {
        public override async Task Pull(bool userRequested,object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null )
        {
            // The as cast yields null instead of throwing when identifier is not an
            // EntityItemIdentifier.
            var entityItemIdentifier = identifier as EntityItemIdentifier;

            var vendorsFetchResult = await TryFetchRemoteEntities<IEnumerable<EvveRelDTO.Vendor>>(entityItemIdentifier, "vendors", AppSettingService
               .SyncDelay.VendorSyncDelaySeconds, token, userRequested).ConfigureAwait(false);

            var vendors = vendorsFetchResult.Result;
            if (NotifyIfErrorOccured(vendorsFetchResult.Key, entityItemIdentifier, userRequested))
            {
                Logger.Log($"[VENDOR.PULL] Not merging result from Vendors fetch since exception was thrown");
                return;
            }

            if (vendors == null)
            {
                Logger.Log($"[VENDOR.PULLITEM] No records to merge from vendor fetch");
            }
            else if (vendors.Count() > 0)
            {
                // Select is deferred, so the Count in the log below runs MapFromDto over every
                // vendor again.
                var vendorsData = vendors.Select(Vendor.MapFromDto);
                using (Logger.LogTimer("[DB_VENDORS_MERGE]"))
                {
                    await Repository.UpsertVendors(vendorsData, token);

                    Logger.Log($"[VENDOR.PULL] Merged Vendors result - Count = {vendorsData.Count()}");
                }
            }

            EventAggregator.GetEvent<VendorSyncSuccessfulEvent>().Publish(EventKeys.PURCHASE_ORDER_AVAILABLE_SYNC_COMPLETE_KEY);

        }
    }
}
