/*
 * Tracks, per sync key and current user, when data last synced and which error code and message
 * came with it. Each method looks the record up through the repository by key or entity plus the
 * global user id from AppSettingService. The lookup runs under a token linked to the caller's
 * token and the service's Token. Any failure, cancellation included, is logged and turned into a
 * fallback: false, null, or no update.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services.Interfaces;
using Unity.Attributes;

namespace IxroTra.Mobile.Common.Services
{
    public class SyncInfoService : BaseService, ISyncInfoService
    {
        [Dependency]
        public ISyncInfoRepository SyncInfoRepository { get; set; }

        /// <summary>
        /// Gets the can sync again.
        /// </summary>
        /// <returns><c>true</c>, if can sync again is related to time, <c>false</c> otherwise.</returns>
        public async Task<bool> GetCanSyncAgain(string syncKey, int syncDelayInSeconds, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var info = await SyncInfoRepository.GetSyncInfoBySyncKeyAndUserId(syncKey,
                        AppSettingService.CurrentUserGlobalUserId,
                        cts.Token).ConfigureAwait(false);

                    // Syncing is allowed when there is no record or no last date, or when the last
                    // date plus the delay lies strictly before the current UTC time. For example,
                    // a last sync at 10:00:00 UTC with a 300-second delay allows a new sync only
                    // after 10:05:00 UTC. DateTime.UtcNow converts to a DateTimeOffset with zero
                    // offset, so instants are compared whatever offset LastSyncDate carries.
                    return info?.LastSyncDate == null ||
                           info.LastSyncDate.Value.AddSeconds(syncDelayInSeconds) < DateTime.UtcNow;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);

                    // On error the answer is false, so a failed lookup blocks syncing instead of
                    // allowing it.
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the last synced time for key.
        /// </summary>
        /// <returns>The last synced time for key.</returns>
        /// <param name="syncKey">Sync key.</param>
        public async Task<DateTimeOffset?> GetLastSyncedTimeForKey(string syncKey, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var info = await SyncInfoRepository.GetSyncInfoBySyncKeyAndUserId(syncKey, 
                        AppSettingService.CurrentUserGlobalUserId,
                        cts.Token).ConfigureAwait(false);

                    // Null both when no record exists and when the lookup failed.
                    return info?.LastSyncDate;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);

                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the last synced time for entity.
        /// </summary>
        /// <returns>The last synced time for entity.</returns>
        /// <param name="entityIdentifier">Entity identifier.</param>
        public async Task<DateTimeOffset?> GetLastSyncedTimeForEntity(EntityItemIdentifier entityIdentifier, CancellationToken token = default(CancellationToken))
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    // Looked up by the entity identifier instead of a sync key, still scoped to
                    // the current user.
                    var info = await SyncInfoRepository.GetSyncInfoByEntityAndUserId(entityIdentifier,
                        AppSettingService.CurrentUserGlobalUserId,
                        cts.Token).ConfigureAwait(false);

                    return info?.LastSyncDate;
                }
                catch (Exception e)
                {
                    Logger.Log(e.Message);

                    return null;
                }
            }
        }

        /// <summary>
        /// Updates the sync info for sync key.
        /// </summary>
        /// <returns>The sync info for sync key.</returns>
        /// <param name="syncKey">Sync key.</param>
        /// <param name="syncDateTime">Sync date time.</param>
        /// <param name="syncErrorCode">Sync error code.</param>
        /// <param name="syncErrorMessage">Sync error message.</param>
        public async Task UpdateSyncInfoForSyncKey(string syncKey, DateTimeOffset syncDateTime, CancellationToken token = default(CancellationToken), int syncErrorCode = 0, string syncErrorMessage = null)
        {
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token, Token))
            {
                try
                {
                    var info = await SyncInfoRepository.GetSyncInfoBySyncKeyAndUserId(syncKey, 
                        AppSettingService.CurrentUserGlobalUserId,
                        cts.Token).ConfigureAwait(false);

                    // A first sync for this key and user creates the record. Otherwise the fetched
                    // record is changed in place, and Upsert writes it back either way.
                    if (info == null)
                    {
                        info = new Models.SyncInfo
                        {
                            SyncKey = syncKey,
                            UserId = AppSettingService.CurrentUserGlobalUserId,
                            LastSyncDate = syncDateTime,
                            SyncErrorCode = syncErrorCode,
                            SyncErrorMessage = syncErrorMessage
                        };
                    }
                    else
                    {
                        // Error code and message are always overwritten, so an update with the
                        // defaults 0 and null clears an earlier error.
                        info.LastSyncDate = syncDateTime;
                        info.SyncErrorCode = syncErrorCode;
                        info.SyncErrorMessage = syncErrorMessage;
                    }

                    await SyncInfoRepository.Upsert(info, cts.Token);
                }
                catch (Exception e)
                {
                    // Errors from the read or the upsert are only logged, and the caller sees the
                    // task complete normally either way.
                    Logger.Log(e.Message);
                }
            }
        }
    }
}
