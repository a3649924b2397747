/*
 * Pulls the signed-in user's profile as a single DTO from the remote "profile" resource. Before
 * storing it, it copies the company, technician, warehouse and billing defaults into telemetry and
 * app settings. It also selects the authorities for the current company. On a gateway timeout it
 * raises a dedicated event only if this profile has never synced before. Any fault or a null
 * payload ends the pull without storing anything or publishing success.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Sync.Processors
{
    public class ProfileSyncProcessor : BaseSyncProcessor<IProfileRepository, Profile>, IProfileSyncProcessor
    {
        public override async Task Pull(bool userRequested, object identifier, System.Threading.CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            // Converted with "as", so a wrong argument type becomes null. The gateway-timeout
            // branch then throws when it reads ItemType from it.
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            var profileIdentifier = await TryFetchRemoteEntities<EvveRelDTO.Profile>(
                                                                    entityItemIdentifier,
                                                                    "profile",
                                                                    AppSettingService.SyncDelay.ProfileSyncDelaySeconds,
                                                                    token,
                                                                    userRequested
                                                                 ).ConfigureAwait(false);

            var profilePayload = profileIdentifier.Result;
            bool isFaulted = NotifyIfErrorOccured(profileIdentifier.Key, entityItemIdentifier, userRequested);
            if (isFaulted)
            {
                // Only a gateway timeout gets extra handling. Other faults just return after the
                // notification.
                if (profileIdentifier.Key == FailedSyncKey.GatewayTimedout)
                {
                    // The sync info key is "ItemType/ItemId" built from the identifier. A missing
                    // last-synced time means no earlier profile sync is recorded, and only then is
                    // the timeout event published, since no stored profile exists to fall back on.
                    var syncEntry = await SyncInfoService.GetLastSyncedTimeForKey($"{entityItemIdentifier.ItemType}/{entityItemIdentifier.ItemId}", token);
                    if (!syncEntry.HasValue)
                        EventAggregator.GetEvent<GatewayTimedOutFailedfulEvent>().Publish(SyncKey.Profile);
                }

                return;
            }

            // Returning here leaves settings, telemetry and the stored profile as they were, and
            // no success event fires.
            if (profilePayload == null)
            {
                Logger.Log("[PROFILE.PULL] No records to merge from profile fetch");
                return;
            }
            var profile = Profile.MapFromDto(profilePayload);

            // We have to be very careful here.
            // CompanyCode and SalesForceId and TechnicianCode need to be set to clear-up
            // the routing for any susbsequent gets
            UserTelemetryService.Current.SetCompanyCode(profile.DefaultCompanyCode);
            UserTelemetryService.Current.SetSalesforceId(profile.SalesForceId);
            UserTelemetryService.Current.SetTechnicianCode(profile.TechnicianCode);
            // These settings are written before the upsert, so they take the new values even if
            // the database update below throws.
            AppSettingService.LoggedInTechnicianCode = profile.TechnicianCode;
            AppSettingService.CurrentCompanyCode = profile.DefaultCompanyCode;
            // Warehouse code and default labor bill code become null when the profile has no
            // Technician. The bill code is trimmed so that surrounding whitespace from the DTO is
            // not kept.
            AppSettingService.DefaultWarehouseCode = profile.Technician?.WarehouseCode;
            AppSettingService.DefaultLaborBillingCode = profile.Technician?.DefaultLaborBillCode?.Trim();
            // The authorities lookup uses the company code set just above. If there is no entry
            // for it, CurrentCompanyName and CurrentAuthorities keep their previous values.
            profile.AuthoritiesDictionary.TryGetValue(AppSettingService.CurrentCompanyCode, out var authorities);
            if (authorities != null)
            {
                AppSettingService.CurrentCompanyName = authorities.CompanyName;
                AppSettingService.CurrentAuthorities = authorities;
            }    
            using (Logger.LogTimer("[DB_PROFILE_UPDATE]"))
            {
                await Repository.Upsert(profile,token);
            }

            Logger.Log("[PROFILE.PULL] Upserted profile fetched");
            // Success is published only after the upsert finishes. Subscribers can therefore read
            // the stored profile and the updated settings.
            EventAggregator.GetEvent<ProfileSyncSuccessfulEvent>().Publish(SyncKey.Profile);
        }
    }
}
