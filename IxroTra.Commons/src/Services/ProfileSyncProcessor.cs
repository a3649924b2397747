/*
 * Fetches the signed-in user's profile. On success it copies identity fields into telemetry and
 * app settings, records whether the validated work-order type code changed, selects the
 * authorities for the default company, and stores the profile. When the fetch fails with a gateway
 * timeout and this key has never synced, a dedicated timeout event is published instead.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    public class ProfileSyncProcessor : BaseSyncProcessor<Profile>, IProfileSyncProcessor
    {
        readonly IProfileRepository _profileRepository;

        public ProfileSyncProcessor(ILogger logger, ISyncManager syncManager, IConnectionService connectionService, IProfileRepository profileRepository, ISyncInfoService syncInfoService, IAppSettingService appSettingService, RestApiServiceResolver restApiServiceResolver, IEventAggregator eventAggregator)
          : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator)
        {
            _profileRepository = profileRepository;
        }

        public async override Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
            var entityItemIdentifier = identifier as EntityItemIdentifier;
            var response = await TryFetchRemoteEntities<EvveRelDTO.Profile>(entityItemIdentifier, "profile", AppSettingService.SyncDelay.ProfileSyncDelaySeconds, token, userRequested).ConfigureAwait(false);
            var result = response.Result;
            bool syncError = NotifyIfErrorOccured(response.Key, entityItemIdentifier, userRequested);
            if (syncError)
            {
                // Only a gateway timeout gets extra handling; every other error just returns.
                switch (response.Key)
                {
                    case FailedSyncKey.GatewayTimedout:
                        // The key is built as "ItemType/ItemId". A null result means no earlier
                        // successful sync, so the timeout event fires only on a first-time
                        // failure.
                        var lastSync = await SyncInfoService.GetLastSyncedTimeForKey($"{entityItemIdentifier.ItemType}/{entityItemIdentifier.ItemId}", token);
                        if (lastSync == null)
                        {
                            EventAggregator.GetEvent<GatewayTimedOutFailedfulEvent>().Publish(SyncKey.Profile);
                        }
                        break;
                    default:
                        break;
                }
                return;
            }
            if (result == null)
            {
                Logger.Log("[PROFILE.PULL] No records to merge from profile fetch");
                return;
            }
            var profile = Profile.MapFromDto(result);
            UserTelemetryService.Current.SetCompanyCode(profile.DefaultCompanyCode);
            UserTelemetryService.Current.SetSalesforceId(profile.SalesForceId);
            // The technician code set here is the one the pay-period labor query reads from app
            // settings.
            UserTelemetryService.Current.SetTechnicianCode(profile.TechnicianCode);
            this.AppSettingService.LoggedInTechnicianCode = profile.TechnicianCode;
            this.AppSettingService.CurrentCompanyCode = profile.DefaultCompanyCode;

            // The comparison must happen before the setting is overwritten below. The flag is
            // reset to false on every pull where the code is unchanged.
            if (profile.ValidatedWOTypeCode != this.AppSettingService.ValidatedWOTypeCode)
                this.AppSettingService.HasValidatedWOTypeCodeChanged = true;
            else
                this.AppSettingService.HasValidatedWOTypeCodeChanged = false;

            this.AppSettingService.ValidatedWOTypeCode = profile.ValidatedWOTypeCode;
            // A profile with no technician sets both the warehouse and labor billing codes to
            // null.
            this.AppSettingService.DefaultWarehouseCode = profile.Technician?.WarehouseCode;
            this.AppSettingService.DefaultLaborBillingCode = profile.Technician?.DefaultLaborBillCode?.Trim();
            // The lookup uses the company code that was just set from the profile. If no entry is
            // found, the previous company name, authorities and markup code stay as they were.
            profile.AuthoritiesDictionary.TryGetValue(this.AppSettingService.CurrentCompanyCode, out var authorities);
            if (authorities != null)
            {
                this.AppSettingService.CurrentCompanyName = authorities.CompanyName;
                this.AppSettingService.CurrentAuthorities = authorities;
                this.AppSettingService.MaterialMarkupCode = authorities.DefaultMaterialMarkupCode;
            }
            using (Logger.LogTimer("[DB_PROFILE_UPDATE]"))
            {
                // App settings are already updated before this write, so they change even if the
                // upsert throws.
                await _profileRepository.Upsert(profile, token);
            }
            Logger.Log("[PROFILE.PULL] Upserted profile fetched");
            EventAggregator.GetEvent<ProfileSyncSuccessfulEvent>().Publish(SyncKey.Profile);
        }
    }
}
