using Newtonsoft.Json;
using System;

namespace IxroTra.Mobile.Common.Sync
{
    /// <summary>
    /// Represents a sync result that also contains keys and data about what it synced
    /// </summary>
    /// <typeparam name="TEntity">The resulting sync type</typeparam>
    public struct SyncIdentifier<TEntity>
    {
        /// <summary>
        /// The type of model for the associated sync
        /// </summary>
        public Type SyncModelType { get; set; }

        /// <summary>
        /// The resulting sync value
        /// </summary>
        public TEntity Result { get; set; }

        /// <summary>
        /// The identification key for the sync operation
        /// </summary>
        public IxroTra.Mobile.Common.Events.FailedSyncKey Key { get; set; }

        /// <summary>
        /// The date that the sync was performed
        /// </summary>
        public DateTimeOffset SyncDateTime { get; set; }
    }
}
