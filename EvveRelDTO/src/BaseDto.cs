/*
 * Common base for synced records: a Guid identity, a soft-delete flag, a nullable modification
 * time, and a sync error code and message.
 */
using System;

namespace EvveRelDTO
{
    public class BaseDto
    {
        public Guid Id { get; set; }

        public bool Deleted { get; set; }
        /// <summary>
        /// DateTime? defaults to null, so a record that was never stamped has no modification time.
        /// </summary>
        public DateTime? LastModified { get; set; }

        // Sync Status Management Properties
        public int SyncErrorCode { get; set; }
        public string SyncErrorMessage { get; set; }
    }
}
