/*
 * Fetches the Stripe Connect account status from the "accountStatus" endpoint and broadcasts it,
 * without storing it locally. Pull forwards the identifier and lastModified to
 * FetchStripeConnectAccountStatus. That method fetches the status, swaps in a fixed demo status
 * when the app is in demo mode, and checks the fetch outcome. It then always publishes
 * StripeConnectAccountStatusSyncSuccessfulEvent, carrying either the mapped status or null. Any
 * exception thrown along the way is logged and swallowed, and in that case no event is published.
 */
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.ServicesResolver;
using IxroTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using Prism.Events;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Unlike the other processors, this one takes no repository, so the status only reaches
    /// subscribers through the published event.
    /// </summary>
    public class StripeConnectAccountStatusSyncProcessor : BaseSyncProcessor<StripeConnectAccountStatus>, IStripeConnectAccountStatusSyncProcessor
    {
        public StripeConnectAccountStatusSyncProcessor(
            ILogger logger,
            ISyncManager syncManager,
            RestApiServiceResolver restApiServiceResolver,
            IConnectionService connectionService,
            ISyncInfoService syncInfoService,
            IAppSettingService appSettingService,
            IEventAggregator eventAggregator)
           : base(logger, syncManager, restApiServiceResolver, connectionService, syncInfoService, appSettingService, eventAggregator) { }

        public override async Task Pull(bool userRequested, object identifier, CancellationToken token, object requestBody = null, DateTimeOffset? lastModified = null)
        {
           var stripeConnectAccountStatusEntityIdentifier = identifier as EntityItemIdentifier;
           // lastModified is forwarded as lastSyncTime, while endpoint and retryCount stay at
           // their defaults of null and 0.
           await FetchStripeConnectAccountStatus(stripeConnectAccountStatusEntityIdentifier, userRequested, lastModified, token);
        }

        /// <summary>
        /// endpoint and retryCount are passed straight to TryFetchRemoteEntities, and the sync
        /// delay comes from the signature billing setting.
        /// </summary>
        private async Task FetchStripeConnectAccountStatus(
            EntityItemIdentifier stripeConnectAccountStatusEntityIdentifier,
            bool userRequested,
            DateTimeOffset? lastSyncTime = null,
            CancellationToken token = default,
            string endpoint = null,
            int retryCount = 0)
        {
            try
            {
                // Fetch account status
                var accountStatusResponse = await TryFetchRemoteEntities<EvveRelDTO.StripeConnectAccountStatus>(
                    entityItemIdentifier: stripeConnectAccountStatusEntityIdentifier,
                    entityName: "accountStatus",
                    syncDelaySeconds: AppSettingService.SyncDelay.SignatureBillingSyncDelaySeconds,
                    cancellationToken: token,
                    userRequested: userRequested,
                    addLastModifiedParam: false,
                    lastModified: lastSyncTime,
                    endpoint: endpoint,
                    retryCount: retryCount).ConfigureAwait(false);
                // In demo mode the fetch still runs and its error outcome is still checked below.
                // Only the payload is replaced by the fixed demo status.
                var remoteAccountStatusResult = AppSettingService.AppInDemoMode ? PrepareDemoStripeConnectAccountStatus(token) : accountStatusResponse.Result;

                // Log fetch errors
                var hasSyncError = NotifyIfErrorOccured(
                    accountStatusResponse.Key,
                    stripeConnectAccountStatusEntityIdentifier,
                    userRequested: userRequested);
                // The value stays null after a reported error or an empty result, and that null is
                // what gets published.
                StripeConnectAccountStatus stripeConnectAccountStatus = null;
                if (!hasSyncError)
                {
                    // Handle no records
                    if (remoteAccountStatusResult == null)
                    {
                        Logger.Log("[PULL.StripeConnectAccountStatus] StripeConnectAccountStatus not fetched");
                    }
                    else
                    {
                        stripeConnectAccountStatus = StripeConnectAccountStatus.MapFromDto(remoteAccountStatusResult);
                    }
                }
                // Subscribers must accept a null payload, since this runs after errors as well as
                // successes.
                EventAggregator.GetEvent<StripeConnectAccountStatusSyncSuccessfulEvent>().Publish(stripeConnectAccountStatus);
            }
            catch (Exception fetchStripeConnectAccountStatusException)
            {
                // Catching Exception also swallows cancellation and mapping failures. The caller's
                // Pull then completes normally with only this log line.
                Logger.Log("[Exception] In FetchStripeConnectAccountStatus method in StripeConnectAccountStatusSyncProcessor class - " + fetchStripeConnectAccountStatusException.Message);
            }
        }

        /// <summary>
        /// Builds a status with a fixed company code and with payment and paid-status validity both
        /// set to true. The catch returns null, which the caller treats like an empty result.
        /// </summary>
        public EvveRelDTO.StripeConnectAccountStatus PrepareDemoStripeConnectAccountStatus(CancellationToken token = default)
		{
		    try
		    {
                var demoAccountStatus = new EvveRelDTO.StripeConnectAccountStatus();
                demoAccountStatus.CompanyCode = "CCD";
                demoAccountStatus.IsPaymentEnabled = true;
                demoAccountStatus.IsPaidStatusValid = true;
            
                return demoAccountStatus;
            }
            catch (Exception prepareDemoStripeConnectAccountStatusException)
            {
                Logger.Log($"[Exception] In PrepareDemoStripeConnectAccountStatus method in StripeConnectAccountStatusSyncProcessor class - {prepareDemoStripeConnectAccountStatusException.Message}");
                return null;
            }
        }
    }
}
