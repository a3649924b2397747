namespace IxroTra.Commons.Enums;

/// <summary>
/// Loading is 0, so a new status starts out as loading.
/// </summary>
public enum SyncResult
{
    Loading = 0,
    Completed = 1,
    Failed = 2,
    Hidden = 3
}
