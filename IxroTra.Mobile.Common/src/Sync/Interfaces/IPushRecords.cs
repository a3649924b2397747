/*
 * Declares push and the pending, error and in-progress queries. Each one is async, with a default
 * cancellation token, and the file adds a three-value result enum.
 */
using IxroTra.Mobile.Common.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Sync.Interfaces
{
    public interface IPushRecords
    {
        Task<PushResult> Push(CancellationToken token = default(CancellationToken));

        Task<bool> HasPendingPush(CancellationToken token = default(CancellationToken));

        Task<bool> HasSyncError(CancellationToken token = default(CancellationToken));

        Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default(CancellationToken));
    }

    /// <summary>
    /// NotAttempted is first, so it is the enum's default value 0 when nothing is assigned.
    /// </summary>
    public enum PushResultType
    {
        NotAttempted,
        Succeeded,
        Failed,
    }
}
