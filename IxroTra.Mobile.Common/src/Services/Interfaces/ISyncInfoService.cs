namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.ClientSdk;

    /// <summary>
    /// Defines the service that persists data about a sync that has occurred.
    /// </summary>
    public interface ISyncInfoService
    {
        /// <summary>
        /// Gets the last successful sync time for the specified sync key.
        /// </summary>
        /// <param name="syncKey">The entity type to check sync time for.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<DateTimeOffset?> GetLastSyncedTimeForKey(string syncKey, CancellationToken token = default);

        /// <summary>
        /// Updates the sync info for a sync key. This should be called upon each successful sync.
        /// </summary>
        /// <param name="syncKey">The entity type to update sync info for.</param>
        /// <param name="syncDateTime">The <see cref="DateTimeOffset"/> for the successful last sync time.</param>
        /// <param name="token">The cancellation token.</param>
        /// <param name="syncErrorCode">The server's response error code.</param>
        /// <param name="syncErrorMessage">The server's response error message.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task UpdateSyncInfoForSyncKey(
            string syncKey,
            DateTimeOffset syncDateTime,
            CancellationToken token = default,
            int syncErrorCode = 0,
            string syncErrorMessage = null);

        /// <summary>
        /// Gets whether or not we are allowed to sync based upon the time that has elapsed since the last successful sync for the specified sync key.
        /// </summary>
        /// <param name="syncKey">The entity type to check.</param>
        /// <param name="syncDelayInSeconds">The sync delay specified by the server.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<bool> GetCanSyncAgain(string syncKey, int syncDelayInSeconds, CancellationToken token = default);

        /// <summary>
        /// Gets the last successful sync time for an entity.
        /// </summary>
        /// <param name="entityIdentifier">The <see cref="EntityItemIdentifier"/> for the entity to get sync time for.</param>
        /// <param name="token">The <see cref="CancellationToken"/> to cancel the operation with.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<DateTimeOffset?> GetLastSyncedTimeForEntity(EntityItemIdentifier entityIdentifier, CancellationToken token = default);
    }
}
