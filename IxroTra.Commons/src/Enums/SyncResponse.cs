namespace IxroTra.Commons.Enums;

/// <summary>
/// Per-record sync codes on pulled payments: the record is gone (410) or stale (412).
/// </summary>
public enum SyncResponse
{
    ItemNotFound = 410,
    PreconditionFailed = 412
}
