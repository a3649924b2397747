/*
 * Pushes pending local records. It also reports whether pushes are pending, whether sync errors
 * exist, and which entities are pushing or have errored.
 */
using IxroTra.Commons.Models;

namespace IxroTra.Commons.Interface;

public interface IPushRecords
{
    Task<PushResult> Push(CancellationToken token = default);
    Task<bool> HasPendingPush(CancellationToken token = default);
    Task<bool> HasSyncError(CancellationToken token = default);
    Task<List<SyncingEntity>> GetCurrentlyPushingAndErrored(CancellationToken token = default);
}
