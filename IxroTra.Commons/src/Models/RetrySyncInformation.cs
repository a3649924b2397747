/*
 * Holds what a sync retry needs: the affected item identifier, an integer error code and the last
 * sync time; the identifier and time may be null.
 */
namespace IxroTra.Commons.Models;

public class RetrySyncInformation
{
    public EntityItemIdentifier? ItemIdentifer { get; set; }

    public int SyncErrorCode { get; set; }

    public DateTimeOffset? LastSyncTime { get; set; }



    public RetrySyncInformation(EntityItemIdentifier? entityItemIdentifier, int syncErrorCode, DateTimeOffset? lasySyncTime)
    {
        ItemIdentifer = entityItemIdentifier;
        SyncErrorCode = syncErrorCode;
        LastSyncTime = lasySyncTime;
    }
}
