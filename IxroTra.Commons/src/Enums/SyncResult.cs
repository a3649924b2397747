namespace IxroTra.Commons.Enums;

/// <summary>
/// Loading is 0, so a new status starts out as loading.
/// </summary>
public enum SyncResult
{
    Loading = 0,
    Completed = 1,
    Failed = 2,
    Hidden = 3,
    // Names the callers use: other names of the members above, then new members.
    InitialSync = Loading,
    Pending = Loading,
    InProgress = Loading,
    Skipped = 4,
    None = 5,
}
