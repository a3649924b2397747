/*
 * Gives derived DTOs a Guid Id, a Deleted flag, a nullable LastModified time, and a sync error
 * code and message.
 */
using System;

namespace EvveRelDTO
{
    public class BaseDto
    {
        public Guid Id { get; set; }
        public bool Deleted { get; set; }
        public DateTime? LastModified { get; set; }
        public int SyncErrorCode { get; set; }
        public string SyncErrorMessage { get; set; }
    }
}
