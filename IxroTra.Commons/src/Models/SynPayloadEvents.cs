/*
 * Two payloads, each pairing a sync key with an id: sites use a string id and work orders a Guid.
 * Both stay settable after construction.
 */
using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models;

public class SiteSyncPayload
{
    public SiteSyncKey SyncKey { get;  set; }
    public string Id { get; set; }

    public SiteSyncPayload(SiteSyncKey syncKey, string id)
    {
        SyncKey = syncKey;
        Id = id;
    }
}

public class WorkOrderSyncPayload
{
    public WorkOrderSyncKey SyncKey { get; set; }
    public Guid Id { get; set; }

    public WorkOrderSyncPayload(WorkOrderSyncKey syncKey, Guid id)
    {
        SyncKey = syncKey;
        Id = id;
    }
}
